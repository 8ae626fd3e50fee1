// Stand-in for the mobile ads plugin's types (not the plugin's code) that the interfaces in
// src/GoogleMobileAds/Common name. Nothing calls those interfaces, so the types stay empty.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
