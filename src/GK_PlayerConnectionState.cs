/// <summary>
/// Three connection states, with Unknown as the zero default value.
/// </summary>
public enum GK_PlayerConnectionState
{
	Unknown = 0,
	Connected = 1,
	Disconnected = 2,
}
