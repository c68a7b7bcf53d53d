/// <summary>
/// Two collection scopes: GLOBAL is 1 and FRIENDS is 0, not declaration order.
/// </summary>
public enum GK_CollectionType
{
	GLOBAL = 1,
	FRIENDS = 0,
}
