/*
 * Buys an animal into the first empty slot of the current column system, paying in gold coin when
 * the animal allows it and in cat coin otherwise. getAnimalOfId checks the slot, then the animal,
 * then the balance, and reports the first failure through a ReturnData error code. On success it
 * fires the purchase events and saves the animal data. buyLogicOfReturnData turns a shortage of
 * either coin into a gold reward.
 */
using UnityEngine;

/// <summary>
/// 管理商店类
/// </summary>
public class ShopManager : Singleton<ShopManager>
{
    public void check()
    {

    }

    /// <summary>
    /// 获取一个默认的动物购买
    /// </summary>
    /// <returns></returns>
    public ReturnData getDefaultAnimal()
    {
        // Buys the animal last recorded as selected in ColumnManager.
        return getAnimalOfId(ColumnManager.Instance().getCurSelectAnimalID());
    }

    public ReturnData getAnimalOfId(int animal_id,bool isAD = false)
    {
        ReturnData rd = new ReturnData();
        bool ret = false;
        //获得空位置
        int posIndex = getEmptyColumnPosition();

		int buy_type = -1;
		ColumnPositionItem cpi = null;

        // Each failing check sets one error code; every failure except a coin shortage also shows
        // a tip.
        if (posIndex != GameConstant.NOT_COLUMN_POSITION)
        {
			cpi = ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex);
            //获得物品
            AnimalVarItem animal_item = AnimalVarSystem.Instance().getAnimalOfID(animal_id);
            //金币买
            if (animal_item != null)
            {
                // Gold eligibility is checked first. An animal that can be bought either way
                // always takes the gold path and fails on a gold shortage even if cat coin would
                // cover it.
                if (animal_item.canBuyOfGoldCoin())
                {
                    if (CoinManager.Instance().hasGoldCoin(animal_item.getCurBuyGameCoin()))
                    {
                        CoinManager.Instance().subGoldCoin(animal_item.getCurBuyGameCoin());
                        //更新动物信息
                        animal_item.buy();
                        //填充数据
                        ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex).setAnimalID(animal_id);
						//设置最近购买的动物
						ColumnManager.Instance().setCurSelectAnimalID(animal_id);
                        ret = true;
						buy_type = GameConstant.BUY_TYPE_GOLD_COIN;
                    }
                    else
                    {
                        Debug.LogError("钱不够");
                        rd.setFAIL(ReturnDataConstant.ERROR_CODE_BUY_ANI_NOT_ENOUGH_GOLD);
                    }
                }
                else if (animal_item.canBuyOfCatCoin())
                {
                    Debug.Log("判断 猫币是否够"+ animal_item.getCurBuyCatCoin());
                    if ( CoinManager.Instance().hasCatCoin(animal_item.getCurBuyCatCoin()))
                    {
                        Debug.Log("够钱买");
                        // Only gold purchases update ColumnManager's selected animal; this
                        // cat-coin path leaves it unchanged.
                        CoinManager.Instance().subCatCoin(GameConstant.CONSUME_CAT_TYPE_BUY_ANI, animal_item.getCurBuyCatCoin(), true);
                        //更新动物信息
                        animal_item.buyOfCat();
                        //填充数据
                        ColumnManager.Instance().getCurColumnSystem().getColumnItemOfIndex(posIndex).setAnimalID(animal_id);
                        ret = true;
						Debug.LogError("设置位置");
						buy_type = GameConstant.BUY_TYPE_CAT_COIN;
                    }
                    else
                    {
                        Debug.LogError("钱不够");
                        rd.setFAIL(ReturnDataConstant.ERROR_CODE_BUY_ANI_NOT_ENOUGH_CAT);
                    }
                }
                else
				{
                    Debug.LogError("根据就不可以买");
                    rd.setFAIL(ReturnDataConstant.ERROR_CODE_BUY_ANI_CAN_NOT_BUY);
                    Tips.ShowTips("未达到购买条件");
                }
            }
            else
            {
                Debug.LogError("动物不存在" +animal_id);
                rd.setFAIL(ReturnDataConstant.ERROR_CODE_BUY_ANI_NO_ANIMAL);
                Tips.ShowTips("错误的动物");
			}
        }
        else
        {

            rd.setFAIL(ReturnDataConstant.ERROR_CODE_BUY_ANI_NO_POSITION);
            Tips.ShowTips("没有空位");
        }


      

        // Events and saving happen only on success. On failure no coin is spent and neither the
        // slot nor the animal data changes.
        if (ret)
        {
			// cpi was fetched before the purchase, and the events read its animal_id after
			// setAnimalID ran on the slot at the same index.
			triggerEventOfBuySuccess (cpi, buy_type);
            rd.setSuccess();
            AnimalVarSystem.Instance().saveData();
        }

        return rd;
    }

    public bool hasEmptyColumnPosition()
    {
        return ColumnManager.Instance().getCurColumnSystem().hasEmptyPosition();
    }

    /// <summary>
    /// 获取第一个空位置的Index值，默认0开始，
    /// 若返回－1则是没有空位置
    /// </summary>
    /// <returns></returns>
    public int getEmptyColumnPosition()
    {
        return ColumnManager.Instance().getCurColumnSystem().getEmptyPositionIndex();
    }

  
    /// <summary>
    /// Checks the balance only, not the animal's own conditions for being bought.
    /// </summary>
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
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BUY, GzEventParam.GetParam(item.animal_id));
		//触发游戏金币事件信息数字事件
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COLUMN, null);
		//触发班枪磨工
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COIN, GzEventParam.GetParam(buy_type));
		//触发动画重置
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAIN_BUY_BTN, null);
		//触发书信息

        GzEventManager.Instance().triggerTaskEvent(GameTaskConstant.TTS_BUY_ANIMAL);
		Singleton<GameLogic>.Instance.getNewAnimal(item);
        // Only gold purchases send a protocol, and they send a copy of the animal's variable item.
        if (buy_type == GameConstant.BUY_TYPE_GOLD_COIN)
        {
            AnimalVarItem node = AnimalVarSystem.Instance().getAnimalOfID(item.animal_id).getCopy();
            SendProtocolLogic.SendProtocol_BuyAnimalOfGold(node);
        }
		
	}

	public void buyLogicOfReturnData(ReturnData rd)
	{
		if (!rd.isSuccess ()) {
			Debug.LogError ("不可以买 错误ID" + rd.getError_Code());
            // A shortage of either coin, cat included, leads to a gold reward valued by
            // GameLogic.GetADGetGoldValue. Other failures are only logged.
            if (rd.getError_Code() == ReturnDataConstant.ERROR_CODE_BUY_ANI_NOT_ENOUGH_CAT || rd.getError_Code() == ReturnDataConstant.ERROR_CODE_BUY_ANI_NOT_ENOUGH_GOLD)
            {
                string value = GameLogic.GetADGetGoldValue();
                //没钱买改成从广告里面获得游戏金币
                RewardItem ri = new RewardItem();
                ri.rewardType = GameConstant.BUY_TYPE_GOLD_COIN;
                ri.rewardValue = value;
                Singleton<GameLogic>.Instance.GetReward(ri, GameConstant.CGT_BUY_ANIMAL, true);

            }
		}
	}
}
