using UnityEngine;

namespace Assets.Game.Scripts.Arg
{
    /// <summary>
    /// A saved copy of a transform, taken for the rewind log. A class, not a struct, so it can be
    /// passed as a notification body and read back with as.
    /// </summary>
    public class TransformStruct
    {
        public TransformStruct(Transform transform)
        {
            Position = transform.position;
            Rotate = transform.rotation;
            Scale = transform.localScale;
        }

        public Vector3 Position { get; set; }

        public Quaternion Rotate { get; set; }

        /// <summary>
        /// 本地缩放
        /// </summary>
        public Vector3 Scale { get; set; }
    }
}
