/*
 * Tests HLocalNotification by inspecting the arguments it passes to AndroidJavaClass.CallStatic,
 * which records each call in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HLocalNotificationTests
{
    /// <summary>
    /// This log is static and shared by all tests, so each test clears it first.
    /// </summary>
    static List<object[]> calls = AndroidJavaClass.Calls;

    [Fact]
    public void SchedulingReturnsIdAndHandsOnDelay()
    {
        calls.Clear();
        HLocalNotification.Initialize(true);
        Assert.Equal(7, HLocalNotification.SetNotification(7, DateTime.Now.AddMinutes(5), "t", "m", "US", "p"));
        Assert.Equal(new object[] { true }, calls[0]);
        // The delay is in milliseconds, and time passing before the call keeps it at most 300000.
        Assert.InRange((long)calls[1][1], 299000L, 300000L);
    }

    [Fact]
    public void RepeatingHandsOnWholeTimeoutAndColour()
    {
        calls.Clear();
        HLocalNotification.SendRepeatingNotification(1, DateTime.Now, TimeSpan.FromSeconds(1.9), "t", "m", new Color32(255, 128, 0, 255), "en", "md");
        Assert.Equal(1900L, calls[0][2]);
        // The colour packs as r*65536+g*256+b with alpha dropped: 255*65536+128*256+0 = 16744448.
        Assert.Equal(16744448, calls[0][5]);
    }

    [Fact]
    public void ClearingCancelsEachId()
    {
        calls.Clear();
        HLocalNotification.ClearNotifications(new List<int> { 3, 4 });
        // Each id gets its own call, followed by one call with no arguments.
        Assert.Equal(new[] { new object[] { 3 }, new object[] { 4 }, new object[0] }, calls);
    }
}
