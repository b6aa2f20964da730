// Stands in for Unity's engine: Canvas and the UI layout components (CanvasScaler,
// ContentSizeFitter, ScrollRect). Nothing is laid out or drawn.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public string sortingLayerName = "Default";
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour { }

    public class ContentSizeFitter : UIBehaviour { }

    public class ScrollRect : UIBehaviour { }
}
