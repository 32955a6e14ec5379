/*
 * Checks the game's behaviour end to end: each test builds a scene with Scenes, presses buttons or
 * runs Start and frames by hand, then reads what the scripts left behind in PlayerPrefs,
 * Application's level and opened addresses, the texts, the active objects and the ad count. The
 * constructor puts the shared static state back before every test, and parallel runs are turned
 * off because every test works on that same state. The ad service's count is never reset, so the
 * ad test compares against the count it found.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// PlayerPrefs, the scene, the addresses opened and the ad service are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every one.
    /// </summary>
    public GameTests()
    {
        Scenes.New();
        PlayerPrefs.DeleteAll();
        Application.openedURLs.Clear();
    }

    // The menu

    [Fact]
    public void PlayButtonAsksForTheQuiz()
    {
        Scenes.Menu().Play.OnBut();
        Assert.Equal(1, Application.levelAsked);
    }

    [Fact]
    public void CloseButtonHidesItsPanelAndCanBePressedAgain()
    {
        var menu = Scenes.Menu();
        menu.Close.But();
        Assert.False(menu.AdPanel.activeSelf);
        menu.Close.But();
        Assert.False(menu.AdPanel.activeSelf);
    }

    [Fact]
    public void StoreButtonOpensTheStoreAndStoresTheAdFlag()
    {
        Scenes.Menu().Store.ButURL();
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.quizapp" }, Application.openedURLs);
        Assert.Equal(1, PlayerPrefs.GetInt("t_myads"));
    }

    [Fact]
    public void AdAnimationTurnsOnOnceTwoAndAHalfSecondsAddUp()
    {
        var menu = Scenes.Menu();
        Scenes.Start();
        // 1 + 1.25 = 2.25 s stays below the threshold; the next 0.25 s brings it to 2.5 and turns
        // the animator on.
        Scenes.Frame(1f);
        Scenes.Frame(1.25f);
        Assert.False(menu.Animator.enabled);
        Scenes.Frame(0.25f);
        Assert.True(menu.Animator.enabled);
    }

    [Fact]
    public void FreshStartClearsTheStoredKeys()
    {
        PlayerPrefs.SetInt("autism", 3);
        PlayerPrefs.SetInt("t_myads", 1);
        // The quiz's Start clears the result code but keeps the ad flag; the menu's Start clears
        // the ad flag.
        Scenes.Quiz();
        Scenes.Start();
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("autism"), PlayerPrefs.GetInt("t_myads")));

        Scenes.New();
        PlayerPrefs.SetInt("t_myads", 1);
        Scenes.Menu();
        Scenes.Start();
        Assert.Equal(0, PlayerPrefs.GetInt("t_myads"));
    }

    // The quiz

    [Fact]
    public void AnswerCountsItsTallyAndShowsTheNextPanel()
    {
        var quiz = Scenes.Quiz();
        // Answer i on panel i presses button 0, then 1, then 2, so each tally gets one; panel 0
        // hides and only panel 3 of the first five is left shown.
        for (int i = 0; i < 3; i++) quiz.Answers[i][i].OnButtonPlay();
        var system = quiz.System;
        Assert.Equal((4, 1, 1, 1), (system.state, system.autism, system.pidor, system.neAutist));
        Assert.Equal(new[] { false, false, false, true, false }, quiz.Panels.Take(5).Select(p => p.activeSelf));
        // Answers before the end ask for no level.
        Assert.Null(Application.levelAsked);
    }

    [Fact]
    public void EndButtonAsksForTheResultAndStillCountsItsTally()
    {
        var quiz = Scenes.Quiz();
        quiz.ResultPanel.SetActive(true);
        // The end button also carries a tally flag here, to show it still counts before asking for
        // the result scene.
        quiz.End.Set("_neAutism", true).OnButtonPlay();
        Assert.Equal(2, Application.levelAsked);
        Assert.Equal((1, 1), (quiz.System.state, quiz.System.neAutist));
    }

    [Fact]
    public void CounterShowsTheQuestionInBothTexts()
    {
        var quiz = Scenes.Quiz();
        quiz.System.state = 7;
        Scenes.Frame(0);
        Assert.All(quiz.System._texts, t => Assert.Equal("вопрос: 7/14", t.text));
    }

    [Fact]
    public void ResultCodeComesFromTheTalliesOnceTheResultPanelIsShown()
    {
        var quiz = Scenes.Quiz();
        int Code(int autism, int pidor, int neAutist)
        {
            // Clearing first makes a code that is not written read as 0.
            PlayerPrefs.DeleteAll();
            (quiz.System.autism, quiz.System.pidor, quiz.System.neAutist) = (autism, pidor, neAutist);
            Scenes.Frame(0);
            return PlayerPrefs.GetInt("autism");
        }
        // With the result panel still hidden no code is stored, so this reads 0.
        Assert.Equal(0, Code(5, 0, 0));
        quiz.ResultPanel.SetActive(true);
        Assert.Equal(1, Code(5, 5, 0));
        Assert.Equal(3, Code(7, 6, 2));
        Assert.Equal(4, Code(5, 6, 1));
        Assert.Equal(2, Code(9, 0, 0));
        Assert.Equal(2, Code(9, 0, 5));
        Assert.Equal(5, Code(4, 6, 4));
    }

    // The result screen

    [Theory]
    [InlineData(0, null, 0, null)]
    [InlineData(1, "вы аутист", 100, "Поздравляем, вы аутист! Но это еще не предел, попробуйте еще раз!")]
    [InlineData(2, "конченый аутист", 94, "вы законченый аутист, вы круты!")]
    [InlineData(3, "аутист - гомосексуал", 75, "Вы аутист с гомосексуальными наклонностями. Но это еще не предел, попробуйте еще раз!")]
    [InlineData(4, "Вы не аутист", 110, "Похоже вы не аутист (но это не точно). Попробуйте еще раз!")]
    [InlineData(5, "Вы не аутист", 110, "Вы не аутист, но не расстраивайтесь, все еще впереди! Попробуйте еще раз!")]
    public void ResultScreenShowsTheStoredCode(int code, string title, int fontSize, string description)
    {
        // Code 0 leaves the key unset, which GetInt reads as 0, and the screen then shows no
        // title, no description and no sprite.
        if (code != 0) PlayerPrefs.SetInt("autism", code);
        var screen = Scenes.Result();
        Scenes.Start();
        Scenes.Frame(0);
        var result = screen.Result;
        Assert.Equal(new[] { title, title, description }, new[] { result.t1.text, result.t2.text, result.opisanie.text });
        Assert.Equal((fontSize, fontSize), (result.t1.fontSize, result.t2.fontSize));
        Assert.Equal(Enumerable.Range(1, 5).Select(i => i == code), screen.Sprites.Select(s => s.activeSelf));
    }

    [Fact]
    public void ResultScreenShowsOneRewardedVideoOnceLoaded()
    {
        var ads = RewardBasedVideoAd.Instance;
        // The service is one static instance for the whole run, so only the increase counts.
        int before = ads.shown;
        Scenes.Result();
        Scenes.Start();
        Assert.True(ads.IsLoaded());
        // Two frames still show just one video, since Show uses up the loaded one.
        Scenes.Frame(0);
        Scenes.Frame(0);
        Assert.Equal(before + 1, ads.shown);
    }

    [Fact]
    public void VKShareOpensTheShareAddressWithItsValuesEscaped()
    {
        var vk = Scenes.Result().VK;
        vk.playu();
        var values = new[] { vk.ApplicationLink, vk.Title, vk.Description, vk.imageUrl2 }.Select(WebUtility.UrlEncode).ToArray();
        Assert.Equal(new[] { "http://m.vk.com/share.php?url=" + values[0] + "&title=" + values[1]
            + "&description=" + values[2] + "&image=" + values[3] }, Application.openedURLs);
    }

    [Fact]
    public void TwitterShareOpensTheTweetAddressWithTheTextEscaped()
    {
        Scenes.Result().Twitter.shareScoreOnTwitter();
        // The text may not hold &, ?, / or :, so an unescaped link in it fails the match.
        var match = Regex.Match(Application.openedURLs.Single(), @"^http://twitter\.com/intent/tweet\?text=([^&?/:]+)&lang=ru$");
        Assert.True(match.Success);
        Assert.Equal("Я прошел тест на аутиста! Узнай и ты свой результат. Узнать: https://play.google.com/store/apps/details?id=com.selnera.TestAutism",
            WebUtility.UrlDecode(match.Groups[1].Value));
    }
}
