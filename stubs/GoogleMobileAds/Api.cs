// Stand-in for the Google Mobile Ads types that src/GoogleMobileAds/Common names. No job calls
// those interfaces, so these types carry nothing.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
