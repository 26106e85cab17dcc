public class GameShakeDictSystem : ABS_SystemOfVectorOfLongT<GameShakeDictItem>
{
    static GameShakeDictSystem instance = null;

    public static GameShakeDictSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameShakeDictSystem();
        }
        return instance;
    }

    /// <summary>
    /// The paid draw: the reward of a random row, scaled like the free draws.
    /// </summary>
    public RewardItem getRandomReward()
    {
        return getItemOfIndex(GzUnityTools.r.Next(size())).getCurRewardItem();
    }
}
