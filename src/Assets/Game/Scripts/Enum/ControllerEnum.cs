namespace Assets.Game.Scripts.Enum
{
    /// <summary>
    /// Control types, in the order of the settings' toggles and the controller dropdown. Saved by
    /// name in ControllerDB.
    /// </summary>
    public enum ControllerEnum
    {
        SteeringWheel,
        GravityResponse,
        Arrow
    }
}
