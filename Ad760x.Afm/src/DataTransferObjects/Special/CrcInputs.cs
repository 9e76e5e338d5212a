using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects.Special;

namespace Ad760x.Afm.DataTransferObjects.Special
{
    /// <summary>
    /// Stores all CRC Inputs in one place.
    /// </summary>
    [Serializable]
    public class CrcInputs
    {
        /// <summary>
        /// Check if CRC is active/on.
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// Interface type currently only work with serial.
        /// </summary>
        public CrcInterface Interface { get; set; }
        /// <summary>
        /// Number of data lines, is related to number of DOUT lines.
        /// </summary>
        public CrcNumberOfDoutLines NumberOfDoutLines { get; set; }
        /// <summary>
        /// Check if status register is appended.
        /// </summary>
        public bool StatusAppend { get; set; }
        /// <summary>
        /// Specifies the packet type.
        /// </summary>
        public int Packet { get; set; }
        /// <summary>
        /// Check if interface code should be included.
        /// </summary>
        public bool InterfaceCheck { get; set; }
        /// <summary>
        /// Check if oversampling is on.
        /// </summary>
        public bool Oversampling { get; set; }
        /// <summary>
        /// Register data for the oversampling.
        /// </summary>
        public int RegisterData { get; set; }
        /// <summary>
        /// Only used for Eight SDO.
        /// </summary>
        public int EightSdoA0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoB0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoC0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoD0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoE0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoF0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoG0 { get; set; }
        /// <summary>
        /// Only used for Eight SDO
        /// </summary>
        public int EightSdoH0 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoA0 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoA1 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoB0 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoB1 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoC0 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoC1 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoD0 { get; set; }
        /// <summary>
        /// Only used for Four SDO
        /// </summary>
        public int FourSdoD1 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoA0 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoA1 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoA2 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoA3 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoB0 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoB1 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoB2 { get; set; }
        /// <summary>
        /// Only used for Two SDO
        /// </summary>
        public int TwoSdoB3 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA0 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA1 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA2 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA3 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA4 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA5 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA6 { get; set; }
        /// <summary>
        /// Only used for One SDO
        /// </summary>
        public int OneSdoA7 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel0 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel1 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel2 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel3 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel4 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel5 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel6 { get; set; }
        /// <summary>
        /// Used for parallel with oversampling interface.
        /// </summary>
        public int Parallel7 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID0 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID1 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID2 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID3 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID4 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID5 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID6 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int ChID7 { get; set; }
        /// <summary>
        /// When the unipolar/bipolar bit is set to 1 (unipolar range), this bit sets the range to 0 V to VREF.
        /// When this bit is set to 0 (bipolar mode), this bit
        /// sets the range from -VREF to +VREF.
        /// </summary>
        public int OrUr0 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr1 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr2 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr3 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr4 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr5 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr6 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int OrUr7 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan0 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan1 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan2 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan3 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan4 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan5 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan6 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int SoftSpan7 { get; set; }
        /// <summary>
        /// Device specific.
        /// </summary>
        public int DeviceStatus { get; set; }

        /// <summary>
        /// Holds all CRC Inputs in one place.
        /// </summary>
        public CrcInputs()
        {
            // CRC starts off, so none of the register and line values below matter until Active is
            // set true.
            Active = false;
            Interface = CrcInterface.Serial;
            // Two DOUT lines is the default, so of the per-line fields only the TwoSdo set is in
            // play by default.
            NumberOfDoutLines = CrcNumberOfDoutLines.Two;
            Oversampling = false;
            InterfaceCheck = false;
            StatusAppend = false;
            // Packet starts at 1, not 0; it is a plain int with no range check here, so any value
            // range is enforced elsewhere if at all.
            Packet = 1;
            // Eight
            EightSdoA0 = 0x00;
            // All data words default to zero, so a CRC computed before the user enters data covers
            // an all-zero payload.
            EightSdoB0 = 0x00;
            EightSdoC0 = 0x00;
            EightSdoD0 = 0x00;
            EightSdoE0 = 0x00;
            EightSdoF0 = 0x00;
            EightSdoG0 = 0x00;
            EightSdoH0 = 0x00;
            // Four
            FourSdoA0 = 0x00;
            // The four-line fields come in pairs per line (A0/A1 to D0/D1), which gives eight
            // words in total, the same count as the eight-line set.
            FourSdoA1 = 0x00;
            FourSdoB0 = 0x00;
            FourSdoB1 = 0x00;
            FourSdoC0 = 0x00;
            FourSdoC1 = 0x00;
            FourSdoD0 = 0x00;
            FourSdoD1 = 0x00;
            // Two
            TwoSdoA0 = 0x00;
            // Each two-line field holds four words per line (A0 to A3, B0 to B3), again eight
            // words in total.
            TwoSdoA1 = 0x00;
            TwoSdoA2 = 0x00;
            TwoSdoA3 = 0x00;
            TwoSdoB0 = 0x00;
            TwoSdoB1 = 0x00;
            TwoSdoB2 = 0x00;
            TwoSdoB3 = 0x00;
            // One
            OneSdoA0 = 0x00;
            // The single line carries all eight words, A0 to A7, in order.
            OneSdoA1 = 0x00;
            OneSdoA2 = 0x00;
            OneSdoA3 = 0x00;
            OneSdoA4 = 0x00;
            OneSdoA5 = 0x00;
            OneSdoA6 = 0x00;
            OneSdoA7 = 0x00;
            // Parallel with oversampling interface
            Parallel0 = 0x00;
            // The Parallel0 to Parallel7 words are separate storage from the SDO sets, so changing
            // one interface's data never alters another's.
            Parallel1 = 0x00;
            Parallel2 = 0x00;
            Parallel3 = 0x00;
            Parallel4 = 0x00;
            Parallel5 = 0x00;
            Parallel6 = 0x00;
            Parallel7 = 0x00;
            // Data from other registers
            OrUr0 = 0x00;
            // The OrUr fields default to zero; in the OrUr0 documentation a zero bit means bipolar
            // range.
            OrUr1 = 0x00;
            OrUr2 = 0x00;
            OrUr3 = 0x00;
            OrUr4 = 0x00;
            OrUr5 = 0x00;
            OrUr6 = 0x00;
            OrUr7 = 0x00;
            // SoftSpan
            SoftSpan0 = 0x00;
            // SoftSpan defaults to zero for every channel; these are plain ints with no bounds
            // enforced in this class.
            SoftSpan1 = 0x00;
            SoftSpan2 = 0x00;
            SoftSpan3 = 0x00;
            SoftSpan4 = 0x00;
            SoftSpan5 = 0x00;
            SoftSpan6 = 0x00;
            SoftSpan7 = 0x00;
            // ChId
            ChID0 = 0x00;
            // Each ChID defaults to its own channel index (ChID n = n), unlike every other data
            // field here, which defaults to zero.
            ChID1 = 0x01;
            ChID2 = 0x02;
            ChID3 = 0x03;
            ChID4 = 0x04;
            ChID5 = 0x05;
            ChID6 = 0x06;
            // If the channel count changes, these index defaults must be extended to match.
            ChID7 = 0x07;
        }
    }
}
