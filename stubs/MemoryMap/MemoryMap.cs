// Stand-in for the memory-map library that Ad760x.RegisterMapUi is written against and that
// cannot be had. Written from its callers in this repository: it holds only the members they use.
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using AnalogDevices.Csa.Evaluation.Devices.Parameters;

namespace AnalogDevices.Csa.Evaluation.MemoryMap
{
    #region Interfaces

    /// <summary>
    /// A memory map read from a definition file.
    /// </summary>
    public interface IMemoryMap
    {
        /// <summary>
        /// The register maps of the file, in file order.
        /// </summary>
        IEnumerable<IRegisterMap> RegisterMaps { get; }
    }

    /// <summary>
    /// A register map: a set of registers.
    /// </summary>
    public interface IRegisterMap
    {
        /// <summary>
        /// The registers, in file order.
        /// </summary>
        IEnumerable<IRegister> Registers { get; }
    }

    /// <summary>
    /// A register. It keeps its data; its bit slices read and write their bits of that data.
    /// </summary>
    public interface IRegister
    {
        /// <summary>
        /// Register name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Register address.
        /// </summary>
        int Address { get; }

        /// <summary>
        /// Access: "R" (read only) or "RW".
        /// </summary>
        string Access { get; }

        /// <summary>
        /// Current register data.
        /// </summary>
        BigInteger Data { get; }

        /// <summary>
        /// Returns the current register data.
        /// </summary>
        /// <param name="_level">Only DeviceDataLevel.Typed exists.</param>
        BigInteger GetData(DeviceDataLevel _level);

        /// <summary>
        /// Returns every bit field with a slice in this register, split fields included, in rising
        /// bit position of that slice.
        /// </summary>
        /// <param name="_includeSplitFields">Callers pass true; the value is not read.</param>
        IEnumerable<IBitField> GetBitFieldsWithinElement(bool _includeSplitFields);
    }

    /// <summary>
    /// A bit field: one slice per register that holds a part of it.
    /// </summary>
    public interface IBitField
    {
        /// <summary>
        /// Bit field name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Width of the whole field in bits.
        /// </summary>
        int Width { get; }

        /// <summary>
        /// The slices of the field.
        /// </summary>
        IEnumerable<IBitSlice> Slices { get; }
    }

    /// <summary>
    /// The part of a bit field held by one register.
    /// </summary>
    public interface IBitSlice
    {
        /// <summary>
        /// Field name followed by the field bits of this slice, e.g. "CH0_offset[15:8]".
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The slice bits, right-aligned; reads and writes the register data.
        /// </summary>
        BigInteger Data { get; set; }

        /// <summary>
        /// Where the slice sits.
        /// </summary>
        IBitBinding TargetBinding { get; }
    }

    /// <summary>
    /// The register of a slice and the position of the slice in it.
    /// </summary>
    public interface IBitBinding
    {
        /// <summary>
        /// The register holding the slice.
        /// </summary>
        IRegister Element { get; }

        /// <summary>
        /// Register bit of the slice's lowest bit.
        /// </summary>
        int LowBitPosition { get; }
    }

    #endregion Interfaces

    #region Implementations

    /// <summary>
    /// Memory map built by YodaMemoryMapFactory.
    /// </summary>
    internal class DefinedMemoryMap : IMemoryMap
    {
        public DefinedMemoryMap(List<IRegisterMap> _registerMaps)
        {
            RegisterMaps = _registerMaps;
        }

        public IEnumerable<IRegisterMap> RegisterMaps { get; private set; }
    }

    /// <summary>
    /// Register map built by YodaMemoryMapFactory.
    /// </summary>
    internal class DefinedRegisterMap : IRegisterMap
    {
        public DefinedRegisterMap(List<Register> _registers)
        {
            Registers = _registers;
        }

        public IEnumerable<IRegister> Registers { get; private set; }
    }

    /// <summary>
    /// Register holding its data and the slices placed in it.
    /// </summary>
    internal class Register : IRegister
    {
        /// <summary>
        /// The slices placed in this register.
        /// </summary>
        internal List<BitSlice> Slices = new List<BitSlice>();

        public Register(string _name, int _address, BigInteger _data, string _access)
        {
            Name = _name;
            Address = _address;
            Data = _data;
            Access = _access;
        }

        public string Name { get; private set; }
        public int Address { get; private set; }
        public string Access { get; private set; }
        public BigInteger Data { get; internal set; }

        public BigInteger GetData(DeviceDataLevel _level)
        {
            return Data;
        }

        public IEnumerable<IBitField> GetBitFieldsWithinElement(bool _includeSplitFields)
        {
            return Slices.OrderBy(slice => slice.LowBitPosition).Select(slice => slice.Field);
        }
    }

    /// <summary>
    /// Bit field with its slices.
    /// </summary>
    internal class BitField : IBitField
    {
        internal List<BitSlice> SliceList = new List<BitSlice>();

        public BitField(string _name, int _width)
        {
            Name = _name;
            Width = _width;
        }

        public string Name { get; private set; }
        public int Width { get; private set; }
        public IEnumerable<IBitSlice> Slices { get { return SliceList; } }
    }

    /// <summary>
    /// Slice of a bit field; it is its own binding to the register.
    /// </summary>
    internal class BitSlice : IBitSlice, IBitBinding
    {
        private Register register;
        private BigInteger mask;

        public BitSlice(string _name, BitField _field, Register _register, int _lowBitPosition, int _width)
        {
            Name = _name;
            Field = _field;
            register = _register;
            LowBitPosition = _lowBitPosition;
            mask = (BigInteger.One << _width) - 1;
        }

        public string Name { get; private set; }
        public BitField Field { get; private set; }
        public int LowBitPosition { get; private set; }
        public IRegister Element { get { return register; } }
        public IBitBinding TargetBinding { get { return this; } }

        public BigInteger Data
        {
            get { return (register.Data >> LowBitPosition) & mask; }
            set { register.Data = (register.Data & ~(mask << LowBitPosition)) | ((value & mask) << LowBitPosition); }
        }
    }

    #endregion Implementations
}
