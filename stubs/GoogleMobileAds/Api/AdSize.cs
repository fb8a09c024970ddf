// Stand-in for the Google Mobile Ads plug-in's AdSize (not the plug-in): nothing calls its members.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
}
