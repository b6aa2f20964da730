/*
 * Mediates the crash panel. Each show asks for crash data, and its two buttons send either a
 * skip-revive request or a revive request.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene {
	public class CrashViewMediator : MediatorMono<CrashView> {
		public const string NAME = "Crash";

		public CrashViewMediator () : base (NAME) {}

		public override void ShowView () {
			base.ShowView ();
			// Asked on every show, so time freezes on each crash of a round, not only the first.
			SendNotification ("Request_CrashView_Data");
		}

		public override IList<string> ListNotificationInterests () {
			var result = base.ListNotificationInterests ();
			result.Add ("Response_CrashView_Data");
			return result;
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			base.HandleNotification (notification);
			switch (notification.Name) {
				case "Response_CrashView_Data":
					Response_Crash_Data (notification.Body as CrashView_Data);
					break;
			}
		}

		private void Response_Crash_Data (CrashView_Data CrashViewData) {

		}

		/// <summary>
		/// Both choices go out as bare requests with no body. This mediator does not change the
		/// view after sending them.
		/// </summary>
		protected override void HandButtonByView (string btnName) {
			base.HandButtonByView (btnName);
			switch (btnName) {
				case "btnSkip":
					SendNotification ("Request_SkipRevive");
					break;
				case "btnRevive":
					SendNotification ("Request_Revive");
					break;
			}
		}
	}

}
