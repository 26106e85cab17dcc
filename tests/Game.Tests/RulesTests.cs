using Xunit;

public class KeyedSystem : ABS_SystemOfVectorOfLongT<KeyValueOfLong> { }

public class RulesTests
{
    [Fact]
    public void KeyedSystemFindsAndRemovesByKey()
    {
        var sys = new KeyedSystem();
        Assert.True(sys.putData(new KeyValueOfLong(1, "a")));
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
    public void RequestUrlJoinsServerPathAndParams()
    {
        string old = NetManager.http_front;
        NetManager.http_front = "http://127.0.0.1:1";
        try
        {
            var p = new CreateHttpParam();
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

        ReturnData.SUCCESS_ReturnData.setFAIL(5);
        Assert.True(ReturnData.SUCCESS_ReturnData.isSuccess());
        Assert.Equal(0, ReturnData.SUCCESS_ReturnData.getError_Code());
        Assert.False(ReturnData.Fail_ReturnData.isSuccess());
    }
}
