using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Applies the input/output data of AFM to the register map
    /// </summary>
    public class AfmToRegMapAdapter : IAfmToRegMapAdapter
    {
        private RegisterMapAggregate registerMapAggregate;
        private ConfigInputs inputs;
        private ConfigOutputData outputs;
        private string report;

        /// <summary>
        /// Imports configuration AFM to register map
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_configOutputData"></param>
        /// <param name="_registerMapAggregate"></param>
        public string Import(ConfigInputs _configInputs, ConfigOutputData _configOutputData, RegisterMapAggregate _registerMapAggregate)
        {
            inputs = _configInputs;
            outputs = _configOutputData;
            registerMapAggregate = _registerMapAggregate;
            // The report builds up as "NAME, " entries during this call. It stays null when
            // nothing changed, and then Import returns null.
            report = null;

            // The part string picks between two disjoint sets of registers. Any part other than
            // AD4858 or AD7606B falls to the AD7606C range and bandwidth imports.
            if (inputs.Part == "AD4858")
            {
                ImportInputRangeAD4858();
                ImportSHDRAD4858();
                ImportOverSamplingRatioAD4858();
                ImportOffsetErrorAD4858();
                ImportGainErrorAD4858();
                ImportPhaseDelayAD4858();
                ImportPacketAD4858();
            }
            else
            {
                ImportCrcStatusHeader();
                ImportExternalClock();
                ImportCrcDataOutLines();
                ImportOperationMode();

                if (inputs.Part == "AD7606B")
                    ImportInputRangeAD7606B();
                else {
                    ImportInputRangeAD7606C();
                    ImportBandwidthAD7606C();
                }

                ImportOversamplingPadding();
                ImportOversamplingRatio();
                ImportGainError();
                ImportOffsetError();
                ImportPhaseDelay();
                ImportOpenDetectQueue();
            }

            if(report != null)
            {
                // Removes the trailing ", " added after the last changed field name.
                report = report.Substring(0, report.Length - 2);
            }

            return report;
        }

        #region AD7606B/C
        private void ImportCrcStatusHeader()
        {
            const string bitFieldName = "STATUS_HEADER";
            const string registerName = "CONFIG";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                if (inputs.Crc.StatusAppend)
                    SetValueToBitField(bitField, 1);
                else
                    SetValueToBitField(bitField, 0);
            }
        }

        private void ImportExternalClock()
        {
            const string bitFieldName = "EXT_OS_CLOCK";
            const string registerName = "CONFIG";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                if (inputs.OsClockExternal)
                    SetValueToBitField(bitField, 1);
                else
                    SetValueToBitField(bitField, 0);
            }
        }

        private void ImportCrcDataOutLines()
        {
            const string bitFieldName = "DOUT_FORMAT";
            const string registerName = "CONFIG";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                // Any line count other than Four or Two sets code 0.
                if (inputs.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                    SetValueToBitField(bitField, 2);
                else if (inputs.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                    SetValueToBitField(bitField, 1);
                else
                    SetValueToBitField(bitField, 0);
            }
        }

        private void ImportOperationMode()
        {
            const string bitFieldName = "OPERATION_MODE";
            const string registerName = "CONFIG";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                // A field value of 2 selects autostandby and 0 selects normal. The value 1 is
                // never written here.
                if (inputs.AutostandbyMode)
                    SetValueToBitField(bitField, 2);
                else
                    SetValueToBitField(bitField, 0);
            }
        }

        private void ImportInputRangeAD7606B()
        {
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("RANGE_CH1_CH2", "CH1_RANGE"),
                new Tuple<string, string>("RANGE_CH1_CH2", "CH2_RANGE"),
                new Tuple<string, string>("RANGE_CH3_CH4", "CH3_RANGE"),
                new Tuple<string, string>("RANGE_CH3_CH4", "CH4_RANGE"),
                new Tuple<string, string>("RANGE_CH5_CH6", "CH5_RANGE"),
                new Tuple<string, string>("RANGE_CH5_CH6", "CH6_RANGE"),
                new Tuple<string, string>("RANGE_CH7_CH8", "CH7_RANGE"),
                new Tuple<string, string>("RANGE_CH7_CH8", "CH8_RANGE")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Any range key other than these two, including one that belongs to the
                    // AD7606C, sets code 0.
                    if (inputs.InputRangeKey == "SE ±10")
                        SetValueToBitField(targetBitField, 2);
                    else if (inputs.InputRangeKey == "SE ±5")
                        SetValueToBitField(targetBitField, 1);
                    else
                        SetValueToBitField(targetBitField, 0);
                }
            }
        }

        private void ImportInputRangeAD7606C()
        {
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("RANGE_CH1_CH2", "CH1_RANGE"),
                new Tuple<string, string>("RANGE_CH1_CH2", "CH2_RANGE"),
                new Tuple<string, string>("RANGE_CH3_CH4", "CH3_RANGE"),
                new Tuple<string, string>("RANGE_CH3_CH4", "CH4_RANGE"),
                new Tuple<string, string>("RANGE_CH5_CH6", "CH5_RANGE"),
                new Tuple<string, string>("RANGE_CH5_CH6", "CH6_RANGE"),
                new Tuple<string, string>("RANGE_CH7_CH8", "CH7_RANGE"),
                new Tuple<string, string>("RANGE_CH7_CH8", "CH8_RANGE")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Unknown keys fall back to code 0, the same code as "SE ±2.5".
                    if (inputs.InputRangeKey == "SE ±2.5")
                        SetValueToBitField(targetBitField, 0);
                    else if (inputs.InputRangeKey == "SE ±5")
                        SetValueToBitField(targetBitField, 1);
                    else if (inputs.InputRangeKey == "SE ±6.25")
                        SetValueToBitField(targetBitField, 2);
                    else if (inputs.InputRangeKey == "SE ±10")
                        SetValueToBitField(targetBitField, 3);
                    else if (inputs.InputRangeKey == "SE ±12.5")
                        SetValueToBitField(targetBitField, 4);
                    else if (inputs.InputRangeKey == "SE 0->5")
                        SetValueToBitField(targetBitField, 5);
                    else if (inputs.InputRangeKey == "SE 0->10")
                        SetValueToBitField(targetBitField, 6);
                    else if (inputs.InputRangeKey == "SE 0->12.5")
                        SetValueToBitField(targetBitField, 7);
                    else if (inputs.InputRangeKey == "Diff ±5")
                        SetValueToBitField(targetBitField, 8);
                    else if (inputs.InputRangeKey == "Diff ±10")
                        SetValueToBitField(targetBitField, 9);
                    else if (inputs.InputRangeKey == "Diff ±12.5")
                        SetValueToBitField(targetBitField, 10);
                    else if (inputs.InputRangeKey == "Diff ±20")
                        SetValueToBitField(targetBitField, 11);
                    else
                        SetValueToBitField(targetBitField, 0);
                }
            }
        }
        #endregion

        #region AD4858

        private void ImportOverSamplingRatioAD4858()
        {
            //Oversample ratio
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("OVERSAMPLE", "os_ratio")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // This is a plain ladder of exact comparisons, and any ratio not listed leaves
                    // os_ratio as it was. Each ratio 2^n takes code n - 1.
                    if (inputs.OversamplingRatio == 2)
                        SetValueToBitField(targetBitField, 0);
                    else if (inputs.OversamplingRatio == 4)
                        SetValueToBitField(targetBitField, 1);
                    else if (inputs.OversamplingRatio == 8)
                        SetValueToBitField(targetBitField, 2);
                    else if (inputs.OversamplingRatio == 16)
                        SetValueToBitField(targetBitField, 3);
                    else if (inputs.OversamplingRatio == 32)
                        SetValueToBitField(targetBitField, 4);
                    else if (inputs.OversamplingRatio == 64)
                        SetValueToBitField(targetBitField, 5);
                    else if (inputs.OversamplingRatio == 128)
                        SetValueToBitField(targetBitField, 6);
                    else if (inputs.OversamplingRatio == 256)
                        SetValueToBitField(targetBitField, 7);
                    else if (inputs.OversamplingRatio == 512)
                        SetValueToBitField(targetBitField, 8);
                    else if (inputs.OversamplingRatio == 1024)
                        SetValueToBitField(targetBitField, 9);
                    else if (inputs.OversamplingRatio == 2048)
                        SetValueToBitField(targetBitField, 10);
                    else if (inputs.OversamplingRatio == 4096)
                        SetValueToBitField(targetBitField, 11);
                    else if (inputs.OversamplingRatio == 8192)
                        SetValueToBitField(targetBitField, 12);
                    else if (inputs.OversamplingRatio == 16384)
                        SetValueToBitField(targetBitField, 13);
                    else if (inputs.OversamplingRatio == 32768)
                        SetValueToBitField(targetBitField, 14);
                    else if (inputs.OversamplingRatio == 65536)
                        SetValueToBitField(targetBitField, 15);
                }
            }

            //Oversample enable
            List<Tuple<string, string>> bitFieldsOS = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("OVERSAMPLE", "os_en")
            };

            foreach (Tuple<string, string> bitField in bitFieldsOS)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Oversampling is turned on for every ratio other than 1, including ratios
                    // that left os_ratio unchanged above.
                    if (inputs.OversamplingRatio == 1)
                        SetValueToBitField(targetBitField, 0);
                    else
                        SetValueToBitField(targetBitField, 1);
                }
            }
        }

        private void ImportInputRangeAD4858()
        {
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH0_SOFTSPAN", "CH0_softspan"),
                new Tuple<string, string>("CH1_SOFTSPAN", "CH1_softspan"),
                new Tuple<string, string>("CH2_SOFTSPAN", "CH2_softspan"),
                new Tuple<string, string>("CH3_SOFTSPAN", "CH3_softspan"),
                new Tuple<string, string>("CH4_SOFTSPAN", "CH4_softspan"),
                new Tuple<string, string>("CH5_SOFTSPAN", "CH5_softspan"),
                new Tuple<string, string>("CH6_SOFTSPAN", "CH6_softspan"),
                new Tuple<string, string>("CH7_SOFTSPAN", "CH7_softspan")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // The key strings must match those the configuration produces exactly,
                    // including the "±" sign. Any other key sets code 15.
                    if (inputs.InputRangeKey == "SoftSpan 0->2.5")
                        SetValueToBitField(targetBitField, 0);
                    else if (inputs.InputRangeKey == "SoftSpan ±2.5")
                        SetValueToBitField(targetBitField, 1);
                    else if (inputs.InputRangeKey == "SoftSpan 0->5")
                        SetValueToBitField(targetBitField, 2);
                    else if (inputs.InputRangeKey == "SoftSpan ±5")
                        SetValueToBitField(targetBitField, 3);
                    else if (inputs.InputRangeKey == "SoftSpan 0->6.25")
                        SetValueToBitField(targetBitField, 4);
                    else if (inputs.InputRangeKey == "SoftSpan ±6.25")
                        SetValueToBitField(targetBitField, 5);
                    else if (inputs.InputRangeKey == "SoftSpan 0->10")
                        SetValueToBitField(targetBitField, 6);
                    else if (inputs.InputRangeKey == "SoftSpan ±10")
                        SetValueToBitField(targetBitField, 7);
                    else if (inputs.InputRangeKey == "SoftSpan 0->12.5")
                        SetValueToBitField(targetBitField, 8);
                    else if (inputs.InputRangeKey == "SoftSpan ±12.5")
                        SetValueToBitField(targetBitField, 9);
                    else if (inputs.InputRangeKey == "SoftSpan 0->20")
                        SetValueToBitField(targetBitField, 10);
                    else if (inputs.InputRangeKey == "SoftSpan ±20")
                        SetValueToBitField(targetBitField, 11);
                    else if (inputs.InputRangeKey == "SoftSpan 0->25")
                        SetValueToBitField(targetBitField, 12);
                    else if (inputs.InputRangeKey == "SoftSpan ±25")
                        SetValueToBitField(targetBitField, 13);
                    else if (inputs.InputRangeKey == "SoftSpan 0->40")
                        SetValueToBitField(targetBitField, 14);
                    else
                        SetValueToBitField(targetBitField, 15);
                }
            }
        }

        private void ImportSHDRAD4858()
        {
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("SEAMLESS_HDR", "ch0_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch1_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch2_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch3_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch4_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch5_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch6_shdr_en"),
                new Tuple<string, string>("SEAMLESS_HDR", "ch7_shdr_en")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    if (inputs.ShdrModeOn)
                        SetValueToBitField(targetBitField, 1);
                    else
                        SetValueToBitField(targetBitField, 0);
                }
            }
        }
        #endregion

        #region AD7606C
        private void ImportBandwidthAD7606C()
        {
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH7"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH6"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH5"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH4"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH3"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH2"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH1"),
                new Tuple<string, string>("BANDWIDTH", "WIDE_BW_CH0")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // A wide-bandwidth bit of 1 is the inverse of BandwidthModeLow. The same value
                    // goes to all eight channels.
                    if (!inputs.BandwidthModeLow)
                        SetValueToBitField(targetBitField, 1);
                    else
                        SetValueToBitField(targetBitField, 0);
                }
            }
        }

        private void ImportOversamplingPadding()
        {
            const string bitFieldName = "OS_PAD";
            const string registerName = "OVERSAMPLING";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                // The padding is written as given, with no range check here.
                SetValueToBitField(bitField, inputs.OsPadding);
            }
        }

        private void ImportOversamplingRatio()
        {
            const string bitFieldName = "OS_RATIO";
            const string registerName = "OVERSAMPLING";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                // Ratios not listed, above 128 or not a power of two, all set code 8.
                if (inputs.OversamplingRatio == 1)
                    SetValueToBitField(bitField, 0);
                else if (inputs.OversamplingRatio == 2)
                    SetValueToBitField(bitField, 1);
                else if (inputs.OversamplingRatio == 4)
                    SetValueToBitField(bitField, 2);
                else if (inputs.OversamplingRatio == 8)
                    SetValueToBitField(bitField, 3);
                else if (inputs.OversamplingRatio == 16)
                    SetValueToBitField(bitField, 4);
                else if (inputs.OversamplingRatio == 32)
                    SetValueToBitField(bitField, 5);
                else if (inputs.OversamplingRatio == 64)
                    SetValueToBitField(bitField, 6);
                else if (inputs.OversamplingRatio == 128)
                    SetValueToBitField(bitField, 7);
                else
                    SetValueToBitField(bitField, 8);
            }
        }

        private void ImportGainError()
        {
            //Gain Error Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH1_GAIN", "CH1_GAIN"),
                new Tuple<string, string>("CH2_GAIN", "CH2_GAIN"),
                new Tuple<string, string>("CH3_GAIN", "CH3_GAIN"),
                new Tuple<string, string>("CH4_GAIN", "CH4_GAIN"),
                new Tuple<string, string>("CH5_GAIN", "CH5_GAIN"),
                new Tuple<string, string>("CH6_GAIN", "CH6_GAIN"),
                new Tuple<string, string>("CH7_GAIN", "CH7_GAIN"),
                new Tuple<string, string>("CH8_GAIN", "CH8_GAIN"),
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Every channel gets the same computed gain value.
                    SetValueToBitField(targetBitField, outputs.DC.GainRegisterValue);
                }
            }
        }

        private void ImportOffsetError()
        {
            //Offset Error Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH1_OFFSET", "CH1_OFFSET"),
                new Tuple<string, string>("CH2_OFFSET", "CH2_OFFSET"),
                new Tuple<string, string>("CH3_OFFSET", "CH3_OFFSET"),
                new Tuple<string, string>("CH4_OFFSET", "CH4_OFFSET"),
                new Tuple<string, string>("CH5_OFFSET", "CH5_OFFSET"),
                new Tuple<string, string>("CH6_OFFSET", "CH6_OFFSET"),
                new Tuple<string, string>("CH7_OFFSET", "CH7_OFFSET"),
                new Tuple<string, string>("CH8_OFFSET", "CH8_OFFSET"),
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Every channel gets the same computed offset value.
                    SetValueToBitField(targetBitField, outputs.DC.OffsetRegisterValue);
                }
            }
        }
        #endregion

        #region AD4858 Phase, offset,gain

        private void ImportOffsetErrorAD4858()
        {
            //Offset Error Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH0_OFFSET_L", "CH0_offset"),
                new Tuple<string, string>("CH0_OFFSET_M", "CH0_offset"),
                new Tuple<string, string>("CH0_OFFSET_H", "CH0_offset"),

                new Tuple<string, string>("CH1_OFFSET_L", "CH1_offset"),
                new Tuple<string, string>("CH1_OFFSET_M", "CH1_offset"),
                new Tuple<string, string>("CH1_OFFSET_H", "CH1_offset"),

                new Tuple<string, string>("CH2_OFFSET_L", "CH2_offset"),
                new Tuple<string, string>("CH2_OFFSET_M", "CH2_offset"),
                new Tuple<string, string>("CH2_OFFSET_H", "CH2_offset"),

                new Tuple<string, string>("CH3_OFFSET_L", "CH3_offset"),
                new Tuple<string, string>("CH3_OFFSET_M", "CH3_offset"),
                new Tuple<string, string>("CH3_OFFSET_H", "CH3_offset"),

                new Tuple<string, string>("CH4_OFFSET_L", "CH4_offset"),
                new Tuple<string, string>("CH4_OFFSET_M", "CH4_offset"),
                new Tuple<string, string>("CH4_OFFSET_H", "CH4_offset"),

                new Tuple<string, string>("CH5_OFFSET_L", "CH5_offset"),
                new Tuple<string, string>("CH5_OFFSET_M", "CH5_offset"),
                new Tuple<string, string>("CH5_OFFSET_H", "CH5_offset"),

                new Tuple<string, string>("CH6_OFFSET_L", "CH6_offset"),
                new Tuple<string, string>("CH6_OFFSET_M", "CH6_offset"),
                new Tuple<string, string>("CH6_OFFSET_H", "CH6_offset"),

                new Tuple<string, string>("CH7_OFFSET_L", "CH7_offset"),
                new Tuple<string, string>("CH7_OFFSET_M", "CH7_offset"),
                new Tuple<string, string>("CH7_OFFSET_H", "CH7_offset")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // A single-slice field takes the whole register value through the normal set
                    // path. Only fields split over several slices go through the hex slicing
                    // below.
                    if (targetBitField.BitField.Slices.Count() == 1)
                        SetValueToBitField(targetBitField, outputs.DC.OffsetRegisterValue);
                    else
                    {
                        for (int sliceIndex = 0; sliceIndex < targetBitField.BitField.Slices.Count(); sliceIndex++)
                            if (targetBitField.BitField.Slices.ElementAt(sliceIndex).TargetBinding.Element.Name == bitField.Item1)
                            {
                                // ToString("X") prints without leading zeros, so the length of the
                                // string depends on the value. ParseSlice turns that variable
                                // length into the right digits for this slice.
                                string sliceString = ParseSlice(targetBitField.BitField.Slices.ElementAt(sliceIndex).Name, outputs.DC.OffsetRegisterValue.ToString("X"));

                                int targetValue = int.Parse(sliceString, System.Globalization.NumberStyles.HexNumber);
                                // The slice is written and the field is reported only when the
                                // slice data differs, so a field reached through three registers
                                // can show up in the report as many as three times.
                                if (targetBitField.BitField.Slices.ElementAt(sliceIndex).Data != targetValue)
                                {
                                    targetBitField.BitField.Slices.ElementAt(sliceIndex).Data = targetValue;
                                    report += targetBitField.BitField.Name.ToUpper() + ", ";
                                    SetValueToBitSlice(targetBitField, sliceString);
                                }
                            }

                    }
                }
            }
        }
        private void ImportGainErrorAD4858()
        {
            //Gain Error Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH0_GAIN_L", "CH0_GAIN"),
                new Tuple<string, string>("CH0_GAIN_H", "CH0_GAIN"),

                new Tuple<string, string>("CH1_GAIN_L", "CH1_GAIN"),
                new Tuple<string, string>("CH1_GAIN_H", "CH1_GAIN"),

                new Tuple<string, string>("CH2_GAIN_L", "CH2_GAIN"),
                new Tuple<string, string>("CH2_GAIN_H", "CH2_GAIN"),

                new Tuple<string, string>("CH3_GAIN_L", "CH3_GAIN"),
                new Tuple<string, string>("CH3_GAIN_H", "CH3_GAIN"),

                new Tuple<string, string>("CH4_GAIN_L", "CH4_GAIN"),
                new Tuple<string, string>("CH4_GAIN_H", "CH4_GAIN"),

                new Tuple<string, string>("CH5_GAIN_L", "CH5_GAIN"),
                new Tuple<string, string>("CH5_GAIN_H", "CH5_GAIN"),

                new Tuple<string, string>("CH6_GAIN_L", "CH6_GAIN"),
                new Tuple<string, string>("CH6_GAIN_H", "CH6_GAIN"),

                new Tuple<string, string>("CH7_GAIN_L", "CH7_GAIN"),
                new Tuple<string, string>("CH7_GAIN_H", "CH7_GAIN")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Same split as the offset import. A gain field with one slice is written
                    // whole, and one split over the _L and _H registers is written slice by slice.
                    if (targetBitField.BitField.Slices.Count() == 1)
                        SetValueToBitField(targetBitField, outputs.DC.GainRegisterValue);
                    else
                    {
                        for (int sliceIndex = 0; sliceIndex < targetBitField.BitField.Slices.Count(); sliceIndex++)
                            if (targetBitField.BitField.Slices.ElementAt(sliceIndex).TargetBinding.Element.Name == bitField.Item1)
                            {
                                string sliceString = ParseSlice(targetBitField.BitField.Slices.ElementAt(sliceIndex).Name, outputs.DC.GainRegisterValue.ToString("X"));

                                int targetValue = int.Parse(sliceString, System.Globalization.NumberStyles.HexNumber);
                                if (targetBitField.BitField.Slices.ElementAt(sliceIndex).Data != targetValue)
                                {
                                    targetBitField.BitField.Slices.ElementAt(sliceIndex).Data = targetValue;
                                    report += targetBitField.BitField.Name.ToUpper() + ", ";
                                    SetValueToBitSlice(targetBitField, sliceString);
                                }
                            }

                    }
                }
            }
        }

        private void ImportPhaseDelayAD4858()
        {
            //Phase Error Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {

                new Tuple<string, string>("CH0_PHASE_L", "CH0_PHASE"),
                new Tuple<string, string>("CH0_PHASE_H", "CH0_PHASE"),

                new Tuple<string, string>("CH1_PHASE_L", "CH1_PHASE"),
                new Tuple<string, string>("CH1_PHASE_H", "CH1_PHASE"),

                new Tuple<string, string>("CH2_PHASE_L", "CH2_PHASE"),
                new Tuple<string, string>("CH2_PHASE_H", "CH2_PHASE"),

                new Tuple<string, string>("CH3_PHASE_L", "CH3_PHASE"),
                new Tuple<string, string>("CH3_PHASE_H", "CH3_PHASE"),

                new Tuple<string, string>("CH4_PHASE_L", "CH4_PHASE"),
                new Tuple<string, string>("CH4_PHASE_H", "CH4_PHASE"),

                new Tuple<string, string>("CH5_PHASE_L", "CH5_PHASE"),
                new Tuple<string, string>("CH5_PHASE_H", "CH5_PHASE"),

                new Tuple<string, string>("CH6_PHASE_L", "CH6_PHASE"),
                new Tuple<string, string>("CH6_PHASE_H", "CH6_PHASE"),

                new Tuple<string, string>("CH7_PHASE_L", "CH7_PHASE"),
                new Tuple<string, string>("CH7_PHASE_H", "CH7_PHASE")
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // Same split as the offset and gain imports, this time for the phase delay
                    // value.
                    if (targetBitField.BitField.Slices.Count() == 1)
                        SetValueToBitField(targetBitField, outputs.TransferFunction.PhaseDelayRegister);
                    else
                    {
                        for (int sliceIndex = 0; sliceIndex < targetBitField.BitField.Slices.Count(); sliceIndex++)
                            if (targetBitField.BitField.Slices.ElementAt(sliceIndex).TargetBinding.Element.Name == bitField.Item1)
                            {
                                string sliceString = ParseSlice(targetBitField.BitField.Slices.ElementAt(sliceIndex).Name, outputs.TransferFunction.PhaseDelayRegister.ToString("X"));

                                int targetValue = int.Parse(sliceString, System.Globalization.NumberStyles.HexNumber);
                                if (targetBitField.BitField.Slices.ElementAt(sliceIndex).Data != targetValue)
                                {
                                    targetBitField.BitField.Slices.ElementAt(sliceIndex).Data = targetValue;
                                    report += targetBitField.BitField.Name.ToUpper() + ", ";
                                    SetValueToBitSlice(targetBitField, sliceString);
                                }
                            }
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes the hex digits of the field's slice named like "X[msb:lsb]" from a hex string.
        /// Example: _hexValue "12345" and slice "X[15:8]" give a width of 8/4 = 2 digits and a shift
        /// of 5 - 2 - 8/4 = 1, so the result is "23". The bit positions are treated as whole hex
        /// digits, so the msb and lsb must fall on 4-bit boundaries for the count to be exact.
        /// </summary>
        private string ParseSlice(string SliceName, string _hexValue)
        {
            int openBracketIndex = SliceName.IndexOf('[');
            int colonIndex = SliceName.IndexOf(':');
            int closeBracketIndex = SliceName.IndexOf(']');

            int destinationMSB = int.Parse(SliceName.Substring(openBracketIndex + 1, colonIndex - openBracketIndex - 1));
            int destinationLSB = int.Parse(SliceName.Substring(colonIndex + 1, closeBracketIndex - colonIndex - 1));

            // The slice width in hex digits, where one digit is 4 bits. A slice narrower than 4
            // bits gives 0 here, and Substring then returns an empty string.
            int bitValueLength = (destinationMSB - destinationLSB + 1) / 4;
            // This is the index, counted from the left of _hexValue, where the slice starts. It
            // goes negative when the value has fewer hex digits than the slice position needs,
            // which is why the next two branches exist.
            int sliceStartIndex = _hexValue.Length - bitValueLength - destinationLSB / 4;

            // The value is one digit short of reaching this slice. The missing high digit is
            // filled with "00", and the returned string can be a different length from
            // bitValueLength.
            if (sliceStartIndex == -1)
                return "00" + _hexValue.Substring(0, bitValueLength - 1);
            else if (sliceStartIndex < -1)
                return "000";
            else
            {
                return _hexValue.Substring(sliceStartIndex, bitValueLength);
            }          
        }
        #endregion


        #region AD7268/Both
        private void ImportPhaseDelay()
        {
            //Phase Delay Channel
            List<Tuple<string, string>> bitFields = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>("CH1_PHASE", "CH1_PHASE"),
                new Tuple<string, string>("CH2_PHASE", "CH2_PHASE"),
                new Tuple<string, string>("CH3_PHASE", "CH3_PHASE"),
                new Tuple<string, string>("CH4_PHASE", "CH4_PHASE"),
                new Tuple<string, string>("CH5_PHASE", "CH5_PHASE"),
                new Tuple<string, string>("CH6_PHASE", "CH6_PHASE"),
                new Tuple<string, string>("CH7_PHASE", "CH7_PHASE"),
                new Tuple<string, string>("CH8_PHASE", "CH8_PHASE"),
            };

            foreach (Tuple<string, string> bitField in bitFields)
            {
                BitFieldAggregate targetBitField = null;
                targetBitField = FindBitField(bitField.Item1, bitField.Item2);
                if (targetBitField != null)
                {
                    // One phase delay value is written to all eight channels.
                    SetValueToBitField(targetBitField, outputs.TransferFunction.PhaseDelayRegister);
                }
            }
        }
        #endregion

        #region AD4858 Packet
        private void ImportPacketAD4858()
        {
            const string bitFieldName = "packet_size";
            const string registerName = "PACKET";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
                SetValueToBitField(bitField, inputs.Crc.Packet);
        }
        #endregion

        #region AD7606B/C OpenDetect

        private void ImportOpenDetectQueue()
        {
            const string bitFieldName = "OPEN_DETECT_QUEUE";
            const string registerName = "OPEN_DETECT_QUEUE";
            BitFieldAggregate bitField = null;

            bitField = FindBitField(registerName, bitFieldName);
            if (bitField != null)
            {
                // The open detect value is written as given.
                SetValueToBitField(bitField, inputs.OpenDetectRegister);
            }
        }
        #endregion

        /// <summary>
        /// Finds a bit field inside the register map
        /// </summary>
        /// <param name="_registerName"></param>
        /// <param name="_bitFieldName"></param>
        /// <returns></returns>
        private BitFieldAggregate FindBitField(string _registerName, string _bitFieldName)
        {
            RegisterAggregate targetRegister = null;
            foreach (RegisterAggregate readRegister in registerMapAggregate.Registers)
            {
                if ((readRegister.Register.Name.ToUpper()) == _registerName.ToUpper())
                {
                    targetRegister = readRegister;
                    break;
                }
            }

            BitFieldAggregate targetBitField = null;
            if (targetRegister != null)
            {
                foreach (BitFieldAggregate bitField in targetRegister.BitFields)
                {
                    if (bitField.BitField.Name.ToUpper() == _bitFieldName.ToUpper())
                    {
                        targetBitField = bitField;
                        break;
                    }
                }
            }
            return targetBitField;
        }

        /// <summary>
        /// Sets a certain value to the target bit field
        /// </summary>
        /// <param name="_bitField"></param>
        /// <param name="_value"></param>
        private void SetValueToBitField(BitFieldAggregate _bitField, int _value)
        {
            int previousValue = _bitField.Value;
            // The value read before SetValue is what decides whether this field appears in the
            // report.
            _bitField.SetValue(_value);

            if (_value != previousValue)
                report += _bitField.BitField.Name.ToUpper() + ", ";
        }

        private void SetValueToBitSlice(BitFieldAggregate _bitField, string _value)
        {
            _bitField.SetText(_value);
        }
    }
}
