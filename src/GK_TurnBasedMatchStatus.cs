/// <summary>
/// Four match statuses numbered 0 to 3, with Unknown as the zero default.
/// </summary>
public enum GK_TurnBasedMatchStatus
{
	Unknown = 0,
	Open = 1,
	Ended = 2,
	Matching = 3,
}
