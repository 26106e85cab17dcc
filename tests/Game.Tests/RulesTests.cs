/*
 * Tests the game's rule classes without a full play session: keyed and ordered containers,
 * singleton lookup, setting strings under a comma culture, the purchase request queue, a failed
 * head download, request URL building and the shared result objects. Tests that touch engine or
 * network state call EngineHost.Reset at both ends, so queued requests, objects and timers do not
 * carry over into the next test.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class KeyedSystem : ABS_SystemOfVectorOfLongT<KeyValueOfLong> { }
public class LongVector : ABS_SystemOfVectorOfLong { }
/// <summary>
/// Ranked and RankedOfLong use the key as their value and return the given rank from getIndex, so
/// the ordering test can insert them out of rank order.
/// </summary>
public class Ranked : KeyValue, ABS_OrderByItem
{
    public Ranked(string key, int rank) : base(key, key) { this.rank = rank; }
    int rank;
    public int getIndex() { return rank; }
}
public class RankedOfLong : KeyValueOfLong, ABS_OrderByItem
{
    public RankedOfLong(long key, int rank) : base(key, key) { this.rank = rank; }
    int rank;
    public int getIndex() { return rank; }
}

public class RulesTests
{
    [Fact]
    public void KeyedSystemFindsAndRemovesByKey()
    {
        var sys = new KeyedSystem();
        Assert.True(sys.putData(new KeyValueOfLong(1, "a")));
        // A null item is refused with false and not stored. Only indexes 0 and 1 exist after two
        // puts, so index 2 gives null.
        Assert.False(sys.putData(null));
        sys.putData(new KeyValueOfLong(2, "b"));
        Assert.Equal("b", sys.getItemOfKey(2).getValue());
        Assert.Null(sys.getItemOfKey(3));
        Assert.Null(sys.getItemOfIndex(2));
        Assert.Equal("a", sys.removeOfKey(1).getValue());
        Assert.False(sys.hasItemOfKey(1));
        Assert.Equal(1, sys.size());
    }

    [Fact]
    public void VectorsMixPlainAndOrderedItemsAndRemoveTheDuplicateTheyReturn()
    {
        var vec = new DefaultSystemOfVector();
        KeyValue first = new KeyValue("k", "1"), second = new KeyValue("k", "2");
        vec.putData(new KeyValue("plain", "p"));
        // Rank 2 is put before rank 1, yet the expected order has a before b, so ordered items are
        // placed by getIndex and not by arrival.
        vec.putData(new Ranked("b", 2));
        vec.putData(new Ranked("a", 1));
        vec.putData(first);
        vec.putData(second);
        // Both items have key k. removeOfKey returns the one put first, and the later one stays
        // findable in the last position.
        Assert.Same(first, vec.removeOfKey("k"));
        Assert.Same(second, vec.getSystemItemDataOfKey("k"));
        Assert.Equal(new[] { "plain", "a", "b", "k" }, vec.getAllData().Select(d => d.getKey()));

        var longs = new LongVector();
        KeyValueOfLong one = new KeyValueOfLong(5, 1), two = new KeyValueOfLong(5, 2);
        longs.putData(new KeyValueOfLong(9, 0));
        longs.putData(new RankedOfLong(2, 2));
        longs.putData(new RankedOfLong(1, 1));
        longs.putData(one);
        longs.putData(two);
        Assert.Same(one, longs.removeOfKey(5));
        // The long-keyed vector follows the same rule. The keys come out as 9, 1, 2, 5, and the
        // duplicate left at index 3 is the later one.
        Assert.Equal(new long[] { 9, 1, 2, 5 }, longs.datas.Select(d => d.getKey()));
        Assert.Same(two, longs.datas[3]);
    }

    [Fact]
    public void SingletonsAreFoundAgainAfterTheirObjectIsDestroyed()
    {
        EngineHost.Reset();
        // Even after its object is destroyed outright, the next Instance access must return an
        // object and not null.
        UnityEngine.Object.DestroyImmediate(Singleton<AD_RewardConstant>.Instance.gameObject);
        Assert.NotNull(Singleton<AD_RewardConstant>.Instance);
        UnityEngine.Object.DestroyImmediate(SingletonMono<MainGame>.Instance.gameObject);
        Assert.NotNull(SingletonMono<MainGame>.Instance);
        EngineHost.Reset();
    }

    [Fact]
    public void SettingsReadBackTheirSavedNumbersUnderACommaCulture()
    {
        // Only the decimal separator of an invariant copy is changed. A save string that followed
        // the current culture would then hold 1,5 instead of 1.5.
        CultureInfo old = CultureInfo.CurrentCulture, comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        // CurrentCulture is process state seen by later tests, so the finally block restores it.
        CultureInfo.CurrentCulture = comma;
        try
        {
            var v3 = new GameSettingData(1, "pos");
            v3.setData(new Vector3(1.5f, 2, 3.25f));
            var f = new GameSettingData(2, "rate");
            f.setData(0.1f);
            Assert.Equal(new Vector3(1.5f, 2, 3.25f), GameSettingData.parseSaveString(v3.getSaveString()).getDataOfVector3());
            Assert.Equal(0.1f, GameSettingData.parseSaveString(f.getSaveString()).getDataOfFloat());
        }
        finally { CultureInfo.CurrentCulture = old; }
    }

    [Fact]
    public void AGoldPurchaseJoinsTheQueuedPurchaseRequest()
    {
        EngineHost.Reset();
        AnimalVarItem one = new AnimalVarItem(), two = new AnimalVarItem();
        one.animal_id = 1;
        two.animal_id = 2;
        // Two gold purchases in a row leave one queued request, and it carries the later animal's
        // id 2.
        SendProtocolLogic.SendProtocol_BuyAnimalOfGold(one);
        SendProtocolLogic.SendProtocol_BuyAnimalOfGold(two);
        CreateHttpParam queued = Assert.Single(Singleton<NetManager>.Instance.needSend);
        Assert.Contains("\"animal_id\":2", queued.getFullPath());
        EngineHost.Reset();
    }

    [Fact]
    public void AFailedHeadDownloadRaisesNoTexture()
    {
        EngineHost.Reset();
        Listener head = new Listener();
        GzEventSystem sys = new GzEventSystem();
        sys.addEvent(GzEventConstant.E_LOGIC_DOWNLOAD_HEAD_IMG, head);
        // The loopback port 1 is not expected to answer. The test requires the request to finish
        // within the wait limit.
        SingletonMono<Https>.Instance.GetHeadTexture("http://127.0.0.1:1/head.png");
        Assert.True(EngineHost.WaitForRequests(10000));
        // Two ticks give the engine frames to deliver any result before the listener's call count
        // is read.
        EngineHost.Tick(0.05f);
        EngineHost.Tick(0.05f);
        sys.onDestroy();
        Assert.Equal(0, head.calls);
        EngineHost.Reset();
    }

    [Fact]
    public void RequestUrlJoinsServerPathAndParams()
    {
        // http_front is static, so it is saved and restored around the test.
        string old = NetManager.http_front;
        NetManager.http_front = "http://127.0.0.1:1";
        try
        {
            var p = new CreateHttpParam();
            // With no params the URL is http_front plus /miaomiao/operation. Appended pairs follow
            // a question mark, joined by ampersands, and the JSON stays unescaped.
            Assert.Equal("http://127.0.0.1:1/miaomiao/operation", p.getFullPath());
            p.append("key", 200);
            p.append("content", "{\"a\":1}");
            Assert.Equal("http://127.0.0.1:1/miaomiao/operation?key=200&content={\"a\":1}", p.getFullPath());
        }
        finally { NetManager.http_front = old; }
    }

    [Fact]
    public void ReturnDataSuccessFailAndLock()
    {
        var rd = new ReturnData();
        Assert.True(rd.isSuccess());
        rd.setFAIL(2003);
        Assert.False(rd.isSuccess());
        Assert.Equal(2003, rd.getError_Code());
        rd.setFAIL();
        Assert.Equal(1, rd.getError_Code());

        // SUCCESS_ReturnData is shared. After setFAIL(5), setSuccess makes it succeed again with
        // code 0, and Fail_ReturnData stays failed.
        ReturnData.SUCCESS_ReturnData.setFAIL(5);
        ReturnData.SUCCESS_ReturnData.setSuccess(rd);
        Assert.True(ReturnData.SUCCESS_ReturnData.isSuccess());
        Assert.Equal(0, ReturnData.SUCCESS_ReturnData.getError_Code());
        Assert.False(ReturnData.Fail_ReturnData.isSuccess());
    }
}
