// Stands in for the Android side: UnityEngine.AndroidJavaObject and the Java activity
// com.syrodor.maomao.UnityPlayerActivity behind it (WeChat sign-in, one-key phone login, the CSJ
// ad network). Java answers through UnitySendMessage on the "AndroidGameManager" object, on a
// later frame; this does the same with a coroutine on that object.
using System;
using System.Collections;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>
        /// Ignores className and keeps no Java object, unlike Unity, where this constructor creates
        /// an instance of that Java class.
        /// </summary>
        public AndroidJavaObject(string className)
        {
        }

        /// <summary>
        /// Every class name goes to the one table in UnityPlayerActivity.Call, chosen by method
        /// name alone, unlike Unity, which calls the static method of the named Java class.
        /// </summary>
        public void CallStatic(string methodName, params object[] args)
        {
            UnityPlayerActivity.Call(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)UnityPlayerActivity.Call(methodName, args);
        }
    }

    public static class UnityPlayerActivity
    {
        // What the player's eyes see of the ad network: a banner on screen.
        public static bool BannerShown { get; private set; }
        static string callbackObject = "AndroidGameManager";
        static string videoCompleteMethod = "VideoComplete";
        static bool videoLoaded;

        public static object Call(string methodName, object[] args)
        {
            switch (methodName)
            {
                case "VideoCompleteInit":
                    callbackObject = (string)args[0];
                    videoCompleteMethod = (string)args[1];
                    return null;
                case "InitVideoLoigc":
                    videoLoaded = false;
                    Run(LoadVideo());
                    return null;
                case "IsVideoCanshow":
                    return videoLoaded;
                case "OpenVideoOfCSJ":
                    if (!videoLoaded)
                    {
                        return false;
                    }
                    videoLoaded = false;
                    Run(PlayVideo());
                    return true;
                case "OpenBannerAdOfCSJ":
                    BannerShown = true;
                    return true;
                case "OpenInfoAdOfCSJ":
                    return true;
                case "CloseBannerAdOfCSJ":
                    BannerShown = false;
                    return null;
                case "CloseInfoAdOfCSJ":
                case "preVerify":
                    return null;
                case "sendAuthRequest":
                    Run(Later("GetWxCode", "wx" + DeviceId));
                    return null;
                case "LoginSecVerify":
                    Run(Later("SetMessageSDKParam", "op" + DeviceId + "," + Guid.NewGuid().ToString("N") + ",CMCC"));
                    return null;
            }
            throw new Exception("java.lang.NoSuchMethodError: no static method " + methodName);
        }

        // One id per data folder: the same "phone" signs in as the same user.
        public static string DeviceId
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "android_device_id");
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Application.persistentDataPath);
                    File.WriteAllText(path, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(path);
            }
        }

        static void Run(IEnumerator routine)
        {
            GameObject.Find(callbackObject).GetComponent<MonoBehaviour>().StartCoroutine(routine);
        }

        static void Answer(string method, string value = null)
        {
            GameObject.Find(callbackObject).SendMessage(method, value);
        }

        static IEnumerator Later(string method, string value)
        {
            yield return null;
            Answer(method, value);
        }

        static IEnumerator LoadVideo()
        {
            yield return null;
            videoLoaded = true;
            Answer("LoadVideoComplete");
        }

        static IEnumerator PlayVideo()
        {
            yield return null;
            Answer(videoCompleteMethod);
            yield return null;
            Answer("CloseVideoLogic");
        }
    }
}
