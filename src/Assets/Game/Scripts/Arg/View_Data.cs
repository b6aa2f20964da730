/*
 * Plain property bags with no logic: each class gathers the values one screen or scene needs from
 * a single notification. Every property is settable and starts as null, false or 0, so a reader
 * gets those defaults for anything the sender left unset. CrashView_Data and GamePauseView_Data
 * have no members at all.
 */
using System.Collections.Generic;
using Assets.Game.Scripts.Model.VO;
using Assets.GameDir.Scripts.Model.VO;

namespace Assets.Game.Scripts.Arg
{
    /// <summary>
    /// Bodies of the Response_..._Data notifications: each holds what its command fills and its
    /// mediator reads.
    /// </summary>
    public class SelectCarView_Data
    {
        public CarDB CarDB { get; set; }
        public bool CanPreCar { get; set; }
        public bool CanNextCar { get; set; }
        public int PlayerCoin { get; set; }
    }

    public class SelectLevelView_Data
    {
        public int CurrSelLevelID { get; set; }
        public bool CanNext { get; set; }
        /// <summary>
        /// A list the sender did not set stays null, not empty.
        /// </summary>
        public List<LevelDB> LevelList { get; set; }
        public int PlayerCoin { get; set; }
    }

    public class SelectGradeView_Data
    {
        public List<GradeTypeDB> GradeList { get; set; }
    }

    public class SoundSettingView_Data
    {
        public SoundDB CurrSoundDB { get; set; }
    }

    public class NormalSettingView_Data
    {
        public ControllerDB ControllerDb { get; set; }
        public SoundDB SoundDb { get; set; }
    }

    public class ControllerSettingView_Data
    {
        public ControllerDB ControllerDb { get; set; }
    }

    public class ControllerView_Data
    {
        public ControllerDB ControllerDb { get; set; }
    }

    /// <summary>
    /// Holds no values, so a body of this type tells the reader nothing beyond its type.
    /// </summary>
    public class CrashView_Data
    {
    }

    public class GameLoseView_Data
    {
        /// <summary>
        /// Same two values as GameWinView_Data; only the class tells a loss from a win.
        /// </summary>
        public LevelDB CurrLevelDB { get; set; }
        public int RewardCoin { get; set; }
    }

    public class GameWinView_Data
    {
        public LevelDB CurrLevelDB { get; set; }
        public int RewardCoin { get; set; }
    }

    public class GamePauseView_Data
    {
    }

    public class GameTimeBackView_Data
    {
        public int MinLogPoint { get; set; }
        public int MaxLogPoint { get; set; }
    }

    public class StateView_Data
    {
        public int CanCrashCount { get; set; }
    }

    public class LevelScene_Data
    {
        public LevelDB LevelDb { get; set; }
        public CarDB CarDb { get; set; }
    }

    /// <summary>
    /// Body of Response_ParkingTimeCount: flag true starts the parking ring for needTime seconds,
    /// false cancels it.
    /// </summary>
    public class CarParkingHand_Data
    {
        public bool flag { get; set; }
        public float needTime { get; set; }
    }
}
