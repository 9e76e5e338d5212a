using System;
using System.Linq;
using System.IO;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using AnalogDevices.Csa.Evaluation.MemoryMap.Yoda;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class encapsulates the generation and containment of the memory map model
    /// and provides access to a collection of the RegisterMap objects defined within
    /// the passed in memory map definition file.
    /// </summary>
    /// <remarks>
    /// <para>
    /// In addition to containing the individual RegistersMap objects available, this class
    /// also encapsulates the overall model that has been instantiated from the passed in
    /// XML definition, so long as it has been correctly created as a Yoda memory map.
    /// </para>
    /// </remarks>
    internal class MemoryMapFactory
    {
        #region Private members

        /// <summary>
        /// Filled only by a call with index 0. Later indices read this cached map.
        /// </summary>
        private IMemoryMap memoryMap;

        #endregion Private members

        #region Public methods

        /// <summary>
        /// Get the specified RegisterMap instance from the memory map.
        /// </summary>
        /// <param name="index">The desired RegisterMap instance index.</param>
        /// <returns>The RegisterMap at the specified index, or null.</returns>
        public IRegisterMap GetRegisterMap(string _fileName, int index)
        {
            int registerCount;
            // Index 0 builds the map from the file. Any other index reuses the map built by an
            // earlier index-0 call, so an index above 0 must never be the first call.
            if (index == 0)
            {
                /*
                * The memory map modeling is based on standard interfaces with Yoda being one implementation of
                * those interfaces. The only Yoda specific part here is the initial creation of the memory map.
                */
                YodaMemoryMapFactory modelFactory = new YodaMemoryMapFactory();

                /* This step is required once in DeviceHandler library to initialize the Yoda classes for
                   serialization and deserialization of the memory map structure. */
                YodaMemoryMapFactory.InitSerializer();

                // _fileName is used only on the index-0 call and is ignored for other indices.
                memoryMap = modelFactory.CreateMemoryMap("Chip.ADTest", _fileName);
            }

            registerCount = memoryMap.RegisterMaps.Count();
            // An index at or past the register map count returns null rather than throwing.
            if (index < registerCount)
                return memoryMap.RegisterMaps.ElementAt(index);
            else
                return null;
        }

        #endregion Public methods
    }
}
