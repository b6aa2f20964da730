using Assets.Game.Scripts.Enum;
using UnityEngine;

namespace Assets.Game.Scripts.Unity
{
    /// <summary>
    /// Reads the controller view's buttons, the steering wheel or the tilt, by the chosen control
    /// type, and gives the car its input every frame.
    /// </summary>
    public class InputSystem : MonoBehaviour
    {
        public bool LeftState;
        public bool RightState;
        public bool GasState;
        public bool BrakeState;
        public bool HandBrakeState;
        public bool NOSState;
        //倒车
        public bool reversing;

        //箭头方向盘灵敏度
        public float ArrowScale = 1;
        //重力方向盘灵敏度
        public float GravityResponseScale = 1;
        //踏板灵敏度
        public float KeyboardScale = 1;

        public RCC_UISteeringWheelController steeringWheel;
        public VehicleController2017 vehicleController;
        private ControllerEnum controllerEnum;

        public void SwitchController(ControllerEnum controllerEnum)
        {
            this.controllerEnum = controllerEnum;
        }

        private void Update()
        {
            // Nothing to drive until the level has spawned the car.
            if (vehicleController == null) return;

            float steer = 0;
            switch (controllerEnum)
            {
                case ControllerEnum.Arrow:
                    steer = ((RightState ? 1 : 0) - (LeftState ? 1 : 0)) * ArrowScale;
                    break;
                case ControllerEnum.SteeringWheel:
                    steer = steeringWheel.input;
                    break;
                case ControllerEnum.GravityResponse:
                    steer = Input.acceleration.x * GravityResponseScale;
                    break;
            }

            float motor = ((GasState ? 1 : 0) - (BrakeState ? 1 : 0)) * KeyboardScale;
            if (reversing) motor = -motor;
            if (NOSState) motor *= 2;

            vehicleController.UpdateMoveState(motor, steer, HandBrakeState);
        }
    }
}
