/*
 * Holds a single static string-to-int map, one for the whole application domain, which is null
 * until something assigns it.
 */
using System.Collections.Generic;

internal class LookupTable
{
    internal static Dictionary<string, int> entries;
}
