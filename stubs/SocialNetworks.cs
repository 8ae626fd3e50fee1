// Stand-in for the share plugin: prints what would be shared.
using System;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Console.WriteLine ("Share " + title + " " + url);
	}
}
