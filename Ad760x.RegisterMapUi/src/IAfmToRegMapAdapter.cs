using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Applies the input/output data of AFM to the register map
    /// </summary>
    public interface IAfmToRegMapAdapter
    {
        /// <summary>
        /// Imports configuration AFM to register map
        /// </summary>
        /// <param name="_configInputs">Inputs of one configuration.</param>
        /// <param name="_configOutputData">Model outputs of that configuration.</param>
        /// <param name="_registerMapAggregate">The register map to set.</param>
        /// <returns>The names of the changed bit fields, "A, B", or null when nothing changed.</returns>
        string Import(ConfigInputs _configInputs, ConfigOutputData _configOutputData, RegisterMapAggregate _registerMapAggregate);
    }
}
