// Stand-in for the memory-map library that Ad760x.RegisterMapUi is written against and that
// cannot be had. Written from its callers in this repository: it reads a plain XML definition file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Xml.Linq;

namespace AnalogDevices.Csa.Evaluation.MemoryMap.Yoda
{
    /// <summary>
    /// Builds a memory map from a definition file of this form (address and defaults in hex):
    /// <code>
    /// &lt;MemoryMap&gt;
    ///   &lt;RegisterMap&gt;
    ///     &lt;Register name="CH0_OFFSET_L" address="0x2D" default="0x00" access="RW" /&gt;
    ///     &lt;BitField name="CH0_offset" width="24" default="0x000000"&gt;
    ///       &lt;Slice register="CH0_OFFSET_L" position="0" bits="7:0" /&gt;
    ///     &lt;/BitField&gt;
    ///   &lt;/RegisterMap&gt;
    /// &lt;/MemoryMap&gt;
    /// </code>
    /// A slice puts the field bits "msb:lsb" into its register from bit "position" up. A register
    /// starts at its default, then each field default is written into the field's slices.
    /// </summary>
    public class YodaMemoryMapFactory
    {
        #region Public methods

        /// <summary>
        /// Nothing to prepare: the definition file is read by CreateMemoryMap.
        /// </summary>
        public static void InitSerializer()
        {
        }

        /// <summary>
        /// Reads the definition file and builds its register maps.
        /// </summary>
        /// <param name="_id">Name of the map; not read.</param>
        /// <param name="_fileName">File path, relative to the current directory or else to the program folder; '\' may separate folders.</param>
        /// <returns>The memory map.</returns>
        public IMemoryMap CreateMemoryMap(string _id, string _fileName)
        {
            string path = _fileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

            List<IRegisterMap> registerMaps = new List<IRegisterMap>();
            foreach (XElement registerMapElement in XDocument.Load(path).Root.Elements("RegisterMap"))
            {
                List<Register> registers = registerMapElement.Elements("Register").Select(element => new Register(
                    (string)element.Attribute("name"), (int)ParseNumber((string)element.Attribute("address")),
                    ParseNumber((string)element.Attribute("default")), (string)element.Attribute("access"))).ToList();

                foreach (XElement fieldElement in registerMapElement.Elements("BitField"))
                {
                    BitField bitField = new BitField((string)fieldElement.Attribute("name"), (int)fieldElement.Attribute("width"));
                    BigInteger fieldDefault = ParseNumber((string)fieldElement.Attribute("default"));
                    foreach (XElement sliceElement in fieldElement.Elements("Slice"))
                    {
                        string bits = (string)sliceElement.Attribute("bits");
                        int msb = int.Parse(bits.Split(':')[0]);
                        int lsb = int.Parse(bits.Split(':')[1]);
                        Register register = registers.First(r => r.Name == (string)sliceElement.Attribute("register"));
                        BitSlice bitSlice = new BitSlice(bitField.Name + "[" + bits + "]", bitField, register, (int)sliceElement.Attribute("position"), msb - lsb + 1);
                        bitSlice.Data = fieldDefault >> lsb;
                        bitField.SliceList.Add(bitSlice);
                        register.Slices.Add(bitSlice);
                    }
                }
                registerMaps.Add(new DefinedRegisterMap(registers));
            }
            return new DefinedMemoryMap(registerMaps);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Parses a hex number written with 0x, e.g. "0x1F".
        /// </summary>
        private static BigInteger ParseNumber(string _text)
        {
            return BigInteger.Parse("0" + _text.Substring(2), NumberStyles.AllowHexSpecifier);
        }

        #endregion Private methods
    }
}
