/*
 * Feeds the in-level status bar. It requests its setup data once the view is built, then applies
 * pushed updates for elapsed time, crash count and the parking countdown. Time and crash counts
 * arrive as boxed ints and go straight into the view's properties. btnPause becomes a GamePause
 * notification.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using PureMVC.Interfaces;
using System.Collections.Generic;

namespace Assets.Game.Scripts.View.Mediator.LevelScene
{
    public class StateViewMediator:MediatorMono<StateView>
    {
        public const string NAME = "State";
        public StateViewMediator() : base(NAME)
        {
        }
        public override IList<string> ListNotificationInterests()
        {
            IList<string> list = base.ListNotificationInterests();
            list.Add("Response_StateView_Data");
            list.Add("Response_TimeCount");
            list.Add("Response_ParkingTimeCount");
            list.Add("Response_CrashCount");
            return list;
        }
        protected override void InitMediator()
        {
            base.InitMediator();
            SendNotification("Request_StateView_Data");

        }
        protected override void HandButtonByView(string btnName)
        {
            // Calling base first plays the shared button sound before the pause notification goes
            // out.
            base.HandButtonByView(btnName);
            switch (btnName)
            {
                case "btnPause":
                    SendNotification("GamePause");
                    break;
            }

        }
        public override void HandleNotification(INotification notification)
        {
            base.HandleNotification(notification);
            switch (notification.Name)
            {
                case "Response_StateView_Data":
                    Response_StateView_Data(notification.Body as StateView_Data);
                    break;
                case "Response_ParkingTimeCount":
                    Response_ParkingTimeCount(notification.Body as CarParkingHand_Data);
                    break;
                case "Response_TimeCount":
                    // Unboxing needs the body to be a boxed int; a null body or any other type
                    // throws.
                    View.TimeCount = (int)notification.Body;
                    break;
                case "Response_CrashCount":
                    View.CrashCount = (int)notification.Body;
                    break;
            }
        }

        private void Response_ParkingTimeCount(CarParkingHand_Data carParkingHandData)
        {
            // The flag and needTime of the CarParkingHand_Data are passed to the view unchanged; a
            // body of another type becomes null and throws here.
            View.ParkingTimeHand(carParkingHandData.flag, carParkingHandData.needTime);
        }

        private void Response_StateView_Data(StateView_Data stateViewData)
        {
            // The payload is not read: any response shows the time counter and hides the crash
            // counter.
            View.TimeCountShowState = true;
            View.CrashCountShowState = false;
        }
    }
}
