/*
 * Names a ProxyMono over GradeTypeDB rows, adding nothing beyond the inherited table queries.
 */
using Assets.GameDir.Scripts.Model.VO;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class GradeTypeProxy : ProxyMono<GradeTypeDB>
    {
        public const string NAME = "GradeTypeProxy";

        public GradeTypeProxy() : base("GradeTypeProxy")
        {
        }
    }
}
