/*
 * Mediates the win panel. Once set up, it requests its data and shows the current level's name and
 * the coin reward. Its buttons send next-level, restart, server rank or back-to-menu
 * notifications.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class GameWinViewMediator : MediatorMono<GameWinView> {
		public const string NAME = "GameWin";

		public GameWinViewMediator () : base (NAME) {}

		protected override void InitMediator () {
			base.InitMediator ();
			// Requested from InitMediator, so the data is asked for once, when the mediator is set
			// up.
			SendNotification ("Request_GameWinView_Data");
		}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_GameWinView_Data");
			return result;
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_GameWinView_Data":
					Response_GameWin_Data (notification.Body as GameWinView_Data);
					break;
			}
		}

		private void Response_GameWin_Data (GameWinView_Data gameWinViewData) {
			// Reads CurrLevelDB.Name, so a response without a current level record cannot be
			// shown.
			View.CurrLevel = gameWinViewData.CurrLevelDB.Name;
			View.RewardCoin = gameWinViewData.RewardCoin;
		}

		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				// Only the win panel offers next level. The other buttons match the lose panel's.
				case "btnNext":
					SendNotification ("GameNextLevel");
					break;
				case "btnRestart":
					SendNotification ("GameRestart");
					break;
				case "btnRank":
					SendNotification ("Request_Server_Rank");
					break;
				case "btnExit":
					SendNotification ("GameBackMenu");
					break;
			}
		}
	}

}
