/*
 * Holds two shared static string-to-int lookup tables, null until assigned.
 */
using System.Collections.Generic;

class SwitchMaps
{
    internal static Dictionary<string, int> FirstSwitchMap;
    internal static Dictionary<string, int> SecondSwitchMap;
}
