/*
 * Mediates the controller settings panel. It fills the controller dropdown with every
 * ControllerEnum name, asks for the saved settings, and shows them. InitMediator builds the
 * dropdown list before it sends the data request, because the response handler looks up the saved
 * type in that list. After that, each dropdown pick is parsed back into a ControllerEnum, and each
 * slider forwards its value as a change request. The close button hides the panel by its NAME.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.View.Components.LevelScene;
using Assets.GameDir.Scripts.Model.VO;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class ControllerSettingViewMediator : MediatorMono<ControllerSettingView> {
		public const string NAME = "ControllerSetting";
		/// <summary>
		/// Showing the saved type raises a change event unless the dropdown already shows it; this
		/// flag drops that one so opening the panel does not send a type change.
		/// </summary>
		private bool FirstControllerChange = true;
		/// <summary>
		/// Enum names in Enum.GetNames order. A dropdown index and a controller name map one to one
		/// through this list.
		/// </summary>
		private List<string> controllerList;

		public ControllerSettingViewMediator () : base (NAME) {}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_ControllerSettingView_Data");
			return result;
		}

		protected override void InitMediator () {
			base.InitMediator ();
			InitDropData ();
			// Sent after InitDropData, because the response handler calls controllerList.IndexOf
			// and needs the list filled.
			SendNotification ("Request_ControllerSettingView_Data");
		}

		/// <summary>
		/// 初始化下拉数据
		/// </summary>
		private void InitDropData () {
			controllerList = System.Enum.GetNames (typeof (ControllerEnum)).ToList ();
			View.ControllerTypeData = controllerList;
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_ControllerSettingView_Data":
					Response_ControllerSettingView_Data (notification.Body as ControllerSettingView_Data);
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

		/// <summary>
		/// Each slider value goes out unchanged as the notification body. Each slider has its own
		/// request name.
		/// </summary>
		protected override void HandSliderByView (string sldName, float val) {
			base.HandSliderByView (sldName, val);
			switch (sldName) {
				case "sldArrow":
					SendNotification ("Request_ChangeControllerArrowScale", val);
					break;
				case "sldKeyboard":
					SendNotification ("Request_ChangeControllerKeyboardSensibilityScale", val);
					break;
				case "sldGravityResponse":
					SendNotification ("Request_ChangeControllerGravitySensibilityScale", val);
					break;
			}
		}

		protected override void OnDropDownAction (string drpName, int index, string val) {
			base.OnDropDownAction (drpName, index, val);
			switch (drpName) {
				case "drpController":
					if (FirstControllerChange) {
						FirstControllerChange = false;
						return;
					}
					// Parsing matches here because the dropdown options are exactly the enum names
					// from controllerList.
					var controllerEnum = (ControllerEnum) System.Enum.Parse (typeof (ControllerEnum), val);
					SendNotification ("Request_ChangeControllerType", controllerEnum);
					break;
			}
		}

		private void Response_ControllerSettingView_Data (ControllerSettingView_Data ControllerSettingViewData) {
			// IndexOf compares the stored type text against the enum names. If the text is not one
			// of them, it gives -1.
			var index = controllerList.IndexOf (ControllerSettingViewData.ControllerDb.ControllerType);
			View.ControllerType = index;
			// Cleared here too, for the case where the dropdown already showed the saved type and
			// raised no event. Without this, the player's first real pick would be swallowed.
			FirstControllerChange = false;
			View.ArrowScale = ControllerSettingViewData.ControllerDb.ArrowSensibility;
			View.GravityResponseScale = ControllerSettingViewData.ControllerDb.GravitySensibility;
			View.KeyboardScale = ControllerSettingViewData.ControllerDb.KeyboardSensibility;
		}
	}

}
