/// <summary>
/// Six responses from an invite recipient, numbered 0 through 5, Accepted being zero.
/// </summary>
public enum GK_InviteRecipientResponse
{
	Accepted = 0,
	Declined = 1,
	Failed = 2,
	Incompatible = 3,
	UnableToConnect = 4,
	NoAnswer = 5,
}
