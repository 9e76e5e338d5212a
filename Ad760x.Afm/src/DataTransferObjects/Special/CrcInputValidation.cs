namespace Ad760x.Afm.DataTransferObjects.Special
{
    /// <summary>
    /// Validation status for all CRC configuration input parameters.
    /// </summary>
    public class CrcInputValidation
    {
        /// <summary>
        /// Indicates whether all CRC inputs are valid for computation.
        /// </summary>
        public bool AllInputsValid { get; internal set; }
        /// <summary>
        /// Validation status for SDO80 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo80 { get; internal set; }
        /// <summary>
        /// Validation status for SDO81 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo81 { get; internal set; }
        /// <summary>
        /// Validation status for SDO82 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo82 { get; internal set; }
        /// <summary>
        /// Validation status for SDO83 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo83 { get; internal set; }
        /// <summary>
        /// Validation status for SDO84 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo84 { get; internal set; }
        /// <summary>
        /// Validation status for SDO85 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo85 { get; internal set; }
        /// <summary>
        /// Validation status for SDO86 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo86 { get; internal set; }
        /// <summary>
        /// Validation status for SDO87 CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo87 { get; internal set; }
        /// <summary>
        /// Validation status for SDO8A CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8A { get; internal set; }
        /// <summary>
        /// Validation status for SDO8B CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8B { get; internal set; }
        /// <summary>
        /// Validation status for SDO8C CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8C { get; internal set; }
        /// <summary>
        /// Validation status for SDO8D CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8D { get; internal set; }
        /// <summary>
        /// Validation status for SDO8E CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8E { get; internal set; }
        /// <summary>
        /// Validation status for SDO8F CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8F { get; internal set; }
        /// <summary>
        /// Validation status for SDO8G CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8G { get; internal set; }
        /// <summary>
        /// Validation status for SDO8H CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo8H { get; internal set; }
        /// <summary>
        /// Validation status for OrUr0 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr0 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr1 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr1 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr2 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr2 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr3 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr3 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr4 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr4 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr5 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr5 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr6 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr6 { get; internal set; }
        /// <summary>
        /// Validation status for OrUr7 CRC input parameter.
        /// </summary>
        public ValidationOutputs OrUr7 { get; internal set; }
        /// <summary>
        /// Validation status for SDO4A CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo4A { get; internal set; }
        /// <summary>
        /// Validation status for SDO4B CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo4B { get; internal set; }
        /// <summary>
        /// Validation status for SDO4C CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo4C { get; internal set; }
        /// <summary>
        /// Validation status for SDO4D CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo4D { get; internal set; }
        /// <summary>
        /// Validation status for SDO2A CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo2A { get; internal set; }
        /// <summary>
        /// Validation status for SDO2B CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo2B { get; internal set; }
        /// <summary>
        /// Validation status for SDO1A CRC input parameter.
        /// </summary>
        public ValidationOutputs Sdo1A { get; internal set; }
        /// <summary>
        /// Validation status for parallel interface CRC input parameter.
        /// </summary>
        public ValidationOutputs Parallel { get; internal set; }
        /// <summary>
        /// Validation status for register data CRC input parameter.
        /// </summary>
        public ValidationOutputs RegisterData { get; internal set; }

        /// <summary>
        /// Initializes CRC input validation status with all inputs invalid by default.
        /// </summary>
        public CrcInputValidation()
        {
            // CRC validation starts false, the opposite of ConfigInputValidation, so CRC inputs
            // count as unchecked until a validation pass sets the flag.
            AllInputsValid = false;
            // Every status object is created here so readers can index any field without a null
            // check.
            Sdo80 = new ValidationOutputs();
            Sdo81 = new ValidationOutputs();
            Sdo82 = new ValidationOutputs();
            Sdo83 = new ValidationOutputs();
            Sdo84 = new ValidationOutputs();
            Sdo85 = new ValidationOutputs();
            Sdo86 = new ValidationOutputs();
            Sdo87 = new ValidationOutputs();
            // The OrUr statuses sit between the numbered and the lettered eight-line fields;
            // assignment order does not matter because each instance is independent.
            OrUr0 = new ValidationOutputs();
            OrUr1 = new ValidationOutputs();
            OrUr2 = new ValidationOutputs();
            OrUr3 = new ValidationOutputs();
            OrUr4 = new ValidationOutputs();
            OrUr5 = new ValidationOutputs();
            OrUr6 = new ValidationOutputs();
            OrUr7 = new ValidationOutputs();
            // The eight-line fields have both a numbered (Sdo80 to Sdo87) and a lettered (Sdo8A to
            // Sdo8H) status set; the two sets are separate objects.
            Sdo8A = new ValidationOutputs();
            Sdo8B = new ValidationOutputs();
            Sdo8C = new ValidationOutputs();
            Sdo8D = new ValidationOutputs();
            Sdo8E = new ValidationOutputs();
            Sdo8F = new ValidationOutputs();
            Sdo8G = new ValidationOutputs();
            Sdo8H = new ValidationOutputs();
            // The four-, two- and one-line modes each get one status per line, not one per data
            // word as in CrcInputs.
            Sdo4A = new ValidationOutputs();
            Sdo4B = new ValidationOutputs();
            Sdo4C = new ValidationOutputs();
            Sdo4D = new ValidationOutputs();
            Sdo2A = new ValidationOutputs();
            Sdo2B = new ValidationOutputs();
            Sdo1A = new ValidationOutputs();
            // Parallel and RegisterData each have a single status covering the whole group of
            // values.
            Parallel = new ValidationOutputs();
            RegisterData = new ValidationOutputs();
        }
    }
}
