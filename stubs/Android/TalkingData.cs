// Stands in for the TalkingData Game Analytics SDK (TalkingDataGA, TDGAAccount): analytics only, so no-ops.
using System.Collections.Generic;
using UnityEngine;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
    }

    public static string GetDeviceId()
    {
        return UnityPlayerActivity.DeviceId;
    }

    public static void OnEvent(string eventId, Dictionary<string, object> parameters)
    {
    }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        return new TDGAAccount();
    }

    public void SetGameServer(string gameServer)
    {
    }
}
