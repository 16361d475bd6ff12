// The start: `dotnet run --project host [scene] [left|right|back|swipe-left|swipe-right|tilt=X|Class.Method|seconds ...]`
// loads the scene ("Main Menu 2" unless named), plays the inputs given in order, and prints what the screen shows.
using System;
using System.Globalization;

public static class Program
{
    public static void Main(string[] args)
    {
        Game.Start(args.Length > 0 ? args[0] : "Main Menu 2");
        Game.Run(0.5f);
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == "left" || args[i] == "right") Game.Touch(args[i] == "right");
            else if (args[i] == "back") Game.Back();
            else if (args[i] == "swipe-left" || args[i] == "swipe-right") Game.Swipe(args[i] == "swipe-left");
            else if (float.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Game.Run(seconds);
            else if (args[i].StartsWith("tilt=") && float.TryParse(args[i].Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out float tilt))
                UnityEngine.Input.SetAcceleration(new UnityEngine.Vector3(tilt, 0f, 0f));
            else if (!Game.Press(args[i])) Console.Error.WriteLine("Unknown input: " + args[i]);
        }
        Console.Write(Game.Describe());
        if (UnityEngine.Engine.Exceptions.Count > 0) Console.Error.WriteLine(UnityEngine.Engine.Exceptions.Count + " exceptions in scripts' messages");
    }
}
