using System;

namespace Assets.Game.Scripts.Model.VO
{
    /// <summary>
    /// In-memory registry entry, never stored. Instance stays null until GetOrCreateInstance builds
    /// it.
    /// </summary>
    public class MediatorVO : VOMono
    {
        public MediatorVO()
        {
        }

        /// <summary>
        /// 实例
        /// </summary>
        public IMediatorMono Instance { get; set; }

        /// <summary>
        /// Mediator关键字
        /// </summary>
        public string MediatorKey { get; set; }

        /// <summary>
        /// MediatorKey关键字所对应的Mediator类型
        /// </summary>
        public Type MediatorType { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool ShowState { get; set; }
    }
}
