/*
 * Drives a four-wheel car through Unity WheelColliders. UpdateMoveState feeds throttle, steering
 * and handbrake; each Update, VehicleEngine turns them into motor torque, steer angles, brake
 * torque and light intensities, then speed and the reversing flag are refreshed and the wheel
 * meshes are moved onto the colliders. A coroutine started in Start steps currentGear up or down
 * every 0.05 s from the speed, and CalculateRevs derives a 0 to 1 Revs value from the gear and
 * speed.
 */
using System.Collections;
using UnityEngine;

public class VehicleController2017 : MonoBehaviour
{
    [Header("牵引力")] public float enginePower = 1400;
    [Header("刹车")] public float brakePower = 1400;
    public float nextGearSpeed = 300;
    public int numberOfGears = 10;
    public float maxSpeed = 74;
    public float maxSteer = 43;
    public Transform COM;
    public bool canControll;
    /// <summary>
    /// Indexed by currentGear, which runs from 0 to numberOfGears - 1, so it needs at least
    /// numberOfGears entries.
    /// </summary>
    [Header("齿轮等级")] public float[] gearsPower;

    public Transform[] Wheel_Transforms; //The wheel meshes
    public Transform steeringWheel; //Steering Wheel Mesh
    /// <summary>
    /// VehicleEngine needs at least four: 0 and 1 steer, 2 and 3 take full torque. Wheel_Transforms
    /// needs as many entries, since Update indexes both alike.
    /// </summary>
    public WheelCollider[] Wheel_Colliders;

    [HideInInspector] public bool handBrake;
    private bool isMobile;
    private int currentGear;
    private float currentSpeed;

    private float GearFactor;
    private Vector3 localVel;
    [Header("车灯")] public Light[] brakeLights;
    public Material lightMaterial;
    private Vector3 velocity;
    public Light[] reverseLights;
    [HideInInspector] public bool reversing;
    [HideInInspector] public float Revs;
    private Rigidbody rigid;

    public float steerInput;

    /// <summary>
    /// Assigned only in UpdateMoveState, so throttle reaches the car only through that call.
    /// </summary>
    private float throttleInput;
    public float GearShiftDelay = 0.14f;

    public float rearMotorTorque, rearBrakeTorque;

    private void Start()
    {
        StartCoroutine(GearChanging());
        Wheel_Colliders[0].attachedRigidbody.centerOfMass = new Vector3(0, 0, 0); //A bit of a cheat to prevent tipping
        rigid = GetComponent<Rigidbody>();
        rigid.interpolation = RigidbodyInterpolation.Interpolate;
        rigid.centerOfMass = COM.localPosition; //Set the center of mass of the rigidbody
    }

    private void Update()
    {
        rearMotorTorque = Wheel_Colliders[3].motorTorque;
        rearBrakeTorque = Wheel_Colliders[3].brakeTorque;
        // Runs before currentSpeed is refreshed, so the engine works from the previous frame's
        // speed.
        VehicleEngine(); //The main engine of the car
        // Metres per second to miles per hour; e.g. 10 m/s gives about 22.4.
        currentSpeed = rigid.velocity.magnitude * 2.2369363f; //Get the current speed of the rigidbody
        velocity = rigid.velocity;
        localVel = transform.InverseTransformDirection(velocity);

        if (localVel.z < 0)
            reversing = true;
        else
            reversing = false;

        for (var a = 0; a < Wheel_Colliders.Length; a++)
        {
            Quaternion Wheel_Rotation;
            Vector3 Wheel_Position;
            Wheel_Colliders[a].GetWorldPose(out Wheel_Position, out Wheel_Rotation); //Get the world position and rotation of the wheel collider

            Wheel_Transforms[a].transform.position = Wheel_Position; //Set the wheel mesh to the world postion
            Wheel_Transforms[a].transform.rotation = Wheel_Rotation; //Set the wheel mesh to the world rotation
        }

        // Tilts the wheel 34 degrees about X and turns it against wheel 0's steer angle; e.g. a
        // steer angle of 20 gives -20 about Z.
        if (steeringWheel)
        {
            //The steering wheel
            //Amount the steering wheel should rotate
            steeringWheel.rotation = transform.rotation * Quaternion.Euler(34, 0, Wheel_Colliders[0].steerAngle * -1); //Set the steering wheels rotation
        }
    }

    public void VehicleEngine()
    {
        CalculateRevs(); //engine accelerating

        // With canControll false nothing is written, so torques and brakes keep their last values;
        // revs are still computed above.
        if (canControll)
        {
            if (currentSpeed >= maxSpeed)
                rigid.drag = 0.3f;
            else
                rigid.drag = 0.1f;

            // Torque is enginePower times throttle times the current gear's gearsPower entry; the
            // rear wheels take the full product.
            Wheel_Colliders[0].motorTorque = enginePower * throttleInput * gearsPower[currentGear] / 5;
            Wheel_Colliders[1].motorTorque = enginePower * throttleInput * gearsPower[currentGear] / 5;
            Wheel_Colliders[2].motorTorque = enginePower * throttleInput * gearsPower[currentGear];
            Wheel_Colliders[3].motorTorque = enginePower * throttleInput * gearsPower[currentGear];

            // The front values above are replaced: wheels 0 and 1 take wheels 2 and 3's
            // still-unclamped torque clamped to [-enginePower/2, enginePower]. E.g. enginePower
            // 1400, gear power 2, throttle -1: rear -2800 clamps to -1400, front to -700.
            Wheel_Colliders[0].motorTorque = Mathf.Clamp(Wheel_Colliders[2].motorTorque, -enginePower / 2, enginePower);
            Wheel_Colliders[1].motorTorque = Mathf.Clamp(Wheel_Colliders[3].motorTorque, -enginePower / 2, enginePower);
            Wheel_Colliders[2].motorTorque = Mathf.Clamp(Wheel_Colliders[2].motorTorque, -enginePower, enginePower);
            Wheel_Colliders[3].motorTorque = Mathf.Clamp(Wheel_Colliders[3].motorTorque, -enginePower, enginePower);

            Wheel_Colliders[0].steerAngle = maxSteer * steerInput;
            Wheel_Colliders[1].steerAngle = maxSteer * steerInput;

            // Steering is capped at ±maxSteer*100/currentSpeed, which only bites above speed 100;
            // e.g. maxSteer 43 at 200 allows ±21.5. At speed 0 the bound is infinite.
            Wheel_Colliders[1].steerAngle =
                Mathf.Clamp(Wheel_Colliders[1].steerAngle, -(maxSteer / (currentSpeed / 100)),
                    maxSteer / (currentSpeed / 100));
            Wheel_Colliders[0].steerAngle =
                Mathf.Clamp(Wheel_Colliders[0].steerAngle, -(maxSteer / (currentSpeed / 100)),
                    maxSteer / (currentSpeed / 100));

            // Order matters: handbrake wins, then speeds under 3 release every brake, then the
            // throttle dead zone, then braking against the direction of travel.
            if (handBrake)
            {
                //Handbrake
                Wheel_Colliders[2].brakeTorque = brakePower;
                // Only the rear brakes are set; wheels 0 and 1 keep the brake torque an earlier
                // frame left.
                Wheel_Colliders[3].brakeTorque = brakePower;
                LightIntensity(0, 1f);
                lightMaterial.SetFloat("_Intensity", 0.1f);
                LightIntensity(1, 0f);
            }
            else if (currentSpeed < 3f)
            {
                //Deaccelerate Slowly
                Wheel_Colliders[0].brakeTorque = 0;
                Wheel_Colliders[1].brakeTorque = 0;
                Wheel_Colliders[2].brakeTorque = 0;
                Wheel_Colliders[3].brakeTorque = 0;
            }
            else if (throttleInput <= 0.07 && throttleInput >= -0.07f)
            {
                //Deaccelerate realitively quick, same as brakeing
                Wheel_Colliders[0].brakeTorque = brakePower / 5;
                // Throttle within ±0.07 counts as released: each wheel gets a fifth of brakePower,
                // e.g. 280 for 1400, and the lights go off.
                Wheel_Colliders[1].brakeTorque = brakePower / 5;
                Wheel_Colliders[2].brakeTorque = brakePower / 5;
                Wheel_Colliders[3].brakeTorque = brakePower / 5;
                LightIntensity(0, 0);
                lightMaterial.SetFloat("_Intensity", 0f);
                LightIntensity(1, 0f);
            }
            else if (throttleInput < 0 && !reversing)
            {
                //Brakeing
                Wheel_Colliders[2].brakeTorque = brakePower * Mathf.Abs(throttleInput / 3);
                // Negative throttle while moving forward brakes only the rear, at a third of its
                // size; e.g. -0.9 with 1400 gives 420.
                Wheel_Colliders[3].brakeTorque = brakePower * Mathf.Abs(throttleInput / 3);
                LightIntensity(0, 1f);
                lightMaterial.SetFloat("_Intensity", 0.1f);
                LightIntensity(1, 0f);
            }
            else if (throttleInput > 0 && reversing)
            {
                //Also Brakeing
                Wheel_Colliders[0].brakeTorque = brakePower * Mathf.Abs(throttleInput / 10);
                // Forward throttle while rolling backwards brakes all four at a tenth; e.g. 1 with
                // 1400 gives 140.
                Wheel_Colliders[1].brakeTorque = brakePower * Mathf.Abs(throttleInput / 10);
                Wheel_Colliders[2].brakeTorque = brakePower * Mathf.Abs(throttleInput / 10);
                Wheel_Colliders[3].brakeTorque = brakePower * Mathf.Abs(throttleInput / 10);
                LightIntensity(0, 1f);
                lightMaterial.SetFloat("_Intensity", 0.1f);
                LightIntensity(1, 0f);
            }
            else
            {
                //Not doing anything
                Wheel_Colliders[0].brakeTorque = 0;
                Wheel_Colliders[1].brakeTorque = 0;
                Wheel_Colliders[2].brakeTorque = 0;
                Wheel_Colliders[3].brakeTorque = 0;
                LightIntensity(0, 0);
                lightMaterial.SetFloat("_Intensity", 0f);
                LightIntensity(1, 0f);
            }

            // Runs after the branches, so reversing under negative throttle ends with reverse
            // lights on and brake lights off.
            if (reversing && throttleInput < 0)
            {
                LightIntensity(0, 0f);
                lightMaterial.SetFloat("_Intensity", 0f);
                LightIntensity(1, 1f);
            }
        }
    }

    public void set(float f)
    {
        Debug.Log(f);
        steerInput = f;
    }

    public void UpdateMoveState(float motor, float steer, bool hand)
    {
        throttleInput = motor;
        steerInput = steer;
        handBrake = hand;
    }

    private void LightIntensity(int type, float value)
    {
        if (type == 0)
        {
            for (var a = 0; a < brakeLights.Length; a++)
                brakeLights[a].intensity = value;
        }
        else
        {
            for (var a = 0; a < reverseLights.Length; a++)
                reverseLights[a].intensity = value;
        }
    }

    //Finds faster gear ratio
    private IEnumerator GearChanging()
    {
        // Every 0.05 s the speed as a fraction f of nextGearSpeed is checked against the gear's
        // band [gear/N, (gear+1)/N]. E.g. N 10, nextGearSpeed 300, speed 90: f is 0.3, past gear
        // 1's limit 0.2, so after GearShiftDelay it moves to gear 2.
        while (true)
        {
            yield return new WaitForSeconds(0.05f);
            if (!reversing)
            {
                float f = Mathf.Abs(currentSpeed / nextGearSpeed);
                var upgearlimit = 1 / (float) numberOfGears * (currentGear + 1);
                var downgearlimit = 1 / (float) numberOfGears * currentGear;

                // Downshifts without the delay; each pass moves at most one step down and one step
                // up.
                if (currentGear > 0 && f < downgearlimit)
                {
                    yield return new WaitForSeconds(0f);
                    currentGear--;
                }

                if (f > upgearlimit && currentGear < numberOfGears - 1)
                {
                    yield return new WaitForSeconds(GearShiftDelay);
                    currentGear++;
                }
            }
            else if (reversing)
            {
                currentGear = 0;
            }
        }
    }

    private static float CurveFactor(float factor)
    {
        // Sqr4
        return 1 - (1 - factor) * (1 - factor);
    }

    private static float ULerp(float from, float to, float value)
    {
        return (1.0f - value) * from + value * to;
    }

    //Calculate the current engine RPM
    private void CalculateGearFactor()
    {
        // Target is where the speed fraction sits in the current gear's band, clamped to 0..1;
        // e.g. gear 3 of 10 at 0.35 gives 0.5. GearFactor eases toward it at five times the frame
        // time.
        float f = 1 / (float) numberOfGears;
        var targetGearFactor = Mathf.InverseLerp(f * currentGear, f * (currentGear + 1),
            Mathf.Abs(currentSpeed / nextGearSpeed));
        GearFactor = Mathf.Lerp(GearFactor, targetGearFactor, Time.deltaTime * 5f);
    }

    private void CalculateRevs()
    {
        //Calculate engine revs (clamped somewhere between 0 and 1)
        CalculateGearFactor();
        // Revs run from a floor of CurveFactor(gear/N) up to 1, as revsrangemax is 1; e.g. gear 3
        // of 10 gives floor 0.51, and GearFactor 0.5 gives 0.755.
        var gearNumFactor = currentGear / (float) numberOfGears;
        var revsrangemin = ULerp(0f, 1f, CurveFactor(gearNumFactor));
        var revsrangemax = ULerp(1f, 1f, gearNumFactor);
        Revs = ULerp(revsrangemin, revsrangemax, GearFactor);
    }
}
