// Stand-in for the iOS Taptic haptics plugin (Taptic): records each feedback asked for, for a test to read.
using System.Collections.Generic;

public static class Taptic
{
    public static readonly List<string> Recorded = new List<string>();

    public static void Medium() => Recorded.Add("Medium");
    public static void Heavy() => Recorded.Add("Heavy");
}
