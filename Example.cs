/*
 * Runs HLocalNotification end to end: initialize, schedule a one-off and a repeating notification,
 * then clear the first one by its id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class Example
{
    static void Main()
    {
        HLocalNotification.Initialize(true);
        HLocalNotification.SetNotification(1, DateTime.Now.AddMinutes(5), "Energy", "Your energy is full", "US", "energy");
        HLocalNotification.SendRepeatingNotification(2, DateTime.Now.AddHours(1), TimeSpan.FromSeconds(1.5), "Daily", "Come back", new Color32(255, 128, 0, 255), "en", "daily");
        HLocalNotification.ClearNotifications(new List<int> { 1 });
    }
}
