/*
 * Lazily creates one shared leaderboard wrapper on first access to pInstance and runs mInitialize
 * on it. As written, initialising, showing the leaderboard and reporting a score do nothing, and
 * the authentication check reports false.
 */
using UnityEngine;

public class clGameCenterWrapper
{
    private const int GOOGLE_ACTION_NONE = -1;
    private const int GOOGLE_ACTION_LEADERBOARD_SHOW = 0;
    private const int GOOGLE_ACTION_LEADERBOARD_POST_SCORE = 1;
    static clGameCenterWrapper instance = null;
    static bool isGooglePlaySignedIn = false;
    int googlePlayActionRequestType = -1;

    /// <summary>
    /// Builds the instance and calls mInitialize only when none exists yet, so later reads return
    /// the same object.
    /// </summary>
    public static clGameCenterWrapper pInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new clGameCenterWrapper();
                instance.mInitialize();
            }
            return instance;
        }
    }

    public void mInitialize()
    {
    }

    public bool mIsUserAuthenticated()
    {
        bool lAuthenticated = false;
        return lAuthenticated;
    }

    public void mShowLeaderboard()
    {
    }

    // Set up leaderboard IDs for all platforms here.
    static string googleLeaderboardID = "YOUR_LEADERBOARD_ID";

    public void mReportScore( long aScore, string aLeaderBoardName )
    {

    }

}
