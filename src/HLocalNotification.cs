/*
 * Wraps a native Android notification plugin, reached through Unity's AndroidJavaClass static
 * calls, so that notifications can be scheduled and cancelled. Each call converts its arguments
 * into Java-friendly values: a fire date becomes a millisecond delay from local now, a colour
 * becomes a packed integer, and the app's identifier is added. Initialize passes a debug flag to
 * the plugin, and ClearNotifications removes both pending and displayed notifications.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class HLocalNotification
{
    /// <summary>
    /// A notification button handed to the Java NotificationAction constructor; Icon stays null
    /// unless set after construction.
    /// </summary>
    public class Action
    {
        public string Identifier;
        public string Title;
        public string Icon;
        public string GameObject;
        public string HandlerMethod;
        public bool Foreground = true;

        public Action(string identifier, string title, MonoBehaviour handler)
        {
            Identifier = identifier;
            Title = title;
            // With a handler, the Java side receives the handler's GameObject name and the method
            // name OnAction; without one, both stay null.
            if (handler != null)
            {
                GameObject = handler.gameObject.name;
                HandlerMethod = "OnAction";
            }
        }
    }

    static string fullClassName = "net.agasper.unitynotification.UnityNotificationManager";
    static string actionClassName = "net.agasper.unitynotification.NotificationAction";

    private static string bundleIdentifier
    {
        get
        {
            return Application.identifier;
        }
    }

    public static void Initialize(bool isDebug)
    {
        new AndroidJavaClass(fullClassName).CallStatic("Initialize", isDebug);
    }

    /// <summary>
    /// Schedules a notification at fireDate and returns its id.
    /// </summary>
    public static int SetNotification(int id, DateTime fireDate, string title, string message, string country, string pushName, bool sound = true, bool vibrate = true, bool lights = true)
    {
        // The delay is fireDate minus local now in milliseconds, so a date 90 seconds ahead gives
        // 90000 and a past date gives a negative value.
        new AndroidJavaClass(fullClassName).CallStatic("SetNotification", id, (long)(fireDate - DateTime.Now).TotalMilliseconds, title, message, country, pushName, sound, vibrate, lights, bundleIdentifier);
        return id;
    }

    public static int SendRepeatingNotification(int id, DateTime fireDate, TimeSpan timeout, string title, string message,
        Color32 bgColor, string languageType, string mdName)
    {
        // The defaults are filled in here, and because no actions are passed, the params array
        // arrives empty.
        return SendRepeatingNotification(id, fireDate, (long)timeout.TotalMilliseconds, title, message, bgColor, true, true, true, "app_icon", null, "default", languageType, mdName);
    }

    static int SendRepeatingNotification(int id, DateTime fireDate, long timeoutMs, string title, string message,
        Color32 bgColor, bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "app_icon",
        string soundName = null, string channel = "default", string languageType = "en", string mdName = "", params Action[] actions)

    {
        var javaActions = Array.ConvertAll(actions, a => new AndroidJavaObject(actionClassName, a.Identifier, a.Title, a.Icon, a.Foreground, a.GameObject, a.HandlerMethod));
        new AndroidJavaClass(fullClassName).CallStatic("SetRepeatingNotification", id, (long)(fireDate - DateTime.Now).TotalMilliseconds, timeoutMs, title, message, ToInt(bgColor),
            sound, vibrate, lights, bigIcon, soundName, channel, languageType, mdName, bundleIdentifier, javaActions);
        return id;
    }

    public static void ClearNotifications(List<int> ids)
    {
        var plugin = new AndroidJavaClass(fullClassName);
        foreach (int id in ids)
        {
            // Pending notifications are cancelled one id at a time, then every showing
            // notification is cleared in one call.
            plugin.CallStatic("CancelPendingNotification", id);
        }
        plugin.CallStatic("ClearShowingNotifications");
    }

    static int ToInt(Color32 color)
    {
        // Packs RGB as 0xRRGGBB and drops alpha; for example, (255,128,0) gives 16711680+32768+0 =
        // 16744448.
        return (color.r << 16) + (color.g << 8) + (color.b << 0);
    }
}
