/*
 * Keeps a registry of mediator types, keyed by their NAME constant, and creates, tracks and
 * removes their instances on demand. The constructor fills the registry by reflection, so ReadData
 * has nothing to load. GetOrCreateInstance builds a mediator only on first request and registers
 * it with the PureMVC facade. DeleteInstance removes it from the facade and clears the slot, so a
 * later request builds a fresh one. The show-state queries treat a key without a live instance as
 * hidden.
 */
using System;
using System.Linq;
using System.Reflection;
using Assets.Game.Scripts.Model.VO;
using Assets.Game.Scripts.Unity;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class MediatorProxy : OldProxyMono<MediatorVO>
    {
        public const string NAME = "MediatorProxy";

        public MediatorProxy() : base("MediatorProxy")
        {
            InitTypeData();
        }

        /// <summary>
        /// 获取某个Mediator 是否显示
        /// </summary>
        /// <param name="mediatorKey"></param>
        /// <returns></returns>
        public bool GetViewShowState(string mediatorKey)
        {
            var model = GetItem(mediatorKey);
            // A stored ShowState of true still reads as false once the instance is deleted,
            // because DeleteInstance leaves the flag as it was.
            if (model == null || model.Instance == null) return false;
            return model.ShowState;
        }

        public void SetViewShowState(string mediatorKey, bool flag)
        {
            var model = GetItem(mediatorKey);
            if (model == null || model.Instance == null) return;
            model.ShowState = flag;
        }

        /// <summary>
        /// 判断是否 Mediator实例是否创建了
        /// </summary>
        /// <param name="mediatorKey"></param>
        /// <returns></returns>
        public bool HasViewInstance(string mediatorKey)
        {
            var model = GetItem(mediatorKey);
            if (model == null || model.Instance == null) return false;
            return true;
        }

        public IMediatorMono GetOrCreateInstance(string mediatorKey)
        {
            var model = GetItem(mediatorKey);
            if (model == null) return null;
            if (model.Instance == null)
            {
                // The mediator type needs a public parameterless constructor, or
                // Activator.CreateInstance throws.
                var mediator = Activator.CreateInstance(model.MediatorType) as IMediator;
                model.Instance = mediator as IMediatorMono;
                Facade.RegisterMediator(mediator);
            }

            return model.Instance;
        }

        public void DeleteAllInstance()
        {
            GetList().ForEach(m => { DeleteInstance(m.MediatorKey); });
        }

        public bool DeleteInstance(string mediatorKey)
        {
            var model = GetItem(mediatorKey);
            if (model == null || model.Instance == null) return false;
            Facade.RemoveMediator(model.MediatorKey);
            model.Instance = null;
            return true;
        }


        public MediatorVO GetItem(string mediatorKey)
            => GetList().SingleOrDefault(m => m.MediatorKey == mediatorKey);

        public override void ReadData()
        {
            //本地数据不用更新
        }

        /// <summary>
        /// 注册 MediatorMono
        /// </summary>
        private void InitTypeData()
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var typeList = executingAssembly.GetTypes();
            var mediatorBase = typeof(MediatorBaseMono<>);
            var mediatorAdv = typeof(MediatorMono<>);
            typeList.ToList().ForEach(m =>
            {
                // Only types whose direct base is a constructed MediatorBaseMono<> or
                // MediatorMono<> qualify. A class deriving from one of those subclasses is not
                // registered.
                if (m.IsAbstract == false && m.BaseType != null)
                    if (m.BaseType.IsGenericType && (m.BaseType.GetGenericTypeDefinition() == mediatorBase ||
                                                     m.BaseType.GetGenericTypeDefinition() == mediatorAdv))
                    {
                        // Reads the public static NAME field as the key, so every qualifying type
                        // must declare one. Otherwise GetField returns null and the GetValue call
                        // throws.
                        var key = m.GetField("NAME").GetValue(null).ToString();
                        var model = new MediatorVO()
                        {
                            MediatorType = m,
                            MediatorKey = key
                        };
                        AddItem(model);
                    }
            });
        }
    }
}
