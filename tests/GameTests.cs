/*
 * Exercises the game code through Program.Run commands and direct calls, and asserts on what it
 * writes to the console. The constructor rebuilds the scene and resets statics, and only then
 * redirects the console, so start-up logs never reach the captured text. Lines returns the
 * captured lines and empties the buffer, so each call sees only what was written since the
 * previous one. Time moves only through wait, so delayed calls are tested by passing seconds
 * explicitly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from the scene that the example builds, as a fresh game would.</summary>
public class GameTests
{
    /// <summary>
    /// Receives every Console.WriteLine, Debug.Log included, once the constructor redirects output.
    /// </summary>
    readonly StringWriter log = new StringWriter();
    /// <summary>
    /// Counts the runs of Action, which the ad methods receive as their callback.
    /// </summary>
    int actionRuns;

    public GameTests()
    {
        Program.BuildScene();
        // These statics keep their values from the previous test, so each is set back to a fresh
        // game's value.
        GameR.SetGameState(GameState.MAP);
        AdmobAds.bShowAdmobIng = false;
        Application.loadedLevel = 0;
        Console.SetOut(log);
    }

    string[] Lines()
    {
        // Trimming each entry drops a trailing carriage return, so lines compare equal under
        // either newline convention; blank lines are dropped.
        string[] lines = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        log.GetStringBuilder().Clear();
        return lines;
    }

    void Action() => actionRuns++;

    [Fact]
    public void BtnClick_RoutesPressToTheStateScreenThenPlaysTheClickOfTheScene()
    {
        Program.Run("state SHOP2");
        Program.Run("click Buy");
        Assert.Equal("Buy", BtnClick.btnname);
        // In SHOP2 a click reaches CommonUI, AESWComm and ShopUI, in that order, before the sound
        // plays.
        Assert.Equal(new[] { "CommonUI got Buy", "AESWComm got Buy", "ShopUI got Buy", "AudioSource ClickSound plays" }, Lines());

        // Level 1 changes which click source plays.
        Program.Run("level 1");
        Program.Run("click Buy");
        Assert.Equal("AudioSource PlayClickSound plays", Lines().Last());
    }

    [Fact]
    public void BtnClick_DropsThePressWhileAnAdMobAdIsOnScreen()
    {
        AdmobAds.bShowAdmobIng = true;
        Program.Run("click Buy");
        // With the AdMob flag up, the click writes nothing at all, not even the sound.
        Assert.Empty(Lines());
    }

    [Fact]
    public void BtnClick_WithoutCurrentButtonUsesItsOwnName_AndAStateWithoutCasePlaysOnlyTheSound()
    {
        // Called directly, so UIButton.current is null; the name comes from the object itself, and
        // the MAP state routes the click to MapUI.
        new GameObject("Back").AddComponent<BtnClick>().OnClick();
        Assert.Equal("Back", BtnClick.btnname);
        Assert.Contains("MapUI got Back", Lines());

        Program.Run("state EXIT");
        Program.Run("click Buy");
        // In EXIT only the sound is left.
        Assert.Equal(new[] { "AudioSource ClickSound plays" }, Lines());
    }

    [Fact]
    public void ExitFps1_ShowExitEntersExit_AgainKeepsTheEarlierState_CloseBringsItBack()
    {
        ExitFps1 exit = ExitFps1.exitScript;
        Assert.False(exit.exitFps1.activeSelf);
        Program.Run("state SHOP2");
        exit.ShowExit(true);
        Assert.Equal(GameState.EXIT, GameR.gameState);
        Assert.True(exit.exitFps1.activeSelf && exit.exit.activeSelf && exit.rate.activeSelf);

        // The second ShowExit while already in EXIT must keep the saved state, so Close returns to
        // SHOP2 and not to EXIT.
        exit.ShowExit(true);
        Program.Run("click Close");
        Assert.False(exit.exitFps1.activeSelf);
        Assert.Equal(GameState.SHOP2, GameR.gameState);

        // With false, the panel shows without its Exit and Rate buttons.
        exit.ShowExit(false);
        Assert.True(exit.exitFps1.activeSelf);
        Assert.False(exit.exit.activeSelf || exit.rate.activeSelf);
    }

    [Fact]
    public void ExitFps1_RateAndGame1OpenStorePages_ClicksAreDroppedWhileAnAdIsOnScreen()
    {
        Program.Run("click Rate");
        Program.Run("click Game1");
        string[] lines = Lines();
        // Rate opens the store page for the app's own bundle identifier.
        Assert.Contains("Application opens market://details?id=" + Application.bundleIdentifier, lines);
        Assert.Contains("Application opens market://details?id=com.sniper.shooting.killer.lu", lines);

        ExitFps1.exitScript.ShowExit(true);
        AdmobAds.bShowAdmobIng = true;
        Program.Run("click Close");
        // Close is ignored while an ad is on screen: the panel stays up and the state stays EXIT.
        Assert.True(ExitFps1.exitScript.exitFps1.activeSelf);
        Assert.Equal(GameState.EXIT, GameR.gameState);
    }

    [Fact]
    public void FireBtnClick_NotHeldAtFirst_PressHolds_ReleaseOrClickLetsGo()
    {
        Assert.False(FireBtnClick.bPressedFireBtn);
        Program.Run("press Fire");
        Assert.True(FireBtnClick.bPressedFireBtn);
        Program.Run("release Fire");
        Assert.False(FireBtnClick.bPressedFireBtn);
        Program.Run("press Fire");
        // A click also releases a held Fire button.
        Program.Run("click Fire");
        Assert.False(FireBtnClick.bPressedFireBtn);
    }

    [Fact]
    public void LoadGame_MakesTheGameOnFirstStartAndNoneOnALaterLoad()
    {
        // Start made one GamePlay object from the prefab, and a later load makes no second one.
        Assert.Single(GameObject.scene, o => o.tag == "GamePlay");
        Program.Run("load");
        Assert.Single(GameObject.scene, o => o.tag == "GamePlay");
    }

    [Fact]
    public void Shop_Buy_TakesTheFullCostAndShowsSuccessWithIt()
    {
        // 3 items at 10 coins cost 30, so 100 - 30 leaves 70, and the message puts 30 where the
        // "$" stood.
        Assert.Equal(3, Shop.Buy(3, 10));
        Assert.Equal(70, PlayerRManager.player.coins);
        Assert.Equal("Bought for 30 coins", ShowMessage.msg.guiText.text);
        Assert.Equal("70", CommonUI.commonUIScript.coinsLabel.text);
    }

    [Fact]
    public void Shop_Buy_BuysWhatTheCoinsAfford_ThenNone_AndNothingAtPriceZero()
    {
        // A price of 0 buys nothing and takes nothing.
        Assert.Equal(0, Shop.Buy(3, 0));
        Assert.Equal(100, PlayerRManager.player.coins);

        // 100 coins at 30 each afford 3 of the 4 asked for: 90 is taken, 10 is left, and the
        // message reports the 90 paid.
        Assert.Equal(3, Shop.Buy(4, 30));
        Assert.Equal(10, PlayerRManager.player.coins);
        Assert.Equal("Bought for 90 coins", ShowMessage.msg.guiText.text);
        Assert.Equal("10", CommonUI.commonUIScript.coinsLabel.text);

        // 10 coins afford none of 2 items at 30, so the message reports the full 60 needed.
        Assert.Equal(0, Shop.Buy(2, 30));
        Assert.Equal(10, PlayerRManager.player.coins);
        Assert.Equal("Not enough coins: 60 needed", ShowMessage.msg.guiText.text);
    }

    [Fact]
    public void Shop_Buy2_ShowsNoSuccess_AndItsPartialBranchRunsWithoutCommonUI()
    {
        Assert.Equal(3, Shop.Buy2(3, 10));
        // Buy2 leaves the message label empty but still refreshes the coins label.
        Assert.Equal("", ShowMessage.msg.guiText.text);
        Assert.Equal("70", CommonUI.commonUIScript.coinsLabel.text);

        CommonUI.commonUIScript = null;
        // With CommonUI gone, 70 coins at 10 buy 7 of the 10 asked for and leave 0, without
        // failing.
        Assert.Equal(7, Shop.Buy2(10, 10));
        Assert.Equal(0, PlayerRManager.player.coins);
    }

    [Fact]
    public void ShowMessage_ShowsAndFadesIn_FadesBackTwoSecondsLater_HideEmptiesIt()
    {
        ShowMessage msg = ShowMessage.msg;
        msg.showMsg("hello");
        Assert.Equal("hello", msg.guiText.text);
        Assert.True(msg.msgPanel.activeSelf);
        Assert.Equal("MessagePanel plays forward over 0.5 s", Lines().Last());

        // At 1.5 s the fade back has not started; by 2.5 s it plays in reverse over 1 s.
        Program.Run("wait 1.5");
        Assert.Empty(Lines());
        Program.Run("wait 1");
        Assert.Equal(new[] { "MessagePanel plays in reverse over 1 s" }, Lines());

        msg.HideMsg();
        Assert.Equal("", msg.guiText.text);
        Assert.False(msg.msgPanel.activeSelf);
    }

    [Fact]
    public void Ads_RewardedAdFallsBackToTheOtherNetwork()
    {
        // Only AdMob is filled, so the rewarded ad lands on AdMob and raises its flag.
        Program.Run("fill admob true");
        Ads.ads.ShowRewordAds();
        Assert.True(AdmobAds.bShowAdmobIng);

        AdmobAds.bShowAdmobIng = false;
        // The Chartboost variant also ends on AdMob, since Chartboost's fill is false here.
        Ads.ads.ShowRewordAdsChartboost();
        Assert.True(AdmobAds.bShowAdmobIng);

        Program.Run("fill admob false");
        Program.Run("fill unity true");
        Lines();
        // With AdMob empty, the fallback reaches Unity Ads.
        Ads.ads.ShowRewordAds();
        Assert.Contains("UnityAds shows reward video", Lines());
    }

    [Fact]
    public void Ads_ActionRunsAtOnceWhenTheirNetworkShows_IsHandedToAdMobOtherwise_AndNotRunWithNoAd()
    {
        // With no network filled, neither call runs the action.
        Ads.ads.showAllAds(Action);
        Assert.False(Ads.ads.showChartboost2(Action));
        Assert.Equal(0, actionRuns);

        Program.Run("fill chartboost true");
        // With Chartboost filled, both calls return true and each runs the action once, leaving
        // the AdMob flag down.
        Assert.True(Ads.ads.showChartboost2(Action));
        Assert.True(Ads.ads.showUnityAds(Action));
        Assert.Equal(2, actionRuns);
        Assert.False(AdmobAds.bShowAdmobIng);

        Program.Run("fill chartboost false");
        Program.Run("fill admob true");
        // With only AdMob filled, both calls return false, yet the action still runs: the AdMob
        // stub calls it on close and raises the flag.
        Assert.False(Ads.ads.showChartboost2(Action));
        Assert.False(Ads.ads.showUnityAds(Action));
        Assert.Equal(4, actionRuns);
        Assert.True(AdmobAds.bShowAdmobIng);
    }

    [Fact]
    public void Ads_FocusWithinTwoSecondsOfARequestShowsNothing_LaterTriesAnAdAndClearsTheAdMobFlag()
    {
        Program.Run("fill chartboost true");
        // The request starts a two-second window, and the flag is raised by hand as if an AdMob ad
        // were showing.
        Ads.ads.showAdMobInterstitialOnly(null);
        AdmobAds.bShowAdmobIng = true;
        Lines();
        // At 1.5 s, focus and resume show nothing and keep the flag.
        Program.Run("wait 1.5");
        Program.Run("focus true");
        Program.Run("pause false");
        Assert.DoesNotContain(Lines(), l => l.Contains("shows"));
        Assert.True(AdmobAds.bShowAdmobIng);

        // At 2.5 s the window is over, so resuming shows the Chartboost interstitial and clears
        // the AdMob flag.
        Program.Run("wait 1");
        Program.Run("pause false");
        Assert.Contains("ChartboostAds shows interstitial", Lines());
        Assert.False(AdmobAds.bShowAdmobIng);
    }

    [Fact]
    public void Base64_RoundTripsNonAsciiText_AndGivesBackTextThatIsNotBase64()
    {
        // The round trip keeps accented and symbol characters, and input that is not Base64 comes
        // back unchanged.
        Assert.Equal("héllo ✓", Base64.DecodeBase64(Base64.EncodeBase64("héllo ✓")));
        Assert.Equal("not base64!", Base64.DecodeBase64("not base64!"));
    }
}
