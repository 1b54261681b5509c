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

        public static bool isSupported { get { return true; } }
        public static void Initialize(string gameId, bool testMode) { Debug.Log("Advertisement.Initialize " + gameId); }
        public static bool isReady(string placementId = null) { return zagruzhena != null; }

        /// <summary>For a test only: one ad is ready, and its Show reports this result.</summary>
        internal static void LoadForTest(ShowResult? result) { zagruzhena = result; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult itog = zagruzhena ?? ShowResult.Failed;
            zagruzhena = null;
            showOptions.resultCallback?.Invoke(itog);
        }
    }
}
