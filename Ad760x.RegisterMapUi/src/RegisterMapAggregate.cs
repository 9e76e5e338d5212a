using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using Microsoft.Win32;
using AnalogDevices.Csa.Evaluation.Devices.Parameters;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation;


namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class represents an IRegisterMap object, which encapsulates a collection of IRegister objects
    /// and models a register map that may be read from and written to. It includes a UserControl containing
    /// the user interface (UI) representation of the RegisterMap, which may be included in a parent container.
    /// </summary>
    /// <remarks>
    /// Access to the UI components such as the register layout is provided if needed for other purposes.
    /// The registers array object encapsulates a collection of RegisterGroup objects within this UI parent container,
    /// under programmatic control of RegisterGroup objects.
    /// </remarks>
    public class RegisterMapAggregate
    {
        /// <summary>
        /// Register count.
        /// </summary>
        public int RegisterCount;

        /// <summary>
        /// The encapsulated list of registers.
        /// </summary>
        public List<RegisterAggregate> Registers { get; private set; }

        /// <summary>
        /// The register map table layout panel.
        /// </summary>
        public DBTableLayoutPanel TableLayoutPanel { get; private set; }

        /// <summary>
        /// Indicates if the fields value has been successfully updated.
        /// </summary>
        public bool Valid { get; private set; }

        /// <summary>
        /// Enum defining Paarts
        /// </summary>
        public PartsWithRegisterMap Part { get; private set; }

        /// <summary>
        /// Create an instance of the RegisterMapAggregate object.
        /// </summary>
        /// <param name="registerMap">The encapsulated register map.</param>
        public RegisterMapAggregate(IRegisterMap registerMap, DBTableLayoutPanel tableLayoutPanel, PartsWithRegisterMap _part)
        {
            // The registerMap argument is not stored. RegisterCount also starts at 0, and
            // AddRegister adds nothing until a caller sets it.
            TableLayoutPanel = tableLayoutPanel;
            Registers = new List<RegisterAggregate>();
            Part = _part;
        }

        /// <summary>
        /// Add a register.
        /// </summary>
        /// <param name="register">The encapsulated register.</param>
        /// <param name="readOnly">Determines, if register is to be read only or not.</param>
        /// <param name="tableLayoutPanel">Indicates the UI control where the panel is located on.</param>
        /// /// <param name="nameLabel">Indicates the UI control where the register name is located.</param>
        /// /// <param name="valueLabel">Indicates the UI control where the register value is located.</param>
        public void AddRegister(IRegister register, bool readOnly, DBTableLayoutPanel tableLayoutPanel, Label nameLabel, Label valueLabel)
        {
            if (Registers.Count < RegisterCount)
            {
                RegisterAggregate registerGroup = new RegisterAggregate(register, readOnly, tableLayoutPanel, nameLabel, valueLabel);
                registerGroup.SetToDefault();
                Registers.Add(registerGroup);
            }
        }

        /// <summary>
        /// Sets the register and its encapsulated bit fields to default values.
        /// </summary>
        public void SetToDefault()
        {
            foreach (RegisterAggregate register in Registers)
            {
                // Registers already at their default are skipped, so their labels are not
                // rewritten.
                if (register.Value != register.DefaultValue)
                    register.SetToDefault();
            }

            Valid = true;
        }

        /// <summary>
        /// Calculates crc for AD4858 register map.
        /// </summary>
        public void AD4858RegisterMapCrc()
        {
            bool registerFound = false;
            string regString;
            string crcString;
            string crc16_H;
            string crc16_L;

            CrcAd4858 crcAd4858 = new CrcAd4858();

            string registerData = "";

            foreach (RegisterAggregate register in Registers)
            {
                // Only registers at addresses 0x25 to 0xB9 are included. Each one is prepended, so
                // the highest address ends up first in the string.
                if (register.Address >= 0x25 && register.Address <= 0xB9)
                {
                    regString = register.Value.ToString("X2");
                    if (regString.Length > 2)
                        regString = regString.Substring(1, regString.Length - 1);

                    registerData = regString + registerData;
                }
            }

            // The CRC is formatted as exactly four hex digits, so the two Substring calls split it
            // into high and low bytes. For example, 1A2B gives "1A" and "2B".
            crcString = crcAd4858.CalculateCrc(registerData, reverseBitsEachByte: true).ToString("X4");
            crc16_H = crcString.Substring(0, 2);
            crc16_L = crcString.Substring(2, 2);
            
            foreach(RegisterAggregate register in Registers)
            {
                // Registers are matched by name. If neither CRC register exists, the message below
                // tells the user the CRC does not apply.
                if (register.Register.Name == "REGMAP_CRC_L")
                {
                    registerFound = true;
                    foreach (BitFieldAggregate bitField in register.BitFields)
                    {
                        if (bitField.BitField.Name.ToUpper() == "REGMAP_CRC")
                            bitField.SetText(crc16_L);
                    }
                }
                else if (register.Register.Name == "REGMAP_CRC_H")
                {
                    registerFound = true;
                    foreach (BitFieldAggregate bitField in register.BitFields)
                    {
                        if (bitField.BitField.Name.ToUpper() == "REGMAP_CRC")
                            bitField.SetText(crc16_H);
                    }
                }
            }

            if(registerFound)
                MessageBox.Show("Register Map CRC calculated for registers 0xBD to 0x25.\nRegisters REGMAP_CRC_L(0x23) and REGMAP_CRC_H(0x24) updated with CRC value.", "Register Map CRC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("Generate Register Map CRC only applies to AD4858 Generic.\nRegister Map CRC is generated internally for AD7606B, AD7606C-16 and AD7606C-18 Generics.\nUser does not have to program Registers with CRC data.", "Register Map CRC", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Update values in the register map.Internally calls Update method for each register.
        /// </summary>
        public void Recalculate()
        {
            bool isRegisterValid = true;
            foreach (RegisterAggregate register in Registers)
            {
                register.Recalculate();

                if (!register.Valid)
                    isRegisterValid = false;
            }

            Valid = isRegisterValid;
        }

        /// <summary>
        /// Update the UI representation with the underlying registers' values.
        /// </summary>
        public void Refresh()
        {
            bool isRegisterValid = true;
            foreach (RegisterAggregate register in Registers)
            {
                register.Refresh();

                if (!register.Valid)
                    isRegisterValid = false;
            }

            Valid = isRegisterValid;
        }

        /// <summary>
        /// Fills a vector of Registers with specific values.
        /// </summary>
        /// <param name="_data">Pairs of register address and register value.</param>
        public string Fill(List<Tuple<int, int>> _data)
        {
            /*
             * One by one set the value of the files, to do so it should compare the address and stop searching when it is found
             * 
             */
            string diff = null;

            // The map is reset to defaults first, so registers missing from _data end up at their
            // defaults.
            SetToDefault();
            /*Go for every element on the data*/
            for (int i = 0; i < _data.Count;)
            {
                /*Go for every Register in the Map*/
                int j = 0;
                while (j < Registers.Count)
                {
                    if (Registers[j].Address == _data[i].Item1)
                    {
                        diff += SetRegisterToValue(Registers[j], _data[i].Item2);

                        
                        /*It set the value*/
                        i++;
                        if (i >= _data.Count)
                            break;
                        j = 0;
                    }
                    else
                        j++;
                }

                /*Address not present in the map, skip it*/
                if (j >= Registers.Count)
                    i++;
            }

            if (!string.IsNullOrEmpty(diff))
            {
                // Removes the trailing ", " left by the last bit field name.
                diff = diff.Substring(0, diff.Length - 2);
            }
            return diff;
        }

        private string SetRegisterToValue(RegisterAggregate _register, int _value)
        {
            string diff = null;

            int value = _value;
            int fieldValue;

            /*
             * Start from Most Significant Bit, Clear everything
             * as you go calculate Suitable and save it
             */
            foreach (BitFieldAggregate bitField in _register.BitFields)
            {
                // All fields are cleared first, so a field whose value fits in nothing stays at 0
                // and the comparison below sees 0.
                bitField.SetValue(0);
            }
            // Walks the fields from the last one down, assuming BitFields are ordered by rising
            // BinaryWeight. For example, 0x35 with weights 1 and 16 gives field 16 = 3 with 5 left
            // over, then field 1 = 5.
            for (int j = _register.BitFieldCount - 1; j >= 0; j--)
            {
                /* I Want a value equal or bigger than BinaryWeight*/
                if (value >= _register.BitFields[j].BinaryWeight)
                {
                    // Integer division by the weight. The quotient is not capped to the field
                    // width, so a value too big for the top field lands there whole.
                    fieldValue = (int)Math.Floor(1.0 * value / _register.BitFields[j].BinaryWeight);
                    if (_register.BitFields[j].Value != fieldValue)
                    {
                        _register.BitFields[j].SetValue(fieldValue);
                        /*Un-set the value that was set*/
                        value -= _register.BitFields[j].BinaryWeight * fieldValue;
                        // A field's name is added to the list only when the new value differs from
                        // its default, not whenever the field is written.
                        if (_register.BitFields[j].DefaultValue != fieldValue)
                            diff += _register.BitFields[j].BitField.Name.ToUpper() + ", ";

                        if (value == 0)
                            break;
                        
                        if (value < 0)
                            throw new Exception("Wrong calculation!");
                    }
                }
            }

            _register.Refresh();
            // Throws if the fields cannot hold the value exactly. Fill does not catch this, so it
            // reaches the caller.
            if(_register.Value != _value)
                throw new Exception("Wrong final register value!");

            if (!_register.Valid)
                throw new Exception("Invalid register value!");

            return diff;
        }
    }
}
