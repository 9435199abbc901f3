// Stand-in of the StartApp ad plugin: the ad service is not rebuilt.
namespace StartApp {
	public static class StartAppWrapper {
		static bool ready;

		public static void loadAd () { ready = true; }

		public static bool onBackPressed (string gameObjectName) {
			if (!ready) return false;
			ready = false;
			UnityEngine.Debug.Log("Ad shown for " + gameObjectName);
			return true;
		}
	}
}
