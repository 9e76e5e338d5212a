using System;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.DataTransferObjects
{
    /// <summary>
    /// DTO that represents all inputs of the functions.
    /// Part specific values are set in the Default methods of each part.
    /// </summary>
    [Serializable]
    public class ConfigInputs
    {
        //Basic info data of part
        public string Part { get; set; }
        public string PartSimulinkName { get; set; }
        public string SpaceFile { get; set; }

        //Supply inpus
        public double SupplyVdd { get; set; }
        public double SupplyVio { get; set; }
        public double SupplyVee { get; set; }
        public double SupplyVcc { get; set; }
        public double SupplyVddl { get; set; }
        public double SupplyVddh { get; set; }
        public bool UseLdo { get; set; }
        //Gain
        public int OversamplingRatio { get; set; }

        //Analog input
        public string InputRangeKey { get; set; }
        public string SignalTypeKey { get; set; }
        public double InputRange { get; internal set; }
        public RangeType InputRangeType { get; internal set; } //differential or single ended
        public int InputRangeIndex { get; set; } //selects the correct input range combobox item (different parts may have same values with different name). 
        public double VinpAmp { get; set; }
        public double VinmOffset { get; set; }
        public double VinpOffset { get; set; }
        public double VdiffCommonMode { get; set; } //Diff Common Mode
        public double VdiffAmp { get; set; } //Diff Amplitude

        //Frequency and Sampling inputs   
        public double InputFrequency { get; set; }
        public double CnvstFrequency { get; set; }
        public double SamplingFrequency { get; set; }

        //FFT inputs
        public double HistDiffInp { get; set; }
        public bool HistXaxisCode { get; set; }

        //Filter order
        public int FilterOrder { get; set; }
        //RC filter
        public double ResistorR1 { get; set; }
        public double CapacitorC1 { get; set; }
        public double ResistorR2 { get; set; }
        public double CapacitorC2 { get; set; }

        // Bandwidth, PGA, GE, PD, OE, ST inputs
        public bool BandwidthModeLow { get; set; } //false = full bandwidth, true = low bandwidth
        public bool ShdrModeOn { get; set; }
        public bool GainErrorCalibration { get; set; }
        public double GainErrorValue { get; set; }
        public bool PhaseDelayCalibration { get; set; }
        public double PhaseDelayValue { get; set; }
        /// <summary>
        /// The register is internal so that callers cannot set it directly. Its value comes from
        /// PhaseDelayValue through the transfer-function calculation.
        /// </summary>
        internal int PhaseDelayRegister { get; set; }
        public bool OffsetErrorCalibration { get; set; }
        public double OffsetErrorValue { get; set; }

        //OS inputs
        public int OsPadding { get; set; }

        //Conversion inputs
        public bool NapMode { get; set; }
        public bool AutostandbyMode { get; set; }
        public bool OsClockExternal { get; set; }
        public int TimeDomainNumberOfFrames { get; set; }
        public int StepResponseNumberOfFrames { get; set; }
        public int TimingDiagramNumberOfFrames { get; set; }

        //Fault inputs
        //AD7609 Open detect
        public double OpenDetectPulldownResistor { get; set; }
        public double VoltageWhenOpen { get; set; } //Only for display pourposes. Value itself is calculated.
        public int OpenDetectRegister { get; set; } //Value written in control register. Based on dummy input from tool was decided to simplify

        //CRC inputs object
        public CrcInputs Crc { get; set; }
 
        /// <summary>
        /// Sets the values shared by all parts. A part-specific Default method is expected to run
        /// afterwards and override part of them, such as CnvstFrequency or
        /// OpenDetectPulldownResistor.
        /// </summary>
        public void DefaultCommonInGenerics()
        {
            //RC filter
            FilterOrder = 0; //0, 1 or 2
            ResistorR1 = 1e4;
            CapacitorC1 = 1e-9;
            ResistorR2 = 1e4;
            CapacitorC2 = 1e-9;

            //Supply inpus
            SupplyVdd = 5;
            SupplyVio = 3;
            SupplyVcc = 24;
            SupplyVee = -24;
            SupplyVddl = 1.8;
            SupplyVddh = 2.5;
            UseLdo = true;

            //Analog Input
            InputFrequency = 1000;
            VinmOffset = 0;
            VinpOffset = 0;
            VdiffCommonMode = 0;

            //Generic values for controls, enabling and DB init
            OversamplingRatio = 1;
            TimeDomainNumberOfFrames = 2;
            StepResponseNumberOfFrames = 0;
            // The timing diagram handles only 1 or 2 frames. Any value other than 1 is drawn with
            // the two-frame end time.
            TimingDiagramNumberOfFrames = 2;
            GainErrorCalibration = false;
            PhaseDelayCalibration = false;
            OffsetErrorCalibration = false;
            PhaseDelayValue = 0;
            OffsetErrorValue = 0;
            NapMode = false;
            AutostandbyMode = false;
            OsPadding = 0;

            //AD7609 Open detect
            VoltageWhenOpen = 2;
            OpenDetectRegister = 5;
            OpenDetectPulldownResistor = 20e3;

            //FFT inputs
            HistDiffInp = 0;
            HistXaxisCode = true;
        }

        /// <summary>
        /// This is the only part whose default uses the external oversampling clock, which changes
        /// the timing diagram span and the delay formula.
        /// </summary>
        public void DefaultAD4858()
        {
            //Space inialization
            Part = "AD4858";
            PartSimulinkName = "ad4858";
            SpaceFile = "Resources\\ad4858_memmap.space";

            //CRC inialization - OFF by default for this part
            Crc = new Special.CrcInputs();
            Crc.Active = false;

            //Space initialization for analog inputs
            InputRangeKey = "SoftSpan ±40";
            SignalTypeKey = "Arbitrary";
            InputRangeType = RangeType.ARB;
            // This index selects the combobox item, so it must match the position of the key in
            // that part's list rather than the key text.
            InputRangeIndex = 15;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = false;
            ShdrModeOn = true;

            //Analog Input
            VinpAmp = 20.75;
            VdiffCommonMode = 0;
            VdiffAmp = 40;

            //Calibrations customized initialization
            GainErrorValue = 1;

            //Frequency and Sampling inputs
            CnvstFrequency = 1e6;
            OsClockExternal = true;
        }

        public void DefaultAD7606C_18()
        {
            //Space inialization
            Part = "AD7606C-18";
            PartSimulinkName = "ad7606c_18";
            SpaceFile = "Resources\\ad7606c_memmap.space";

            //CRC inialization - ON by default for this part
            Crc = new CrcInputs();
            Crc.Active = true;

            //Frequency and Sampling inputs
            CnvstFrequency = 1e6;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "SE ±10";
            SignalTypeKey = "Arbitrary";
            InputRangeType = RangeType.SEB;
            InputRangeIndex = 3;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;
            ShdrModeOn = false;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;
        }

        public void DefaultAD7606C_16()
        {
            //Space inialization
            Part = "AD7606C-16";
            PartSimulinkName = "ad7606c_16";
            SpaceFile = "Resources\\ad7606c_memmap.space";

            //Crc inialization - ON by default for this part
            Crc = new CrcInputs();
            Crc.Active = true;

            //Frequency and Sampling inputs
            CnvstFrequency = 1e6;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "SE ±10";
            SignalTypeKey = "Single Ended";
            InputRangeType = RangeType.SEB;
            InputRangeIndex = 3;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;
            ShdrModeOn = false;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;
        }

        public void DefaultAD7606B() //Handled soft span
        {
            //Space inialization
            Part = "AD7606B";
            PartSimulinkName = "ad7606b";
            SpaceFile = "Resources\\ad7606b_memmap.space";

            //Crc inialization - ON by default for this part
            Crc = new CrcInputs();
            Crc.Active = true;

            //Frequency and Sampling inputs
            CnvstFrequency = 800e3;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "SE ±10";
            SignalTypeKey = "Single Ended";
            InputRangeType = RangeType.SEB;
            InputRangeIndex = 2;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;
            ShdrModeOn = false;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;

            //AD7609 Open detect
            OpenDetectPulldownResistor = 50e3;
        }

        public void DefaultAD7606()
        {
            //Space inialization
            Part = "AD7606";
            PartSimulinkName = "ad7606";
            // A null SpaceFile means this part has no memory map file, unlike the AD7606C and
            // AD7606B defaults.
            SpaceFile = null;

            //Frequency and Sampling inputs
            CnvstFrequency = 200e3;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "SE ±10";
            SignalTypeKey = "Single Ended";
            InputRangeType = RangeType.SEB;
            InputRangeIndex = 1;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;
            ShdrModeOn = false;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;
        }

        public void DefaultAD7608() //Handled soft span
        {
            //Space inialization
            Part = "AD7608";
            PartSimulinkName = "ad7608";
            SpaceFile = null;

            //Frequency and Sampling inputs
            CnvstFrequency = 200e3;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "SE ±10";
            SignalTypeKey = "Single Ended";
            InputRangeType = RangeType.SEB;
            InputRangeIndex = 1;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;
            ShdrModeOn = false;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;
        }

        public void DefaultAD7609()
        {
            //Space inialization
            Part = "AD7609";
            PartSimulinkName = "ad7609";
            SpaceFile = null;

            //Frequency and Sampling inputs
            CnvstFrequency = 200e3;
            OsClockExternal = false;

            //Space initialization for analog inputs
            InputRangeKey = "Diff ±20";
            SignalTypeKey = "Differential Ended";
            InputRangeType = RangeType.DIFF;
            InputRangeIndex = 1;

            //Bandwidth, PGA, GE, PD, OE, ST inputs
            BandwidthModeLow = true;

            //Analog Input
            VinpAmp = 10;
            VdiffCommonMode = 0;
            VdiffAmp = 20;
        }
    }
}
