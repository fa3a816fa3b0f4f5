// Stand-in for the device's local notifications: keeps what is scheduled, by id, where a run can
// read it. Nothing reaches a device.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
	public class Notification
	{
		public string message;
		public long delay;
		public long repeat;
	}

	public static readonly Dictionary<int, Notification> scheduled = new Dictionary<int, Notification>();

	/// <summary>Sending with an id already scheduled replaces it.</summary>
	public static void SendRepeatingNotification(int id, long delay, long repeat, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
	{
		scheduled[id] = new Notification { message = message, delay = delay, repeat = repeat };
	}

	public static void CancelNotification(int id)
	{
		scheduled.Remove(id);
	}
}
