/*
 * Computes check values for a sample frame. Calculate keeps the request in a field. Setup turns
 * each channel's sample, range/channel nibble, span and the status into hex text. CalculateAllCrc
 * joins those strings in the order set by the packet layout and oversampling flag, then runs the
 * result through a 16-bit CRC, and runs the four-digit register text through a separate 8-bit CRC.
 * In interface-check mode the frame comes from eight fixed hex constants instead of the samples.
 * All working values live in instance fields, so two calls running at once on one instance would
 * overwrite each other's frame.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    /// <summary>
    /// Hold the crc implementation class for the Ad4858 module.
    /// </summary>
    public class CrcAd4858 : ICrc
    {
        #region members
        /// <summary>
        /// Eight fixed hex strings, one per channel, used as frame content in interface-check mode
        /// and reported back as integers; packet 0 uses their first five digits, packet 1 their
        /// first six, and other packets all eight.
        /// </summary>
        private const string interfaceCheckStr0 = "0ACE3C2A";
        private const string interfaceCheckStr1 = "1ACE3C2A";
        private const string interfaceCheckStr2 = "2ACE3C2A";
        private const string interfaceCheckStr3 = "3ACE3C2A";
        private const string interfaceCheckStr4 = "4ACE3C2A";
        private const string interfaceCheckStr5 = "5ACE3C2A";
        private const string interfaceCheckStr6 = "6ACE3C2A";
        private const string interfaceCheckStr7 = "7ACE3C2A";
        /// <summary>
        /// Set at the start of Calculate and cleared at its end, so Setup and CalculateAllCrc only
        /// work while Calculate is running.
        /// </summary>
        private CrcInputs input;
        private CrcOutputs output;
        /// <summary>
        /// Hex text of each channel's sample, at least five or six digits wide depending on
        /// serialFormatting.
        /// </summary>
        private string crcADCData0, crcADCData1, crcADCData2, crcADCData3, crcADCData4, crcADCData5, crcADCData6, crcADCData7;
        /// <summary>
        /// One hex nibble per channel: the channel ID, plus 8 when that channel's OrUr value is
        /// nonzero.
        /// </summary>
        private string crc_OrUr_ChID0, crc_OrUr_ChID1, crc_OrUr_ChID2, crc_OrUr_ChID3, crc_OrUr_ChID4, crc_OrUr_ChID5, crc_OrUr_ChID6, crc_OrUr_ChID7;
        /// <summary>
        /// One hex digit per channel holding its soft-span code.
        /// </summary>
        private string crcSpan0, crcSpan1, crcSpan2, crcSpan3, crcSpan4, crcSpan5, crcSpan6, crcSpan7;
        private string crcStatus;
        private string crcInputRegisterData;
        private string serialFormatting;
        private CrcInterface crcInterface;
        private CrcNumberOfDoutLines numberOfDouts;
        private bool interfaceCheck;
        private bool statusAppend;
        #endregion

        #region methods
        /// <summary>
        /// Calculate method.
        /// </summary>
        /// <param name="_crcInputs">_input parameters of type CrcInputs (defined in DataTransferObjects/Special)</param>
        /// <returns>Returns output parameters of type CrcOutputs (defined in DataTransferObjects/FunctionOutputs)</returns>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            input = _crcInputs;
            output = new CrcOutputs();

            // Check to see if crc is active.
            if (input.Active)
            {
                // Setup must run first, because CalculateAllCrc reads only the string fields that
                // Setup fills.
                Setup();
                CalculateAllCrc();
            }

            // Valid is set even when the CRC is inactive; in that case the CRC and interface-check
            // outputs keep their default values.
            output.Valid = true;
            input = null;
            return output;
        }

        /// <summary>
        /// This method will parse through the types of crc calculations that are available
        /// and it will route to that specific crc calculation.
        /// </summary>
        private void CalculateAllCrc()
        {
            if (!input.InterfaceCheck)
            {
                // Frame layouts: packet 0, or packet 1 with oversampling, is the eight samples
                // then the status (packet 0 gives 8×5+1 = 41 characters). Packet 1 without
                // oversampling adds each channel's nibble after its sample (8×6+2 = 50). Packets 2
                // and 3 add the nibble and span digit per channel, then "0"+status without
                // oversampling, or status+"00" with it. A Packet value outside 0–3 matches no
                // branch, so EightSdoACrc stays at its default.
                if (input.Packet == 0 || (input.Packet == 1 && input.Oversampling))
                    output.EightSdoACrc = CalculateCrc(crcADCData0 + crcADCData1 + crcADCData2 + crcADCData3 + crcADCData4 + crcADCData5
                        + crcADCData6 + crcADCData7 + crcStatus, false);
                else if (input.Packet == 1 && !input.Oversampling)
                    output.EightSdoACrc = CalculateCrc(crcADCData0 + crc_OrUr_ChID0 + crcADCData1 + crc_OrUr_ChID1 + crcADCData2 + crc_OrUr_ChID2 + crcADCData3 + crc_OrUr_ChID3 +
                        crcADCData4 + crc_OrUr_ChID4 + crcADCData5 + crc_OrUr_ChID5 + crcADCData6 + crc_OrUr_ChID6 + crcADCData7 + crc_OrUr_ChID7 + crcStatus, false);
                else if ((input.Packet == 2 || input.Packet == 3) && !input.Oversampling)
                    output.EightSdoACrc = CalculateCrc(crcADCData0 + crc_OrUr_ChID0 + crcSpan0 + crcADCData1 + crc_OrUr_ChID1 + crcSpan1 + crcADCData2 + crc_OrUr_ChID2 + crcSpan2 + crcADCData3 + crc_OrUr_ChID3 + crcSpan3 +
                        crcADCData4 + crc_OrUr_ChID4 + crcSpan4 + crcADCData5 + crc_OrUr_ChID5 + crcSpan5 + crcADCData6 + crc_OrUr_ChID6 + crcSpan6 + crcADCData7 + crc_OrUr_ChID7 + crcSpan7 + "0" + crcStatus, false);
                else if ((input.Packet == 2 || input.Packet == 3) && input.Oversampling)
                    output.EightSdoACrc = CalculateCrc(crcADCData0 + crc_OrUr_ChID0 + crcSpan0 + crcADCData1 + crc_OrUr_ChID1 + crcSpan1 + crcADCData2 + crc_OrUr_ChID2 + crcSpan2 + 
                        crcADCData3 + crc_OrUr_ChID3 + crcSpan3 + crcADCData4 + crc_OrUr_ChID4 + crcSpan4 + crcADCData5 + crc_OrUr_ChID5 + crcSpan5 + crcADCData6 + crc_OrUr_ChID6 + 
                        crcSpan6 + crcADCData7 + crc_OrUr_ChID7 + crcSpan7 + crcStatus + "00", false);

                // The register CRC is only computed in normal mode.
                output.RegisterDataCrc = CalculateRegisterCrc(crcInputRegisterData, false);
            }
            else
            {
                // Zero padding sets the fixed-pattern frame to 41, 50 or 68 characters, matching
                // the normal frame lengths for packet 0, packet 1 and packets 2/3 with
                // oversampling.
                if (input.Packet == 0)
                    output.EightSdoACrc = CalculateCrc(interfaceCheckStr0.Substring(0, 5) + interfaceCheckStr1.Substring(0, 5) + interfaceCheckStr2.Substring(0, 5) + interfaceCheckStr3.Substring(0, 5) + interfaceCheckStr4.Substring(0, 5) + 
                        interfaceCheckStr5.Substring(0, 5) + interfaceCheckStr6.Substring(0, 5) + interfaceCheckStr7.Substring(0, 5) + "0", false);
                else if (input.Packet == 1)
                    output.EightSdoACrc = CalculateCrc(interfaceCheckStr0.Substring(0, 6) + interfaceCheckStr1.Substring(0, 6) + interfaceCheckStr2.Substring(0, 6) + interfaceCheckStr3.Substring(0, 6) + interfaceCheckStr4.Substring(0, 6) + 
                        interfaceCheckStr5.Substring(0, 6) + interfaceCheckStr6.Substring(0, 6) + interfaceCheckStr7.Substring(0, 6) + "00", false);
                else
                    output.EightSdoACrc = CalculateCrc(interfaceCheckStr0 + interfaceCheckStr1 + interfaceCheckStr2 + interfaceCheckStr3 + interfaceCheckStr4 + interfaceCheckStr5 + interfaceCheckStr6 + 
                        interfaceCheckStr7 + "0000", false);
            }
        }

        /// <summary>
        /// Sets up the DataFrame to have the correct format for the crc calculations to work.
        /// </summary>
        private void Setup()
        {
            crcInterface = input.Interface;
            numberOfDouts = input.NumberOfDoutLines;
            interfaceCheck = input.InterfaceCheck;
            statusAppend = input.StatusAppend;

            // Samples use five digits unless oversampling is on with a packet other than 0. X5 and
            // X6 set a minimum width, so a larger value gives more digits and shifts every later
            // field in the frame.
            if (input.Oversampling == false || (input.Oversampling && input.Packet == 0))
                serialFormatting = "X5";
            else
                serialFormatting = "X6";

            // Channels A to H fill frame positions 0 to 7 in that order.
            crcADCData0 = input.EightSdoA0.ToString(serialFormatting);
            crcADCData1 = input.EightSdoB0.ToString(serialFormatting);
            crcADCData2 = input.EightSdoC0.ToString(serialFormatting);
            crcADCData3 = input.EightSdoD0.ToString(serialFormatting);
            crcADCData4 = input.EightSdoE0.ToString(serialFormatting);
            crcADCData5 = input.EightSdoF0.ToString(serialFormatting);
            crcADCData6 = input.EightSdoG0.ToString(serialFormatting);
            crcADCData7 = input.EightSdoH0.ToString(serialFormatting);

            // Example: ChID 3 with OrUr 1 gives 11, written "b". The lowercase digits are harmless
            // because the CRC parses hex without regard to case.
            crc_OrUr_ChID0 = input.OrUr0 == 0 ? input.ChID0.ToString("x1") : (input.ChID0 + 8).ToString("x1");
            crc_OrUr_ChID1 = input.OrUr1 == 0 ? input.ChID1.ToString("x1") : (input.ChID1 + 8).ToString("x1");
            crc_OrUr_ChID2 = input.OrUr2 == 0 ? input.ChID2.ToString("x1") : (input.ChID2 + 8).ToString("x1");
            crc_OrUr_ChID3 = input.OrUr3 == 0 ? input.ChID3.ToString("x1") : (input.ChID3 + 8).ToString("x1");
            crc_OrUr_ChID4 = input.OrUr4 == 0 ? input.ChID4.ToString("x1") : (input.ChID4 + 8).ToString("x1");
            crc_OrUr_ChID5 = input.OrUr5 == 0 ? input.ChID5.ToString("x1") : (input.ChID5 + 8).ToString("x1");
            crc_OrUr_ChID6 = input.OrUr6 == 0 ? input.ChID6.ToString("x1") : (input.ChID6 + 8).ToString("x1");
            crc_OrUr_ChID7 = input.OrUr7 == 0 ? input.ChID7.ToString("x1") : (input.ChID7 + 8).ToString("x1");

            crcSpan0 = input.SoftSpan0.ToString("x1");
            crcSpan1 = input.SoftSpan1.ToString("x1");
            crcSpan2 = input.SoftSpan2.ToString("x1");
            crcSpan3 = input.SoftSpan3.ToString("x1");
            crcSpan4 = input.SoftSpan4.ToString("x1");
            crcSpan5 = input.SoftSpan5.ToString("x1");
            crcSpan6 = input.SoftSpan6.ToString("x1");
            crcSpan7 = input.SoftSpan7.ToString("x1");

            // The status is one hex digit for packet 0 and two for every other packet.
            if (input.Packet == 0)
                crcStatus = input.DeviceStatus.ToString("X1");
            else
                crcStatus = input.DeviceStatus.ToString("X2");

            // The reported interface-check values are trimmed to the same digit count used in the
            // fixed-pattern frame for this packet.
            if (input.Packet == 0)
            {
                output.InterfaceCheck0 = int.Parse(interfaceCheckStr0.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck1 = int.Parse(interfaceCheckStr1.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck2 = int.Parse(interfaceCheckStr2.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck3 = int.Parse(interfaceCheckStr3.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck4 = int.Parse(interfaceCheckStr4.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck5 = int.Parse(interfaceCheckStr5.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck6 = int.Parse(interfaceCheckStr6.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck7 = int.Parse(interfaceCheckStr7.Substring(0, 5), System.Globalization.NumberStyles.HexNumber);
            }
            else if (input.Packet == 1)
            {
                output.InterfaceCheck0 = int.Parse(interfaceCheckStr0.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck1 = int.Parse(interfaceCheckStr1.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck2 = int.Parse(interfaceCheckStr2.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck3 = int.Parse(interfaceCheckStr3.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck4 = int.Parse(interfaceCheckStr4.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck5 = int.Parse(interfaceCheckStr5.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck6 = int.Parse(interfaceCheckStr6.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck7 = int.Parse(interfaceCheckStr7.Substring(0, 6), System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                // All eight digits are parsed; each constant's leading digit is 0–7, so the value
                // stays positive as an int.
                output.InterfaceCheck0 = int.Parse(interfaceCheckStr0, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck1 = int.Parse(interfaceCheckStr1, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck2 = int.Parse(interfaceCheckStr2, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck3 = int.Parse(interfaceCheckStr3, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck4 = int.Parse(interfaceCheckStr4, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck5 = int.Parse(interfaceCheckStr5, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck6 = int.Parse(interfaceCheckStr6, System.Globalization.NumberStyles.HexNumber);
                output.InterfaceCheck7 = int.Parse(interfaceCheckStr7, System.Globalization.NumberStyles.HexNumber);
            }

            // Four digits, which CalculateRegisterCrc reads as two bytes.
            crcInputRegisterData = input.RegisterData.ToString("X4");
        }

        /// <summary>
        /// This is a cyclic redundancy check calculator.
        /// </summary>
        /// <param name="_input">String of data to do calculation on.</param>
        /// <param name="_initialShiftRegister">Data parameter utilized in the calculation.</param>
        /// <param name="reverseBitsEachByte">Feeds the bits of each byte least significant bit first.</param>
        /// <returns>Returns the resulting value from the calculation.</returns>
        public int CalculateCrc(string _input, bool _initialShiftRegister = false, bool reverseBitsEachByte = false)
        {
            // Declare the ints.
            int i;
            int j;
            int[] bitMasks = { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };
            int bit0;
            int checkBit;
            int[] newBits = new int[16];
            // currentBits[i] holds bit i of the 16-bit register; newBits collects the next state
            // for one shift.
            int[] currentBits = new int[16];
            int inputs;
            int finalResult = 0;

            // Determine the initial shift registers.
            for (i = 0; i < 16; i = i + 1)
            {
                // The register starts as all ones when the flag is set, otherwise as all zeros.
                if (_initialShiftRegister)
                {
                    currentBits[i] = 1;
                }
                else
                {
                    currentBits[i] = 0;
                }
            }

            // Loop through every byte 
            for (i = 0; i < _input.Length; i = i + 2)
            {
                // Determine if on the last character
                if (i == _input.Length - 1)
                    inputs = int.Parse(_input.Substring(i, 1), System.Globalization.NumberStyles.HexNumber);
                else
                    inputs = int.Parse(_input.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);

                // Loop through every bit
                for (j = 7; j >= 0; j = j - 1)
                {
                    // Extract the bit
                    checkBit = inputs & bitMasks[j];

                    // Shift that bit over
                    bit0 = checkBit >> j;
                    // Each pair of hex digits is one byte, fed most significant bit first. A lone
                    // final digit is fed as a byte with four leading zero bits (for example "A"
                    // becomes 00001010). With the flag set, j = 7 picks bit 0, so each byte goes
                    // in least significant bit first.
                    if (reverseBitsEachByte) bit0 = (inputs >> (7 - j)) & 1;

                    // One shift per input bit. The feedback is the input bit XOR the top bit 15;
                    // bits 0, 1, 3, 4, 6, 8, 10, 12, 13 and 14 take it and the rest shift up
                    // unchanged. This is an MSB-first CRC-16 with polynomial 0x755B.
                    newBits[0] = bit0 ^ currentBits[15];
                    newBits[1] = bit0 ^ currentBits[0] ^ currentBits[15];
                    newBits[2] = currentBits[1];
                    newBits[3] = bit0 ^ currentBits[2] ^ currentBits[15];
                    newBits[4] = bit0 ^ currentBits[3] ^ currentBits[15];
                    newBits[5] = currentBits[4];
                    newBits[6] = bit0 ^ currentBits[5] ^ currentBits[15];
                    newBits[7] = currentBits[6];
                    newBits[8] = bit0 ^ currentBits[7] ^ currentBits[15];
                    newBits[9] = currentBits[8];
                    newBits[10] = bit0 ^ currentBits[9] ^ currentBits[15];
                    newBits[11] = currentBits[10];
                    newBits[12] = bit0 ^ currentBits[11] ^ currentBits[15];
                    newBits[13] = bit0 ^ currentBits[12] ^ currentBits[15];
                    newBits[14] = bit0 ^ currentBits[13] ^ currentBits[15];
                    newBits[15] = currentBits[14];

                    // Writing into a separate buffer first means every tap reads the register as
                    // it was before this shift.
                    for (int k = 15; k >= 0; k = k - 1)
                    {
                        currentBits[k] = newBits[k];
                    }
                }
            }

            for (i = 0; i < 16; i = i + 1)
            {
                // Bit i is weighted 2^i, so the result is 0–65535. For example, only bits 0 and 15
                // set gives 32769.
                finalResult = finalResult + currentBits[i] * Convert.ToUInt16(Math.Pow(2.0, Convert.ToDouble(i)));
            }
            return finalResult;
        }

        /// <summary>
        /// Eight-bit CRC over hex text, with the same seed, shift and assembly steps as
        /// CalculateCrc but without the bit-order flag.
        /// </summary>
        public int CalculateRegisterCrc(string _input, bool _initialShiftRegister)
        {
            // Declare the ints.
            int i;
            int j;
            int[] bitMasks = { 1, 2, 4, 8, 16, 32, 64, 128 };
            int bit0;
            int checkBit;
            int[] newBits = new int[8];
            int[] currentBits = new int[8];
            sbyte inputs;
            int finalResult = 0;

            // Determine the initial shift registers.
            for (i = 0; i < 8; i = i + 1)
            {
                if (_initialShiftRegister)
                {
                    currentBits[i] = 1;
                }
                else
                {
                    currentBits[i] = 0;
                }
            }

            // Loop through every byte 
            for (i = 0; i <= _input.Length / 2; i = i + 2)
            {
                // The loop bound is Length/2. With the four-digit register text it is 2, so i
                // takes the values 0 and 2 and both bytes are read. sbyte hex parsing reads 80–FF
                // as negative values, but the mask below keeps only the low eight bits, so the
                // bits fed in are unchanged.
                inputs = sbyte.Parse(_input.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);

                // Loop through every bit
                for (j = 7; j >= 0; j = j - 1)
                {
                    // Extract the bit
                    checkBit = inputs & bitMasks[j];

                    // Shift that bit over
                    bit0 = checkBit >> j;

                    // The feedback (top bit 7 XOR input bit) enters bits 0, 1 and 2, which gives
                    // polynomial x^8 + x^2 + x + 1.
                    newBits[0] = currentBits[7] ^ bit0;
                    newBits[1] = currentBits[0] ^ currentBits[7] ^ bit0;
                    newBits[2] = currentBits[1] ^ currentBits[7] ^ bit0;
                    newBits[3] = currentBits[2];
                    newBits[4] = currentBits[3];
                    newBits[5] = currentBits[4];
                    newBits[6] = currentBits[5];
                    newBits[7] = currentBits[6];

                    for (int k = 7; k >= 0; k = k - 1)
                    {
                        currentBits[k] = newBits[k];
                    }
                }
            }

            for (i = 0; i < 8; i = i + 1)
            {
                // Assembles the register into 0–255, with bit i weighted 2^i.
                finalResult = finalResult + currentBits[i] * Convert.ToUInt16(Math.Pow(2.0, Convert.ToDouble(i)));
            }
            return finalResult;
        }
        #endregion
    }
}
