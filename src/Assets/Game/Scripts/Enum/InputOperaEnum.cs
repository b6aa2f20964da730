namespace Assets.Game.Scripts.Enum
{
    /// <summary>
    /// The driving buttons of the controller view.
    /// </summary>
    public enum InputOperaEnum
    {
        Left,
        Right,
        Throttle,
        Break,
        HandBreak,
        NOS
    }
}
