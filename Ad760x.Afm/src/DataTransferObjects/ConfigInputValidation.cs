using Ad760x.Afm.DataTransferObjects.Special;

namespace Ad760x.Afm.DataTransferObjects
{
    /// <summary>
    /// Validation status for all ADC configuration inputs.
    /// </summary>
    public class ConfigInputValidation
    {
        /// <summary>
        /// Indicates whether all inputs are valid for computation.
        /// </summary>
        public bool AllInputsValid { get; internal set; }
        /// <summary>
        /// Validation status for VDD supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVdd { get; internal set; }
        /// <summary>
        /// Validation status for VIO supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVio { get; internal set; }
        /// <summary>
        /// Validation status for VDDH supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVddh { get; internal set; }
        /// <summary>
        /// Validation status for VDDL supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVddl { get; internal set; }
        /// <summary>
        /// Validation status for VEE supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVee { get; internal set; }
        /// <summary>
        /// Validation status for VCC supply voltage input.
        /// </summary>
        public ValidationOutputs SupplyVcc { get; internal set; }
        /// <summary>
        /// Validation status for input signal configuration.
        /// </summary>
        public ValidationOutputs InputSignal { get; internal set; }
        /// <summary>
        /// Validation status for input signal frequency.
        /// </summary>
        public ValidationOutputs InputFrequency { get; internal set; }
        /// <summary>
        /// Validation status for CNVST clock frequency.
        /// </summary>
        public ValidationOutputs CnvstFrequency { get; internal set; }
        /// <summary>
        /// Validation status for oversampling ratio configuration.
        /// </summary>
        public ValidationOutputs OversamplingRatio { get; internal set; }
        /// <summary>
        /// Validation status for internal pulldown resistor configuration.
        /// </summary>
        public ValidationOutputs PulldownResistor { get; internal set; }
        /// <summary>
        /// Validation status for input filter resistor R1 value.
        /// </summary>
        public ValidationOutputs ResistorR1 { get; internal set; }
        /// <summary>
        /// Validation status for input filter capacitor C1 value.
        /// </summary>
        public ValidationOutputs CapacitorC1 { get; internal set; }
        /// <summary>
        /// Validation status for input filter resistor R2 value.
        /// </summary>
        public ValidationOutputs ResistorR2 { get; internal set; }
        /// <summary>
        /// Validation status for input filter capacitor C2 value.
        /// </summary>
        public ValidationOutputs CapacitorC2 { get; internal set; }
        /// <summary>
        /// Validation status for gain error calibration setting.
        /// </summary>
        public ValidationOutputs GainErrorCalibration { get; internal set; }
        /// <summary>
        /// Validation status for phase delay value configuration.
        /// </summary>
        public ValidationOutputs PhaseDelayValue { get; internal set; }
        /// <summary>
        /// Validation status for offset error correction value.
        /// </summary>
        public ValidationOutputs OffsetErrorValue { get; internal set; }
        /// <summary>
        /// Validation status for gain error correction value.
        /// </summary>
        public ValidationOutputs GainErrorValue { get; internal set; }
        /// <summary>
        /// Validation status for oversampling data padding configuration.
        /// </summary>
        public ValidationOutputs OversamplingPadding { get; internal set; }
        /// <summary>
        /// Validation status for input voltage when open condition.
        /// </summary>
        public ValidationOutputs VoltageWhenOpen { get; internal set; }
        /// <summary>
        /// Validation status for open detection register value.
        /// </summary>
        public ValidationOutputs OpenDetectRegister { get; internal set; }
        /// <summary>
        /// Validation status for CRC configuration inputs.
        /// </summary>
        public CrcInputValidation Crc { get; internal set; }

        /// <summary>
        /// Initializes validation status with all inputs valid by default.
        /// </summary>
        public ConfigInputValidation()
        {
            // AllInputsValid starts true, the opposite of CrcInputValidation, whose flag starts
            // false; anything that reads this flag before validation runs will see every input as
            // valid.
            AllInputsValid = true;

            // Every child is created here so callers can read any field's status without a null
            // check, even when that input was never validated.
            SupplyVdd = new ValidationOutputs();
            SupplyVio = new ValidationOutputs();
            // The order of these assignments does not matter; each property gets its own new
            // instance and none depends on another.
            SupplyVddl = new ValidationOutputs();
            SupplyVddh = new ValidationOutputs();
            SupplyVee = new ValidationOutputs();
            SupplyVcc = new ValidationOutputs();
            InputSignal = new ValidationOutputs();
            InputFrequency = new ValidationOutputs();
            CnvstFrequency = new ValidationOutputs();
            OversamplingRatio = new ValidationOutputs();
            PulldownResistor = new ValidationOutputs();
            ResistorR1 = new ValidationOutputs();
            CapacitorC1 = new ValidationOutputs();
            ResistorR2 = new ValidationOutputs();
            CapacitorC2 = new ValidationOutputs();
            GainErrorCalibration = new ValidationOutputs();
            PhaseDelayValue = new ValidationOutputs();
            OffsetErrorValue = new ValidationOutputs();
            GainErrorValue = new ValidationOutputs();
            OversamplingPadding = new ValidationOutputs();
            VoltageWhenOpen = new ValidationOutputs();
            OpenDetectRegister = new ValidationOutputs();
            // Crc has its own AllInputsValid flag, which starts false, so the overall flag here
            // and the CRC flag can disagree on a new object.
            Crc = new CrcInputValidation();
        }
    }
}
