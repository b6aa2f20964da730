/*
 * Defines the stored controller-settings row: the control scheme, kept as its enum name, and one
 * sensitivity per scheme.
 */
using System;
using Assets.Game.Scripts.Enum;
using SimpleSQL;

namespace Assets.Game.Scripts.Model.VO
{
    public class ControllerDB : DBMono
    {
        public ControllerDB()
        {
            // A new row starts on the Arrow scheme, with each sensitivity at 0.5.
            ControllerType = ControllerEnum.Arrow.ToString();
            ArrowSensibility = .5f;
            GravitySensibility = .5f;
            KeyboardSensibility = .5f;
        }

        [NotNull] public string ControllerType { get; set; }

        [Ignore]
        public ControllerEnum ControllerEnum
        {
            // Not a column, because of [Ignore]. It parses ControllerType back to the enum, and
            // Enum.Parse throws if the stored text names no member.
            get => (ControllerEnum) System.Enum.Parse(typeof(ControllerEnum), ControllerType);
            set => ControllerType = value.ToString();
        }

        /// <summary>
        /// 箭头方向盘灵敏度
        /// </summary>
        [NotNull]
        public float ArrowSensibility { get; set; }

        /// <summary>
        /// 重力方向盘灵敏度
        /// </summary>
        [NotNull]
        public float GravitySensibility { get; set; }

        /// <summary>
        /// 键盘方向盘灵敏度
        /// </summary>
        [NotNull]
        public float KeyboardSensibility { get; set; }
    }
}
