/*
 * Mediates the lose panel. Once set up, it requests its data and shows the current level's name
 * and the coin reward from the response. Its buttons send restart, server rank or back-to-menu
 * notifications.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class GameLoseViewMediator : MediatorMono<GameLoseView> {
		public const string NAME = "GameLose";

		public GameLoseViewMediator () : base (NAME) {}

		protected override void InitMediator () {
			base.InitMediator ();
			// Requested from InitMediator, not from ShowView as the crash panel does, so the
			// request is tied to mediator setup rather than to each show.
			SendNotification ("Request_GameLoseView_Data");
		}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_GameLoseView_Data");
			return result;
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_GameLoseView_Data":
					Response_GameLose_Data (notification.Body as GameLoseView_Data);
					break;
			}
		}

		private void Response_GameLose_Data (GameLoseView_Data gameLoseViewData) {
			// Reads CurrLevelDB.Name, so the response must carry a current level record.
			View.CurrLevel = gameLoseViewData.CurrLevelDB.Name;
			View.RewardCoin = gameLoseViewData.RewardCoin;
		}

		/// <summary>
		/// Each button maps to one global notification with no body. Names not listed fall through
		/// and do nothing here.
		/// </summary>
		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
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
