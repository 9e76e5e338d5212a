using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.DataTransferObjects
{
    /// <summary>
    /// Contains computed analysis results from ADC configuration calculations.
    /// </summary>
    public class ConfigOutputData
    {
        /// <summary>
        /// Transfer function analysis results including gain and phase delay.
        /// </summary>
        public TransferFunctionOutputs TransferFunction { get; internal set; }
        /// <summary>
        /// Open detection feature analysis results.
        /// </summary>
        public OpenDetectOutputs OpenDetect { get; internal set; }
        /// <summary>
        /// ADC resolution and signal-to-noise ratio calculations.
        /// </summary>
        public ResolutionAndSnrOutputs ResolutionAndSnr { get; internal set; }
        /// <summary>
        /// ADC conversion time and sampling rate calculations.
        /// </summary>
        public ConversionTimeOutputs ConversionTime { get; internal set; }
        /// <summary>
        /// Supply current consumption analysis for all power rails.
        /// </summary>
        public IddOutputs Idd { get; internal set; }
        /// <summary>
        /// DC performance analysis including offset and gain errors.
        /// </summary>
        public DCOutputs DC { get; internal set; }
        /// <summary>
        /// Anti-aliasing filter analysis and oversampling efficiency.
        /// </summary>
        public AntiAliasingOutputs AntiAliasing { get; internal set; }
        /// <summary>
        /// Time domain response analysis for burst sampling.
        /// </summary>
        public TimeDomainOutputs TimeDomain { get; internal set; }
        /// <summary>
        /// Step response analysis and settling time calculations.
        /// </summary>
        public StepResponseOutputs StepResponse { get; internal set; }
        /// <summary>
        /// Statistical histogram analysis of output codes.
        /// </summary>
        public HistogramOutputs Histogram { get; internal set; }
        /// <summary>
        /// Timing diagram analysis for digital interface signals.
        /// </summary>
        public TimingDiagramOutputs TimingDiagram { get; internal set; }
        /// <summary>
        /// CRC configuration analysis and register values.
        /// </summary>
        public CrcOutputs Crc { get; internal set; }
        /// <summary>
        /// SHDR noise analysis for periodic sequencer mode.
        /// </summary>
        public ShdrNoiseOutputs ShdrNoise { get; internal set; }

        /// <summary>
        /// Initializes all output data with default computation results.
        /// </summary>
        public ConfigOutputData()
        {
            // Every analysis block is created up front, so callers can always read a block's Valid
            // flag without a null check; Valid is false in each until a computation sets it.
            TransferFunction = new TransferFunctionOutputs();
            OpenDetect = new OpenDetectOutputs();
            ResolutionAndSnr = new ResolutionAndSnrOutputs();
            ConversionTime = new ConversionTimeOutputs();
            // Each block has its own Valid flag, so one analysis can succeed while another fails
            // in the same result set.
            Idd = new IddOutputs();
            DC = new DCOutputs();
            AntiAliasing = new AntiAliasingOutputs();
            TimeDomain = new TimeDomainOutputs();
            StepResponse = new StepResponseOutputs();
            Histogram = new HistogramOutputs();
            TimingDiagram = new TimingDiagramOutputs();
            // This CrcOutputs default says Four DOUT lines, while the CrcInputs default says Two;
            // do not expect output defaults to mirror input defaults.
            Crc = new CrcOutputs();
            ShdrNoise = new ShdrNoiseOutputs();
        }
    }

    /// <summary>
    /// Complete configuration results including computation data, validation status, and dictionaries.
    /// </summary>
    public class ConfigOutputs
    {
        /// <summary>
        /// Computed analysis results from ADC configuration calculations.
        /// </summary>
        public ConfigOutputData Data { get; internal set; }
        /// <summary>
        /// Input validation status and error information.
        /// </summary>
        public ConfigInputValidation Validation { get; internal set; }
        /// <summary>
        /// Configuration dictionaries containing device parameters and lookup tables.
        /// </summary>
        public ConfigDictionaries Dictionaries { get; internal set; }

        /// <summary>
        /// Initializes complete configuration outputs with default values.
        /// </summary>
        public ConfigOutputs()
        {
            // Dictionaries, Data and Validation are independent new instances, so the order of
            // these three lines has no effect.
            Dictionaries = new ConfigDictionaries();
            Data = new ConfigOutputData();
            // A fresh ConfigOutputs reports AllInputsValid true through Validation, even though no
            // input has been checked yet.
            Validation = new ConfigInputValidation();
        }
    }
}
