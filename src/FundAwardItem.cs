/*
 * Fills one level-fund reward row with its required level and amount, and picks one of three state
 * sprites.
 */
using UnityEngine;

public class FundAwardItem : MonoBehaviour {
	
    public UILabel levelLabel;
    public UILabel countLabel;
    public UISprite stateSprite;

    public void SetLevelFundItemInfo (LevelFundItemInfo info, int index) {
        levelLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_REACH_LEVEL_LABEL, info.level);
        countLabel.text = info.value.ToString();
		if(info.level > MainPlayer.Instance.Level)
		{
		    stateSprite.spriteName = "dengjibuzu";
		}
		else
		{
			// The reward's position is passed 1-based, so index 0 asks about award 1.
			if(ActivityData.Instance.IsLevelFundAward(index+1))
			{
				stateSprite.spriteName = "yilingqu";
			}
			else
			{
				stateSprite.spriteName = "kelingqu";
			}
		}
    }
}
