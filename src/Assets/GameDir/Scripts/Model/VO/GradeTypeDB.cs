/*
 * Defines a grade-type row: unlock flag, name, description, gold cost and an image path limited to
 * 100 by MaxLength. ModeTypeDB rows point to one through GradeTypeID.
 */
using SimpleSQL;

namespace Assets.GameDir.Scripts.Model.VO
{
    public class GradeTypeDB : DBMono
    {
        public GradeTypeDB()
        {
        }

        [Default(false), NotNull] //是否解锁
        public bool IsHave { get; set; }

        [Default("DefaultName"), NotNull] //名称
        public string Name { get; set; }

        [Default("DefaultDesc")] //描述
        public string Desc { get; set; }

        [Default(0), NotNull] //所需的金币
        public int NeedGold { get; set; }

        [Default("DefaultImage"), MaxLength(100), NotNull] //图片路径
        public string Image { get; set; }
    }
}
