/// <summary>
/// Holds five animation option names, None plus four From directions, as string constants.
/// </summary>
public class AnimEnum
{
    public const string None = "None";
    public const string FromLeft = "FromLeft";
    public const string FromRight = "FromRight";
    public const string FromUp = "FromUp";
    public const string FromDown = "FromDown";
}
