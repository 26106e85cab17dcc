/*
 * GzEventManager.triggerEvent delivers a key to the listener that each GzEventSystem added for it,
 * and to none added for other keys; onDestroy stops a system's listener. Listener counts its calls
 * and keeps the last parameter, and EconomyTests reuses it.
 */
using Xunit;

public class Listener : GzEventInterface
{
    public int calls;
    public GzEventParam last;
    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        calls++;
        last = eventParam;
    }
}

public class EventTests
{
    [Fact]
    public void TriggerReachesEveryListenerOfTheKeyUntilRemoved()
    {
        const int key = 990001;
        Listener a = new Listener(), b = new Listener(), other = new Listener();
        GzEventSystem sysA = new GzEventSystem(), sysB = new GzEventSystem();
        sysA.addEvent(key, a);
        sysA.addEvent(key + 1, other);
        sysB.addEvent(key, b);

        GzEventParam param = GzEventParam.GetParam(7);
        GzEventManager.Instance().triggerEvent(key, param);
        Assert.Same(param, a.last);
        Assert.Same(param, b.last);
        Assert.Equal(0, other.calls);

        sysB.onDestroy();
        GzEventManager.Instance().triggerEvent(key, null);
        Assert.Equal(2, a.calls);
        Assert.Equal(1, b.calls);
        sysA.onDestroy();
    }
}
