/*
 * Drives the level-info panel. Once the view is built, it asks for level data with
 * Request_LevelInfoView_Data. It shows the Desc of the LevelDB that comes back in
 * Response_LevelInfoView_Data, and hides itself when btnOK is pressed.
 */
using Assets.Game.Scripts.View.Components.LevelScene;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using System.Collections.Generic;
namespace Assets.Game.Scripts.View.Mediator.LevelScene
{
    public  class LevelInfoViewMediator:MediatorMono<LevelInfoView>
    {
        public const string NAME = "LevelInfo";
        public LevelInfoViewMediator() : base(NAME)
        {
        }

        protected override void InitMediator()
        {
            base.InitMediator();
            // This is sent from InitMediator, which runs once inside CreateView, so the
            // description is requested when the view is first built, not on each show.
            SendNotification("Request_LevelInfoView_Data");
        }
        public override IList<string> ListNotificationInterests()
        {
            IList<string> list = base.ListNotificationInterests();
            list.Add("Response_LevelInfoView_Data");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            base.HandleNotification(notification);
            switch (notification.Name)
            {
                case "Response_LevelInfoView_Data":
                    // A body that is not a LevelDB becomes null here, and reading Desc on it then
                    // throws.
                    Response_LevelInfo_Data(notification.Body as LevelDB);
                    break;
            }
        }

        private void Response_LevelInfo_Data(LevelDB data)
        {
            View.LevelInfoText = data.Desc;
        }

        protected override void HandButtonByView(string btnName)
        {
            base.HandButtonByView(btnName);
            switch (btnName)
            {
                case "btnOK":
                    // The body is this mediator's own NAME, so the hide request targets this
                    // panel.
                    SendNotification("HideView", NAME);
                    break;
            }

        }

    }
}
