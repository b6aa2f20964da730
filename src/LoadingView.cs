/// <summary>
/// A ViewMono subclass whose only change is returning "None" as AnimType.
/// </summary>
public class LoadingView : ViewMono
{
    protected override string AnimType
    {
        get { return "None"; }
    }
}
