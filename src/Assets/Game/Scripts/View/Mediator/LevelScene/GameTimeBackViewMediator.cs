/*
 * Mediates the time-back panel. Each show requests the range of recorded log points and sets up
 * the time slider with it. The player then picks a point with the slider or with the previous and
 * next buttons, and each pick is sent as a selection request. Play and end both send
 * GameTimeBackEnd, with true or false.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class GameTimeBackViewMediator : MediatorMono<GameTimeBackView> {
		public const string NAME = "GameTimeBack";
		/// <summary>
		/// The slider change that comes from setting up its range, each time the view's data
		/// arrives, is ignored so no point is selected without a player action.
		/// </summary>
		private bool FirstSliderTimeChange = true;

		public GameTimeBackViewMediator () : base (NAME) {}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_GameTimeBackView_Data");
			return result;
		}

		public override void ShowView () {
			base.ShowView ();
			SendNotification ("Request_GameTimeBackView_Data");
		}

		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				case "btnPlay":
					SendNotification ("GameTimeBackEnd", true);
					break;
				case "btnEnd":
					SendNotification ("GameTimeBackEnd", false);
					break;
				case "btnPre":
					// Steps the slider by one point. A selection request goes out only if the
					// resulting change reaches HandSliderByView.
					View.SliderTimeValue--;
					break;
				case "btnNext":
					View.SliderTimeValue++;
					break;
			}
		}

		protected override void HandSliderByView (string sldName, float val) {
			base.HandSliderByView (sldName, val);
			switch (sldName) {
				case "sldTime":
					// The float value is cast to int, so 3.7 selects log point 3.
					if (FirstSliderTimeChange) FirstSliderTimeChange = false;
					else SendNotification ("Request_SelectTimeBackLog", (int) val);
					break;
			}
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_GameTimeBackView_Data":
					Response_GameTimeBackView_Data (notification.Body as GameTimeBackView_Data);
					break;
			}
		}

		private void Response_GameTimeBackView_Data (GameTimeBackView_Data gameTimeBackViewData) {
			// Raised just before InitTimeLogState and lowered just after, so any change it raises
			// is dropped. If no change is raised, the flag does not linger to swallow the player's
			// first move.
			FirstSliderTimeChange = true;
			View.InitTimeLogState (gameTimeBackViewData.MinLogPoint, gameTimeBackViewData.MaxLogPoint);
			FirstSliderTimeChange = false;
		}
	}

}
