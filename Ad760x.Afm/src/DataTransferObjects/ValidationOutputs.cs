/*
 * Holds a validation result: whether a check ran, whether it passed, and its error and warning
 * texts, writable only within this assembly.
 */
namespace Ad760x.Afm.DataTransferObjects
{
    public class ValidationOutputs
    {
        public bool Checked { get; internal set; }
        public bool Valid { get; internal set; }
        public string ErrorMessage { get; internal set; }
        public string WarningMessage { get; internal set; }

        /// <summary>
        /// A new result is unchecked and invalid, with empty, non-null messages.
        /// </summary>
        public ValidationOutputs()
        {
            Checked = false;
            Valid = false;
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }
    }
}
