/*
 * Names a ProxyMono over ModeTypeDB rows, adding nothing beyond the inherited table queries.
 */
using Assets.GameDir.Scripts.Model.VO;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class ModeTypeProxy : ProxyMono<ModeTypeDB>
    {
        public const string NAME = "ModeTypeProxy";

        public ModeTypeProxy() : base("ModeTypeProxy")
        {
        }
    }
}
