/*
 * A ViewMono subclass that adds no members of its own.
 */
using Assets.Game.Scripts.View.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class CrashView : ViewMono
    {
    }
}
