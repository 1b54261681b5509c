// Stand-in for the engine's ads package (UnityEngine.Advertisements). No ad network can be reached
// here: no ad is ever ready, unless a test's own call loads one.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static ShowResult? zagruzhena;
        static string mesto;

        public static bool isSupported { get { return true; } }
        public static void Initialize(string gameId, bool testMode) { Debug.Log("Advertisement.Initialize " + gameId); }
        /// <summary>No placement (null) is the default one.</summary>
        public static bool isReady(string placementId = null) { return zagruzhena != null && placementId == mesto; }

        /// <summary>For a test only: one ad is ready in that placement, and its Show reports this result.</summary>
        internal static void LoadForTest(string placementId, ShowResult? result) { mesto = placementId; zagruzhena = result; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            bool gotova = isReady(placementId);
            ShowResult itog = gotova ? zagruzhena.Value : ShowResult.Failed;
            if (gotova) zagruzhena = null;
            showOptions.resultCallback?.Invoke(itog);
        }
    }
}
