using System;
using System.Collections.Generic;
using System.Linq;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using System.Windows.Forms;
using System.Drawing;
using AnalogDevices.Csa.Evaluation.Devices.Parameters;
using System.Numerics;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class represents an IRegister object, with encapsulates a collection of
    /// BitFields objects and models a register that may be read from and written to.
    /// It includes a UserControl containing the user interface (UI) representation of the
    /// RegisterMap, which may be included in a parent container.
    /// </summary>
    /// <remarks>
    /// Access to the UI components such as the register table layout is provided if needed for other purposes.
    /// These components will be under regular programmatic control of this class
    /// The BitFields array object encapsulates a collection of UI controls and labels
    /// within this parent container, under programmatic control of BitField objects.
    /// </remarks>
    public class RegisterAggregate
    {
        private Font defaultFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
        private Font changedFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        private Font errorFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);

        /// <summary>
        /// The encapsulated register.
        /// </summary>
        public IRegister Register { get; private set; }

        /// <summary>
        /// The encapsulated list of bit fields.
        /// </summary>
        public List<BitFieldAggregate> BitFields { get; private set; }

        /// <summary>
        /// Bit field count.
        /// </summary>
        public int BitFieldCount { get; private set; }

        /// <summary>
        /// Register Default data.
        /// </summary>
        public BigInteger DefaultValue { get; private set; }

        /// <summary>
        /// Register Data.
        /// </summary>
        public BigInteger Value { get; private set; }

        /// <summary>
        /// Indicates if the register is to be read only or not.
        /// </summary>
        public bool ReadOnly { get; private set; }

        /// <summary>
        /// Register address
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// Indicates if the fields value has been successfully updated.
        /// </summary>
        public bool Valid { get; private set; }


        /// <summary>
        /// The register table layout panel.
        /// </summary>
        public DBTableLayoutPanel TableLayoutPanel { get; private set; }

        /// <summary>
        /// The register name label.
        /// </summary>
        public Label NameLabel { get; private set; }

        /// <summary>
        /// The register value label.
        /// </summary>
        public Label ValueLabel { get; private set; }

        /// <summary>
        /// Create an instance of the RegisterAggregate object.
        /// </summary>
        /// <param name="register">The encapsulated register.</param>
        /// <param name="readOnly">Determines, if register is to be read only or not.</param>
        public RegisterAggregate(IRegister register, bool readOnly, DBTableLayoutPanel tableLayoutPanel, Label nameLabel, Label valueLabel)
        {
            Register = register;
            ReadOnly = readOnly;
            // The bit field count is fixed here and caps AddBitField, so any bit field added after
            // the cap is silently dropped.
            BitFieldCount = Register.GetBitFieldsWithinElement(true).Count();
            TableLayoutPanel = tableLayoutPanel;
            NameLabel = nameLabel;
            ValueLabel = valueLabel;
            DefaultValue = Register.GetData(DeviceDataLevel.Typed);
            Value = DefaultValue;
            BitFields = new List<BitFieldAggregate>();
            Address = register.Address;
        }

        /// <summary>
        /// Add a bit field to the list of BitField objects and update the layout panel such that control and label are a the required locations.
        /// </summary>
        /// <param name="bitField">The encapsulated bit field.</param>
        /// <param name="control">The interactive UI control.</param>
        /// <param name="nameLabel">The non-interactive UI label.</param>
        public void AddBitField(IBitField bitField, IBitSlice bitSlice, Control control, Label nameLabel)
        {
            if (BitFields.Count < BitFieldCount)
            {
                BitFieldAggregate bitFieldGroup = new BitFieldAggregate(bitField, bitSlice, control, nameLabel);
                // Each field is set to its default as it is added, so the control starts out
                // showing the default value.
                bitFieldGroup.SetToDefault();
                BitFields.Add(bitFieldGroup);
            }
        }

        /// <summary>
        /// Update values in the register.Internally calls Update method for each bit field.
        /// </summary>
        public void Recalculate()
        {
            int errorCode = 0;                      // 0: no error, 1: not a valid hex, 2: out of range 
            BigInteger value = 0;                          // temp holder for value

            // Summing stops at the first invalid field, so the total is dropped and the error code
            // of that first field decides the message.
            foreach (BitFieldAggregate bitField in BitFields)
            {
                errorCode = bitField.UpdateValue();
                if (errorCode > 0)
                    break;
                // Each field adds Value times its weight. For example, a 2-bit field of value 3 at
                // bit 4 adds 48.
                value = value + (bitField.BinaryWeight * bitField.Value);
            }

            if (errorCode == 1)
            {
                ValueLabel.Text = RegisterMapTooltips.notAHex;
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
                Value = -1;
                Valid = false;
            }
            else if (errorCode == 2)
            {
                ValueLabel.Text = RegisterMapTooltips.outOfRange;
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
                Value = -1;
                Valid = false;
            }
            else
            {
                Value = value;
                Valid = true;
                string regString = Value.ToString("X2");
                // The "X2" format of a BigInteger can add a leading 0 sign digit when the top bit
                // is set, for example 0x80 formats as "080". Removing the first character when the
                // string is longer than 2 gives "80". The same step is used in Refresh and
                // SetToDefault.
                if (regString.Length > 2)
                    regString = regString.Substring(1, regString.Length - 1);

                regString = "0x" + regString;

                ValueLabel.Text = regString;

                if (Value == DefaultValue)
                {
                    ValueLabel.Font = defaultFont;
                    ValueLabel.ForeColor = Color.Black;
                }
                else
                {
                    ValueLabel.Font = changedFont;
                    ValueLabel.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Sets the register and its encapsulated bit fields to default values.
        /// </summary>
        public void SetToDefault()
        {
            BigInteger value = 0;
            string regString;
            
            

            Valid = true;
            foreach (BitFieldAggregate bitField in BitFields)
            {
                bitField.SetToDefault();
                // A field split across several registers adds only the slices that belong to this
                // register, using the slice's stored data instead of the field's weighted value.
                if (bitField.BitField.Slices.Count() == 1)
                    value = value + (bitField.BinaryWeight * bitField.Value);
                else
                {
                    for (int index = 0; index < bitField.BitField.Slices.Count(); index++)
                    {
                        if(bitField.BitField.Slices.ElementAt(index).TargetBinding.Element.Name == Register.Name)
                            value = value + bitField.BitField.Slices.ElementAt(index).TargetBinding.Element.Data;
                    }
                }
            }

            Value = value;
            regString = Value.ToString("X2");
            if (regString.Length > 2)
                regString = regString.Substring(1, regString.Length - 1);

            regString = "0x" + regString;
            ValueLabel.Text = regString;

            // Here a mismatch is shown in red with the error font, not the green used by
            // Recalculate and Refresh.
            if (Value == DefaultValue)
            {
                ValueLabel.Font = defaultFont;
                ValueLabel.ForeColor = Color.Black;
            }
            else
            {
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Update the UI representation with the underlying register value.
        /// </summary>
        public void Refresh()
        {
            BigInteger value = 0;                          // temp holder for value

            Valid = true;
            foreach (BitFieldAggregate bitField in BitFields)
            {
                // Invalid fields are left out of the sum. If any field is invalid, Value and the
                // label keep their previous contents.
                if (bitField.Valid)
                    value = value + (bitField.BinaryWeight * bitField.Value);
                else
                    Valid = false;
            }

            if (Valid)
            {
                Value = value;
                string regString = Value.ToString("X2");
                if (regString.Length > 2)
                    regString = regString.Substring(1, regString.Length - 1);

                regString = "0x" + regString;

                ValueLabel.Text = regString;

                if (Value == DefaultValue)
                {
                    ValueLabel.Font = defaultFont;
                    ValueLabel.ForeColor = Color.Black;
                }
                else
                {
                    ValueLabel.Font = changedFont;
                    ValueLabel.ForeColor = Color.Green;
                }
            }
        }
    }
}
