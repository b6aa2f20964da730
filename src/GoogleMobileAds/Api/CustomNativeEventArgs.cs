/*
 * Event arguments that carry one CustomNativeTemplateAd through the settable nativeAd property.
 */
using System;
using GoogleMobileAds;

namespace GoogleMobileAds.Api
{
	public class CustomNativeEventArgs: EventArgs
	{
		public CustomNativeEventArgs ()
		{
		}

		public CustomNativeTemplateAd nativeAd {
			get;
			set;
		}
	}
}
