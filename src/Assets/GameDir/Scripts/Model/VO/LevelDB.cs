/*
 * Defines a level row: unlock flag, name, map prefab, description, gold cost and scene name.
 */
using SimpleSQL;

namespace Assets.GameDir.Scripts.Model.VO
{
    public class LevelDB : DBMono
    {
        public LevelDB()
        {
        }

        /// <summary>
        /// LevelProxy.UnLock sets this to true and writes the row back.
        /// </summary>
        [Default(false), NotNull] //是否解锁
        public bool IsHave { get; set; }

        [NotNull, Default("DefaultName")] //名称
        public string Name { get; set; }

        [NotNull] //地图名
        public string Prefab { get; set; }

        [Default("DefaultDesc")] //描述
        public string Desc { get; set; }

        [NotNull, Default(0)] //所需的金币
        public int NeedGold { get; set; }

        [NotNull] //场景名称
        public string Scene { get; set; }
    }
}
