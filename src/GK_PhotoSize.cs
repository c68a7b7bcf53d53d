/// <summary>
/// Two photo sizes: small is 0 and normal is 1.
/// </summary>
public enum GK_PhotoSize
{
	GKPhotoSizeSmall = 0,
	GKPhotoSizeNormal = 1,
}
