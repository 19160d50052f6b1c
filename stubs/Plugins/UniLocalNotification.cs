// Stand-in for the local-notification plug-in: keeps the pending reminders and prints each one
// registered, instead of handing them to the phone.
using System;
using System.Collections.Generic;

public static class UniLocalNotification
{
    internal static readonly List<string> pending = new List<string>();

    public static void Initialize() { }

    public static void CancelAll() { pending.Clear(); }

    public static void Register(int delay, string message, string title)
    {
        pending.Add(message);
        Console.WriteLine("[notify +" + delay + "s] " + title + ": " + message);
    }
}
