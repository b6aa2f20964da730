/*
 * Defines a mode row: name, description, unlock flag, gold cost and an image path limited to 100
 * by MaxLength.
 */
using SimpleSQL;

namespace Assets.GameDir.Scripts.Model.VO
{
    public class ModeTypeDB : DBMono
    {
        public ModeTypeDB()
        {
        }

        [Default("DefaultName"), NotNull] //名称
        public string Name { get; set; }

        [Default("DefaultDesc")] //描述
        public string Desc { get; set; }

        [NotNull, Default(false)] //是否解锁
        public bool IsHave { get; set; }

        [NotNull, Default(0)] //所需的金币
        public int NeedGold { get; set; }

        [NotNull, Default("DefaultImage"), MaxLength(100)] //图片路径
        public string Image { get; set; }

        /// <summary>
        /// Holds the id of the GradeTypeDB row this mode belongs to; its column default is 0.
        /// </summary>
        [NotNull, Default(0)] //模式集合，GradeTypeID
        public int GradeTypeID { get; set; }
    }
}
