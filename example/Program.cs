// The start: does the engine's part for the scripts in src/. It opens the scene named on the command
// line (Menu when none), hands over the player's actions read from standard input, one a line, and
// prints the screen as text after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Menu");
        PrintScreen();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine("> " + line);
            try { Do(line); }
            catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
            PrintScreen();
        }
    }

    /// <summary>
    /// One action: "object method [argument]" taps a button wired to that method, "toggle object",
    /// "enter object other" / "exit object other" the trigger events, "load scene", "wait seconds".
    /// </summary>
    public static void Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        switch (w[0])
        {
            case "load": SceneManager.LoadScene(w[1]); break;
            case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "toggle": Find(w[1]).GetComponent<Toggle>().isOn = true; break;
            case "enter": Find(w[1]).SendMessage("OnTriggerEnter", Find(w[2]).GetComponent<Collider>()); break;
            case "exit": Find(w[1]).SendMessage("OnTriggerExit", Find(w[2]).GetComponent<Collider>()); break;
            default: Find(w[0]).SendMessageUpwards(w[1], w.Length < 3 ? null : int.TryParse(w[2], out int n) ? n : w[2]); break;
        }
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException($"no {name} on the screen");

    static void PrintScreen()
    {
        Console.WriteLine($"-- screen (game state {StaticVariables.enum_GameState}):");
        foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            var shown = new List<string>();
            if (g.GetComponent<Text>() is Text text)
                shown.Add($"\"{text.text}\"");
            if (g.GetComponent<Image>() is Image image)
                shown.Add("image" + (image.sprite ? " " + image.sprite.name : "") + (image.fillAmount < 1f ? " fill " + F(image.fillAmount) : "")
                    + (image.color.a < 1f ? " alpha " + F(image.color.a) : ""));
            if (g.GetComponent<CanvasGroup>() is CanvasGroup group)
                shown.Add("alpha " + F(group.alpha));
            if (g.GetComponent<Toggle>() is Toggle toggle)
                shown.Add(toggle.isOn ? "on" : "off");
            var t = g.transform;
            if (!t.localPosition.Equals(Vector3.zero)) shown.Add("at " + t.localPosition);
            if (!t.localScale.Equals(Vector3.one)) shown.Add("scale " + t.localScale);
            if (!t.eulerAngles.Equals(Vector3.zero)) shown.Add("turned " + t.eulerAngles);
            if (shown.Count > 0)
                Console.WriteLine($"  {g.name}: {string.Join(", ", shown)}");
        }
    }

    static string F(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
