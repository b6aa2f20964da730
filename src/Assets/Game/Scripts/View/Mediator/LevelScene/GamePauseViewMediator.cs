/*
 * Mediates the pause panel. It mirrors the saved music and controller settings on its toggles and
 * turns toggle and button actions into game notifications. InitMediator requests the normal
 * settings data and the pause data. While the settings response writes the toggle states,
 * IsInitPanel is raised so that those writes are not sent back as change requests. The buttons
 * resume, restart or leave the game, or open the controller or sound setting panels by name.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class GamePauseViewMediator : MediatorMono<GamePauseView> {
		public const string NAME = "GamePause";
		/// <summary>
		/// True only while Response_NormalSettingView_Data sets toggle states. HandToggleByView
		/// ignores every toggle event during that window.
		/// </summary>
		private bool IsInitPanel = false;

		public GamePauseViewMediator () : base (NAME) {}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_GamePauseView_Data");
			result.Add ("Response_NormalSettingView_Data");
			return result;
		}

		protected override void InitMediator () {
			base.InitMediator ();
			SendNotification ("Request_NormalSettingView_Data");
			SendNotification ("Request_GamePauseView_Data");
		}

		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				case "btnExit":
					SendNotification ("GameBackMenu");
					break;
				case "btnRestart":
					SendNotification ("GameRestart");
					break;
				case "btnResume":
				// Resume and close share one path, so closing the pause panel also resumes the
				// game.
				case "btnClose":
					SendNotification ("GameResume");
					break;
				case "btnSetting":
					// Uses the controller panel's NAME constant. The sound panel below is named by
					// a literal string instead.
					SendNotification ("ShowView", ControllerSettingViewMediator.NAME);
					break;
				case "btnSound":
					SendNotification ("ShowView", "SoundSetting");
					break;
			}
		}

		protected override void HandToggleByView (string togName, bool flag) {
			base.HandToggleByView (togName, flag);
			// Drops the events raised by setting toggle states from saved data, so restoring the
			// panel never sends a change request.
			if (IsInitPanel) return;
			switch (togName) {
				case "togMusic":
					SendNotification ("Request_ChangeMusicState", flag);
					break;
				// Only the controller toggle switched on sends a request. A toggle switched off
				// sends nothing, so one switch gives one request.
				case "togSteering":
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

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_GamePauseView_Data":
					Response_GamePauseView_Data (notification.Body as GamePauseView_Data);
					break;
				case "Response_NormalSettingView_Data":
					Response_NormalSettingView_Data (notification.Body as NormalSettingView_Data);
					break;
			}
		}

		private void Response_NormalSettingView_Data (NormalSettingView_Data NormalSettingViewData) {
			IsInitPanel = true;
			// ControllerType is stored as enum name text, so each toggle is on only when that text
			// equals its enum's name. If the text matches none of the three, all three toggles end
			// up off.
			View.TogSteeringState = NormalSettingViewData.ControllerDb.ControllerType ==
				ControllerEnum.SteeringWheel.ToString ();
			View.TogTiltState = NormalSettingViewData.ControllerDb.ControllerType ==
				ControllerEnum.GravityResponse.ToString ();
			View.TogButtonsState = NormalSettingViewData.ControllerDb.ControllerType == ControllerEnum.Arrow.ToString ();
			View.TogMusicState = NormalSettingViewData.SoundDb.MusicState;
			// Reset after all four writes, so that toggles the player changes later are handled
			// again.
			IsInitPanel = false;
		}

		private void Response_GamePauseView_Data (GamePauseView_Data GamePauseViewData) {

		}
	}

}
