// Stand-in for the Google Mobile Ads library's request, size and event types that the interfaces
// in src/GoogleMobileAds name. No ad service is reached.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
