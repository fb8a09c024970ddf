// Stand-in for the Google Mobile Ads plug-in's AdRequest (not the plug-in): nothing calls its members.
namespace GoogleMobileAds.Api
{
	public class AdRequest { }
}
