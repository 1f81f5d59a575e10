/*
 * One shared instance shows the rewardedVideo placement and calls onVideoFinished only on a
 * Finished result. It must be set before then, as it is invoked without a null check.
 */
using System;
using UnityEngine.Advertisements;

public class AdsController
{
    static readonly AdsController _instance = new AdsController();

    public Action onVideoFinished;

    public static AdsController Instance()
    {
        return _instance;
    }

    public void TryToShowVideoBanner()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
    }

    void HandleShowResult(ShowResult result)
    {
        if(result == ShowResult.Finished)
        {
            onVideoFinished();
        }
    }
}
