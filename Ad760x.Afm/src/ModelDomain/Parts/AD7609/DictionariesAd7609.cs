/*
 * Holds the AD7609 selection tables, which map display labels to numeric values. The fields are
 * readonly references only, so every caller shares the same dictionary instances, and their
 * contents can still be changed.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    static class DictionariesAd7609
    {
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>
        {
            { "Diff ±10", 10.0 },
            { "Diff ±20", 20.0 }
        };

        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>
        {
            { "1", 1.0 },
            { "2", 2.0 },
            { "4", 4.0 },
            { "8", 8.0 },
            { "16", 16.0 },
            { "32", 32.0 },
            { "64", 64.0 }
        };
    }
}
