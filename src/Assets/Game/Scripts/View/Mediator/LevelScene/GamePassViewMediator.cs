using Assets.Game.Scripts.View.Components.LevelScene;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	/// <summary>
	/// Game-pass screen shown after the last level is won; Exit returns to the menu.
	/// </summary>
	public class GamePassViewMediator : MediatorMono<GamePassView> {
		public const string NAME = "GamePass";

		public GamePassViewMediator () : base (NAME) {}

		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				case "btnExit":
					SendNotification ("GameBackMenu");
					break;
			}
		}
	}

}
