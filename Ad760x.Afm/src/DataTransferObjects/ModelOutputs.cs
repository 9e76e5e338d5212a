namespace Ad760x.Afm.DataTransferObjects
{
    /// <summary>
    /// Results for Configuration A and Configuration B.
    /// </summary>
    public class ModelOutputs
    {
        /// <summary>
        /// Configuration results for Configuration A including all analysis outputs.
        /// </summary>
        public ConfigOutputs ConfigA { get; internal set; }
        /// <summary>
        /// Configuration results for Configuration B including all analysis outputs.
        /// </summary>
        public ConfigOutputs ConfigB { get; internal set; }

        /// <summary>
        /// Initializes model outputs with default configuration results.
        /// </summary>
        public ModelOutputs()
        {
            // A and B each get a separate ConfigOutputs instance, so results written for one
            // configuration never show up in the other.
            ConfigA = new ConfigOutputs();
            ConfigB = new ConfigOutputs();
        }
    }
}
