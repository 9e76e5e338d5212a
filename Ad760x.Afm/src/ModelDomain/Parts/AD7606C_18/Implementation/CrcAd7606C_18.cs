namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System.Globalization;
    using System.Linq;
    using AD7606B.Implementation;
    using CommonTypes;
    using DataTransferObjects.FunctionOutputs;
    using DataTransferObjects.Special;
    using FunctionInterfaces.Additional;

    /// <summary>
    /// Implementation for crc. The 18-bit data words do not split into whole hex digits, so the
    /// CRC-16 (polynomial 0x755B, register starting at zero) runs over the bits of each word, most
    /// significant bit first. On 16-bit words this gives the same values as CrcAd7606B.
    /// </summary>
    internal class CrcAd7606C_18 : ICrc
    {
        #region Private Members

        /// <summary>
        /// CRC-16 polynomial x^16+x^14+x^13+x^12+x^10+x^8+x^6+x^4+x^3+x+1 without its top bit.
        /// </summary>
        private const int crcPolynomial = 0x755B;

        /// <summary>
        /// Bits per word: serial without and with status, parallel without and with status.
        /// </summary>
        private readonly int[] wordWidths;

        /// <summary>
        /// Interface check words of channels 0 to 7, in the order of wordWidths.
        /// </summary>
        private readonly string[][] interfaceCheckWords;

        #endregion

        #region Constructors

        /// <summary>
        /// 18-bit serial words, 26 bits with the status byte, and 32-bit parallel words holding
        /// the code left-justified.
        /// </summary>
        public CrcAd7606C_18()
            : this(
                new[] { 18, 26, 32, 32 },
                new[]
                {
                    new[] { ConstantsAd7606C_18.crcInterfaceCheckChannel0StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel1StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel2StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel3StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel4StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel5StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel6StatusOff, ConstantsAd7606C_18.crcInterfaceCheckChannel7StatusOff },
                    new[] { ConstantsAd7606C_18.crcInterfaceCheckChannel0StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel1StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel2StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel3StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel4StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel5StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel6StatusOn, ConstantsAd7606C_18.crcInterfaceCheckChannel7StatusOn },
                    new[] { ConstantsAd7606C_18.crcParallelInterfaceCheckChannel0StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel1StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel2StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel3StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel4StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel5StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel6StatusOff, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel7StatusOff },
                    new[] { ConstantsAd7606C_18.crcParallelInterfaceCheckChannel0StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel1StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel2StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel3StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel4StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel5StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel6StatusOn, ConstantsAd7606C_18.crcParallelInterfaceCheckChannel7StatusOn }
                })
        {
        }

        /// <summary>
        /// A part with other word widths and interface check words.
        /// </summary>
        protected CrcAd7606C_18(int[] _wordWidths, string[][] _interfaceCheckWords)
        {
            this.wordWidths = _wordWidths;
            this.interfaceCheckWords = _interfaceCheckWords;
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Entry point for the checksum calculation. When Active is false only Valid is set.
        /// </summary>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            CrcOutputs output = new CrcOutputs();

            if (_crcInputs.Active)
            {
                output.Interface = _crcInputs.Interface;
                output.NumberOfDoutLines = _crcInputs.NumberOfDoutLines;

                int format = (_crcInputs.Interface == CrcInterface.Parallel ? 2 : 0) + (_crcInputs.StatusAppend ? 1 : 0);
                int width = this.wordWidths[format];
                uint[] words;

                // With interface check on, fixed patterns replace the user samples and are
                // returned as InterfaceCheck0 to InterfaceCheck7.
                if (_crcInputs.InterfaceCheck)
                {
                    words = this.interfaceCheckWords[format].Select(word => uint.Parse(word, NumberStyles.HexNumber)).ToArray();
                    output.InterfaceCheck0 = (int)words[0];
                    output.InterfaceCheck1 = (int)words[1];
                    output.InterfaceCheck2 = (int)words[2];
                    output.InterfaceCheck3 = (int)words[3];
                    output.InterfaceCheck4 = (int)words[4];
                    output.InterfaceCheck5 = (int)words[5];
                    output.InterfaceCheck6 = (int)words[6];
                    output.InterfaceCheck7 = (int)words[7];
                }
                else
                {
                    words = GetDataWords(_crcInputs);
                }

                if (_crcInputs.Interface == CrcInterface.Parallel)
                {
                    output.ParallelCrc = CalculateCrc(words, 0, 8, width);
                }
                else
                {
                    // The eight samples are spread evenly over the lines, in slot order.
                    switch (_crcInputs.NumberOfDoutLines)
                    {
                        case CrcNumberOfDoutLines.One:
                            output.OneSdoACrc = CalculateCrc(words, 0, 8, width);
                            break;
                        case CrcNumberOfDoutLines.Two:
                            output.TwoSdoACrc = CalculateCrc(words, 0, 4, width);
                            output.TwoSdoBCrc = CalculateCrc(words, 4, 4, width);
                            break;
                        case CrcNumberOfDoutLines.Four:
                            output.FourSdoACrc = CalculateCrc(words, 0, 2, width);
                            output.FourSdoBCrc = CalculateCrc(words, 2, 2, width);
                            output.FourSdoCCrc = CalculateCrc(words, 4, 2, width);
                            output.FourSdoDCrc = CalculateCrc(words, 6, 2, width);
                            break;
                        default:
                            output.EightSdoACrc = CalculateCrc(words, 0, 1, width);
                            output.EightSdoBCrc = CalculateCrc(words, 1, 1, width);
                            output.EightSdoCCrc = CalculateCrc(words, 2, 1, width);
                            output.EightSdoDCrc = CalculateCrc(words, 3, 1, width);
                            output.EightSdoECrc = CalculateCrc(words, 4, 1, width);
                            output.EightSdoFCrc = CalculateCrc(words, 5, 1, width);
                            output.EightSdoGCrc = CalculateCrc(words, 6, 1, width);
                            output.EightSdoHCrc = CalculateCrc(words, 7, 1, width);
                            break;
                    }

                    // The register word is 16 bits on every part, so the AD7606B register checksum
                    // serves here too.
                    output.RegisterDataCrc = new CrcAd7606B().CalculateRegisterCrc(_crcInputs.RegisterData.ToString("X4"), false);
                }
            }

            output.Valid = true;
            return output;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The eight sample words of the chosen interface and line count, in slot order.
        /// </summary>
        private static uint[] GetDataWords(CrcInputs _input)
        {
            int[] words;

            if (_input.Interface == CrcInterface.Parallel)
                words = new[] { _input.Parallel0, _input.Parallel1, _input.Parallel2, _input.Parallel3, _input.Parallel4, _input.Parallel5, _input.Parallel6, _input.Parallel7 };
            else if (_input.NumberOfDoutLines == CrcNumberOfDoutLines.One)
                words = new[] { _input.OneSdoA0, _input.OneSdoA1, _input.OneSdoA2, _input.OneSdoA3, _input.OneSdoA4, _input.OneSdoA5, _input.OneSdoA6, _input.OneSdoA7 };
            else if (_input.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                words = new[] { _input.TwoSdoA0, _input.TwoSdoA1, _input.TwoSdoA2, _input.TwoSdoA3, _input.TwoSdoB0, _input.TwoSdoB1, _input.TwoSdoB2, _input.TwoSdoB3 };
            else if (_input.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                words = new[] { _input.FourSdoA0, _input.FourSdoA1, _input.FourSdoB0, _input.FourSdoB1, _input.FourSdoC0, _input.FourSdoC1, _input.FourSdoD0, _input.FourSdoD1 };
            else
                words = new[] { _input.EightSdoA0, _input.EightSdoB0, _input.EightSdoC0, _input.EightSdoD0, _input.EightSdoE0, _input.EightSdoF0, _input.EightSdoG0, _input.EightSdoH0 };

            // A 32-bit word above int.MaxValue is held as a negative int; the cast keeps its bits.
            return words.Select(word => (uint)word).ToArray();
        }

        /// <summary>
        /// CRC-16 over _count words from _first, each fed as _width bits, most significant first.
        /// </summary>
        private static int CalculateCrc(uint[] _words, int _first, int _count, int _width)
        {
            int crc = 0;

            for (int i = _first; i < _first + _count; i++)
            {
                for (int bit = _width - 1; bit >= 0; bit--)
                {
                    int feedback = (int)((_words[i] >> bit) & 1) ^ (crc >> 15);
                    crc = (crc << 1) & 0xFFFF;
                    if (feedback == 1)
                        crc ^= crcPolynomial;
                }
            }

            return crc;
        }

        #endregion
    }
}
