// Stand-in for the Appodeal advert service: no network; it logs what would be shown.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		static int Initialized; // Типы рекламы после initialize

		public static void initialize(string appKey, int adTypes)
		{
			Initialized = adTypes;
			Debug.Log("Appodeal: initialised types " + adTypes);
		}

		public static void show(int adTypes)
		{
			bool shown = (Initialized & adTypes) != 0;
			Debug.Log(shown ? "Appodeal: advert shown, type " + adTypes : "Appodeal: nothing shown");
		}
	}
}
