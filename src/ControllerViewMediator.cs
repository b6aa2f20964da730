/*
 * Mediates the in-game controller view. Each show requests the controller data. The response sets
 * up the input buttons and then applies the controller type and the three sensitivity scales.
 * Later controller changes reuse that same apply step. The buttons switch the camera or flip the
 * reversing flag on the view.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Enum;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ControllerViewMediator : MediatorMono<ControllerView> {
	public const string NAME = "Controller";

	public ControllerViewMediator () : base (NAME) {}

	public override void ShowView () {
		base.ShowView ();
		SendNotification ("Request_ControllerView_Data");
	}

	public override IList<string> ListNotificationInterests () {
		var result = base.ListNotificationInterests ();
		result.Add ("Response_ControllerView_Data");
		result.Add ("Response_ChangeController");
		return result;
	}

	public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
		base.HandleNotification (notification);
		switch (notification.Name) {
			case "Response_ControllerView_Data":
				Response_ControllerView_Data (notification.Body as ControllerView_Data);
				break;
			case "Response_ChangeController":
				// The body is cast to ControllerDB. A body of another type arrives as null.
				Response_ChangeController (notification.Body as Assets.Game.Scripts.Model.VO.ControllerDB);
				break;
		}
	}

	/// <summary>
	/// Switches the controller first, then sets the arrow, gravity and keyboard scales from the
	/// same record.
	/// </summary>
	private void Response_ChangeController (Assets.Game.Scripts.Model.VO.ControllerDB controllerDb) {
		View.SwitchController (controllerDb.ControllerEnum);
		View.ArrowScale = controllerDb.ArrowSensibility;
		View.GravityResponseScale = controllerDb.GravitySensibility;
		View.KeyboardScale = controllerDb.KeyboardSensibility;
	}

	private void Response_ControllerView_Data (ControllerView_Data controllerViewData) {
		View.InitInputOperaButton ();
		// Reuses the change handler, so the first show and later changes apply the settings the
		// same way.
		Response_ChangeController (controllerViewData.ControllerDb);
	}

	protected override void HandButtonByView (string btnName) {
		switch (btnName) {
			case "btnHorn":
				break;
			case "btnCamera":
				View.SwitchCamera ();
				break;
			case "btnFrameReversing":
				// Flips the view's current reversing flag, so each press alternates between on and
				// off.
				View.ReversingFlag = !View.ReversingFlag;
				break;
		}
	}
	
}
