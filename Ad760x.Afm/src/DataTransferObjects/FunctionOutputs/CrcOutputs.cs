using Ad760x.Afm.CommonTypes;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains CRC calculation results for various data packet configurations and interfaces.
    /// </summary>
    public class CrcOutputs
    {
        /// <summary>
        /// Indicates whether CRC calculations are valid for the input.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// CRC interface type used for data transmission.
        /// </summary>
        public CrcInterface Interface { get; internal set; }
        /// <summary>
        /// Number of digital output lines configured for data transmission.
        /// </summary>
        public CrcNumberOfDoutLines NumberOfDoutLines { get; internal set; }
        /// <summary>
        /// CRC value calculated for register configuration data.
        /// </summary>
        public int RegisterDataCrc { get; internal set; }
        /// <summary>
        /// CRC value for one SDO data packet configuration.
        /// </summary>
        public int OneSdoACrc { get; internal set; }
        /// <summary>
        /// CRC value for two SDO lines data packet configuration.
        /// </summary>
        public int TwoSdoACrc { get; internal set; }
        /// <summary>
        /// CRC value for two SDO lines data packet configuration (alternative).
        /// </summary>
        public int TwoSdoBCrc { get; internal set; }
        /// <summary>
        /// CRC value for four SDO lines data packet configuration.
        /// </summary>
        public int FourSdoACrc { get; internal set; }
        /// <summary>
        /// CRC value for four SDO lines data packet configuration (alternative).
        /// </summary>
        public int FourSdoBCrc { get; internal set; }
        /// <summary>
        /// CRC value for four SDO lines data packet configuration (third).
        /// </summary>
        public int FourSdoCCrc { get; internal set; }
        /// <summary>
        /// CRC value for four SDO lines data packet configuration (fourth).
        /// </summary>
        public int FourSdoDCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration.
        /// </summary>
        public int EightSdoACrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (alternative).
        /// </summary>
        public int EightSdoBCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (third).
        /// </summary>
        public int EightSdoCCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (fourth).
        /// </summary>
        public int EightSdoDCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (fifth).
        /// </summary>
        public int EightSdoECrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (sixth).
        /// </summary>
        public int EightSdoFCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (seventh).
        /// </summary>
        public int EightSdoGCrc { get; internal set; }
        /// <summary>
        /// CRC value for eight SDO lines data packet configuration (eighth).
        /// </summary>
        public int EightSdoHCrc { get; internal set; }
        /// <summary>
        /// CRC value for parallel interface data packet configuration.
        /// </summary>
        public int ParallelCrc { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 0.
        /// </summary>
        public int InterfaceCheck0 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 1.
        /// </summary>
        public int InterfaceCheck1 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 2.
        /// </summary>
        public int InterfaceCheck2 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 3.
        /// </summary>
        public int InterfaceCheck3 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 4.
        /// </summary>
        public int InterfaceCheck4 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 5.
        /// </summary>
        public int InterfaceCheck5 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 6.
        /// </summary>
        public int InterfaceCheck6 { get; internal set; }
        /// <summary>
        /// Interface check CRC value for data line 7.
        /// </summary>
        public int InterfaceCheck7 { get; internal set; }


        /// <summary>
        /// Initializes CRC outputs with invalid calculation state.
        /// </summary>
        public CrcOutputs()
        {
            // Valid false marks every CRC value below as a placeholder zero, not a computed CRC.
            Valid = false;
            Interface = CrcInterface.Serial;
            // The default DOUT count here is Four, not the Two used by the CrcInputs default; the
            // calculation is expected to copy in the real value.
            NumberOfDoutLines = CrcNumberOfDoutLines.Four;
            RegisterDataCrc = 0;
            // Only the CRC fields for the active line count are meaningful; the rest stay zero.
            OneSdoACrc = 0;
            TwoSdoACrc = 0;
            TwoSdoBCrc = 0;
            FourSdoACrc = 0;
            FourSdoBCrc = 0;
            FourSdoCCrc = 0;
            FourSdoDCrc = 0;
            EightSdoACrc = 0;
            EightSdoBCrc = 0;
            EightSdoCCrc = 0;
            EightSdoDCrc = 0;
            EightSdoECrc = 0;
            EightSdoFCrc = 0;
            EightSdoGCrc = 0;
            EightSdoHCrc = 0;
            ParallelCrc = 0;
            // One interface-check value exists per data line, up to eight.
            InterfaceCheck0 = 0;
            InterfaceCheck1 = 0;
            InterfaceCheck2 = 0;
            InterfaceCheck3 = 0;
            InterfaceCheck4 = 0;
            InterfaceCheck5 = 0;
            InterfaceCheck6 = 0;
            InterfaceCheck7 = 0;
        }
    }
}
