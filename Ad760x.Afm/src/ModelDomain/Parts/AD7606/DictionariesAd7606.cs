/*
 * Lookup tables for the AD7606 that map the text a user picks onto the numbers the calculations
 * use.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
    public static class DictionariesAd7606
    {
        /// <summary>
        /// Keys must match InputRangeKey exactly, because the validator looks them up by key; the
        /// values are the range in volts.
        /// </summary>
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>
        {
            { "SE ±5", 5 },
            { "SE ±10", 10 }
        };

        /// <summary>
        /// Ratios are the powers of two from 1 to 64.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>
        {
            { "1", 1 },
            { "2", 2 },
            { "4", 4 },
            { "8", 8 },
            { "16", 16 },
            { "32", 32 },
            { "64", 64 }
        };
    }
}
