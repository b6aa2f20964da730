using System.Collections.Generic;
using Assets.GameDir.Scripts.Model.VO;

/// <summary>
/// Body of Response_MainView_Data.
/// </summary>
public class MainView_Data
{
    public int PlayerCoin { get; set; }
}

/// <summary>
/// Body of Response_MainScene_Data; the main scene reads nothing from it.
/// </summary>
public class MainScene_Data
{
}

/// <summary>
/// Body of Response_SelectModeView_Data: the modes of the chosen grade.
/// </summary>
public class SelectModeView_Data
{
    public List<ModeTypeDB> ModeList { get; set; }
}
