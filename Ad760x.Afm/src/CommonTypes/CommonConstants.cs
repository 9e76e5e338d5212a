/*
 * Shared numeric settings used across parts: sweep and point counts, time-constant and component
 * maxima, CRC character limits, timing-diagram and open-detect levels, and minimum frequencies.
 * Members marked internal are visible only inside this assembly.
 */
namespace Ad760x.Afm.CommonTypes
{
    public static class CommonConstants
    {
        public const string currentVersion = "Version 3.1";

        /// <summary>
        /// The transfer function sweep uses 1000 points between a start of 10 and a stop of 100e6,
        /// a ratio of 1e7 or seven decades.
        /// </summary>
        public const int transferFunctionPoints = 1000;
        public const double transferFunctionFreqStart = 10;
        public const double transferFunctionFreqStop = 100e6;

        public const int maximumCalculatedFrames = 200;
        public const int maximumCalculatedSamplingPoints = 200;

        /// <summary>
        /// The time-constant maxima depend on filter order: 0.1 for first order against 0.00001 for
        /// second order, a factor of 10000.
        /// </summary>
        internal const double maximumTimeConstant1stOrder = 0.1;
        internal const double maximumTimeConstant2ndOrder = 0.00001;

        public const int timeDomainPoints = 4096;
        public const int stepResponsePoints = 4096;
        public const int histogramPoints = 2048;

        internal const double maximumResistance = 10000000;
        internal const double maximumCapacitance = 0.000001;

        /// <summary>
        /// These are the largest CRC character counts by resolution, interface and status setting.
        /// For 18 bits the parallel limit is 8 whether status is on or off.
        /// </summary>
        public const int crcMaxSerialStatusOffCharacters16b = 4;
        public const int crcMaxSerialStatusOnCharacters16b = 6;
        public const int crcMaxParallelStatusOffCharacters16b = 4;
        public const int crcMaxParallelStatusOnCharacters16b = 8;
        public const int crcMaxSerialStatusOffCharacters18b = 5;
        public const int crcMaxSerialStatusOnCharacters18b = 7;
        public const int crcMaxParallelStatusOffCharacters18b = 8;
        public const int crcMaxParallelStatusOnCharacters18b = 8;
        public const int crcMaxSerialCharacters20b = 5;
        public const int crcMaxSerialCharacters24b = 6;
        public const int crcMaxRegisterDataCharacters = 4;

        /// <summary>
        /// Timing-diagram levels rise without overlap: data uses 1 to 3, busy 4 to 5, convst 6 to
        /// 7, and internal convst 8 to 9.
        /// </summary>
        internal const int timingDiagramTimeGapInPointsDefault = 100;
        internal const int timingDiagramDataLow = 1;
        internal const int timingDiagramDataHigh = 3;
        internal const int timingDiagramBusyLow = 4;
        internal const int timingDiagramBusyHigh = 5;
        internal const int timingDiagramConvstLow = 6;
        internal const int timingDiagramConvstHigh = 7;
        internal const int timingDiagramIntConvstLow = 8;
        internal const int timingDiagramIntConvstHigh = 9;

        /// <summary>
        /// 10000 points over 100 sampling periods gives a ratio of 100. The convst levels are 0.5
        /// and 1.5, and the detection levels are 3 and 4.
        /// </summary>
        internal const int openDetectPoints = 10000;
        internal const int openDetectNumberOfSamplingPeriods = 100;
        internal const double openDetectConvstHigh = 1.5;
        internal const double openDetectConvstLow = 0.5;
        internal const int openDetectDetectionHigh = 4;
        internal const int openDetectDetectionLow = 3;

        internal const double minimumInputFrequency = 0.1;
        internal const double minimumCnvstFrequency = 1;
    }
}
