// Stand-in for the Nend ad service's interstitial: it prints what it was asked; no ad network is
// reached.
using System;

namespace NendUnityPlugin.AD {
	public class NendAdInterstitial {
		public static readonly NendAdInterstitial Instance = new NendAdInterstitial ();

		public void Load (string apiKey, string spotId) { Console.WriteLine ("ad: load interstitial " + apiKey + " " + spotId); }

		public void Show () { Console.WriteLine ("ad: show interstitial"); }
	}
}
