// The start: does the Unity engine's part for the game's scripts. It builds each scene's objects in
// code, as the game's Unity scenes hold them, loads "Menu", then reads typed lines: a button (a
// public method of a script in the loaded scene), "wait N" (N seconds of frames) or "load NAME".
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Type(line);
    }

    /// <summary>Opens the game at its menu.</summary>
    public static void Start()
    {
        Engine.BuildScene = Scenes.Build;
        Engine.quit = false;
        Engine.Load("Menu");
        Print();
    }

    /// <summary>Carries out one typed line, then prints the loaded scene and its active objects.</summary>
    public static void Type(string line)
    {
        var words = line.Trim().Split(' ');
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            for (var frame = 0; frame < Math.Round(seconds / Time.step); frame++)
                Engine.Frame();
        else if (words.Length == 2 && words[0] == "load")
            SceneManager.LoadScene(words[1]);
        else if (words.Length > 1 || !Click(words[0]))
            Console.WriteLine("No such button here: " + line);
        Engine.LoadPending();
        Print();
    }

    static bool Click(string button)
    {
        foreach (var script in Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<MonoBehaviour>()))
        {
            var method = script?.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, System.Type.EmptyTypes);
            if (method != null && script.GetType().Assembly == typeof(MenuBtn).Assembly)
            {
                method.Invoke(script, null);
                return true;
            }
        }
        return false;
    }

    static void Print()
    {
        Console.WriteLine("[" + Engine.sceneName + "] " + string.Join(" ", Engine.Objects.Where(o => o.activeSelf).Select(o => o.name)));
    }
}

/// <summary>
/// The scene function: the objects of each scene, named after the script fields that hold them, each
/// script's fields wired to them.
/// </summary>
public static class Scenes
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "Menu":
                Objects(false, "setting", "loading", "coinreward");
                Objects(true, "promo");
                Wire(new GameObject("adReward").AddComponent<RewardedAds>());
                Wire(new GameObject("MenuBtn").AddComponent<MenuBtn>());
                new GameObject("CoinManager").AddComponent<CoinManager>();
                break;
            case "Map":
                Missions("Lmission", 11);
                Missions("Vmission", 11);
                Missions("Mmission", 12);
                Objects(true, "visayasunLock", "mindanaoLock", "panelLock", "MpanelLock");
                Objects(false, "loading", "luzonComplete", "visayaComplete", "mindanaoComplete");
                new GameObject("Ads").AddComponent<AdService>();
                Wire(new GameObject("DeployManager").AddComponent<DeployManager>());
                break;
            case "Main":
                MissionScene("Luzon", 11, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11);
                Find("mission11").GetComponent<LuzonMissionTimer11>().luzonMission = Find("mission11");
                break;
            case "Mindanao":
                // The scripts of Mindanao missions 2 to 9 and 12 are not in this code.
                MissionScene("Mindanao", 12, 1, 10, 11);
                break;
        }
    }

    /// <summary>mission1..missionN, the first shown, with the region's timer scripts on them.</summary>
    static void MissionScene(string region, int count, params int[] scripts)
    {
        Missions("mission", count);
        Objects(false, "completePanel");
        for (var i = 1; i <= 3; i++)
            new GameObject("enemy" + i).tag = "enemy";
        foreach (var n in scripts)
        {
            var timer = Find("mission" + n).AddComponent(typeof(MenuBtn).Assembly.GetType(region + "MissionTimer" + n));
            timer.GetType().GetField("TimerComplete").SetValue(timer, 30f);
            Wire(timer);
        }
    }

    static void Missions(string prefix, int count)
    {
        for (var i = 1; i <= count; i++)
            new GameObject(prefix + i).SetActive(i == 1);
    }

    static void Objects(bool active, params string[] names)
    {
        foreach (var name in names)
            new GameObject(name).SetActive(active);
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>Sets each object field to the object of its name, and an array such as Lmissions to Lmission1, Lmission2, ...</summary>
    static void Wire(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Find(field.Name));
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(script, Engine.Objects.Where(o => o.name.StartsWith(field.Name.TrimEnd('s'))).ToArray());
            else if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                field.SetValue(script, Find(field.Name).GetComponent<MonoBehaviour>());
    }
}
