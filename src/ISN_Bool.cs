/// <summary>
/// Two-valued flag where Yes is 0 and No is 1.
/// </summary>
public enum ISN_Bool
{
	Yes = 0,
	No = 1,
}
