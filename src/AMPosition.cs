/// <summary>
/// Where TsAdsManager puts the AdMob banner: Top puts it on top, any other value at the bottom.
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
}
