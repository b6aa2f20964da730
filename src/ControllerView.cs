/*
 * Connects the on-screen driving controls to the level's input system. InitViewAwake fetches the
 * LevelManager; InitInputOperaButton, run once, wires six press buttons and the steering-wheel
 * image into the input system and records two button positions. SwitchController then tells the
 * input system which scheme is active, chooses which controls are visible and moves the handbrake
 * button using those recorded positions. The scale and reversing properties write straight through
 * to levelManager.inputSystem.
 */
using System;
using System.Collections;
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.Unity;
using UnityEngine;

public class ControllerView : ViewMono
{
    protected override string AnimType
    {
        get { return "None"; }
    }

    /// <summary>
    /// Assigned in InitViewAwake; every other member dereferences it, so none works before that
    /// point.
    /// </summary>
    public LevelManager levelManager;

    /// <summary>
    /// Reading returns the input system's flag; writing also shows or hides the "btnReversing"
    /// button.
    /// </summary>
    public bool ReversingFlag
    {
        get { return levelManager.inputSystem.reversing; }
        set
        {
            SetButtonActive("btnReversing", value);
            levelManager.inputSystem.reversing = value;
        }
    }

    public float ArrowScale
    {
        set
        {
            levelManager.inputSystem.ArrowScale = value;
        }
    }

    public float GravityResponseScale
    {
        set
        {
            levelManager.inputSystem.GravityResponseScale = value;
        }
    }

    public float KeyboardScale
    {
        set
        {
            levelManager.inputSystem.KeyboardScale = value;
        }
    }

    public bool HandBrakeShowState
    {
        set { SetButtonActive("btnHandBrake", value); }
    }



    private Vector3 LeftHandBrakePosition { get; set; }

    private Vector3 RightHandBrakePosition { get; set; }

    /// <summary>
    /// The base Awake setup runs first, then the LevelManager is looked up.
    /// </summary>
    protected override void InitViewAwake()
    {
        base.InitViewAwake();
        levelManager = this.GetObjScript<LevelManager>();
    }

    /// <summary>
    /// Each button reports its operation and a bool, which is stored in the matching input-system
    /// state; any other operation value throws ArgumentOutOfRangeException.
    /// </summary>
    private void OnClickAction(InputOperaEnum inputOperaEnum, bool flag)
    {
        switch (inputOperaEnum)
        {
            case InputOperaEnum.Left:
                levelManager.inputSystem.LeftState = flag;
                break;
            case InputOperaEnum.Right:
                levelManager.inputSystem.RightState = flag;
                break;
            case InputOperaEnum.Throttle:
                levelManager.inputSystem.GasState = flag;
                break;
            case InputOperaEnum.Break:
                levelManager.inputSystem.BrakeState = flag;
                break;
            case InputOperaEnum.HandBreak:
                levelManager.inputSystem.HandBrakeState = flag;
                break;
            case InputOperaEnum.NOS:
                levelManager.inputSystem.NOSState = flag;
                break;
            default:
                throw new ArgumentOutOfRangeException("inputOperaEnum", inputOperaEnum, null);
        }
    }

    /// <summary>
    /// Guards InitInputOperaButton so repeat calls neither re-wire the buttons nor overwrite the
    /// recorded positions.
    /// </summary>
    private bool IsInitButton = false;
    public void InitInputOperaButton()
    {
        if (IsInitButton) return;
        IsInitButton = true;
        var leftArrow = GetButton("btnLeftArrow").gameObject.GetOrCreateComponent<ButtonDownUP>();
        leftArrow.InitEvent(InputOperaEnum.Left, OnClickAction);
        var rightArrow = GetButton("btnRightArrow").gameObject.GetOrCreateComponent<ButtonDownUP>();
        rightArrow.InitEvent(InputOperaEnum.Right, OnClickAction);
        var brakeBtn = GetButton("btnBrake").gameObject.GetOrCreateComponent<ButtonDownUP>();
        brakeBtn.InitEvent(InputOperaEnum.Break, OnClickAction);
        var throttleBtn = GetButton("btnThrottle").gameObject.GetOrCreateComponent<ButtonDownUP>();
        throttleBtn.InitEvent(InputOperaEnum.Throttle, OnClickAction);
        var handBrake = GetButton("btnHandBrake").gameObject.GetOrCreateComponent<ButtonDownUP>();
        handBrake.InitEvent(InputOperaEnum.HandBreak, OnClickAction);
        var nos = GetButton("btnNOS").gameObject.GetOrCreateComponent<ButtonDownUP>();
        nos.InitEvent(InputOperaEnum.NOS, OnClickAction);

        // The steering-wheel image gets an RCC_UISteeringWheelController, created if absent, and
        // the input system is handed that component.
        levelManager.inputSystem.steeringWheel = GetImg("imgSteeringWheel").gameObject.GetOrCreateComponent<RCC_UISteeringWheelController>();
        // Captured once: the left arrow's spot becomes where the handbrake sits in the gravity
        // scheme, and the handbrake's own starting spot is kept for every other scheme.
        LeftHandBrakePosition = leftArrow.transform.position;
        RightHandBrakePosition = handBrake.transform.position;
    }

    private IEnumerator CheckPlayer()
    {
        while (true)
        {
            yield return null;
        }
    }

    public void SwitchCamera()
    {
        levelManager.rccCamera.ChangeCamera();
    }

    /// <summary>
    /// Needs InitInputOperaButton to have run first, or the handbrake is moved to a zero position.
    /// Brake, handbrake, throttle and camera buttons end up shown; the steering wheel shows only
    /// for SteeringWheel and the arrows only for Arrow, so GravityResponse shows neither.
    /// </summary>
    public void SwitchController(ControllerEnum controllerEnum)
    {
        levelManager.inputSystem.SwitchController(controllerEnum);
        WheelShowState = false;
        ArrowShowState = false;
        BrakeShowState = false;

        SwitchCameraShowState = false;
        ThrottleShowState = false;
        HandBrakeShowState = false;

        BrakeShowState = true;
        HandBrakeShowState = true;
        ThrottleShowState = true;

        SwitchCameraShowState = true;
        switch (controllerEnum)
        {
            case ControllerEnum.SteeringWheel:
                WheelShowState = true;
                break;
            case ControllerEnum.Arrow:
                ArrowShowState = true;
                break;
        }

        // E.g. GravityResponse moves the handbrake to where the left arrow was; Arrow and
        // SteeringWheel put it back at its starting spot.
        if (controllerEnum == ControllerEnum.GravityResponse)
        {
            GetButton("btnHandBrake").transform.position = LeftHandBrakePosition;
        }
        else
        {
            GetButton("btnHandBrake").transform.position = RightHandBrakePosition;
        }

        if (ReversingFlag != levelManager.inputSystem.reversing)
        {
            ReversingFlag = levelManager.inputSystem.reversing;
        }
    }

    private bool SwitchCameraShowState
    {
        set { SetButtonActive("btnCamera", value); }
    }

    public bool ReversingShowState
    {
        set { SetButtonActive("btnFrameReversing", value); }
    }

    private bool HornShowState
    {
        set { SetButtonActive("btnHorn", value); }
    }

    private bool WheelShowState
    {
        set { SetImageState("imgSteeringWheel", value); }
    }

    private bool ThrottleShowState
    {
        set { SetButtonActive("btnThrottle", value); }
    }

    private bool ArrowShowState
    {
        set
        {
            SetButtonActive("btnLeftArrow", value);
            SetButtonActive("btnRightArrow", value);
        }
    }

    private bool BrakeShowState
    {
        set { SetButtonActive("btnRightBrake", value); }
    }
}
