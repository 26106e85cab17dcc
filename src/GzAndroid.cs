using UnityEngine;

/// <summary>
/// Android-side lookups. No store channel is packed into this build, so the channel is "default".
/// </summary>
public class GzAndroid : MonoBehaviour {

    public string GetChannel()
    {
        return "default";
    }
}
