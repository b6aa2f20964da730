// Stands in for DOTween's DG.Tweening.Tweener: only the type, which a view holds; nothing animates here.
namespace DG.Tweening
{
    public class Tweener
    {
    }
}
