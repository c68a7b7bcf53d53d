/// <summary>
/// Four picker modes numbered 1 to 4; zero, the enum default, has no name.
/// </summary>
public enum IOSDateTimePickerMode
{
	Time = 1,
	Date = 2,
	DateAndTime = 3,
	CountdownTimer = 4,
}
