using System;
using UnityEngine.Advertisements;

public enum AndroidToolEnum
{
    LockLevel
}

public class AndroidTool
{
    public static AndroidTool single = new AndroidTool();

    /// <summary>
    /// Shows the rewarded video whose placement is named after the event; the callback runs only when the video was
    /// watched to the end.
    /// </summary>
    public void CallAdEvent(AndroidToolEnum adEvent, Action callback)
    {
        Advertisement.Show(adEvent.ToString(), new ShowOptions
        {
            resultCallback = result =>
            {
                if (result == ShowResult.Finished)
                {
                    callback();
                }
            }
        });
    }
}
