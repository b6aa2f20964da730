/*
 * Mediator registered under "Tip". It passes a message on to the tip view for display.
 */
using Assets.Game.Scripts.Model.VO;

public class TipViewMediator : MediatorMono<TipView> {
    public const string NAME = "Tip";

    public TipViewMediator() : base(NAME) {
    }

    public void UpdateTipMessage(string message) {
        View.UpdateTipMess(message);
    }
}
