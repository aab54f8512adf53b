/*
 * Spends the player's coins on a purchase, buying as many of the requested units as the balance
 * covers. Both methods refresh the shared common UI when it exists and return the number of units
 * bought. Buy also reports the amount spent, while Buy2 shows a message only when nothing could be
 * bought.
 */
using UnityEngine;

public class Shop
{

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
	
	public static int Buy(int count,int price)
	{
		// A non-positive price returns 0 with no message; this also keeps the division at the
		// partial-purchase step from dividing by zero.
		if(price <= 0)
		{
			return 0;
		}
        int cost = count * price;
		if (PlayerRManager.player.coins >= cost)
        {
            PlayerRManager.player.setCoins(PlayerRManager.player.coins - cost);
			ShowMessage.msg.showMsg(GameStringR.buySuccess.Replace("$",""+cost));
            if(CommonUI.commonUIScript)
            {
                CommonUI.commonUIScript.UpdateCommon();
            }
            return count;
        }
		else
		{
			// Example: with coins 250, price 100 and count 5, the cost of 500 is too much, so
			// subCout is 2. That charges 200, leaves 50 coins and returns 2.
			int subCout = PlayerRManager.player.coins/price;
			if(subCout > 0)
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins - subCout*price);
				ShowMessage.msg.showMsg(GameStringR.buySuccess. Replace("$",""+subCout*price));
                if (CommonUI.commonUIScript)
                {
                    CommonUI.commonUIScript.UpdateCommon();
                }
				return subCout;
			}
			else
			{
				
				// The message quotes the full requested cost, count times price, not the
				// shortfall.
				ShowMessage.msg.showMsg(GameStringR.noCoins.Replace("$",""+count*price));
				return 0;
			}
			
		}
	}

    public static int Buy2(int count, int price)
    {
        if (price <= 0)
        {
            return 0;
        }
        int cost = count * price;
        if (PlayerRManager.player.coins >= cost)
        {
            PlayerRManager.player.setCoins(PlayerRManager.player.coins - cost);
             
            if (CommonUI.commonUIScript)
            {
                CommonUI.commonUIScript.UpdateCommon();
            }
            return count;
        }
        else
        {
            int subCout = PlayerRManager.player.coins / price;
            if (subCout > 0)
            {
                PlayerRManager.player.setCoins(PlayerRManager.player.coins - subCout * price);
                if (CommonUI.commonUIScript)
                {
                    CommonUI.commonUIScript.UpdateCommon();
                }

                return subCout;
            }
            else
            {

                ShowMessage.msg.showMsg(GameStringR.noCoins.Replace("$", "" + count * price));

                return 0;
            }

        }
    }
}
