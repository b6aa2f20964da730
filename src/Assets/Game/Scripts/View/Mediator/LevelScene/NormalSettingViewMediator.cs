/*
 * Mediates the normal settings panel. It shows the saved music state and controller type on
 * toggles and sends a request when the player changes one. InitMediator asks for the saved data.
 * The response writes the toggles under IsInitPanel, so those writes do not echo back as change
 * requests. The close button hides the panel by its NAME.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class NormalSettingViewMediator : MediatorMono<NormalSettingView> {
		public const string NAME = "NormalSetting";
		/// <summary>
		/// Held true only inside Response_NormalSettingView_Data, while the toggle states are
		/// written from saved data.
		/// </summary>
		private bool IsInitPanel = false;
		private List<string> NormalList;

		public NormalSettingViewMediator () : base (NAME) {}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_NormalSettingView_Data");
			return result;
		}

		protected override void InitMediator () {
			base.InitMediator ();
			SendNotification ("Request_NormalSettingView_Data");
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_NormalSettingView_Data":
					Response_NormalSettingView_Data (notification.Body as NormalSettingView_Data);
					break;
			}
		}

		protected override void HandToggleByView (string togName, bool flag) {
			base.HandToggleByView (togName, flag);
			// Ignores toggle events that come from writing saved states, so opening the panel
			// sends no requests.
			if (IsInitPanel) return;
			switch (togName) {
				case "togMusic":
					SendNotification ("Request_ChangeMusicState", flag);
					break;
				case "togSteering":
					// Only a toggle turning on sends a controller change. A toggle turning off
					// sends nothing, so a switch between two types sends one request.
					if (flag) SendNotification ("Request_ChangeControllerType", ControllerEnum.SteeringWheel);
					break;
				case "togTilt":
					if (flag) SendNotification ("Request_ChangeControllerType", ControllerEnum.GravityResponse);
					break;
				case "togButtons":
					if (flag) SendNotification ("Request_ChangeControllerType", ControllerEnum.Arrow);
					break;
			}
		}

		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				case "btnClose":
					SendNotification ("HideView", NAME);
					break;
			}
		}

		private void Response_NormalSettingView_Data (NormalSettingView_Data NormalSettingViewData) {
			IsInitPanel = true;
			// The controller type is compared as enum name text. A type that matches none of the
			// three names leaves every controller toggle off.
			View.TogSteeringState = NormalSettingViewData.ControllerDb.ControllerType ==
				ControllerEnum.SteeringWheel.ToString ();
			View.TogTiltState = NormalSettingViewData.ControllerDb.ControllerType ==
				ControllerEnum.GravityResponse.ToString ();
			View.TogButtonsState = NormalSettingViewData.ControllerDb.ControllerType == ControllerEnum.Arrow.ToString ();
			// Music state is written last, inside the same guarded window as the controller
			// toggles.
			View.TogMusicState = NormalSettingViewData.SoundDb.MusicState;
			IsInitPanel = false;
		}
	}

}
