// The host's part: the commands a user types, played on the stand-in as a phone's touch screen and keys would.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public sealed class Commands
{
    /// <summary>
    /// Press only accepts an object that has a MonoBehaviour for which Engine.Handles reports at
    /// least one of these four message names.
    /// </summary>
    static readonly string[] Mouse_Messages = { "OnMouseDown", "OnMouseDrag", "OnMouseUp", "OnMouseUpAsButton" };
    readonly TextWriter output;

    public Commands(TextWriter output)
    {
        this.output = output;
    }

    // Runs one command; false once the game has quit.
    public bool Run(string line)
    {
        // Empty entries are dropped, so repeated spaces never make empty words; a blank line gives
        // zero words and is ignored.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        try
        {
            switch (words[0])
            {
                case "frames":
                    // Runs Engine.Frame once per count, so "frames 0" or a negative count runs
                    // none; a missing count reaches the catch below as IndexOutOfRangeException.
                    for (int i = int.Parse(words[1], CultureInfo.InvariantCulture); i > 0; i--)
                        Engine.Frame();
                    break;
                case "tap":
                case "swipe":
                    Press(words);
                    break;
                case "touch":
                    // The touch lasts exactly one frame: touchCount is 1 only while that frame
                    // runs and is 0 again before the next command.
                    Input.mousePosition = Screen_Point(Number(words[1]), Number(words[2]));
                    Input.touchCount = 1;
                    Engine.Frame();
                    Input.touchCount = 0;
                    break;
                // Only "key escape" matches; "key" with another word falls through to the default
                // case, and "key" alone throws IndexOutOfRangeException on words[1].
                case "key" when words[1] == "escape":
                    // Escape counts as released for this one frame only, then reads as
                    // KeyCode.None again.
                    Input.keyReleased = KeyCode.Escape;
                    Engine.Frame();
                    Input.keyReleased = KeyCode.None;
                    break;
                case "pause":
                    // Sends the message with true to every object at once, without running a
                    // frame.
                    Engine.SendAll("OnApplicationPause", true);
                    break;
                case "show":
                    Show();
                    break;
                case "prefs":
                    foreach (var pref in PlayerPrefs.Lines())
                        output.WriteLine(pref);
                    break;
                case "quit":
                    Engine.SendAll("OnApplicationQuit");
                    // Returning false tells the caller to stop reading commands.
                    return false;
                default:
                    output.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            output.WriteLine("bad arguments: " + line);
        }
        return true;
    }

    // tap NAME [X Y] or swipe NAME DX DY [X Y]: press on NAME, drag (swipe), release.
    void Press(string[] words)
    {
        // When names repeat, the last match in Engine.Objects wins; the activeInHierarchy test
        // picks, for example, the Home button of whichever of the Game scene's Pause or Lose
        // panels is shown.
        var target = Engine.Objects.LastOrDefault(o => o.name == words[1] && o.activeInHierarchy &&
            o.GetComponents<MonoBehaviour>().Any(s => Mouse_Messages.Any(m => Engine.Handles(s, m))));
        if (target == null)
        {
            output.WriteLine("no active object to press: " + words[1]);
            return;
        }
        // Index where the optional X Y start: "tap Play 1 2" reads words 2 and 3, while "swipe
        // NAME DX DY X Y" reads words 4 and 5. Without them the object's own position is pressed,
        // and a lone X makes words[at + 1] throw.
        int at = words[0] == "swipe" ? 4 : 2;
        float x = words.Length > at ? Number(words[at]) : target.transform.position.x;
        float y = words.Length > at ? Number(words[at + 1]) : target.transform.position.y;
        Input.mousePosition = Screen_Point(x, y);
        Engine.Send(target, "OnMouseDown");
        if (words[0] == "swipe")
        {
            // The drag ends at start plus offset, so a swipe starting at (0, -13) with DX 0 and DY
            // 5 drags to (0, -8).
            Input.mousePosition = Screen_Point(x + Number(words[2]), y + Number(words[3]));
            Engine.Send(target, "OnMouseDrag");
        }
        // Release and button-up are both sent, in this order, wherever the pointer ended; no frame
        // runs between any of the messages.
        Engine.Send(target, "OnMouseUp");
        Engine.Send(target, "OnMouseUpAsButton");
    }

    void Show()
    {
        // Invariant formatting keeps a dot as the decimal sign whatever the machine's culture.
        output.WriteLine(FormattableString.Invariant($"scene: {SceneManager.GetActiveScene().name} volume: {AudioListener.volume}"));
        foreach (var gameObject in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var position = gameObject.transform.position;
            var line = FormattableString.Invariant($"{gameObject.name} ({position.x:F2}, {position.y:F2})");
            var text = gameObject.GetComponent<Text>();
            var image = gameObject.GetComponent<Image>();
            var renderer = gameObject.GetComponent<SpriteRenderer>();
            if (text != null)
                line += " \"" + text.text.Replace("\n", "\\n") + "\"";
            // A SpriteRenderer's sprite takes precedence over an Image's.
            var sprite = renderer?.sprite ?? image?.sprite;
            if (sprite != null)
                line += " sprite=" + sprite.name;
            // The colour comes from the renderer, else the image, else the text; opaque white is
            // left out, and no colour is printed when none of the three exists.
            var color = renderer?.color ?? image?.color ?? text?.color;
            if (color is Color c && (c.r, c.g, c.b, c.a) != (1f, 1f, 1f, 1f))
                line += FormattableString.Invariant($" color={c.r:F2},{c.g:F2},{c.b:F2},{c.a:F2}");
            output.WriteLine(line);
        }
    }

    /// <summary>
    /// Invariant parsing accepts a sign, a dot and an exponent; "1,5" throws FormatException and is
    /// reported as bad arguments.
    /// </summary>
    static float Number(string word) => float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);

    /// <summary>
    /// Command coordinates are world units on the z = 0 plane, turned into screen coordinates
    /// through Camera.main before scripts read Input.mousePosition.
    /// </summary>
    static Vector3 Screen_Point(float x, float y) => Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
}
