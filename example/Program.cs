// Plays the game as the engine and a player would: the menu, the quiz answered by the letters of
// the one argument (a, p or n for each of the 14 questions), then the result screen.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GoogleMobileAds.Api;
using UnityEngine;

public static class Program
{
    static readonly Stopwatch clock = Stopwatch.StartNew();

    public static int Main(string[] args)
    {
        // The quiz has 14 panels of three buttons, so the argument needs one of a, p or n per
        // question; otherwise usage is printed and 2 returned.
        if (args.Length != 1 || args[0].Length != 14 || args[0].Any(c => !"apn".Contains(c)))
        {
            Console.WriteLine("usage: dotnet run --project example -- ANSWERS (14 letters of a, p, n)");
            return 2;
        }
        // LoadLevel only records the index and Scenes.New resets it to null, so the menu leads to
        // 1, the quiz to 2, and the loop ends after a scene that asks for nothing.
        for (int? level = 0; level != null; level = Application.levelAsked)
        {
            Scenes.New();
            if (level == 0) PlayMenu();
            if (level == 1) PlayQuiz(args[0]);
            if (level == 2) PlayResult();
        }
        return 0;
    }

    // Runs one frame with the time passed since the last one, and returns that time.
    static float Frame()
    {
        // Each frame lasts at least 16 ms; the time since the last Restart, printing included,
        // becomes deltaTime.
        Thread.Sleep(16);
        var deltaTime = (float)clock.Elapsed.TotalSeconds;
        clock.Restart();
        Scenes.Frame(deltaTime);
        return deltaTime;
    }

    static void PrintOpened() => Console.WriteLine($"opened: {Application.openedURLs.Last()}");

    static void PlayMenu()
    {
        var menu = Scenes.Menu();
        Scenes.Start();
        float time = 0;
        while (!menu.Animator.enabled) time += Frame();
        Console.WriteLine($"ad animation on after {time:0.00} s of frame time");
        menu.Store.ButURL();
        PrintOpened();
        Console.WriteLine($"t_myads: {PlayerPrefs.GetInt("t_myads")}");
        menu.Close.But();
        menu.Close.But();
        Console.WriteLine($"ad panel shown after closing: {menu.AdPanel.activeSelf}");
        menu.Play.OnBut();
    }

    static void PlayQuiz(string answers)
    {
        var quiz = Scenes.Quiz();
        Scenes.Start();
        for (int i = 0; i < answers.Length; i++)
        {
            Frame();
            Console.WriteLine($"{quiz.System._texts[0].text}: {answers[i]}");
            // The letter's place in "apn" picks the button in the tally order Scenes.Quiz builds:
            // 'n' gives 2, the _neAutism button.
            quiz.Answers[i]["apn".IndexOf(answers[i])].OnButtonPlay();
        }
        // This last frame, with the result panel now shown, is what stores the result code.
        Frame();
        Console.WriteLine($"result code: {PlayerPrefs.GetInt("autism")}");
        quiz.End.OnButtonPlay();
    }

    static void PlayResult()
    {
        var screen = Scenes.Result();
        Scenes.Start();
        for (int i = 0; i < 3; i++) Frame();
        Console.WriteLine($"title: {screen.Result.t1.text} (font size {screen.Result.t1.fontSize})");
        Console.WriteLine($"description: {screen.Result.opisanie.text}");
        // Code n shows sprite n-1, so this prints -1 for code 0.
        Console.WriteLine($"sprite shown: {Array.FindIndex(screen.Sprites, s => s.activeSelf)}");
        screen.VK.playu();
        PrintOpened();
        screen.Twitter.shareScoreOnTwitter();
        PrintOpened();
        Console.WriteLine($"rewarded videos shown: {RewardBasedVideoAd.Instance.shown}");
    }
}
