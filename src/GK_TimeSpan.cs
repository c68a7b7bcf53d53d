/// <summary>
/// Three time spans declared in reverse numeric order: TODAY 0, ALL_TIME 2.
/// </summary>
public enum GK_TimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}
