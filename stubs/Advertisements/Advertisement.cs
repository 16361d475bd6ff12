// Stand-in of Unity Ads (UnityEngine.Advertisements): no ad network here. Ads are ready once the game has
// initialized them; Show answers at once through resultCallback with the result that a test may set
// (Finished unless set), as a player who watched the whole video.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        /// <summary>What the next ads answer; a test's own call may set it.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        public static void Initialize(string gameId) { isInitialized = true; }

        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show(string placementId, ShowOptions options)
        {
            if (!isInitialized) return;
            if (options != null && options.resultCallback != null) options.resultCallback(nextResult);
        }

        /// <summary>Back to a fresh start: not initialized, answers Finished.</summary>
        public static void Reset()
        {
            isInitialized = false;
            nextResult = ShowResult.Finished;
        }
    }
}
