using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Starts the game and plays the keyboard, mouse and screen: one command a line from standard input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var seedAt = Array.IndexOf(args, "--seed");
            Scene.Build(args.Contains("--running"), args.Contains("--test"), args.Contains("--console"),
                seedAt >= 0 ? int.Parse(args[seedAt + 1]) : (int?)null);
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                try
                {
                    Run(line, Console.Out);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }

            Show(Console.Out);
            return 0;
        }

        public static void Run(string line, TextWriter output)
        {
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            var rest = words.Length > 1 ? words[1] : "";
            var parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words[0])
            {
                case "click":
                    Find<Button>(b => b.name == rest).onClick.Invoke();
                    Engine.EndFrame();
                    Engine.Step();
                    break;
                case "type":
                    var input = Find<InputField>(i => true);
                    input.text = rest;
                    input.onEndEdit.Invoke(rest);
                    Engine.EndFrame();
                    Engine.Step();
                    break;
                case "set":
                    var toggle = Find<Toggle>(t => t.name == parts[0], false);
                    if (toggle) toggle.isOn = parts[1] == "on";
                    else Find<Scrollbar>(s => s.name == parts[0]).value = Number(parts[1]);
                    Engine.EndFrame();
                    Engine.Step();
                    break;
                case "key":
                    var keys = parts[0].Split('+').Select(Enum.Parse<KeyCode>).ToList();
                    keys.ForEach(k => Engine.Hold(k, true));
                    Wait(parts.Length > 1 ? int.Parse(parts[1]) : 1);
                    keys.ForEach(k => Engine.Hold(k, false));
                    Engine.Step();
                    break;
                case "mouse":
                    Engine.MoveMouse(Number(parts[0]), Number(parts[1]));
                    break;
                case "scroll":
                    Engine.Scroll(Number(parts[0]));
                    break;
                case "wait":
                    Wait(int.Parse(parts[0]));
                    break;
                case "show":
                    Show(output);
                    break;
                default:
                    throw new ArgumentException("unknown command " + words[0]);
            }
        }

        /// <summary>Every active button, text, toggle, scrollbar and input field under UIRoot, in hierarchy order.</summary>
        public static void Show(TextWriter output)
        {
            foreach (var c in Visible())
            {
                switch (c)
                {
                    case Button b:
                        output.WriteLine("[" + b.name + "]");
                        break;
                    case Text t when t.text.Length > 0:
                        output.WriteLine(Regex.Replace(t.text, "<[^>]*>", ""));
                        break;
                    case Toggle t:
                        output.WriteLine(t.name + ": " + (t.isOn ? "on" : "off"));
                        break;
                    case Scrollbar s:
                        output.WriteLine(s.name + ": " + s.value.ToString("0.##", CultureInfo.InvariantCulture));
                        break;
                    case InputField i:
                        output.WriteLine(i.name + "> " + i.text);
                        break;
                }
            }
        }

        private static void Wait(int frames)
        {
            while (frames-- > 0) Engine.Step();
        }

        private static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        private static T Find<T>(Func<T, bool> match, bool required = true) where T : Component
        {
            var found = Visible().OfType<T>().FirstOrDefault(match);
            if (!found && required) throw new ArgumentException("no " + typeof(T).Name + " on the screen");
            return found;
        }

        private static IEnumerable<Component> Visible()
        {
            var root = GameObject.Find("UIRoot");
            return root ? Walk(root.transform) : Enumerable.Empty<Component>();
        }

        private static IEnumerable<Component> Walk(Transform t)
        {
            if (!t.gameObject.activeSelf) yield break;
            foreach (var c in t.GetComponents<Component>()) yield return c;
            for (var i = 0; i < t.childCount; i++)
            foreach (var c in Walk(t.GetChild(i)))
                yield return c;
        }
    }
}
