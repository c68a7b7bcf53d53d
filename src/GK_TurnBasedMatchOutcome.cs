/// <summary>
/// Ten match outcomes; None is zero, and First through Fourth are 6 to 9.
/// </summary>
public enum GK_TurnBasedMatchOutcome
{
	None = 0,
	Quit = 1,
	Won = 2,
	Lost = 3,
	Tied = 4,
	TimeExpired = 5,
	First = 6,
	Second = 7,
	Third = 8,
	Fourth = 9,
}
