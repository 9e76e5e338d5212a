/*
 * Builds hex digit strings from the CRC inputs and computes 16-bit CRCs over them. On the serial
 * interface it also computes an 8-bit CRC over the register data. Calculate runs Setup, which
 * picks digit widths and fills the per-line strings, then CalculateAllCrc, which passes those
 * strings to CalculateCrc or CalculateRegisterCrc and stores the results in a fresh CrcOutputs.
 * The mode copies and strings are instance fields that persist across calls, so Setup must run
 * first in each active call. When interface check is on, fixed patterns replace the input words
 * and are also written to the output.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using System;
    using CommonTypes;
    using DataTransferObjects.FunctionOutputs;
    using DataTransferObjects.Special;
    using FunctionInterfaces.Additional;

    /// <summary>
    /// Implementation for crc
    /// </summary>
    internal class CrcAd7606B : ICrc
    {
        #region Private Members

        /// <summary>
        /// The input
        /// </summary>
        private CrcInputs input;

        /// <summary>
        /// The output
        /// </summary>
        private CrcOutputs output;

        /// <summary>
        /// Hex strings fed to CalculateCrc. There is one string for parallel or single-line serial,
        /// and one per line for two or four serial lines. Setup assigns only the strings for the
        /// current mode, so the others keep values from earlier calls, but CalculateAllCrc reads
        /// only the strings that match the current mode.
        /// </summary>
        private string crcInputDataOneChannel;
        private string crcInputDataTwoChannels1;
        private string crcInputDataTwoChannels2;
        private string crcInputDataFourChannels1;
        private string crcInputDataFourChannels2;
        private string crcInputDataFourChannels3;
        private string crcInputDataFourChannels4;
        /// <summary>
        /// Four-digit hex form of RegisterData. It is set only for the serial interface, which is
        /// also the only branch that reads it.
        /// </summary>
        private string crcInputRegisterData;
        /// <summary>
        /// Format strings passed to ToString for each word. Status append uses "X8" for parallel
        /// and "X6" for serial; otherwise both use "X4". Each word therefore becomes that many
        /// uppercase hex digits.
        /// </summary>
        private string parallelFormatting;
        private string serialFormatting;

        /// <summary>
        /// Copies of the input settings, taken in Setup, from which CalculateAllCrc chooses its
        /// branch.
        /// </summary>
        private CrcInterface crcInterface;
        private CrcNumberOfDoutLines numberOfDouts;
        private bool interfaceCheck;
        private bool statusAppend;

        #endregion

        #region Interface Methods

        /// <summary>
        /// When the inputs are not active, every CRC field of the output stays at its default
        /// value, but the output is still marked valid.
        /// </summary>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            this.input = _crcInputs;
            this.output = new CrcOutputs();

            // When Active is false, Setup is skipped entirely, so mode fields from an earlier call
            // remain but nothing reads them.
            if (this.input.Active)
            {
                // Setup must run before CalculateAllCrc, because it sets the mode fields and
                // builds every string CalculateAllCrc reads.
                this.Setup();
                this.CalculateAllCrc();
            }

            // ***************************** OUTPUT ***************************** \\
            this.output.Valid = true;

            // set inputs to null
            this.input = null;

            return this.output;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Calculate all Crc data
        /// </summary>
        private void CalculateAllCrc()
        {
            // Serial mode computes one CRC per data line from the strings Setup built, then one
            // CRC over the register data. Parallel mode computes a single CRC over all eight
            // words.
            if (this.crcInterface == CrcInterface.Serial)
            {
                if (this.numberOfDouts == CrcNumberOfDoutLines.One)
                {
                    this.output.OneSdoACrc = this.CalculateCrc(
                        this.crcInputDataOneChannel,
                        false);
                }
                else if (this.numberOfDouts == CrcNumberOfDoutLines.Two)
                {
                    this.output.TwoSdoACrc = this.CalculateCrc(
                        this.crcInputDataTwoChannels1,
                        false);
                    this.output.TwoSdoBCrc = this.CalculateCrc(
                        this.crcInputDataTwoChannels2,
                        false);
                }
                else
                {
                    // Any line count other than One or Two is handled here as four lines, A to D,
                    // each with its own CRC.
                    this.output.FourSdoACrc = this.CalculateCrc(
                        this.crcInputDataFourChannels1,
                        false);
                    this.output.FourSdoBCrc = this.CalculateCrc(
                        this.crcInputDataFourChannels2,
                        false);
                    this.output.FourSdoCCrc = this.CalculateCrc(
                        this.crcInputDataFourChannels3,
                        false);
                    this.output.FourSdoDCrc = this.CalculateCrc(
                        this.crcInputDataFourChannels4,
                        false);
                }

                // The register CRC uses the 8-bit routine and is computed for every serial line
                // count.
                this.output.RegisterDataCrc = this.CalculateRegisterCrc(
                    this.crcInputRegisterData,
                    false);
            }
            else
            {
                // Parallel mode reuses the single-channel string that serial one-line mode also
                // uses; in this mode Setup fills it with the eight parallel words.
                this.output.ParallelCrc = this.CalculateCrc(
                    this.crcInputDataOneChannel,
                    false);
            }
        }

        /// <summary>
        /// Setup crc inputs
        /// </summary>
        private void Setup()
        {
            // The settings are copied first because every format and branch choice below reads
            // these fields.
            this.crcInterface = this.input.Interface;
            this.numberOfDouts = this.input.NumberOfDoutLines;
            this.interfaceCheck = this.input.InterfaceCheck;
            this.statusAppend = this.input.StatusAppend;

            // The digit width sets how many bits each word adds to the CRC: with status append, 32
            // bits per parallel word and 24 per serial word; otherwise 16 for both. Eight serial
            // words at "X6" give 48 digits, which CalculateCrc reads as twelve 4-digit chunks.
            if (this.statusAppend)
            {
                this.parallelFormatting = "X8";
                this.serialFormatting = "X6";
            }
            else
            {
                this.parallelFormatting = "X4";
                this.serialFormatting = "X4";
            }

            // Parallel interface: all eight words, Parallel0 to Parallel7, go into one string.
            if (this.crcInterface == CrcInterface.Parallel)
            {
                if (!this.interfaceCheck)
                {
                    // The words are joined in order 0 to 7 with no separator, so the CRC covers
                    // them as one bit stream, first word first. For example, Parallel0 = 0x1A2B
                    // with "X4" contributes "1A2B".
                    this.crcInputDataOneChannel = this.input.Parallel0.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel1.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel2.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel3.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel4.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel5.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel6.ToString(this.parallelFormatting);
                    this.crcInputDataOneChannel += this.input.Parallel7.ToString(this.parallelFormatting);
                }
                else
                {
                    // Interface check ignores the input words and uses eight fixed four-digit hex
                    // patterns instead. Each pattern is also parsed and stored as InterfaceCheck0
                    // to InterfaceCheck7, so the output shows exactly which words the CRC was
                    // computed over.
                    if (!this.statusAppend)
                    {
                        this.crcInputDataOneChannel = "ACCA";
                        // The stored integer equals the pattern appended on the line above; each
                        // following pair of lines repeats this for the next index.
                        this.output.InterfaceCheck0 = int.Parse(
                            "ACCA",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "5CC5";
                        this.output.InterfaceCheck1 = int.Parse(
                            "5CC5",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "A33A";
                        this.output.InterfaceCheck2 = int.Parse(
                            "A33A",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "5335";
                        this.output.InterfaceCheck3 = int.Parse(
                            "5335",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "CAAC";
                        this.output.InterfaceCheck4 = int.Parse(
                            "CAAC",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "C55C";
                        this.output.InterfaceCheck5 = int.Parse(
                            "C55C",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "3AA3";
                        this.output.InterfaceCheck6 = int.Parse(
                            "3AA3",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "3553";
                        this.output.InterfaceCheck7 = int.Parse(
                            "3553",
                            System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        // With status append, each pattern carries four more digits holding its
                        // index, 0 to 7. int.Parse with HexNumber reads an eight-digit value as a
                        // 32-bit two's complement number, so any pattern whose first digit is 8 or
                        // higher is stored as a negative int.
                        this.crcInputDataOneChannel = "ACCA0000";
                        this.output.InterfaceCheck0 = int.Parse(
                            "ACCA0000",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "5CC50001";
                        this.output.InterfaceCheck1 = int.Parse(
                            "5CC50001",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "A33A0002";
                        this.output.InterfaceCheck2 = int.Parse(
                            "A33A0002",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "53350003";
                        this.output.InterfaceCheck3 = int.Parse(
                            "53350003",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "CAAC0004";
                        this.output.InterfaceCheck4 = int.Parse(
                            "CAAC0004",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "C55C0005";
                        this.output.InterfaceCheck5 = int.Parse(
                            "C55C0005",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "3AA30006";
                        this.output.InterfaceCheck6 = int.Parse(
                            "3AA30006",
                            System.Globalization.NumberStyles.HexNumber);

                        this.crcInputDataOneChannel += "35530007";
                        this.output.InterfaceCheck7 = int.Parse(
                            "35530007",
                            System.Globalization.NumberStyles.HexNumber);
                    }
                }
            }
            else
            {
                // Serial mode: the number of data output lines decides how the words are split.
                // One line gets eight words, two lines get four each, and four lines get two each.
                if (this.numberOfDouts == CrcNumberOfDoutLines.One)
                {
                    if (!this.interfaceCheck)
                    {
                        // A single line carries words A0 to A7 in order. Without status append
                        // each word is four digits, giving a 32-digit string.
                        this.crcInputDataOneChannel = this.input.OneSdoA0.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA1.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA2.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA3.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA4.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA5.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA6.ToString(this.serialFormatting);
                        this.crcInputDataOneChannel += this.input.OneSdoA7.ToString(this.serialFormatting);
                    }
                    else
                    {
                        // These are the same fixed patterns as in the parallel check, all placed
                        // on the single line.
                        if (!this.statusAppend)
                        {
                            this.crcInputDataOneChannel = "ACCA";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "5CC5";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC5",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "A33A";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "5335";
                            this.output.InterfaceCheck3 = int.Parse(
                                "5335",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "CAAC";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "C55C";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "3AA3";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA3",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "3553";
                            this.output.InterfaceCheck7 = int.Parse(
                                "3553",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            // With status append, the serial patterns carry two extra digits
                            // holding the index 0 to 7, making six digits to match "X6". These
                            // values fit in an int as positive numbers.
                            this.crcInputDataOneChannel = "ACCA00";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA00",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "5CC501";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC501",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "A33A02";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A02",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "533503";
                            this.output.InterfaceCheck3 = int.Parse(
                                "533503",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "CAAC04";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC04",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "C55C05";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C05",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "3AA306";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA306",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataOneChannel += "355307";
                            this.output.InterfaceCheck7 = int.Parse(
                                "355307",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                    }
                }
                else if (this.numberOfDouts == CrcNumberOfDoutLines.Two)
                {
                    // Two lines: words A0 to A3 form the first string and B0 to B3 form the
                    // second.
                    if (!this.interfaceCheck)
                    {
                        this.crcInputDataTwoChannels1 = this.input.TwoSdoA0.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels1 += this.input.TwoSdoA1.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels1 += this.input.TwoSdoA2.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels1 += this.input.TwoSdoA3.ToString(this.serialFormatting);

                        // Line B's string is built separately so that it gets its own CRC,
                        // TwoSdoBCrc.
                        this.crcInputDataTwoChannels2 = this.input.TwoSdoB0.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels2 += this.input.TwoSdoB1.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels2 += this.input.TwoSdoB2.ToString(this.serialFormatting);
                        this.crcInputDataTwoChannels2 += this.input.TwoSdoB3.ToString(this.serialFormatting);
                    }
                    else
                    {
                        // The first four patterns go to line A and the last four to line B, so the
                        // eight patterns are spread across the lines, not repeated on each.
                        if (!this.statusAppend)
                        {
                            this.crcInputDataTwoChannels1 = "ACCA";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "5CC5";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC5",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "A33A";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "5335";
                            this.output.InterfaceCheck3 = int.Parse(
                                "5335",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 = "CAAC";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "C55C";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "3AA3";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA3",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "3553";
                            this.output.InterfaceCheck7 = int.Parse(
                                "3553",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            // Same split as above, with the two-digit index suffix used for status
                            // append.
                            this.crcInputDataTwoChannels1 = "ACCA00";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA00",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "5CC501";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC501",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "A33A02";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A02",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels1 += "533503";
                            this.output.InterfaceCheck3 = int.Parse(
                                "533503",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 = "CAAC04";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC04",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "C55C05";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C05",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "3AA306";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA306",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataTwoChannels2 += "355307";
                            this.output.InterfaceCheck7 = int.Parse(
                                "355307",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                    }
                }
                else
                {
                    // Four lines: two words per line, A to D, each line in its own string.
                    if (!this.interfaceCheck)
                    {
                        // Each four-line string holds just two words, e.g. 8 digits without status
                        // append or 12 digits with it.
                        this.crcInputDataFourChannels1 = this.input.FourSdoA0.ToString(this.serialFormatting);
                        this.crcInputDataFourChannels1 += this.input.FourSdoA1.ToString(this.serialFormatting);
                    
                        this.crcInputDataFourChannels2 = this.input.FourSdoB0.ToString(this.serialFormatting);
                        this.crcInputDataFourChannels2 += this.input.FourSdoB1.ToString(this.serialFormatting);
                    
                        this.crcInputDataFourChannels3 = this.input.FourSdoC0.ToString(this.serialFormatting);
                        this.crcInputDataFourChannels3 += this.input.FourSdoC1.ToString(this.serialFormatting);
                    
                        this.crcInputDataFourChannels4 = this.input.FourSdoD0.ToString(this.serialFormatting);
                        this.crcInputDataFourChannels4 += this.input.FourSdoD1.ToString(this.serialFormatting);
                    }
                    else
                    {
                        // The patterns are dealt out two per line in order: the first two to A,
                        // the next two to B, and so on to D.
                        if (!this.statusAppend)
                        {
                            this.crcInputDataFourChannels1 = "ACCA";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels1 += "5CC5";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC5",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels2 = "A33A";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels2 += "5335";
                            this.output.InterfaceCheck3 = int.Parse(
                                "5335",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels3 = "CAAC";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels3 += "C55C";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels4 = "3AA3";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA3",
                                System.Globalization.NumberStyles.HexNumber);

                            this.crcInputDataFourChannels4 += "3553";
                            this.output.InterfaceCheck7 = int.Parse(
                                "3553",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            // Same distribution as above, with the two-digit index suffix.
                            this.crcInputDataFourChannels1 = "ACCA00";
                            this.output.InterfaceCheck0 = int.Parse(
                                "ACCA00",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels1 += "5CC501";
                            this.output.InterfaceCheck1 = int.Parse(
                                "5CC501",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels2 = "A33A02";
                            this.output.InterfaceCheck2 = int.Parse(
                                "A33A02",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels2 += "533503";
                            this.output.InterfaceCheck3 = int.Parse(
                                "533503",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels3 = "CAAC04";
                            this.output.InterfaceCheck4 = int.Parse(
                                "CAAC04",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels3 += "C55C05";
                            this.output.InterfaceCheck5 = int.Parse(
                                "C55C05",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels4 = "3AA306";
                            this.output.InterfaceCheck6 = int.Parse(
                                "3AA306",
                                System.Globalization.NumberStyles.HexNumber);
                            
                            this.crcInputDataFourChannels4 += "355307";
                            this.output.InterfaceCheck7 = int.Parse(
                                "355307",
                                System.Globalization.NumberStyles.HexNumber);
                        }
                    }
                }
            }
            
            // Register data is always formatted with "X4", whatever the status append setting, so
            // CalculateRegisterCrc reads two bytes from it.
            if (this.crcInterface == CrcInterface.Serial)
                this.crcInputRegisterData = this.input.RegisterData.ToString("X4");
        }
        
        /// <summary>
        /// Calculate crc
        /// </summary>
        /// <param name="_input">The input</param>
        /// <param name="_initialShiftRegister">The initial shift register</param>
        /// <returns>The calculated crc</returns>
        public int CalculateCrc(
            string _input,
            bool _initialShiftRegister)
        {
            // Computes a 16-bit CRC over a hex string by clocking its bits through a 16-element
            // bit array, with the most significant bit of each 4-digit chunk first. The feedback
            // taps correspond to polynomial 0x755B plus the implicit x^16 term. The register
            // starts at all zeros unless _initialShiftRegister is true. Substring reads exactly
            // four digits per step, so the input length must be a multiple of four.
            int i;
            int j;
            // bitset[0] becomes the least significant bit of the result, and bitset[15] is the bit
            // that is fed back.
            int[] bitset = new int[16];
            ushort tmpData;
            int A;
            int crcValue = 0;

            // ***************************** LOGIC ***************************** \\
            for (i = 0; i < 16; i++)
            {
                // Every caller in this class passes false, so the register starts at zero, and an
                // all-zero input gives a CRC of 0.
                if (_initialShiftRegister)
                {
                    bitset[i] = 1;
                }
                else
                {
                    bitset[i] = 0;
                }
            }

            // Each step reads four hex digits as one 16-bit word. The chunks need not line up with
            // the word boundaries used to build the string, because every bit is clocked through
            // in the same order either way.
            for (i = 0; i < _input.Length; i += 4)
            {
                tmpData = ushort.Parse(
                    _input.Substring(i, 4), 
                    System.Globalization.NumberStyles.HexNumber);

                for (j = 0; j < 16; j++)
                {
                    // A value above 32767 means the top bit is set, so A starts as the current
                    // data bit.
                    if (tmpData > 32767)
                    {
                        A = 1;
                    }
                    else
                    {
                        A = 0;
                    }
                    
                    // The feedback bit is the data bit XORed with the register's top bit.
                    A ^= bitset[15];
                    // Shifting left and masking to 16 bits brings the next data bit to the top for
                    // the next iteration.
                    tmpData = Convert.ToUInt16((tmpData << 1) & 65535);
                    // Each stage takes the bit below it, and stages 1, 3, 4, 6, 8, 10, 12, 13 and
                    // 14 also XOR in the feedback. Example: from an all-zero register, a first
                    // data bit of 1 gives A = 1, and after this step the register equals 0x755B.
                    bitset[15] = bitset[14];
                    bitset[14] = bitset[13] ^ A; 
                    bitset[13] = bitset[12] ^ A; 
                    bitset[12] = bitset[11] ^ A; 
                    bitset[11] = bitset[10]; 
                    bitset[10] = bitset[9] ^ A; 
                    bitset[9] = bitset[8]; 
                    bitset[8] = bitset[7] ^ A; 
                    bitset[7] = bitset[6]; 
                    bitset[6] = bitset[5] ^ A; 
                    bitset[5] = bitset[4]; 
                    bitset[4] = bitset[3] ^ A; 
                    bitset[3] = bitset[2] ^ A; 
                    bitset[2] = bitset[1]; 
                    bitset[1] = bitset[0] ^ A; 
                    bitset[0] = A;
                }
            }

            for (i = 0; i < 16; i++)
            {
                // Packs the array into an integer with bitset[i] weighted by 2^i, so the result
                // lies between 0 and 65535.
                crcValue += bitset[i] * Convert.ToUInt16(Math.Pow(2, i));
            }

            return crcValue;
        }

        /// <summary>
        /// Computes an 8-bit CRC over a hex string two digits (one byte) at a time, most
        /// significant bit first, with feedback XORed into bits 0, 1 and 2 (polynomial 0x07).
        /// Example: "0001" leaves the zero register unchanged for byte 0x00; the final 1 bit of
        /// byte 0x01 then sets bits 0 to 2, giving 7.
        /// </summary>
        public int CalculateRegisterCrc(
            string _input,
            bool _initialShiftRegister)
        {
            int i;
            int j;
            // bitmask[j] selects bit j of the current byte.
            int[] bitmask = { 1, 2, 4, 8, 16, 32, 64, 128 };
            // sbyte.Parse with HexNumber reads digits 80 to FF as negative values. Their low eight
            // bits are unchanged, so the bit tests below still see the original byte.
            sbyte tmpData;
            int A = 0;
            int E;
            int[] bitset = new int[8];
            int[] tmp = new int[8];
            int crcValue = 0;

            // ***************************** LOGIC ***************************** \\
            for (i = 0; i < 8; i++)
            {
                if (_initialShiftRegister)
                {
                    bitset[i] = 1;
                }
                else
                {
                    bitset[i] = 0;
                }
            }

            // For the four-digit string Setup builds, Length / 2 is 2, so i takes the values 0 and
            // 2 and both bytes are read.
            for (i = 0; i <= (_input.Length / 2); i += 2)
            {
                tmpData = sbyte.Parse(
                    _input.Substring(i, 2), 
                    System.Globalization.NumberStyles.HexNumber);
                
                for (j = 7; j >= 0; j--)
                {
                    // E isolates bit j, and the shift turns it into 0 or 1.
                    E = tmpData & bitmask[j];
                    A = E >> j;
                    // The new bits go into tmp first so every stage uses the register's old
                    // values. bit 7 is the bit fed back.
                    tmp[0] = bitset[7] ^ A;
                    tmp[1] = bitset[0] ^ bitset[7] ^ A;
                    tmp[2] = bitset[1] ^ bitset[7] ^ A;
                    tmp[3] = bitset[2];
                    tmp[4] = bitset[3];
                    tmp[5] = bitset[4];
                    tmp[6] = bitset[5];
                    tmp[7] = bitset[6];

                    // The register is updated only after all eight new bits have been computed.
                    for (int k = 7; k >= 0; k--)
                    {
                        bitset[k] = tmp[k];
                    }
                }
            }

            for (i = 0; i < 8; i++)
            {
                // Same packing as the 16-bit routine, giving a result between 0 and 255.
                crcValue += bitset[i] * Convert.ToUInt16(Math.Pow(2, i));
            }

            return crcValue;
        }

        #endregion
    }
}
