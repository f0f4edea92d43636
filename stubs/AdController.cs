// Stand-in for the ad service: it shows no ad, it says which one it was asked for.
using System;

public class AdController {
	public const string TYPE_DISPLAY = "display";
	static string section, type;

	public static void initAdWithSectionId (string sectionId, string adType) {
		section = sectionId;
		type = adType;
	}

	public static void loadAd () {
		Console.WriteLine("AdController: load a " + type + " ad for section " + section);
	}
}
