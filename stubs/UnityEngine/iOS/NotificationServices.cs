// Stand-in for the device's notification services: the device is not rebuilt. It hands a token
// when the app registers, and holds and prints the local notifications it is asked to schedule.
namespace UnityEngine.iOS
{
	[System.Flags]
	public enum NotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public enum CalendarUnit
	{
		None = 0,
		Day = 16
	}

	public class LocalNotification
	{
		public string alertBody;
		public System.DateTime fireDate;
		public CalendarUnit repeatInterval;
	}

	public static class NotificationServices
	{
		public static readonly System.Collections.Generic.List<LocalNotification> scheduledLocalNotifications = new System.Collections.Generic.List<LocalNotification>();

		public static byte[] deviceToken { get; private set; }

		public static void RegisterForNotifications(NotificationType notificationTypes)
		{
			deviceToken = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
		}

		public static void ScheduleLocalNotification(LocalNotification notification)
		{
			scheduledLocalNotifications.Add(notification);
			System.Console.WriteLine("[device] notification '{0}' at {1:yyyy-MM-dd HH:mm}, repeat {2}", notification.alertBody, notification.fireDate, notification.repeatInterval);
		}

		public static void CancelAllLocalNotifications()
		{
			scheduledLocalNotifications.Clear();
		}
	}
}
