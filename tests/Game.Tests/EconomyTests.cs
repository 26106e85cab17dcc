/*
 * Calls the game's classes in process, with no player or server. It checks StringMath on decimal
 * strings too long for a long, plus its short display form. It also checks CoinManager spending
 * against balances, while a Listener registered through a GzEventSystem counts the spends sent to
 * the server.
 */
using UnityEngine;
using Xunit;

public class EconomyTests
{
    [Fact]
    public void StringMathCarriesBorrowsComparesAndShows()
    {
        // 999999999999999999999 plus 1 carries through all 21 digits into 22. Divide drops the
        // remainder, so 1000 / 3 gives 333.
        Assert.Equal("1000000000000000000000", StringMath.Add("999999999999999999999", "1"));
        Assert.Equal("999999999999999999999", StringMath.Sub("1000000000000000000000", "1"));
        Assert.Equal("78", StringMath.Sub("1023", "945"));
        Assert.Equal("121932631112635269", StringMath.Multiply("123456789", "987654321"));
        Assert.Equal("333", StringMath.Divide("1000", "3"));
        Assert.True(StringMath.isBigger("1000", "999"));
        Assert.False(StringMath.isBigger("999", "1000"));
        Assert.False(StringMath.isBigger("5", "5"));

        Assert.Equal("999", StringMath.getShowString("999"));
        Assert.Equal("1.23K", "1234".getShowString());
        Assert.Equal("1M", "1000000".getShowString());
        Assert.Equal("1.5aa", "1500000000000000".getShowString());
    }

    [Fact]
    public void SpendBeyondBalanceIsRefusedAndOnlyASentCatSpendGoesToServer()
    {
        Listener toServer = new Listener();
        GzEventSystem sys = new GzEventSystem();
        sys.addEvent(GzEventConstant.E_SEND_UPDATE_CAT_COIN, toServer);
        CoinManager coins = CoinManager.Instance();
        coins.gold_coin = "100";
        coins.cat_coin = 50;

        coins.subGoldCoin("101");
        coins.subCatCoin(GameConstant.CONSUME_ACCELERATE, 51, true);
        Assert.Equal("100", coins.gold_coin);
        Assert.Equal(50, coins.cat_coin);
        Assert.Equal(0, toServer.calls);

        // Only the 40 spend has the last argument true, so the listener sees one call carrying 40
        // and CONSUME_ACCELERATE. Spending exactly the balance is allowed and leaves 0.
        coins.subCatCoin(GameConstant.CONSUME_SHAKE, 10, false);
        coins.subCatCoin(GameConstant.CONSUME_ACCELERATE, 40, true);
        coins.subGoldCoin("100");
        sys.onDestroy();
        Assert.Equal("0", coins.gold_coin);
        Assert.Equal(0, coins.cat_coin);
        Assert.Equal(1, toServer.calls);
        Assert.Equal(40, toServer.last.getParamOfInt());
        Assert.Equal(GameConstant.CONSUME_ACCELERATE, toServer.last.consumeCatType);
    }
}
