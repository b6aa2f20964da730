public partial class TipView : ViewMono
{
    protected override string AnimType
    {
        get { return "None"; }
    }

    /// <summary>
    /// Writes the given message into the text element keyed "txtMessage".
    /// </summary>
    public void UpdateTipMess(string message)
    {
        UpdateText("txtMessage", message);
    }
}
