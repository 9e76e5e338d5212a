using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858
{
    /// <summary>
    /// Static class for keeping dependencies away from InputValidatorAd4858.
    /// </summary>
    public static class DictionariesAd4858
    {
        /// <summary>
        /// Dictionary that matches selected InputRangeKey with InputRange value.
        /// </summary>
        public static readonly Dictionary<string, Double> inputRange = new Dictionary<string, double>
        {
            {"SoftSpan 0->2.5", 2.5D},
            {"SoftSpan \u00B12.5", 2.5D},

            {"SoftSpan 0->5", 5D},
            {"SoftSpan \u00B15", 5D},

            {"SoftSpan 0->6.25", 6.25D},
            {"SoftSpan \u00B16.25", 6.25D},

            {"SoftSpan 0->10", 10D},
            {"SoftSpan \u00B110", 10D},

            {"SoftSpan 0->12.5", 12.5D},
            {"SoftSpan \u00B112.5", 12.5D},

            {"SoftSpan 0->20", 20D},
            {"SoftSpan \u00B120", 20D},

            {"SoftSpan 0->25", 25D },
            {"SoftSpan \u00B125", 25D },

            {"SoftSpan 0->40", 40D },
            {"SoftSpan \u00B140", 40D }
        };

        /// <summary>
        /// Dictionary that matches selected OversamplingRatioKey with OversamplingRatio value.
        /// </summary>
        public static readonly Dictionary<string, Double> oversamplingRatio = new Dictionary<string, Double>
        {
            {"1", 1D},
            {"2", 2D},
            {"4", 4D},
            {"8", 8D},
            {"16", 16D},
            {"32", 32D},
            {"64", 64D},
            {"128", 128D},
            {"256", 256D},
            {"512", 512D},
            {"1024", 1024D},
            {"2048", 2048D},
            {"4096", 4096D},
            {"8192", 8192D},
            {"16384", 16384D},
            {"32768", 32768D},
            {"65536", 65536D},
    };
    }
}
