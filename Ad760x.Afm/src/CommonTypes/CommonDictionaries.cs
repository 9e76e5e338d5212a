/*
 * Fixed maps that pair a display label with a double code. Codes belong to each map: the same
 * label can carry different codes in different maps, and in several maps the code is a position
 * index rather than the number written in the label. The fields are static and read-only, so one
 * instance of each map is shared by every user, although the entries themselves can still be
 * changed.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.CommonTypes
{
    public static class CommonDictionaries
    {
        /// <summary>
        /// Part codes follow this list, not the Parts enum: AD7606 is 4 here but 0 as a Parts
        /// value.
        /// </summary>
        public static readonly Dictionary<string, double> parts = new Dictionary<string, double>
        {
            { "AD4858", 0 },
            { "AD7606C-18", 1 },
            { "AD7606C-16", 2 },
            { "AD7606B", 3 },
            { "AD7606", 4 },
            { "AD7608", 5 },
            { "AD7609", 6 }
        };

        public static readonly Dictionary<string, double> onOff = new Dictionary<string, double>
        {
            { "Off", 0 },
            { "On", 1 }
        };

        public static readonly Dictionary<string, double> lowHigh = new Dictionary<string, double>
        {
            { "Low", 0 },
            { "High", 1 }
        };

        public static readonly Dictionary<string, double> rcFilterOrder = new Dictionary<string, double>
        {
            { "0", 0 },
            { "1", 1 },
            { "2", 2 },
        };

        /// <summary>
        /// Code 0 stands for the Fs/Fin option, and the numeric keys map to their own number.
        /// </summary>
        public static readonly Dictionary<string, double> timeDomainFrames = new Dictionary<string, double>
        {
            { "2", 2 },
            { "1", 1 },
            { "Fs/Fin", 0 },
        };

        /// <summary>
        /// Auto takes code 0, and each numeric key maps to itself.
        /// </summary>
        public static readonly Dictionary<string, double> stepResponseFrames = new Dictionary<string, double>
        {
            { "Auto", 0 },
            { "2", 2 },
            { "5", 5 },
            { "10", 10 },
        };

        public static readonly Dictionary<string, double> timingDiagramFrames = new Dictionary<string, double>
        {
            { "2", 2 },
            { "1", 1 },
        };

        /// <summary>
        /// The codes are cast from the CrcInterface enum, so Parallel is 0 and Serial is 1, and
        /// they stay in step with that enum.
        /// </summary>
        public static readonly Dictionary<string, double> crcInterface = new Dictionary<string, double>
        {
            { "Parallel", (int) CrcInterface.Parallel },
            { "Serial", (int) CrcInterface.Serial }
        };

        /// <summary>
        /// The keys are line counts but the codes are indices: "4" maps to 2, whereas
        /// CrcNumberOfDoutLines.Four has the value 4.
        /// </summary>
        public static readonly Dictionary<string, double> crcNumberDout = new Dictionary<string, double>
        {
            { "1", 0 },
            { "2", 1 },
            { "4", 2 },
            { "8", 3 }
        };

        /// <summary>
        /// Same indices as crcNumberDout, without the eight-line entry.
        /// </summary>
        public static readonly Dictionary<string, double> crcNumberDoutAD7606B = new Dictionary<string, double>
        {
            { "1", 0 },
            { "2", 1 },
            { "4", 2 },
        };

        public static readonly Dictionary<string, double> crcPacket = new Dictionary<string, double>
        {
            { "0", 0 },
            { "1", 1 },
            { "2", 2 },
            { "3", 3 }
        };

        public static readonly Dictionary<string, double> arbitraryDiffSe = new Dictionary<string, double>
        {
            { "Arbitrary", 0 },
            { "Single Ended", 1 },
            { "Differential", 2 },
        };

        /// <summary>
        /// Single Ended is 1 here and in arbitraryDiffSe but 0 in Se, so a code can only be read
        /// with the map it came from.
        /// </summary>
        public static readonly Dictionary<string, double> arbitrarySe = new Dictionary<string, double>
        {
            { "Arbitrary", 0 },
            { "Single Ended", 1 },
        };

        public static readonly Dictionary<string, double> Se = new Dictionary<string, double>
        {
            { "Single Ended", 0 },
        };

        public static readonly Dictionary<string, double> Diff = new Dictionary<string, double>
        {
            { "Differential", 0 }
        };

        public static readonly Dictionary<string, double> extint = new Dictionary<string, double>
        {
            { "Internal", 0 },
            { "External", 1 }
        };

        public static readonly Dictionary<string, double> histXaxis = new Dictionary<string, double>
        {
            { "Code", 0 },
            { "Voltage", 1 }
        };

        public static readonly Dictionary<string, double> NA = new Dictionary<string, double>
        {
            { "N/A", 0 }
        };
    }
}
