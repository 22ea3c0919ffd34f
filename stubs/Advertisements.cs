// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network is reachable here,
// so no video is ready unless the host says so, and the host says how the viewer ends a video.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>
        /// Set by the host: whether a video is ready.
        /// </summary>
        public static bool ready;

        /// <summary>
        /// Set by the host: how the viewer ends the next rewarded video.
        /// </summary>
        public static ShowResult viewerEnds = ShowResult.Finished;

        public static bool IsReady() => ready;

        public static void Show() => Console.WriteLine("Unity Ads: video shown");

        /// <summary>
        /// Reports Failed when no video is ready, else how the viewer ended it.
        /// </summary>
        public static void Show(string placementId, ShowOptions options)
        {
            if (ready)
            {
                Console.WriteLine("Unity Ads: " + placementId + " shown, " + viewerEnds);
            }
            options.resultCallback(ready ? viewerEnds : ShowResult.Failed);
        }
    }
}
