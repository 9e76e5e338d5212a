/*
 * Maps display strings for input range and oversampling ratio to numbers. A lookup must use the
 * exact key text, including "±" and "->", because the Dictionary indexer throws
 * KeyNotFoundException for any other key.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    public static class DictionariesAd7606C_16
    {
        /// <summary>
        /// Values drop the mode: "SE ±5", "Diff ±5" and "SE 0-&gt;5" all give 5.0.
        /// </summary>
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>
        {
            { "SE ±2.5", 2.5 },
            { "SE ±5", 5.0},
            { "SE ±6.25", 6.25},
            { "SE ±10", 10.0},
            { "SE ±12.5", 12.5},
            { "Diff ±5", 5.0},
            { "Diff ±10", 10.0},
            { "Diff ±12.5", 12.5},
            { "Diff ±20", 20.0},
            { "SE 0->5", 5.0},
            { "SE 0->10", 10.0},
            { "SE 0->12.5", 12.5}
        };

        /// <summary>
        /// Nine powers of two, 1 to 256, each keyed by its own decimal text.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>
        {
            { "1", 1.0 },
            { "2", 2.0 },
            { "4", 4.0 },
            { "8", 8.0 },
            { "16", 16.0 },
            { "32", 32.0 },
            { "64", 64.0 },
            { "128", 128.0 },
            { "256", 256.0 }
        };
    }
}
