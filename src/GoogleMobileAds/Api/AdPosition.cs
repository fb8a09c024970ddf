/*
 * Screen edge, top or bottom, where CreateBannerView places the banner.
 */
namespace GoogleMobileAds.Api {
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
	}
}
