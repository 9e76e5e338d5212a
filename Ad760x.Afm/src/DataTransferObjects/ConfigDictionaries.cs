/*
 * Carries two string-keyed tables of doubles, for input ranges and oversampling ratios, writable
 * only inside this assembly.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects
{
    public class ConfigDictionaries
    {
        public Dictionary<string, double> InputRange { get; internal set; }
        public Dictionary<string, double> OversamplingRatio { get; internal set; }
    }
}
