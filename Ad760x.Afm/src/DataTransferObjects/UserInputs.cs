using System;

namespace Ad760x.Afm.DataTransferObjects
{
    /// <summary>
    ///  All user inputs in one place.
    /// </summary>
    [Serializable]
    public class UserInputs
    {
        /// <summary>
        /// Configuration A inputs.
        /// </summary>
        public ConfigInputs ConfigA { get; set; }
        /// <summary>
        /// Configuration B inputs.
        /// </summary>
        public ConfigInputs ConfigB { get; set; }
        /// <summary>
        /// Version of this model.
        /// </summary>
        public readonly string version = "Version 3.1";

        /// <summary>
        /// Holds Configuration A and Configuration B
        /// </summary>
        public UserInputs()
        {
            // The constructor delegates to SetToDefault, so a new object and a reset object hold
            // the same defaults.
            SetToDefault();
        }

        /// <summary>
        /// Used to set the defaults.
        /// </summary>
        public void SetToDefault()
        {
            // Both configurations are replaced with new objects rather than edited in place, so
            // any reference held to an old ConfigA or ConfigB no longer tracks this instance.
            ConfigA = new ConfigInputs();
            // The common defaults are applied first and the device-specific defaults second, so
            // the device call can overwrite any common value; swapping the two calls would change
            // the result.
            ConfigA.DefaultCommonInGenerics();
            ConfigA.DefaultAD4858();

            ConfigB = new ConfigInputs();
            ConfigB.DefaultCommonInGenerics();
            // Configuration B defaults to a different device than A, so the two sides start out
            // different for comparison.
            ConfigB.DefaultAD7606C_18();
        }
    }
}
