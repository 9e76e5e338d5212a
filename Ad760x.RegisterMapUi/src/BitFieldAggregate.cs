using System;
using System.Windows.Forms;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using System.Drawing;
using System.Globalization;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class represents a IBitField object encapsulating the field using a collection
    /// of IBitSlice objects for the individual segments of the field. It includes a UserControl
    /// containing the user interface (UI) representation of the bitfield, with the property that it
    /// determined by the Group of the BitField's Element's Group. Values of each field are also
    /// updated based on values in the UI.
    /// </summary>
    /// <remarks>
    /// Access to the UI components such as checkboxes is provided if needed for other purposes.
    /// These components will be under regular programmatic control of this class.
    /// </remarks>
    public class BitFieldAggregate
    {
        /// <summary>
        /// Labels turn bold when the field differs from its default, so the two fonts must share a
        /// family and size to keep the layout steady.
        /// </summary>
        private Font defaultFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
        private Font changedFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

        /// <summary>
        /// The bitField thats being encapsulated.
        /// </summary>
        public IBitField BitField { get; private set; }

        /// <summary>
        /// The 'Data' component control such as a text box or checkbox.
        /// </summary>
        public Control Control { get; private set; }

        /// <summary>
        /// The text component such as a Label.
        /// </summary>
        public Label NameLabel { get; private set; }

        /// <summary>
        /// Binary weight of the bitfield's lowest bit within the register.
        /// </summary>
        public int BinaryWeight { get; private set; }

        /// <summary>
        /// Default value of the bitfield.
        /// </summary>
        public int DefaultValue { get; private set; }

        /// <summary>
        /// Current value of the bitfield.
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// bitField Bit Width
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// Indicates if the fields value has been successfully updated.
        /// </summary>
        public bool Valid { get; private set; }

        /// <summary>
        /// Create an instance of the BitFieldAggregate object.
        /// </summary>
        /// <param name="bitField">The encapsulated bit field.</param>
        /// <param name="control">The interactive UI control.</param>
        /// <param name="nameLabel">The non-interactive UI label.</param>
        public BitFieldAggregate(IBitField bitField, IBitSlice bitSlice, Control control, Label nameLabel)
        {
            BitField = bitField;
            Control = control;
            NameLabel = nameLabel;
            // The weight is 2 raised to the slice's low bit position, so a field starting at bit 3
            // has weight 8 and adds Value * 8 to the register total.
            BinaryWeight = (int)Math.Pow(2, bitSlice.TargetBinding.LowBitPosition);
            // The default comes from the slice data and not the whole field, so a field split
            // across registers holds only this register's part.
            DefaultValue = (int)bitSlice.Data;
            Value = DefaultValue;
            Width = bitField.Width;
        }

        /// <summary>
        /// Updates the 'Data' value represented by the bit field to that of the UI control.
        /// </summary>
        public int UpdateValue()
        {
            // The code returned here is what RegisterAggregate.Recalculate uses to pick its error
            // text, so the numbering must stay in step with it.
            int errorCode = 0;      // 0: no errors, 1: not a valid hex, 2: outside of accepted range
            // Valid starts false, so a control of any type not handled below leaves the field
            // invalid and its Value unchanged.
            Valid = false;
            if (Control is CheckBox)        // for checkbox GUI
            {
                if (((CheckBox)Control).Checked)
                    Value = 1;
                else
                    Value = 0;

                Valid = true;
            }
            else if (Control is MaskedTextBox)     // for text box GUI
            {
                Control = Control as MaskedTextBox;

                int result;                                 // used to store parsing results
                string controlText = Control.Text;          // store control text into a string object

                // Check if string begins with '0x', if it does remove those characters to check if the rest is a valid hex
                if (!(controlText.Length < 3))
                    if (controlText.Substring(0, 2) == "0x" || controlText.Substring(0, 2) == "0X")
                        controlText = controlText.Substring(2, controlText.Length - 2);

                // AllowHexSpecifier does not accept a "0x" prefix, which is why the prefix is
                // removed first.
                bool success = Int32.TryParse(controlText, NumberStyles.AllowHexSpecifier, null, out result);   // test parse into hex integer

                if (success) // is valid hex
                {
                    // A field of width w accepts 0 to 2^w - 1, so a 3-bit field accepts 0x0 to
                    // 0x7. A value of 0x8 gives error code 2.
                    if ((result >= 0) && (result < Math.Pow(2, BitField.Width)))
                    {
                        Value = result;
                        Valid = true;
                    }
                    else
                    {
                        errorCode = 2;      // is outside of accepted range, update error
                        // -1 marks the field as unusable. The caller stops summing as soon as it
                        // sees a nonzero error code.
                        Value = -1;
                    }
                }
                else // not a valid hex
                {
                    errorCode = 1;       // is not a valid hex, update error
                    Value = -1;
                }
            }
            else if (Control is ComboBox)      // for combo box GUI
            {
                // If nothing is selected, the previous Value is kept, yet the field is still
                // marked valid.
                if (((ComboBox)Control).SelectedValue != null)
                    Value = (int)((ComboBox)Control).SelectedValue;

                Valid = true;
            }

            // The label turns bold only for a valid value that differs from the default. Invalid
            // input shows the default font.
            if (Value != DefaultValue && Valid)
                NameLabel.Font = changedFont;
            else
                NameLabel.Font = defaultFont;

            return errorCode;
        }

        /// <summary>
        /// Sets the bitfield to reflect its DefaultValue.
        /// </summary>
        public void SetToDefault()
        {
            Value = DefaultValue;
            Valid = true;
            if (Control is CheckBox)        // for checkbox GUI
            {
                if (DefaultValue == 1)
                    ((CheckBox)Control).Checked = true;
                else
                    ((CheckBox)Control).Checked = false;
            }
            else if (Control is MaskedTextBox)     // for text box GUI
            {
                ((MaskedTextBox)Control).Text = "0x" + Value.ToString("X2");
            }
            else if (Control is ComboBox)      // for combo box GUI
            {
                ((ComboBox)Control).SelectedValue = Value;
            }
        }

        /// <summary>
        /// Updates both Value and the control. A value of 1 checks a checkbox and any other value
        /// clears it.
        /// </summary>
        public void SetValue(int _value)
        {
            Value = _value;
            Valid = true;
            if (Control is CheckBox)        // for checkbox GUI
            {
                if (_value == 1)
                    ((CheckBox)Control).Checked = true;
                else
                    ((CheckBox)Control).Checked = false;
            }
            else if (Control is MaskedTextBox)     // for text box GUI
            {
                // Fields wider than 4 bits are shown with two hex digits and narrower ones with
                // one, for example 0x5 for a 3-bit field.
                if (Width >4)
                    ((MaskedTextBox)Control).Text = "0x" + _value.ToString("X2");
                else
                    ((MaskedTextBox)Control).Text = "0x" + _value.ToString("X1");
            }
            else if (Control is ComboBox)      // for combo box GUI
            {
                ((ComboBox)Control).SelectedValue = _value;
            }
        }

        /// <summary>
        /// Writes the text only and leaves Value and Valid unchanged, so the register totals update
        /// only after the next UpdateValue.
        /// </summary>
        public void SetText(string _value)
        {
            ((MaskedTextBox)Control).Text = _value;
        }
    }
}
