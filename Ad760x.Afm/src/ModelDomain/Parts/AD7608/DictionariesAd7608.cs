/*
 * Fixed lookup tables that map display labels to numbers: the two single-ended input ranges to
 * their range value, and each power-of-two oversampling ratio from 1 to 64 to itself.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    internal static class DictionariesAd7608
    {
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>() //singleEnded
        {
            {"SE ±5", 5},
            {"SE ±10", 10}            
        };

        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>()
        {
            {"1", 1},
            {"2", 2},
            {"4", 4},
            {"8", 8},
            {"16", 16},
            {"32", 32},
            {"64", 64}
        };
    }
}
