using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

/// <summary>
/// Plays a reward video and, once it is watched, adds the reward to the player's coins.
/// </summary>
public class Request_GetFreeCoin_Command : MonoCommand, ICommand
{
    public new const string NAME = EventsEnum.Request_GetFreeCoin;

    /// <summary>
    /// A video pays the price of one level.
    /// </summary>
    private const int RewardCoin = 200;

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        UserProxy userProxy = GetProxy<UserProxy>();
        // The coin setter sends Response_PlayerCoin, so the coin labels follow.
        GameAdsManager.ShowRewardVideo(() => userProxy.CurrUserCoin += RewardCoin);
    }
}
