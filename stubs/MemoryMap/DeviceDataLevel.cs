// Stand-in for the memory-map library that Ad760x.RegisterMapUi is written against and that
// cannot be had. Written from its callers in this repository: it holds only the members they use.
namespace AnalogDevices.Csa.Evaluation.Devices.Parameters
{
    /// <summary>
    /// Level of register data to read.
    /// </summary>
    public enum DeviceDataLevel
    {
        /// <summary>
        /// The register data.
        /// </summary>
        Typed
    }
}
