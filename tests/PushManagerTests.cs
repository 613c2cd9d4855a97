/// <summary>
/// Checks scheduling against the stub, which records notifications in a list that Game.Start
/// clears.
/// </summary>
public class PushManagerTests
{
	private static System.Collections.Generic.List<UnityEngine.iOS.LocalNotification> Scheduled
	{
		get { return UnityEngine.iOS.NotificationServices.scheduledLocalNotifications; }
	}

	[Xunit.Fact]
	public void SchedulesTheNextHourAndMinute()
	{
		// A time one minute ago has already passed today, so both messages set for it land
		// tomorrow at that hour and minute; "old" is cleared by NotificationMessage.
		System.DateTime past = System.DateTime.Now.AddMinutes(-1);
		Game.Start(string.Format(@"
			pushManager:AddNotificationMessage('old', 1, 2, false)
			pushManager:NotificationMessage('daily', {0}, {1}, true)
			pushManager:AddNotificationMessage('once', {0}, {1}, false)", past.Hour, past.Minute));
		Xunit.Assert.Equal(new string[] { "daily", "once" }, Scheduled.ConvertAll(n => n.alertBody));
		Xunit.Assert.Equal(UnityEngine.iOS.CalendarUnit.Day, Scheduled[0].repeatInterval);
		Xunit.Assert.Equal(UnityEngine.iOS.CalendarUnit.None, Scheduled[1].repeatInterval);
		System.DateTime fireDate = Scheduled[0].fireDate;
		Xunit.Assert.Equal((past.Hour, past.Minute), (fireDate.Hour, fireDate.Minute));
		// The range reaches a day ahead because the fire date falls tomorrow.
		Xunit.Assert.InRange(fireDate, System.DateTime.Now, System.DateTime.Now.AddDays(1));
	}

	[Xunit.Fact]
	public void SchedulesADateOnlyAfterNow()
	{
		Game.Start("function Schedule(date) pushManager:IOSNotificationMessage('at', date, false) end");
		System.DateTime later = System.DateTime.Now.AddHours(1);
		Game.Call("Schedule", later);
		// An hour ago is dropped, so only the later date is recorded.
		Game.Call("Schedule", System.DateTime.Now.AddHours(-1));
		Xunit.Assert.Equal(later, Xunit.Assert.Single(Scheduled).fireDate);
	}

	[Xunit.Fact]
	public void GivesTheDeviceTokenAsHex()
	{
		Game.Start("function Check(token) assert(pushManager:GetDeviceToken() == token) end");
		// The token is random for each run, so the test reads it back from the stub and compares
		// the two as hex.
		Game.Call("Check", System.Convert.ToHexStringLower(UnityEngine.iOS.NotificationServices.deviceToken));
	}
}
