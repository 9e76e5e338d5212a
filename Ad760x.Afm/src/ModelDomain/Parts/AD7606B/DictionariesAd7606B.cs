/*
 * Holds fixed lookup tables for the AD7606B that map text keys to numbers: three "SE" input ranges
 * and the oversampling ratios from 1 to 256 in powers of two.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    public static class DictionariesAd7606B
    {
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>() { { "SE ±2.5", 2.5 }, { "SE ±5", 5 }, { "SE ±10", 10 } };
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>() { { "1", 1 }, { "2", 2 }, { "4", 4 }, { "8", 8 }, { "16", 16 }, { "32", 32 }, { "64", 64 }, { "128", 128 }, { "256", 256 } };
    }
}
