/*
 * Fills a win panel: the level string and the coin reward are written to their named text
 * elements.
 */
using UnityEngine;
namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class GameWinView : ViewMono
    {
        public string CurrLevel
        {
            set { UpdateText("txtCurrLevel", value); }
        }
        public int RewardCoin
        {
            set { UpdateText("txtRewardCoin", value); }
        }
    }
}
