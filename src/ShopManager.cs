using UnityEngine;

/// <summary>
/// ÁÆ°ÁêÜÂïÜÂ∫óÁ±ª
/// </summary>
public class ShopManager : Singleton<ShopManager>
{
    public void check()
    {

    }

    /// <summary>
    /// Ëé∑Âèñ‰∏Ä‰∏™ÈªòËÆ§ÁöÑÂä®Áâ©Ë¥≠‰π∞
    /// </summary>
    /// <returns></returns>
    public ReturnData getDefaultAnimal()
    {
        return getAnimalOfId(ColumnManager.Instance().getCurSelectAnimalID());
    }

    /// <summary>
    /// Gold is tried before cat coin. The fail codes are: 2000 no free slot, 2001 unknown animal,
    /// 2002 not buyable, 2003 too few cat coins, 2004 too little gold.
    /// </summary>
    public ReturnData getAnimalOfId(int animal_id,bool isAD = false)
    {
        ReturnData rd = new ReturnData();
        bool ret = false;
        //Ëé∑ÂæóÁ©∫‰ΩçÁΩÆ
        int posIndex = getEmptyColumnPosition();

		int buy_type = -1;
		ColumnPositionItem cpi = null;

        if (posIndex != -1)
        {
			// The slot is fetched before buying so the success events get the same slot that
			// receives the animal.
			cpi = ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex);
            //Ëé∑ÂæóÁâ©ÂìÅ
            AnimalVarItem animal_item = AnimalVarSystem.Instance().getAnimalOfID(animal_id);
            //ÈáëÂ∏Å‰π∞
            if (animal_item != null)
            {
                if (animal_item.canBuyOfGoldCoin())
                {
                    if (CoinManager.Instance().hasGoldCoin(animal_item.getCurBuyGameCoin()))
                    {
                        CoinManager.Instance().subGoldCoin(animal_item.getCurBuyGameCoin());
                        //Êõ¥Êñ∞Âä®Áâ©‰ø°ÊÅØ
                        animal_item.buy();
                        //Â°´ÂÖÖÊï∞ÊçÆ
                        ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex).setAnimalID(animal_id);
						//设置最近购买的动物
						ColumnManager.Instance().setCurSelectAnimalID(animal_id);
                        ret = true;
						buy_type = 2;
                    }
                    else
                    {
                        Debug.LogError("钱不够");
                        rd.setFAIL(2004);
                    }
                }
                else if (animal_item.canBuyOfCatCoin())
                {
                    Debug.Log("判断 猫币是否够"+ animal_item.getCurBuyCatCoin());
                    if ( CoinManager.Instance().hasCatCoin(animal_item.getCurBuyCatCoin()))
                    {
                        Debug.Log("够钱买");
                        CoinManager.Instance().subCatCoin(11, animal_item.getCurBuyCatCoin(), true);
                        //Êõ¥Êñ∞Âä®Áâ©‰ø°ÊÅØ
                        animal_item.buyOfCat();
                        //Â°´ÂÖÖÊï∞ÊçÆ
                        ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex).setAnimalID(animal_id);
                        ret = true;
						Debug.LogError("设置位置");
						buy_type = 1;
                    }
                    else
                    {
                        Debug.LogError("钱不够");
                        rd.setFAIL(2003);
                    }
                }
                else
				{
                    Debug.LogError("根据就不可以买");
                    rd.setFAIL(2002);
                    Tips.ShowTips("未达到购买条件");
                }
            }
            else
            {
                Debug.LogError("动物不存在" +animal_id);
                rd.setFAIL(2001);
                Tips.ShowTips("错误的动物");
			}
        }
        else
        {

            rd.setFAIL(2000);
            Tips.ShowTips("没有空位");
        }


      

        // Events and the save happen only on a successful buy.
        if (ret)
        {
			triggerEventOfBuySuccess (cpi, buy_type);
            rd.setSuccess();
            AnimalVarSystem.Instance().saveData();
        }

        return rd;
    }

    public bool hasEmptyColumnPosition()
    {
        return ColumnManager.Instance().getCurColumnSystem().hasEmptyPositioin();
    }

    /// <summary>
    /// Ëé∑ÂèñÁ¨¨‰∏Ä‰∏™Á©∫‰ΩçÁΩÆÁöÑIndexÂÄºÔºåÈªòËÆ§0ÂºÄÂßãÔºå
    /// Ëã•ËøîÂõûÔºç1ÂàôÊòØÊ≤°ÊúâÁ©∫‰ΩçÁΩÆ
    /// </summary>
    /// <returns></returns>
    public int getEmptyColumnPosition()
    {
        return ColumnManager.Instance().getCurColumnSystem().getEmptyPositioinIndex();
    }

  
    public bool canBuyOfGoldCoin(AnimalVarItem item)
    {
        
        return CoinManager.Instance().hasGoldCoin(item.getCurBuyGameCoin());
    }

    public bool canBuyOfCatCoin(AnimalVarItem item)
    {
        return CoinManager.Instance().hasCatCoin(item.getCurBuyCatCoin());
    }

	public void triggerEventOfBuySuccess(ColumnPositionItem item,int buy_type)
	{
		GzEventManager.Instance().triggerEvent(2002, GzEventParam.GetParam(item.animal_id));
		//Ëß¶ÂèëÊ∏∏ÊàèÈáëÂ∏Å‰∫ã‰ª∂‰ø°ÊÅØÊï∞Â≠ó‰∫ã‰ª∂
		GzEventManager.Instance().triggerEvent(1000, null);
		//Ëß¶ÂèëÁè≠Êû™Á£®Â∑•
		GzEventManager.Instance().triggerEvent(1001, GzEventParam.GetParam(buy_type));
		//Ëß¶ÂèëÂä®ÁîªÈáçÁΩÆ
		GzEventManager.Instance().triggerEvent(3000, null);
		//Ëß¶Âèë‰π¶‰ø°ÊÅØ

        GzEventManager.Instance().triggerTaskEvent(4);
		Singleton<GameLogic>.Instance.getNewAnimal(item);
        // Only gold buys are reported to the server. The copy is taken after buy(), so it carries
        // the updated count and price.
        if (buy_type == 2)
        {
            AnimalVarItem node = AnimalVarSystem.Instance().getAnimalOfID(item.animal_id).getCopy();
            SendProtocolLogic.SendProtocol_BuyAnimalOfGold(node);
        }
		
	}

	/// <summary>
	/// Only a lack of money (2003 or 2004) falls back to an ad gold reward, source 25. The other
	/// failures already showed a tip.
	/// </summary>
	public void buyLogicOfReturnData(ReturnData rd)
	{
		if (!rd.isSuccess ()) {
			Debug.LogError ("不可以买 错误ID" + rd.getError_Code());
            if (rd.getError_Code() == 2003 || rd.getError_Code() == 2004)
            {
                string value = GameLogic.GetADGetGoldValue();
                //Ê≤°Èí±‰π∞ÊîπÊàê‰ªéÂπøÂëäÈáåÈù¢Ëé∑ÂæóÊ∏∏ÊàèÈáëÂ∏Å
                RewardItem ri = new RewardItem();
                ri.rewardType = 2;
                ri.rewardValue = value;
                Singleton<GameLogic>.Instance.GetReward(ri, 25, true);

            }
		}
	}
}
