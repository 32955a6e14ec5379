// The host's part of the engine: builds each scene's objects in code, as the scene files would,
// and runs their Start and Update. The tests build their scenes here too.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The records hand back the objects the host and the tests press or inspect once a scene is built.
/// </summary>
public record Menu(ButtonLevel Play, ButtonQuit Close, ButtonQuit Store, GameObject AdPanel, Animator Animator);
public record Quiz(GameSystem System, GameObject[] Panels, ButtonPlay[][] Answers, GameObject ResultPanel, ButtonPlay End);
public record ResultScreen(Result Result, GameObject[] Sprites, VK VK, share Twitter);

public static class Scenes
{
    // Starts a new, empty scene with no level asked for.
    public static void New()
    {
        // Every new GameObject adds itself to this list, so without clearing it Start and Frame
        // would also reach the previous scene's objects.
        GameObject.scene.Clear();
        Application.levelAsked = null;
    }

    /// <summary>
    /// Start reaches hidden objects too, while Frame skips them; both copy the list first so
    /// objects made during a call don't break the loop.
    /// </summary>
    public static void Start() => GameObject.scene.ToList().ForEach(o => o.SendMessage("Start"));

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        GameObject.scene.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Update"));
    }

    // Sets a field, serialized or public, as the engine does from the scene file.
    public static T Set<T>(this T component, string field, object value) where T : Component
    {
        // The field is looked up on the static type T, so it must be declared there; a name not
        // found makes GetField return null and SetValue throw. Returning the component lets calls
        // chain.
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        return component;
    }

    public static GameObject Object(GameObject parent = null, bool active = true)
    {
        var o = new GameObject();
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    static Text Text() => Object().AddComponent<Text>();

    public static Menu Menu()
    {
        Object().AddComponent<DeleteAllTeys>();
        var adPanel = Object();
        adPanel.AddComponent<MyAds>();
        var animator = adPanel.AddComponent<Animator>();
        // Starts disabled: the MyAds component on the same object is expected to enable it after
        // 2.5 s of frames.
        animator.enabled = false;
        var close = Object().AddComponent<ButtonQuit>().Set("_parent", adPanel);
        var store = Object().AddComponent<ButtonQuit>().Set("_parent", adPanel);
        return new Menu(Object().AddComponent<ButtonLevel>(), close, store, adPanel, animator);
    }

    public static Quiz Quiz()
    {
        var camera = Object();
        camera.tag = "MainCamera";
        var resultPanel = Object(active: false);
        var system = camera.AddComponent<GameSystem>().Set("_texts", new[] { Text(), Text() }).Set("panel", resultPanel);
        var panels = Enumerable.Range(0, 14).Select(i => Object(active: i == 0)).ToArray();
        // Button 0, 1 and 2 of each panel set the _autism, _pidor and _neAutism flag; panel i's
        // buttons show panel i+1, and those of panel 13 show the result panel.
        var answers = panels.Select((panel, i) => new[] { "_autism", "_pidor", "_neAutism" }
            .Select(tally => Object(panel).AddComponent<ButtonPlay>().Set(tally, true)
                .Set("panelActivate", i < 13 ? panels[i + 1] : resultPanel))
            .ToArray()).ToArray();
        var end = Object(resultPanel).AddComponent<ButtonPlay>().Set("end", true);
        return new Quiz(system, panels, answers, resultPanel, end);
    }

    public static ResultScreen Result()
    {
        // Five hidden sprites, one per result code 1 to 5.
        var sprites = Enumerable.Range(0, 5).Select(_ => Object(active: false)).ToArray();
        var result = Object().AddComponent<Result>()
            .Set("t1", Text()).Set("t2", Text()).Set("opisanie", Text()).Set("sprites", sprites);
        return new ResultScreen(result, sprites, Object().AddComponent<VK>(), Object().AddComponent<share>());
    }
}
