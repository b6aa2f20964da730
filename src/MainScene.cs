/*
 * Scene view for the main scene, with no members beyond its base.
 */
using Assets.Game.Scripts.Unity;
using UnityEngine;

public class MainScene : ViewBaseMono {
}
