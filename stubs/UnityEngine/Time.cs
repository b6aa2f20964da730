// Stands in for Unity's engine: UnityEngine.Time (frames of a fixed 0.02 s; timeScale 0 freezes
// scaled time).
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time;
        /// <summary>
        /// A frame here always lasts 0.02 s, while Unity measures each frame's real duration.
        /// </summary>
        internal static float s_FrameDelta = 0.02f;
        static float s_TimeScale = 1f;

        public static float time => (float)s_Time;

        public static float deltaTime => s_FrameDelta * s_TimeScale;

        public static float unscaledDeltaTime => s_FrameDelta;

        public static int frameCount { get; internal set; }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0 ? 0 : value; }
        }

        internal static void Advance()
        {
            frameCount++;
            s_Time += (double)s_FrameDelta * s_TimeScale;
        }
    }
}
