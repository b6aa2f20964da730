/*
 * Mediator registered under "Loading" for the loading view, with no behavior of its own.
 */
using Assets.Game.Scripts.View.Components.LevelScene;
public class LoadingViewMediator : MediatorMono<LoadingView> {
	public const string NAME = "Loading";

	public LoadingViewMediator () : base (NAME) {}

}
