// A plain stand-in for Unity's ad service, which can't be had here: Show plays nothing, writes one line naming the
// placement whose video was shown, and answers that it was watched to the end.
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
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Rewarded video shown: " + placementId);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
