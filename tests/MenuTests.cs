/*
 * Drives the menus through the start program's commands (posted notifications, clicks and carousel
 * drags) and checks the shown submenu, scene texts, saved switches, popups and links. It reads the
 * menu manager, the profile getters and the console output that Game captures. Restarts with
 * keepSave show what a later run would find after an answer was saved.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Gives the name of the submenu the manager shows, or an empty string when none is shown.
    /// Cloned menus carry the "(Clone)" suffix, as in "SubMain(Clone)".
    /// </summary>
    static string Menu { get { return clMenuManager.GetInstance().pSubMenu == null ? "" : clMenuManager.GetInstance().pSubMenu.name; } }

    [Fact]
    public void LoaderStepsReachTheMainMenuWithItsMusic()
    {
        Game.Start();
        // The loader object is gone once the 200 frames that Game.Start runs have passed.
        Assert.Null(GameObject.Find("Loader"));
        Assert.Equal("SubMain(Clone)", Menu);
        Assert.Contains("[Audio] loop Menu", Game.Output.ToString());
    }

    [Fact]
    public void OptionsSwitchesAreSavedAndSilenceThePlay()
    {
        Game.Start();
        // Each switch is posted once, and the text and the getters below all find it off.
        Game.Run("post NTF_GO_OPTIONS", "frames 60", "post NTF_SOUND_BTN", "post NTF_MUSIC_BTN", "post NTF_POINTS_BTN", "post NTF_HDFX_BTN");
        Assert.Equal("SubOptions(Clone)", Menu);
        Assert.Equal("sfx off", Game.Find("txtSfx").GetComponent<TextMesh>().text);
        // Reload drops the preferences held in memory, so any read of them that follows comes from
        // the saved file.
        PlayerPrefs.Reload();
        Assert.False(clGameRefs.pSoundManager.mGetSoundCapabilities());
        Assert.False(clGameRefs.pSoundManager.mGetMusicCapabilities());
        Assert.False(clGameRefs.pProfileManager.mGetPrefsPoints());

        Game.Run("post NTF_BACK_BTN_PRESSED", "frames 60");
        Assert.Equal("SubMain(Clone)", Menu);
        // Clearing the capture leaves only what is printed from here on, so the check for no
        // "[Audio]" line covers play alone.
        Game.Output.GetStringBuilder().Clear();
        Game.Run("post NTF_PLAY_GAME", "frames 300");
        Assert.True(Game.Playing);
        Assert.DoesNotContain("[Audio]", Game.Output.ToString());
    }

    [Fact]
    public void ResetTutorialShowsAPopupThatOkCloses()
    {
        Game.StartAfterTutorial();
        Game.Run("click 666 269", "post NTF_GO_OPTIONS", "frames 60", "post NTF_RESET_TUTORIAL_BTN");
        Assert.True(clGameRefs.pProfileManager.mGetTutorial());
        Assert.Equal("Tutorial", Game.Find("Title").GetComponent<TextMesh>().text);
        // The same click position that leaves the rate popup to return on the next start closes
        // this popup.
        Game.Run("click 358 269");
        Assert.Null(Game.Find("Title"));
    }

    [Fact]
    public void RatePopupAnswerYesRatesTheGame()
    {
        Game.Start();
        // A fresh profile is asked to rate the game as soon as the main menu shows.
        Assert.Equal("Rate this Game!", Game.Find("Title").GetComponent<TextMesh>().text);
        Game.Run("click 512 269");
        Assert.Null(Game.Find("Title"));
        // The answer is kept in the profile, and play then carries it into the game data as
        // pRated.
        Assert.True(clGameRefs.pProfileManager.mGetRateReview());
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Game.Playing, 1000));
        Assert.True(clGameData.pGame.pRated);
    }

    [Fact]
    public void RatePopupAsksAgainAfterLaterButNotAfterNo()
    {
        Game.Start();
        Game.Run("click 358 269");
        // keepSave reloads the saved file instead of clearing it, so each restart shows what the
        // previous answer left behind.
        Game.Start(keepSave: true);
        Assert.NotNull(Game.Find("Title"));
        Game.Run("click 666 269");
        Game.Start(keepSave: true);
        Assert.Null(Game.Find("Title"));
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Game.Start();
        Game.Run("post BTN_FACEBOOK");
        Assert.Contains("[OpenURL] https://www.facebook.com/", Game.Output.ToString());
    }

    [Fact]
    public void CarouselSnapsFlingsAndTakesOnlyDragsThatStartOnIt()
    {
        Game.Start();
        Game.Run("click 358 269", "carousel 4", "frames 60");
        clSwipeControl carousel = Game.Find("Carousel").GetComponent<clSwipeControl>();
        // A long drag that the start program spreads over 120 frames moves the carousel on by a
        // single block, to index 1.
        Game.Run("drag 800 384 300 384 120", "frames 120");
        Assert.Equal(1, carousel.GetActiveIndex());
        // A much shorter drag over only 3 frames carries the carousel two blocks on, from 1 to 3.
        Game.Run("drag 600 384 400 384 3", "frames 120");
        Assert.Equal(3, carousel.GetActiveIndex());
        // After travelling back to 0, a drag along the lower row y 700 leaves the index at 0. By
        // the test's name, such a drag does not start on the carousel.
        Game.Run("send Carousel TravelToBlockIndex 0", "frames 120", "drag 800 700 300 700 60", "frames 120");
        Assert.Equal(0, carousel.GetActiveIndex());
    }
}
