// Stand-in for the AdMob plug-in (namespace admob): no ad network. An interstitial is ready once one
// was loaded, and showing it uses it up; both are printed.
using UnityEngine;

namespace admob
{
	public class Admob
	{
		static readonly Admob instance = new Admob();
		internal bool ready;

		public static Admob Instance() => instance;
		public bool isInterstitialReady() => ready;

		public void loadInterstitial()
		{
			ready = true;
			Engine.Log("interstitial requested");
		}

		public void showInterstitial()
		{
			ready = false;
			Engine.Log("interstitial shown");
		}
	}
}
