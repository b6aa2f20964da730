/*
 * Defines a car row: unlock flag, display text, price and three performance ratings, plus the
 * Prefab path that CarSpawnerManager passes to Resources.Load.
 */
using SimpleSQL;

namespace Assets.GameDir.Scripts.Model.VO
{
    public class CarDB : DBMono
    {
        public CarDB()
        {
        }

        /// <summary>
        /// The constructor sets nothing, so a CarDB built in code holds C# defaults (false, null,
        /// 0) in every property until they are assigned.
        /// </summary>
        [NotNull, Default(false)] //是否解锁
        public bool IsHave { get; set; }

        [Default("DefaultName"), NotNull] //名称
        public string Name { get; set; }

        [Default("DefaultDesc")] //描述
        public string Desc { get; set; }

        [Default(0), NotNull] //价格
        public int Price { get; set; }

        [NotNull] //操控性能
        public int Handling { get; set; }

        [NotNull] //加速性能
        public int Acceleration { get; set; }

        [NotNull] //极速性能
        public int TopSpeed { get; set; }

        [NotNull] //prefab名字
        public string Prefab { get; set; }
    }
}
