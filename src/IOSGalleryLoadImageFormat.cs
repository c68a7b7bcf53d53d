/// <summary>
/// Two image formats for gallery loads: PNG is 0, JPEG is 1.
/// </summary>
public enum IOSGalleryLoadImageFormat
{
	PNG = 0,
	JPEG = 1,
}
