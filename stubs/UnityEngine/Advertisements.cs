// Stand-in for Unity's ad service (UnityEngine.Advertisements, not the service): it shows no ad,
// it records that one was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static bool isInitialized { get { return initialized; } }

		public static void Initialize(string gameId, bool testMode) { initialized = true; }

		public static bool IsReady() { return initialized; }

		public static void Show() { Engine.adsShown++; }
	}
}
