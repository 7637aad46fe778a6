// Stand-in for the Android device side (AndroidJavaClass/Object answering the game's Java calls), the sign-in (Social), Unity Ads and Unity Analytics.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Answers device services from Engine settings instead of a platform: Java calls are logged
    /// and, for four method names, answered with a string sent on a later frame to the active
    /// object holding AndroidMng, and sign-in always succeeds as Engine.PlayerId.
    /// </summary>
    public class AndroidJavaObject
    {
        internal readonly string className;
        internal AndroidJavaObject(string className) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Android: " + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")");
            switch (methodName)
            {
                case "checkPermission":
                    Answer("SetPermissionCheck", Engine.PhoneGranted ? "true" : "false");
                    Answer("Set_ReadPhone_Permission", Engine.PhoneGranted ? "GRANTED" : "DENIED");
                    Answer("Set_GetAccount_Permission", Engine.AccountGranted ? "GRANTED" : "DENIED");
                    break;
                case "requestPermission": Answer("RequestPermissionsResult", Engine.AccountGranted ? "true" : "false"); break;  // DENIED: the user refuses it
                case "requestPermissionPhoneState": Engine.PhoneGranted = true; Answer("RequestPermissionsPhoneStateResult", "0"); break;  // the user allows it
                case "GetNationalCode": Answer("SetNationalCode", Engine.NationalCode); break;
            }
        }

        // The device answers on a later frame through SendMessage to the object holding AndroidMng.
        static void Answer(string method, string arg) => Engine.Later(0, () =>
        {
            var go = Engine.AllObjects().FirstOrDefault(g => g.activeInHierarchy && g._comps.Any(c => !c._dead && c.GetType().Name == "AndroidMng"));
            if (go is null) Debug.LogWarning("Android: no AndroidMng to receive " + method);
            else go.SendMessage(method, arg);
        });

        /// <summary>
        /// Unlike Unity, which reads the Java static field, this gives a new object named after the
        /// field when AndroidJavaObject is asked for, and the default value for any other type.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName) =>
            typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(className + "." + fieldName) : default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    internal class LocalUser : ILocalUser
    {
        bool auth;
        public string id => auth ? Engine.PlayerId : "0";
        public bool authenticated => auth;
        public void Authenticate(Action<bool> callback)
        {
            auth = true;
            Debug.Log("Social: signed in as " + Engine.PlayerId);
            callback?.Invoke(true);
        }
    }

    public static class Social
    {
        internal static LocalUser user = new LocalUser();
        public static ILocalUser localUser => user;
        public static void ShowAchievementsUI() => Debug.Log("Social: ShowAchievementsUI");
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile { string id { get; } }
    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }
    public interface IAchievement { }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    // Always ready; a shown video finishes half a second (unscaled game clock) later.
    public static class Advertisement
    {
        public static bool IsReady(string placementId) => true;
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Ads: showing " + placementId);
            Engine.Later(0.5, () => showOptions?.resultCallback?.Invoke(ShowResult.Finished));
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", (eventData ?? new Dictionary<string, object>()).Select(kv => kv.Key + "=" + kv.Value)) + "}");
    }
}
