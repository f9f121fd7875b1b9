/*
 * Lazily creates one shared leaderboard wrapper on first access to pInstance and runs mInitialize
 * on it, which signs the local user in through the engine's Social API. Showing the leaderboard and
 * reporting a score sign in first when needed, remembering the requested action in
 * googlePlayActionRequestType and doing it once signed in.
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
    long pendingScore;
    string pendingLeaderboard;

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
        if (!mIsUserAuthenticated()) Social.localUser.Authenticate(mOnSignedIn);
    }

    // Runs the action that waited for the sign-in, if any.
    void mOnSignedIn(bool aSuccess)
    {
        isGooglePlaySignedIn = aSuccess;
        int lAction = googlePlayActionRequestType;
        googlePlayActionRequestType = GOOGLE_ACTION_NONE;
        if (!aSuccess) return;
        if (lAction == GOOGLE_ACTION_LEADERBOARD_SHOW) mShowLeaderboard();
        if (lAction == GOOGLE_ACTION_LEADERBOARD_POST_SCORE) mReportScore(pendingScore, pendingLeaderboard);
    }

    public bool mIsUserAuthenticated()
    {
        bool lAuthenticated = isGooglePlaySignedIn && Social.localUser.authenticated;
        return lAuthenticated;
    }

    public void mShowLeaderboard()
    {
        if (!mIsUserAuthenticated())
        {
            googlePlayActionRequestType = GOOGLE_ACTION_LEADERBOARD_SHOW;
            Social.localUser.Authenticate(mOnSignedIn);
            return;
        }
        Social.ShowLeaderboardUI();
    }

    // Set up leaderboard IDs for all platforms here.
    static string googleLeaderboardID = "YOUR_LEADERBOARD_ID";

    public void mReportScore( long aScore, string aLeaderBoardName )
    {
        if (!mIsUserAuthenticated())
        {
            pendingScore = aScore;
            pendingLeaderboard = aLeaderBoardName;
            googlePlayActionRequestType = GOOGLE_ACTION_LEADERBOARD_POST_SCORE;
            Social.localUser.Authenticate(mOnSignedIn);
            return;
        }
        Social.ReportScore(aScore, aLeaderBoardName, lSuccess => {});
    }

}
