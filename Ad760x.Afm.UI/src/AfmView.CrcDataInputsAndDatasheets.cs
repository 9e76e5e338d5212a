/*
 * Each CRC text box handler here reads a value from its box, and only when TextBoxTryParseHex
 * accepts it writes that value into the same-named Crc property of both input.ConfigA and
 * input.ConfigB, then clears the error label tied to that box. Every handler does nothing while
 * suppressEvents is true; otherwise it calls SetButtonIcon whether or not the parse succeeded.
 * Serial boxes take their length limit from GetCrcSerialMaxCharacters, parallel boxes from
 * GetCrcParallelMaxCharacters, and the OrUr and SoftSpan boxes pass a fixed 1. Help menu items
 * open fixed datasheet addresses and drop any launch failure. A further menu item writes a
 * parameter script built from ConfigA input and output values to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView
        : Form, IAfmView
    {
        /// <summary>
        /// Eight-output box F writes EightSdoF0. It is one of three boxes (F, G, H) that clear two
        /// labels each, pairing F with crcSdo5Label, G with crcSdo6Label and H with crcSdo7Label.
        /// </summary>
        private void crc8DoutFTextBox_TextChanged(object sender, EventArgs e)
        {
            // While suppressEvents is true the whole handler is skipped, including the icon
            // refresh, so text set under that flag never reaches input.
            if (this.suppressEvents == false)
            {
                int value;
                // The sender is cast to TextBox, so wiring this handler to any other control type
                // throws InvalidCastException. When the parse fails, input keeps its last accepted
                // value and neither label is cleared.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    // Writing the same value into ConfigA and ConfigB keeps the two configurations
                    // equal for this field; an edit here cannot change one without the other.
                    this.input.ConfigA.Crc.EightSdoF0 = value;
                    this.input.ConfigB.Crc.EightSdoF0 = value;

                    // A valid F entry clears both crc8DoutFLabel and crcSdo5Label, so an error
                    // shown on either label goes away after one good entry in this box.
                    ClearError(this.crc8DoutFLabel);
                    ClearError(this.crcSdo5Label);
                }

                // Runs after the input update and on both the success and failure paths, so the
                // icon always reflects the state left by this keystroke.
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Box G writes EightSdoG0 in both configurations and pairs with crcSdo6Label.
        /// </summary>
        private void crc8DoutGTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                // Same serial limit as box F; a rejected entry leaves EightSdoG0 unchanged in both
                // configurations.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.EightSdoG0 = value;
                    this.input.ConfigB.Crc.EightSdoG0 = value;

                    // Clearing crcSdo6Label as well as crc8DoutGLabel follows the F-to-5, G-to-6
                    // pattern.
                    ClearError(this.crc8DoutGLabel);
                    ClearError(this.crcSdo6Label);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Box H writes EightSdoH0 and completes the pattern by pairing with crcSdo7Label.
        /// </summary>
        private void crc8DoutHTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.EightSdoH0 = value;
                    this.input.ConfigB.Crc.EightSdoH0 = value;

                    // Both labels are cleared only on a successful parse; a failed parse leaves
                    // them as they were.
                    ClearError(this.crc8DoutHLabel);
                    ClearError(this.crcSdo7Label);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Four-output boxes come in pairs (A0/A1 through D0/D1) that write the properties ending
        /// in 0 and 1. Both boxes of a pair clear the same label, so a valid entry in either one
        /// clears it.
        /// </summary>
        private void crc4DoutA0TextBox_TextChanged(object sender, EventArgs e)
        {
            // Skipped entirely while suppressEvents is true, as in every handler here.
            if (this.suppressEvents == false)
            {
                int value;
                // Every four-output box uses the serial length limit, the same one the
                // eight-output boxes use.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    // A0 fills FourSdoA0 in both configurations; its partner box A1 fills
                    // FourSdoA1.
                    this.input.ConfigA.Crc.FourSdoA0 = value;
                    this.input.ConfigB.Crc.FourSdoA0 = value;

                    // Because A0 and A1 share crc4DoutALabel, a valid A0 entry clears the label
                    // even while A1 still holds text that would not parse.
                    ClearError(this.crc4DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Second box of the A pair, writing FourSdoA1.
        /// </summary>
        private void crc4DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoA1 = value;
                    this.input.ConfigB.Crc.FourSdoA1 = value;

                    // Clears the same crc4DoutALabel that A0 clears.
                    ClearError(this.crc4DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// B pair, first box: writes FourSdoB0 and clears crc4DoutBLabel.
        /// </summary>
        private void crc4DoutB0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoB0 = value;
                    this.input.ConfigB.Crc.FourSdoB0 = value;

                    // Shared with B1, so the last valid entry in either B box decides whether the
                    // label is cleared.
                    ClearError(this.crc4DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// B pair, second box: writes FourSdoB1.
        /// </summary>
        private void crc4DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoB1 = value;
                    this.input.ConfigB.Crc.FourSdoB1 = value;

                    ClearError(this.crc4DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// C pair, first box: writes FourSdoC0 and shares crc4DoutCLabel with C1.
        /// </summary>
        private void crc4DoutC0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoC0 = value;
                    this.input.ConfigB.Crc.FourSdoC0 = value;

                    ClearError(this.crc4DoutCLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// C pair, second box: writes FourSdoC1.
        /// </summary>
        private void crc4DoutC1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoC1 = value;
                    this.input.ConfigB.Crc.FourSdoC1 = value;

                    ClearError(this.crc4DoutCLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// D pair, first box: writes FourSdoD0 and shares crc4DoutDLabel with D1.
        /// </summary>
        private void crc4DoutD0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoD0 = value;
                    this.input.ConfigB.Crc.FourSdoD0 = value;

                    ClearError(this.crc4DoutDLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// D pair, second box: writes FourSdoD1; this is the last of the eight four-output boxes.
        /// </summary>
        private void crc4DoutD1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.FourSdoD1 = value;
                    this.input.ConfigB.Crc.FourSdoD1 = value;

                    ClearError(this.crc4DoutDLabel);
                }

                // The icon refresh runs even when the D1 text is rejected.
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Two-output boxes A0 to A3 write TwoSdoA0 to TwoSdoA3, and all four share
        /// crc2DoutALabel.
        /// </summary>
        private void crc2DoutA0TextBox_TextChanged(object sender, EventArgs e)
        {
            // When suppressEvents is true none of the code below runs.
            if (this.suppressEvents == false)
            {
                int value;
                // Same serial limit as the four- and eight-output boxes.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    // Written to both ConfigA and ConfigB, so the two configurations never differ
                    // in TwoSdoA0 through this path.
                    this.input.ConfigA.Crc.TwoSdoA0 = value;
                    this.input.ConfigB.Crc.TwoSdoA0 = value;

                    // Any one of the four A boxes with a valid entry clears this shared label.
                    ClearError(this.crc2DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoA1 and clears the shared crc2DoutALabel.
        /// </summary>
        private void crc2DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoA1 = value;
                    this.input.ConfigB.Crc.TwoSdoA1 = value;

                    ClearError(this.crc2DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoA2; a parse failure leaves the stored TwoSdoA2 unchanged.
        /// </summary>
        private void crc2DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoA2 = value;
                    this.input.ConfigB.Crc.TwoSdoA2 = value;

                    ClearError(this.crc2DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoA3, the last of the four A slots.
        /// </summary>
        private void crc2DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoA3 = value;
                    this.input.ConfigB.Crc.TwoSdoA3 = value;

                    ClearError(this.crc2DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// B0 to B3 write TwoSdoB0 to TwoSdoB3 and share crc2DoutBLabel.
        /// </summary>
        private void crc2DoutB0TextBox_TextChanged(object sender, EventArgs e)
        {
            // Skipped while suppressEvents is true.
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    // TwoSdoB0 receives the parsed value in both configurations.
                    this.input.ConfigA.Crc.TwoSdoB0 = value;
                    this.input.ConfigB.Crc.TwoSdoB0 = value;

                    ClearError(this.crc2DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoB1 and clears crc2DoutBLabel.
        /// </summary>
        private void crc2DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoB1 = value;
                    this.input.ConfigB.Crc.TwoSdoB1 = value;

                    ClearError(this.crc2DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoB2 and clears crc2DoutBLabel.
        /// </summary>
        private void crc2DoutB2TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoB2 = value;
                    this.input.ConfigB.Crc.TwoSdoB2 = value;

                    ClearError(this.crc2DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes TwoSdoB3, the last of the four B slots.
        /// </summary>
        private void crc2DoutB3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.TwoSdoB3 = value;
                    this.input.ConfigB.Crc.TwoSdoB3 = value;

                    ClearError(this.crc2DoutBLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// One-output boxes A0 to A7 write OneSdoA0 to OneSdoA7. All eight boxes share
        /// crc1DoutALabel.
        /// </summary>
        private void crc1DoutA0TextBox_TextChanged(object sender, EventArgs e)
        {
            // Skipped while suppressEvents is true.
            if (this.suppressEvents == false)
            {
                int value;
                // Serial limit applies to all eight one-output boxes.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    // OneSdoA0 is set in both configurations; OneSdoA1 to OneSdoA7 follow in the
                    // next seven handlers.
                    this.input.ConfigA.Crc.OneSdoA0 = value;
                    this.input.ConfigB.Crc.OneSdoA0 = value;

                    // A valid entry in any of the eight boxes clears the one shared label.
                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA1.
        /// </summary>
        private void crc1DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA1 = value;
                    this.input.ConfigB.Crc.OneSdoA1 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA2.
        /// </summary>
        private void crc1DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA2 = value;
                    this.input.ConfigB.Crc.OneSdoA2 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA3.
        /// </summary>
        private void crc1DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA3 = value;
                    this.input.ConfigB.Crc.OneSdoA3 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA4.
        /// </summary>
        private void crc1DoutA4TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA4 = value;
                    this.input.ConfigB.Crc.OneSdoA4 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA5.
        /// </summary>
        private void crc1DoutA5TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA5 = value;
                    this.input.ConfigB.Crc.OneSdoA5 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA6.
        /// </summary>
        private void crc1DoutA6TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA6 = value;
                    this.input.ConfigB.Crc.OneSdoA6 = value;

                    ClearError(this.crc1DoutALabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OneSdoA7, the last of the eight one-output slots.
        /// </summary>
        private void crc1DoutA7TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.OneSdoA7 = value;
                    this.input.ConfigB.Crc.OneSdoA7 = value;

                    ClearError(this.crc1DoutALabel);
                }

                // Refreshes the icon after the last one-output slot, whether or not the parse
                // succeeded.
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Parallel boxes use GetCrcParallelMaxCharacters instead of the serial limit. Sdo0 to Sdo7
        /// go to Parallel0 to Parallel7.
        /// </summary>
        private void crcParallelSdo0TextBox_TextChanged(object sender, EventArgs e)
        {
            // Skipped while suppressEvents is true.
            if (this.suppressEvents == false)
            {
                int value;
                // The parallel limit comes from its own method, so parallel boxes can accept a
                // different number of characters than the serial ones.
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    // Parallel0 is set in both configurations; each later parallel box writes the
                    // slot with its own index.
                    this.input.ConfigA.Crc.Parallel0 = value;
                    this.input.ConfigB.Crc.Parallel0 = value;

                    // All eight parallel boxes share crcParallelSdoLabel, so one valid entry among
                    // them clears it.
                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel1.
        /// </summary>
        private void crcParallelSdo1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel1 = value;
                    this.input.ConfigB.Crc.Parallel1 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel2.
        /// </summary>
        private void crcParallelSdo2TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel2 = value;
                    this.input.ConfigB.Crc.Parallel2 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel3.
        /// </summary>
        private void crcParallelSdo3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel3 = value;
                    this.input.ConfigB.Crc.Parallel3 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel4.
        /// </summary>
        private void crcParallelSdo4TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel4 = value;
                    this.input.ConfigB.Crc.Parallel4 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel5.
        /// </summary>
        private void crcParallelSdo5TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel5 = value;
                    this.input.ConfigB.Crc.Parallel5 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel6.
        /// </summary>
        private void crcParallelSdo6TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel6 = value;
                    this.input.ConfigB.Crc.Parallel6 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes Parallel7, the last parallel slot.
        /// </summary>
        private void crcParallelSdo7TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out value))
                {
                    this.input.ConfigA.Crc.Parallel7 = value;
                    this.input.ConfigB.Crc.Parallel7 = value;

                    ClearError(this.crcParallelSdoLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Unlike the shared-label groups above, each OrUr box clears only its own label,
        /// crcSdo0OrUrLabel through crcSdo7OrUrLabel.
        /// </summary>
        private void crcSdo0OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                // The limit is the literal 1 rather than a value from GetCrcSerialMaxCharacters or
                // GetCrcParallelMaxCharacters.
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    // OrUr0 is written to both configurations; boxes 1 to 7 write OrUr1 to OrUr7
                    // the same way.
                    this.input.ConfigA.Crc.OrUr0 = value;
                    this.input.ConfigB.Crc.OrUr0 = value;

                    // A valid entry clears only crcSdo0OrUrLabel, so errors on the other OrUr
                    // boxes stay visible.
                    ClearError(this.crcSdo0OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr1 and clears crcSdo1OrUrLabel.
        /// </summary>
        private void crcSdo1OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr1 = value;
                    this.input.ConfigB.Crc.OrUr1 = value;

                    ClearError(this.crcSdo1OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr2 and clears crcSdo2OrUrLabel.
        /// </summary>
        private void crcSdo2OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr2 = value;
                    this.input.ConfigB.Crc.OrUr2 = value;

                    ClearError(this.crcSdo2OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr3 and clears crcSdo3OrUrLabel.
        /// </summary>
        private void crcSdo3OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr3 = value;
                    this.input.ConfigB.Crc.OrUr3 = value;

                    ClearError(this.crcSdo3OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr4 and clears crcSdo4OrUrLabel.
        /// </summary>
        private void crcSdo4OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr4 = value;
                    this.input.ConfigB.Crc.OrUr4 = value;

                    ClearError(this.crcSdo4OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr5 and clears crcSdo5OrUrLabel; this is a different label from crcSdo5Label,
        /// which box F clears.
        /// </summary>
        private void crcSdo5OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr5 = value;
                    this.input.ConfigB.Crc.OrUr5 = value;

                    ClearError(this.crcSdo5OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr6 and clears crcSdo6OrUrLabel.
        /// </summary>
        private void crcSdo6OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr6 = value;
                    this.input.ConfigB.Crc.OrUr6 = value;

                    ClearError(this.crcSdo6OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes OrUr7 and clears crcSdo7OrUrLabel.
        /// </summary>
        private void crcSdo7OrUrTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.OrUr7 = value;
                    this.input.ConfigB.Crc.OrUr7 = value;

                    ClearError(this.crcSdo7OrUrLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// SoftSpan boxes follow the OrUr pattern: a fixed limit of 1 and one label per box.
        /// </summary>
        private void crcSdo0SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                // Same fixed limit of 1 as the OrUr boxes.
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    // SoftSpan0 is written to both configurations.
                    this.input.ConfigA.Crc.SoftSpan0 = value;
                    this.input.ConfigB.Crc.SoftSpan0 = value;

                    // Only crcSdo0SoftSpanLabel is cleared.
                    ClearError(this.crcSdo0SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan1 and clears crcSdo1SoftSpanLabel.
        /// </summary>
        private void crcSdo1SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan1 = value;
                    this.input.ConfigB.Crc.SoftSpan1 = value;

                    ClearError(this.crcSdo1SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan2 and clears crcSdo2SoftSpanLabel.
        /// </summary>
        private void crcSdo2SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan2 = value;
                    this.input.ConfigB.Crc.SoftSpan2 = value;

                    ClearError(this.crcSdo2SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan3 and clears crcSdo3SoftSpanLabel.
        /// </summary>
        private void crcSdo3SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan3 = value;
                    this.input.ConfigB.Crc.SoftSpan3 = value;

                    ClearError(this.crcSdo3SoftSpanLabel);
                }

                if (this.invalidControls.Count == 0)
                    this.state = State.Ready;

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan4 and clears crcSdo4SoftSpanLabel.
        /// </summary>
        private void crcSdo4SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan4 = value;
                    this.input.ConfigB.Crc.SoftSpan4 = value;

                    ClearError(this.crcSdo4SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan5 and clears crcSdo5SoftSpanLabel.
        /// </summary>
        private void crcSdo5SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan5 = value;
                    this.input.ConfigB.Crc.SoftSpan5 = value;

                    ClearError(this.crcSdo5SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan6 and clears crcSdo6SoftSpanLabel.
        /// </summary>
        private void crcSdo6SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan6 = value;
                    this.input.ConfigB.Crc.SoftSpan6 = value;

                    ClearError(this.crcSdo6SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes SoftSpan7 and clears crcSdo7SoftSpanLabel, the last of the eight SoftSpan boxes.
        /// </summary>
        private void crcSdo7SoftSpanTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents == false)
            {
                int value;
                if (TextBoxTryParseHex((TextBox)sender, (1), out value))
                {
                    this.input.ConfigA.Crc.SoftSpan7 = value;
                    this.input.ConfigB.Crc.SoftSpan7 = value;

                    ClearError(this.crcSdo7SoftSpanLabel);
                }

                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Each datasheet menu item passes one fixed web address to Process.Start.
        /// </summary>
        private void ad4858ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception from launching the address is caught and dropped, so a failed launch
            // shows no message and the click simply has no visible effect.
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/ad4858.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }
        /// <summary>
        /// Same launch-and-ignore pattern with a different fixed address.
        /// </summary>
        private void ad7606ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/ad7606_7606-6_7606-4.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }
        /// <summary>
        /// Same launch-and-ignore pattern; this item has its own address.
        /// </summary>
        private void ad7606BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/AD7606B.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }
        /// <summary>
        /// Same launch-and-ignore pattern with another fixed address.
        /// </summary>
        private void ad7606C_18ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/AD7606C-18.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }
        /// <summary>
        /// Same launch-and-ignore pattern; the address differs from the neighbouring item's.
        /// </summary>
        private void ad7606C_16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/AD7606C-16.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }
        /// <summary>
        /// Same launch-and-ignore pattern with its own address.
        /// </summary>
        private void ad7608ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/ad7608.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Last datasheet item; it also drops any launch failure.
        /// </summary>
        private void ad7609ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.datasheets.example/media/en/technical-documentation/data-sheets/ad7609.pdf");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Builds a parameter script for ConfigA only; no ConfigB values are written.
        /// </summary>
        private void generateConfigAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveFile = new SaveFileDialog();
            // The suggested name appends "_param.m" to PartSimulinkName. For example, a name of
            // "x" suggests "x_param.m".
            saveFile.FileName = input.ConfigA.PartSimulinkName + "_param.m";
            saveFile.Filter = "MATLAB Code | *.m";

            // If the dialog is cancelled, nothing is written and no popup is shown.
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // The popup is shown before any writing and disposed once the stream is disposed.
                var popup = new StatusPopUp() { Text = "Writing to file..." };
                popup.Show();

                // OpenFile opens the file chosen in the dialog for writing. StreamWriter uses its
                // default UTF-8 encoding, without a byte-order mark.
                var outStream = new StreamWriter(saveFile.OpenFile());

                // The header line begins with %, which the .m script format treats as a comment
                // line.
                outStream.WriteLine("% Simulink Model Parameters");
                // Every line after the header has the form name_key = value; and uses
                // PartSimulinkName as the prefix. For example, with prefix "x" and 16 bits, this
                // line reads "x_resolution = 16;".
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_resolution = " + output.ConfigA.Data.ResolutionAndSnr.NumberOfBits.ToString() + ";");
                // The minimum and maximum come from the calculated output (DC.VdiffMin and
                // DC.VdiffMax), not from user input.
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_vmin = " + output.ConfigA.Data.DC.VdiffMin.ToString() + ";");
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_vmax = " + output.ConfigA.Data.DC.VdiffMax.ToString() + ";");
                // Writes NoiseSimulink from the output's resolution data.
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_noise = " + output.ConfigA.Data.ResolutionAndSnr.NoiseSimulink.ToString() + ";");
                // The oversampling ratio and sampling frequency are read from input.ConfigA, the
                // user's settings, not from the calculated output.
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_oversampling_ratio = " + input.ConfigA.OversamplingRatio.ToString() + ";");
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_sampling_freq = " + input.ConfigA.CnvstFrequency.ToString() + ";");
                // The PGA values are written in the order A2, A1, A0, then H0, all taken from
                // ResolutionAndSnr.
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_pga_a2 = " + output.ConfigA.Data.ResolutionAndSnr.PGA_A2.ToString() + ";");
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_pga_a1 = " + output.ConfigA.Data.ResolutionAndSnr.PGA_A1.ToString() + ";");
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_pga_a0 = " + output.ConfigA.Data.ResolutionAndSnr.PGA_A0.ToString() + ";");
                outStream.WriteLine(input.ConfigA.PartSimulinkName + "_pga_h0 = " + output.ConfigA.Data.ResolutionAndSnr.PGA_H0.ToString() + ";");

                // Disposing the StreamWriter flushes its buffer, so the file is complete before
                // the popup closes and the success message appears.
                outStream.Dispose();
                outStream.Close();

                popup.Dispose();

                // The message shows the full path taken from saveFile.FileName.
                MessageBox.Show("Register Map Data written successfully to path" + Environment.NewLine + saveFile.FileName, "Save Register Map Data Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
