// Starts the game on the engine stand-in and plays it on commands typed on standard input, one a
// line, until the game quits or the input ends. It prints what the player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityStandIn;

// Levels must be registered first, since LoadLevel throws for an unknown name.
Levels.Register();
// Prints each Happening by its ToString, such as "sound Sounds: click".
Engine.Happened += happening => Console.WriteLine(happening);
// Builds the menu without running a frame; its Start calls run on the first command that steps.
Engine.LoadLevel("Menu");
Console.WriteLine("commands: click [NAME], key 1-9|backspace, wait SECONDS, look");
for (string line; !Engine.HasQuit && (line = Console.ReadLine()) != null;)
{
    // At most two parts: "click Try Again" gives "click" and "Try Again"; a blank line gives none
    // and is skipped.
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    if (words.Length == 0) continue;
    var argument = words.Length > 1 ? words[1] : "";
    try
    {
        switch (words[0])
        {
            case "click":
                // A bare click releases over nothing; an unknown name throws before any frame
                // runs.
                Engine.Click(argument == "" ? null : Engine.Find(argument) ?? throw new ArgumentException("no object named " + argument));
                break;
            case "key":
                Engine.Key(argument);
                break;
            case "wait":
                // Invariant culture, so "0.5" parses on any machine; Wait rounds to whole 0.02 s
                // frames, so 0.05 gives Math.Round(2.5) = 2 frames.
                Engine.Wait(float.Parse(argument, CultureInfo.InvariantCulture));
                break;
            case "look":
                foreach (var shown in Engine.Objects) Console.WriteLine(Describe(shown));
                break;
            default:
                throw new ArgumentException("unknown command " + words[0] + "; commands: click [NAME], key K, wait S, look");
        }
    }
    catch (Exception error) when (error is ArgumentException || error is FormatException)
    {
        Console.WriteLine("error: " + error.Message);
    }
}

// Position always; scale and rotation only when not the defaults; then text, light and renderer
// for each one present.
static string Describe(GameObject shown)
{
    var parts = new List<string> { shown.name + " at " + shown.transform.position };
    var scale = shown.transform.localScale;
    if (scale.x != 1f || scale.y != 1f || scale.z != 1f) parts.Add("scale " + scale);
    if (!shown.transform.rotation.Equals(Quaternion.identity)) parts.Add("rotation " + shown.transform.rotation);
    if (shown.GetComponent<TextMesh>() is TextMesh text) parts.Add("text \"" + text.text + "\"");
    if (shown.GetComponent<Light>() is Light light)
        parts.Add(FormattableString.Invariant($"light {light.intensity:0.00} {light.color}{(light.enabled ? "" : " off")}"));
    if (shown.GetComponent<Renderer>() is Renderer renderer)
        parts.Add(FormattableString.Invariant($"alpha {renderer.material.color.a:0.00} {(renderer.enabled ? "shown" : "hidden")}"));
    return string.Join(", ", parts);
}
