/// <summary>
/// Three image sources: Library is 0, Album 1, Camera 2.
/// </summary>
public enum ISN_ImageSource
{
	Library = 0,
	Album = 1,
	Camera = 2,
}
