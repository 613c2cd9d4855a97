/// <summary>
/// Schedules local notifications through the iOS notification services. Awake registers for alert,
/// badge and sound. NotificationMessage clears all earlier notifications before adding one, and
/// AddNotificationMessage turns an hour and minute into the next such time.
/// </summary>
public class PushManager : UnityEngine.MonoBehaviour
{
	private void Awake()
	{
		UnityEngine.iOS.NotificationServices.RegisterForNotifications(UnityEngine.iOS.NotificationType.Alert | UnityEngine.iOS.NotificationType.Badge | UnityEngine.iOS.NotificationType.Sound);
	}

	public void NotificationMessage(string message, int hour, int minute, bool isRepeatDay)
	{
		UnityEngine.iOS.NotificationServices.CancelAllLocalNotifications();
		AddNotificationMessage(message, hour, minute, isRepeatDay);
	}

	public void AddNotificationMessage(string message, int hour, int minute, bool isRepeatDay)
	{
		System.DateTime now = System.DateTime.Now;
		System.DateTime newDate = now.Date.AddHours(hour).AddMinutes(minute);
		// A time at or before now moves to tomorrow: at 14:30, hour 14 and minute 0 give 14:00
		// tomorrow.
		if (newDate <= now)
		{
			newDate = newDate.AddDays(1);
		}
		IOSNotificationMessage(message, newDate, isRepeatDay);
	}

	public void IOSNotificationMessage(string message, System.DateTime newDate, bool isRepeatDay)
	{
		// Dates at or before now are dropped without notice.
		if (newDate > System.DateTime.Now)
		{
			UnityEngine.iOS.LocalNotification notification = new UnityEngine.iOS.LocalNotification();
			notification.fireDate = newDate;
			notification.alertBody = message;
			if (isRepeatDay)
			{
				notification.repeatInterval = UnityEngine.iOS.CalendarUnit.Day;
			}
			UnityEngine.iOS.NotificationServices.ScheduleLocalNotification(notification);
		}
	}

	public string GetDeviceToken()
	{
		byte[] token = UnityEngine.iOS.NotificationServices.deviceToken;
		// A null token, as before registration, gives an empty string.
		return token == null ? "" : System.Convert.ToHexStringLower(token);
	}
}
