/*
 * Runs the model the way the form does, with no controls. TestView implements IAfmView; an
 * AfmPresenter joins it to a ModelController, and RefreshAndCalculate raises RefreshModel and then
 * RecalculateModel so that the presenter hands its outputs to the view, where Printed keeps them.
 * Run loads the common generics and then a part's defaults into each configuration, applies an
 * optional change and raises both events. The tests compare the results across parts, offset
 * signs, filter orders and bus widths, and check the CRC words against CrcAd7606B as a reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation;
using Ad760x.Afm.Presenters;
using Xunit;

namespace Ad760x.Tests
{
    /// <summary>
    /// The model library as the presenter drives it: a view raises its events, the presenter runs
    /// ModelController, and the view receives the outputs.
    /// </summary>
    public class ModelTests
    {
        private class TestView : IAfmView
        {
            public UserInputs Input { get; } = new UserInputs();
            public ModelOutputs Printed;
            public event EventHandler RecalculateModel;
            public event EventHandler RefreshModel;
            /// <summary>
            /// Both refresh methods store the same outputs, so Printed holds the last outputs the
            /// presenter handed over, whichever method it called.
            /// </summary>
            public void RefreshOutputData(ModelOutputs _modelOutputs) { Printed = _modelOutputs; }
            public void RefreshAndPrint(ModelOutputs _modelOutputs) { Printed = _modelOutputs; }
            /// <summary>
            /// RefreshModel is raised before RecalculateModel. Raising an event with no handler
            /// throws NullReferenceException, so the presenter must be attached first, as Run does.
            /// </summary>
            public void RefreshAndCalculate() { RefreshModel(this, EventArgs.Empty); RecalculateModel(this, EventArgs.Empty); }
            public void SetToDefault() { Input.SetToDefault(); }
        }

        /// <summary>
        /// Maps each part name to the action that loads its defaults. The RefreshModel test walks
        /// its keys to cover every part.
        /// </summary>
        internal static readonly Dictionary<string, Action<ConfigInputs>> Defaults = new Dictionary<string, Action<ConfigInputs>>
        {
            { "AD4858", c => c.DefaultAD4858() }, { "AD7606", c => c.DefaultAD7606() }, { "AD7606B", c => c.DefaultAD7606B() },
            { "AD7606C-16", c => c.DefaultAD7606C_16() }, { "AD7606C-18", c => c.DefaultAD7606C_18() },
            { "AD7608", c => c.DefaultAD7608() }, { "AD7609", c => c.DefaultAD7609() }
        };

        private static TestView Run(string _partA, string _partB, Action<UserInputs> _change = null)
        {
            var view = new TestView();
            // The presenter is kept in no variable; the test relies on it answering the view's
            // events.
            new AfmPresenter(view, new ModelController(new PartFactory(), new ModelOutputs()));
            foreach (var config in new[] { Tuple.Create(view.Input.ConfigA, _partA), Tuple.Create(view.Input.ConfigB, _partB) })
            {
                // The common generics are loaded first and the part's defaults second, so part
                // values override shared ones. A name missing from Defaults throws
                // KeyNotFoundException.
                config.Item1.DefaultCommonInGenerics();
                Defaults[config.Item2](config.Item1);
            }
            // The change comes after the defaults so that it overrides them; null keeps the
            // defaults alone.
            _change?.Invoke(view.Input);
            view.RefreshAndCalculate();
            return view;
        }

        [Theory]
        [InlineData("AD4858")]
        [InlineData("AD7606")]
        [InlineData("AD7606B")]
        [InlineData("AD7606C-16")]
        [InlineData("AD7606C-18")]
        [InlineData("AD7608")]
        [InlineData("AD7609")]
        public void RunModel_EachPartWithItsDefaults_GivesValidFiniteResultsOnBothConfigs(string _part)
        {
            var outputs = Run(_part, _part).Printed;

            foreach (var config in new[] { outputs.ConfigA, outputs.ConfigB })
            {
                Assert.True(config.Validation.AllInputsValid);
                var data = config.Data;
                Assert.True(data.ResolutionAndSnr.Valid && data.DC.Valid && data.Idd.Valid && data.TimingDiagram.Valid && data.Histogram.Valid);
                Assert.InRange(data.ResolutionAndSnr.Snr, 80, 110);
                // The dynamic range may never fall below the SNR; the 1e-9 allows for rounding.
                Assert.True(data.ResolutionAndSnr.DynamicRange >= data.ResolutionAndSnr.Snr - 1e-9);
                Assert.InRange(data.ConversionTime.ConversionTime, 1e-7, 1e-4);
                Assert.All(new[] { data.Idd.Ivdd, data.Idd.Ivcc, data.DC.LSB, data.Histogram.CodeStd }, v => Assert.False(double.IsNaN(v) || double.IsInfinity(v)));
                Assert.NotEmpty(data.TimeDomain.InputSinewave);
                // Only AD4858 yields valid SHDR noise; for every other part it must be invalid.
                Assert.Equal(_part == "AD4858", data.ShdrNoise.Valid);
            }

            // A second stage of 1 Ohm and 1 pF barely loads the first, so the second-order filter
            // settles as the first-order one does.
            Func<int, double> settling = order => Run(_part, _part, input =>
            {
                input.ConfigA.FilterOrder = order;
                input.ConfigA.ResistorR1 = 2e3; input.ConfigA.CapacitorC1 = 10e-9;
                input.ConfigA.ResistorR2 = 1; input.ConfigA.CapacitorC2 = 1e-12;
            }).Printed.ConfigA.Data.StepResponse.SettlingTime;
            // The two settling times must agree within 1 percent.
            Assert.InRange(settling(2) / settling(1), 0.99, 1.01);

            // Every timing trace runs forward in time, and two conversions swap the data lines back.
            foreach (var frames in new[] { 1, 2 })
            {
                var timing = Run(_part, _part, input => input.ConfigA.TimingDiagramNumberOfFrames = frames).Printed.ConfigA.Data.TimingDiagram;
                foreach (var trace in new[] { timing.Convst, timing.Busy, timing.Data1, timing.Data2 })
                    Assert.All(trace.Zip(trace.Skip(1), (a, b) => b.Item1 - a.Item1), step => Assert.True(step >= 0));
                if (frames == 2)
                    Assert.Equal(timing.Data1.First().Item2, timing.Data1.Last().Item2);
            }
        }

        [Fact]
        public void RunModel_ConversionRateAboveLimit_IsInvalidAndGivesEmptyData()
        {
            // Only B's rate is raised to 2e6, so A stays valid and each configuration is validated
            // separately.
            var outputs = Run("AD7606B", "AD4858", input => input.ConfigB.CnvstFrequency = 2e6).Printed;

            Assert.True(outputs.ConfigA.Validation.AllInputsValid);
            Assert.False(outputs.ConfigB.Validation.AllInputsValid);
            Assert.False(outputs.ConfigB.Validation.CnvstFrequency.Valid);
            Assert.False(string.IsNullOrEmpty(outputs.ConfigB.Validation.CnvstFrequency.ErrorMessage));
            Assert.False(outputs.ConfigB.Data.ResolutionAndSnr.Valid);
        }

        [Fact]
        public void RefreshModel_GivesEachPartsListsWithTheDefaultRangeAtItsIndex()
        {
            foreach (var part in Defaults.Keys)
            {
                var view = Run(part, part);
                var dictionaries = view.Printed.ConfigA.Dictionaries;
                // The default key must sit at InputRangeIndex among the keys, and the default OSR
                // must be one of the list values once they are converted to int.
                Assert.Equal(view.Input.ConfigA.InputRangeKey, dictionaries.InputRange.Keys.ElementAt(view.Input.ConfigA.InputRangeIndex));
                Assert.Contains(view.Input.ConfigA.OversamplingRatio, dictionaries.OversamplingRatio.Values.Select(Convert.ToInt32));
            }
        }

        [Fact]
        public void Ad4858Snr_IsTheSameForOffsetsOfEitherSign()
        {
            Func<double, double> snr = offset => Run("AD4858", "AD4858", input =>
            {
                foreach (var config in new[] { input.ConfigA, input.ConfigB })
                {
                    config.InputRangeKey = "SoftSpan \u00B110";
                    config.InputRangeIndex = 7;
                    config.SignalTypeKey = "Single Ended";
                    config.InputRangeType = RangeType.SEB;
                    config.VinpAmp = 4;
                    config.VinpOffset = offset;
                    config.VinmOffset = 0;
                }
            }).Printed.ConfigA.Data.ResolutionAndSnr.Snr;

            // The SNR for an offset of +1.7 must equal that for −1.7 to 9 decimal places, while an
            // offset of 0 gives another value, so the offset does count.
            Assert.Equal(snr(1.7), snr(-1.7), 9);
            Assert.NotEqual(snr(0), snr(1.7));
        }

        [Fact]
        public void GainCalibration_GivesTheSameGainRegisterForEachFilterOrderOnC16AndC18()
        {
            foreach (var order in new[] { 0, 1, 2 })
            {
                var outputs = Run("AD7606C-16", "AD7606C-18", input =>
                {
                    foreach (var config in new[] { input.ConfigA, input.ConfigB })
                    {
                        config.GainErrorCalibration = true;
                        config.FilterOrder = order;
                    }
                }).Printed;
                // C-16 and C-18 must give the same gain register for each filter order; the
                // register is 0 for order 0 and nonzero for orders 1 and 2.
                Assert.Equal(outputs.ConfigA.Data.DC.GainRegisterValue, outputs.ConfigB.Data.DC.GainRegisterValue);
                Assert.Equal(order == 0, outputs.ConfigA.Data.DC.GainRegisterValue == 0);
            }
        }

        [Theory]
        [InlineData("AD7606C-16", CrcInterface.Serial, CrcNumberOfDoutLines.Four, false)]
        [InlineData("AD7606C-16", CrcInterface.Parallel, CrcNumberOfDoutLines.One, true)]
        [InlineData("AD7606C-18", CrcInterface.Serial, CrcNumberOfDoutLines.Eight, false)]
        [InlineData("AD7606C-18", CrcInterface.Parallel, CrcNumberOfDoutLines.One, false)]
        public void Crc_MatchesTheAd7606BChecksumOverTheSameBits(string _part, CrcInterface _interface, CrcNumberOfDoutLines _lines, bool _statusAppend)
        {
            var outputs = Run("AD7606B", _part, input =>
            {
                var crc = input.ConfigB.Crc;
                crc.Active = true;
                crc.Interface = _interface;
                crc.NumberOfDoutLines = _lines;
                crc.StatusAppend = _statusAppend;
                crc.FourSdoA0 = 0x1234; crc.FourSdoA1 = 0xBEEF; crc.FourSdoD1 = 0x8001;
                crc.EightSdoA0 = 0x3FFFF; crc.EightSdoH0 = 0x2ACCA;
                // 0xAB328000 exceeds int.MaxValue, so the cast runs unchecked; it keeps the bit
                // pattern and yields a negative int.
                crc.Parallel0 = unchecked((int)0xAB328000); crc.Parallel7 = 0x1234;
                crc.RegisterData = 0x8421;
            }).Printed.ConfigB;
            var reference = new CrcAd7606B();
            var result = outputs.Data.Crc;
            // Builds the expected parallel stream from eight words in "X8" hex, so 0x1234 gives
            // "00001234". With status append, 0x1234 comes first and the rest are zero; without
            // it, Parallel0 comes first and Parallel7 last.
            string parallel = (_statusAppend ? new[] { 0x1234, 0, 0, 0, 0, 0, 0, 0 } : new[] { unchecked((int)0xAB328000), 0, 0, 0, 0, 0, 0, 0x1234 })
                .Select(word => word.ToString("X8")).Aggregate(string.Concat);

            Assert.True(outputs.Validation.AllInputsValid);
            if (_interface == CrcInterface.Parallel)
            {
                // For status append the model is run again with only Parallel0 = 0x1234, which
                // makes the inputs match the expected stream built above.
                if (_statusAppend) outputs = Run("AD7606B", _part, input => { input.ConfigB.Crc.Active = true; input.ConfigB.Crc.Interface = _interface; input.ConfigB.Crc.StatusAppend = true; input.ConfigB.Crc.Parallel0 = 0x1234; }).Printed.ConfigB;
                Assert.Equal(reference.CalculateCrc(parallel, false), outputs.Data.Crc.ParallelCrc);
            }
            else if (_lines == CrcNumberOfDoutLines.Four)
            {
                // The four-line CRCs cover A0 and A1 joined as "1234BEEF" and D as "00008001",
                // with the unset D0 counting as 0000; the register CRC covers "8421".
                Assert.Equal(reference.CalculateCrc("1234BEEF", false), result.FourSdoACrc);
                Assert.Equal(reference.CalculateCrc("00008001", false), result.FourSdoDCrc);
                Assert.Equal(reference.CalculateRegisterCrc("8421", false), result.RegisterDataCrc);
            }
            else
            {
                // On eight lines the 18-bit words are written in eight hex digits, and the unset B
                // line gives the CRC of "0000".
                Assert.Equal(reference.CalculateCrc("0003FFFF", false), result.EightSdoACrc);
                Assert.Equal(reference.CalculateCrc("0002ACCA", false), result.EightSdoHCrc);
                Assert.Equal(reference.CalculateCrc("0000", false), result.EightSdoBCrc);
            }
        }

        [Fact]
        public void Crc_WithInterfaceCheck_ReturnsTheCheckWordsOfTheWordWidth()
        {
            var outputs = Run("AD7606C-16", "AD7606C-18", input =>
            {
                foreach (var crc in new[] { input.ConfigA.Crc, input.ConfigB.Crc })
                {
                    crc.Active = true;
                    crc.Interface = CrcInterface.Serial;
                    crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                    crc.InterfaceCheck = true;
                }
            }).Printed;

            Assert.Equal(0xACCA, outputs.ConfigA.Data.Crc.InterfaceCheck0);
            Assert.Equal(0x2ACCA, outputs.ConfigB.Data.Crc.InterfaceCheck0);
            // The C-16 two-line A CRC must equal the reference over the four check words joined as
            // one hex string, and the B CRC must differ between the two word widths.
            Assert.Equal(new CrcAd7606B().CalculateCrc("ACCA5CC5A33A5335", false), outputs.ConfigA.Data.Crc.TwoSdoACrc);
            Assert.NotEqual(outputs.ConfigA.Data.Crc.TwoSdoBCrc, outputs.ConfigB.Data.Crc.TwoSdoBCrc);
        }
    }
}
