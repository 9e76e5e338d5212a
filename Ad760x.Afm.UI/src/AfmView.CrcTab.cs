/*
 * Sets up the CRC tab of the AFM form for two device families: the AD7606B/AD7606C parts and the
 * AD4858. Each family has a Default method. It resets the tab's boxes and combo boxes, then calls
 * that family's Options method. Both Options methods first call SetupCrcFormatting, which reads
 * the checked device radio button and input.ConfigA.Crc. From these it writes zero-filled
 * placeholders and bit-range labels and stores the hex format and length fields. The Options
 * methods then show or hide controls, either by changing panel row heights or by setting Visible.
 * The two Get…MaxCharacters methods compute serial and parallel character counts from whichever
 * configuration crcActiveConfig selects.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.RegisterMapUi;
using Ad760x.Afm.CommonTypes;
using Microsoft.Win32;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region AFM CRC Tab Functions

        /// <summary>
        /// AfmView.CrcTabAD7606BCDefault() Definition:
        /// This function works in the default 'Main Function & Serial' mode for the 'CRC' tab for the AD7606B and AD7606C-16.
        /// </summary>
        private void CrcTabAD7606BCDefault()
        {
            // Runs before any box or combo box is touched, so every value assigned below is
            // written after the reset.
            ClearCrcErrorsResetData();

            // Make boxes not read-only
            crc8DoutATextBox.ReadOnly = false;
            // All forty input boxes in the 8-, 4-, 2- and 1-line groups and the parallel group are
            // made editable here, whether or not their panel is shown. CrcTabAD7606BCOptions hides
            // panels by collapsing row heights, not through ReadOnly or Visible.
            crc8DoutBTextBox.ReadOnly = false;
            crc8DoutCTextBox.ReadOnly = false;
            crc8DoutDTextBox.ReadOnly = false;
            crc8DoutETextBox.ReadOnly = false;
            crc8DoutFTextBox.ReadOnly = false;
            crc8DoutGTextBox.ReadOnly = false;
            crc8DoutHTextBox.ReadOnly = false;

            // Each line-count group holds eight boxes in total. The 4-line group has two per DOUT
            // letter, the 2-line group four per letter, and the 1-line group eight on DOUTA alone.
            crc4DoutA0TextBox.ReadOnly = false;
            crc4DoutA1TextBox.ReadOnly = false;
            crc4DoutB0TextBox.ReadOnly = false;
            crc4DoutB1TextBox.ReadOnly = false;
            crc4DoutC0TextBox.ReadOnly = false;
            crc4DoutC1TextBox.ReadOnly = false;
            crc4DoutD0TextBox.ReadOnly = false;
            crc4DoutD1TextBox.ReadOnly = false;

            crc2DoutA0TextBox.ReadOnly = false;
            crc2DoutA1TextBox.ReadOnly = false;
            crc2DoutA2TextBox.ReadOnly = false;
            crc2DoutA3TextBox.ReadOnly = false;
            crc2DoutB0TextBox.ReadOnly = false;
            crc2DoutB1TextBox.ReadOnly = false;
            crc2DoutB2TextBox.ReadOnly = false;
            crc2DoutB3TextBox.ReadOnly = false;

            crc1DoutA0TextBox.ReadOnly = false;
            crc1DoutA1TextBox.ReadOnly = false;
            crc1DoutA2TextBox.ReadOnly = false;
            crc1DoutA3TextBox.ReadOnly = false;
            crc1DoutA4TextBox.ReadOnly = false;
            crc1DoutA5TextBox.ReadOnly = false;
            crc1DoutA6TextBox.ReadOnly = false;
            crc1DoutA7TextBox.ReadOnly = false;

            // The parallel group has one box per SDO, 0 to 7; CrcTabAD7606BCOptions shows it only
            // when the interface is Parallel.
            crcParallelSdo0TextBox.ReadOnly = false;
            crcParallelSdo1TextBox.ReadOnly = false;
            crcParallelSdo2TextBox.ReadOnly = false;
            crcParallelSdo3TextBox.ReadOnly = false;
            crcParallelSdo4TextBox.ReadOnly = false;
            crcParallelSdo5TextBox.ReadOnly = false;
            crcParallelSdo6TextBox.ReadOnly = false;
            crcParallelSdo7TextBox.ReadOnly = false;

            // Set the default values, which won't matter - no packets setting for the AD7606B and AD7606C-16
            crcRegisterDataTextBox.Text = "0000";

            // For this family the interface, DOUT-line, status and interface-check combo boxes
            // stay user-editable. Packet and oversampling are disabled below.
            crcInterfaceComboBox.Enabled = true;
            crcInterfaceComboBox.SelectedIndex = 1;                 // Act base off the actual device value of SPI

            crcDoutLinesComboBox.Enabled = true;
            crcDoutLinesComboBox.SelectedIndex = 1;                 // Default to 4 out of the input devices for the same default as the device below

            crcStatusComboBox.Enabled = true;
            crcStatusComboBox.SelectedIndex = 0;                    // Default to Disabled for the AD7606B an AD7606C-16 tab - matches the device below

            // Disabled combo boxes still get a SelectedIndex, so they show a defined entry instead
            // of whatever index an earlier device setup left in them.
            crcPacketComboBox.Enabled = false;
            crcPacketComboBox.SelectedIndex = 1;                    // Data Only - no matter what it's, only possible value is Data Only

            crcOversamplingComboBox.Enabled = false;
            crcOversamplingComboBox.SelectedIndex = 0;              // Set to no oversampling - don't matter, this mode is not possible for the AD7606B and AD7606C-16

            crcInterfaceCheckComboBox.Enabled = true;
            crcInterfaceCheckComboBox.SelectedIndex = 0;            // Device value for CRC is 'Single' for default - matches device below

            // Called last. CrcTabAD7606BCOptions sizes the panels from input.ConfigA.Crc, not from
            // the combo boxes set above, so the layout follows the stored configuration.
            CrcTabAD7606BCOptions();
        }

        /// <summary>
        /// AfmView.CrcTabAD7606BCOptions() Definition:
        /// This function works in the specified CRC mode setup for the 'CRC' for the AD7606B an AD7606C-16
        /// </summary>
        private void CrcTabAD7606BCOptions()
        {
            // Formatting runs first, so the placeholders and bit-range labels match the current
            // status-append setting before the rows holding them are resized.
            SetupCrcFormatting();

            // Only row heights change in this method. Every row uses an absolute size, so a height
            // of 0 collapses a row and its controls without touching their Visible flags.
            if (input.ConfigA.Crc.Interface == CrcInterface.Parallel)
            {
                crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 100);     // Reading ADC data panel gets shown
                crcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);       // Register data panel doesn't show

                // Now hide all of the panels
                crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                // In the parallel case the serial line-count rows 0, 1, 2 and 4 are all collapsed,
                // so only the parallel row remains inside the reading-ADC panel.
                crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 80);           // Parallel panel
                crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
            }
            else
            {
                // The outer row 3 is not set here; each branch below sizes it to fit the single
                // inner row it shows.
                crcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 80);     // Register data panel gets shown

                // Based off the number of CRC lines, we need to show the respective panel - from least to greatest, so that our panel style is the most panel shown
                if (input.ConfigA.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight)
                {
                    // For example, Eight lines shows inner row 4 at 270 in an outer row of 300.
                    // Four shows row 0 at 160 in 180, Two shows row 1 at 105 in 130, and any other
                    // value shows row 2 at 80 in 100.
                    crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 270);          // 32-bit length, but 8-lines
                    // Inner row 5 is held at 0 in every branch of this method; only
                    // CrcTabAD4858Default gives it height.
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 300);
                }
                else if (input.ConfigA.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 160);      // 16-bit length, but 4-lines
                    crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 180);
                }
                else if (input.ConfigA.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 105);      // 16-bit length, but 2 lines
                    crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 130);
                }
                else
                {
                    // Every line count not matched above ends in this branch and shows inner row
                    // 2.
                    crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 80);
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 100);
                }
            }
        }

        /// <summary>
        /// AfmView.CrcTabAD4858Default() Definition:
        /// This function works in the default 'Main Function & Serial' mode for the 'CRC' tab for the AD4858.
        /// </summary>
        private void CrcTabAD4858Default()
        {
            // Runs before any field is reset, so the starting values below are written after it.
            ClearCrcErrorsResetData();

            // Reset the over/under range, channel ID and SoftSpan boxes
            crcSdo0OrUrTextBox.Text = "0";
            // Over/under-range and SoftSpan start at 0 for every SDO.
            crcSdo1OrUrTextBox.Text = "0";
            crcSdo2OrUrTextBox.Text = "0";
            crcSdo3OrUrTextBox.Text = "0";
            crcSdo4OrUrTextBox.Text = "0";
            crcSdo5OrUrTextBox.Text = "0";
            crcSdo6OrUrTextBox.Text = "0";
            crcSdo7OrUrTextBox.Text = "0";

            // Each channel ID box starts at its own SDO number, so SDO0 shows 0 through SDO7
            // showing 7. CrcTabAD4858Options keeps these boxes disabled, so the values stay as set
            // here.
            crcSdo0ChIDTextBox.Text = "0";
            crcSdo1ChIDTextBox.Text = "1";
            crcSdo2ChIDTextBox.Text = "2";
            crcSdo3ChIDTextBox.Text = "3";
            crcSdo4ChIDTextBox.Text = "4";
            crcSdo5ChIDTextBox.Text = "5";
            crcSdo6ChIDTextBox.Text = "6";
            crcSdo7ChIDTextBox.Text = "7";

            crcSdo0SoftSpanTextBox.Text = "0";
            crcSdo1SoftSpanTextBox.Text = "0";
            crcSdo2SoftSpanTextBox.Text = "0";
            crcSdo3SoftSpanTextBox.Text = "0";
            crcSdo4SoftSpanTextBox.Text = "0";
            crcSdo5SoftSpanTextBox.Text = "0";
            crcSdo6SoftSpanTextBox.Text = "0";
            crcSdo7SoftSpanTextBox.Text = "0";

            // Register data gets four zeros, the same starting value the AD7606B/C default writes.
            crcRegisterDataTextBox.Text = "0000";

            // For this part the interface, DOUT-line and status combo boxes are disabled, and
            // packet and oversampling are enabled instead. Interface check is editable for both
            // families.
            crcInterfaceComboBox.Enabled = false;
            crcInterfaceComboBox.SelectedIndex = 1;

            crcDoutLinesComboBox.Enabled = false;
            // Index 3 of the DOUT-lines combo box is fixed for this part and cannot be changed
            // while the box is disabled.
            crcDoutLinesComboBox.SelectedIndex = 3;

            // The status combo box is disabled, but its SelectedIndex is not set, so it keeps
            // whatever index it had before.
            crcStatusComboBox.Enabled = false;

            crcPacketComboBox.Enabled = true;
            crcPacketComboBox.SelectedIndex = 1;

            crcOversamplingComboBox.Enabled = true;
            crcOversamplingComboBox.SelectedIndex = 0;

            crcInterfaceCheckComboBox.Enabled = true;
            crcInterfaceCheckComboBox.SelectedIndex = 0;

            // Only the AD4858 panel is shown
            crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
            crcReadingAdcTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
            crcReadingAdcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
            crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            // Inner row 5 is the only inner row given height. The outer rows 3 and 4 are also set
            // here, not in CrcTabAD4858Options, so running only the Options method leaves this
            // layout unchanged.
            crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 270);

            crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 300);
            crcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 80);

            // Called last, so the visibility rules run after every field and combo box above has
            // been reset.
            CrcTabAD4858Options();
        }

        /// <summary>
        /// AfmView.CrcTabAD4858Options() Definition:
        /// This function works in the specified CRC mode setup for the 'CRC' for the AD4858.
        /// </summary>
        private void CrcTabAD4858Options()
        {
            // For the AD4858 radio button, SetupCrcFormatting sets only the serial placeholders
            // and labels; the parallel format fields keep earlier values.
            SetupCrcFormatting();

            // Hide all of the boxes in this tab
            crcSdo0OrUrTextBox.Visible = false;
            // Every per-SDO field is hidden first and then shown again only where the settings
            // call for it. A field shown by an earlier call with other settings therefore does not
            // stay visible.
            crcSdo1OrUrTextBox.Visible = false;
            crcSdo2OrUrTextBox.Visible = false;
            crcSdo3OrUrTextBox.Visible = false;
            crcSdo4OrUrTextBox.Visible = false;
            crcSdo5OrUrTextBox.Visible = false;
            crcSdo6OrUrTextBox.Visible = false;
            crcSdo7OrUrTextBox.Visible = false;

            crcSdo0OrUrLabel.Visible = false;
            crcSdo1OrUrLabel.Visible = false;
            crcSdo2OrUrLabel.Visible = false;
            crcSdo3OrUrLabel.Visible = false;
            crcSdo4OrUrLabel.Visible = false;
            crcSdo5OrUrLabel.Visible = false;
            crcSdo6OrUrLabel.Visible = false;
            crcSdo7OrUrLabel.Visible = false;

            crcSdo0ChIDLabel.Visible = false;
            crcSdo1ChIDLabel.Visible = false;
            crcSdo2ChIDLabel.Visible = false;
            crcSdo3ChIDLabel.Visible = false;
            crcSdo4ChIDLabel.Visible = false;
            crcSdo5ChIDLabel.Visible = false;
            crcSdo6ChIDLabel.Visible = false;
            crcSdo7ChIDLabel.Visible = false;

            crcSdo0ChIDTextBox.Visible = false;
            crcSdo1ChIDTextBox.Visible = false;
            crcSdo2ChIDTextBox.Visible = false;
            crcSdo3ChIDTextBox.Visible = false;
            crcSdo4ChIDTextBox.Visible = false;
            crcSdo5ChIDTextBox.Visible = false;
            crcSdo6ChIDTextBox.Visible = false;
            crcSdo7ChIDTextBox.Visible = false;

            // Since by default, all values will be uneditable in the UI, no need to remove this
            crcSdo0ChIDTextBox.Enabled = false;
            // The channel ID boxes are disabled here and again when shown below, so they can be
            // displayed but never edited in this method.
            crcSdo1ChIDTextBox.Enabled = false;
            crcSdo2ChIDTextBox.Enabled = false;
            crcSdo3ChIDTextBox.Enabled = false;
            crcSdo4ChIDTextBox.Enabled = false;
            crcSdo5ChIDTextBox.Enabled = false;
            crcSdo6ChIDTextBox.Enabled = false;
            crcSdo7ChIDTextBox.Enabled = false;

            crcSdo0SoftSpanLabel.Visible = false;
            crcSdo1SoftSpanLabel.Visible = false;
            crcSdo2SoftSpanLabel.Visible = false;
            crcSdo3SoftSpanLabel.Visible = false;
            crcSdo4SoftSpanLabel.Visible = false;
            crcSdo5SoftSpanLabel.Visible = false;
            crcSdo6SoftSpanLabel.Visible = false;
            crcSdo7SoftSpanLabel.Visible = false;

            crcSdo0SoftSpanTextBox.Visible = false;
            crcSdo1SoftSpanTextBox.Visible = false;
            crcSdo2SoftSpanTextBox.Visible = false;
            crcSdo3SoftSpanTextBox.Visible = false;
            crcSdo4SoftSpanTextBox.Visible = false;
            crcSdo5SoftSpanTextBox.Visible = false;
            crcSdo6SoftSpanTextBox.Visible = false;
            crcSdo7SoftSpanTextBox.Visible = false;

            // With InterfaceCheck off, the device status box and the packet-dependent SDO fields
            // are considered. With it on, the else branch hides the status box and all per-SDO
            // fields stay hidden from the reset above.
            if (!input.ConfigA.Crc.InterfaceCheck)
            {
                crcSdoDeviceStatusLabel.Visible = true;
                crcSdoDeviceStatusTextBox.Visible = true;
                crcSdoDeviceStatusTextBox.Text = "0";
                // Packet 0 gets one status digit and any other packet two. This matches the DEVICE
                // STATUS[7:4] label (four bits) and the [7:0] label (eight bits) that
                // SetupCrcFormatting writes for the same Packet values.
                if (input.ConfigA.Crc.Packet == 0)
                    crcSdoDeviceStatusTextBox.Text = "0";
                else
                    crcSdoDeviceStatusTextBox.Text = "00";

                // Only 12-bit data happens with oversampling here
                if ((!(input.ConfigA.Crc.Oversampling || input.ConfigA.Crc.Packet == 0)) ||
                    input.ConfigA.Crc.Oversampling && ((input.ConfigA.Crc.Packet == 2) || (input.ConfigA.Crc.Packet == 3)))
                {
                    // Data only and data + channel ID show the SDO and channel ID
                    crcSdo0OrUrTextBox.Visible = true;
                    // This block runs when oversampling is off and Packet is not 0, or when
                    // oversampling is on and Packet is 2 or 3, since && binds before ||. For
                    // example: oversampling off with Packet 0 leaves these fields hidden; off with
                    // Packet 1 shows them; on with Packet 1 leaves them hidden.
                    crcSdo1OrUrTextBox.Visible = true;
                    crcSdo2OrUrTextBox.Visible = true;
                    crcSdo3OrUrTextBox.Visible = true;
                    crcSdo4OrUrTextBox.Visible = true;
                    crcSdo5OrUrTextBox.Visible = true;
                    crcSdo6OrUrTextBox.Visible = true;
                    crcSdo7OrUrTextBox.Visible = true;

                    crcSdo0OrUrLabel.Visible = true;
                    crcSdo1OrUrLabel.Visible = true;
                    crcSdo2OrUrLabel.Visible = true;
                    crcSdo3OrUrLabel.Visible = true;
                    crcSdo4OrUrLabel.Visible = true;
                    crcSdo5OrUrLabel.Visible = true;
                    crcSdo6OrUrLabel.Visible = true;
                    crcSdo7OrUrLabel.Visible = true;

                    crcSdo0ChIDLabel.Visible = true;
                    crcSdo1ChIDLabel.Visible = true;
                    crcSdo2ChIDLabel.Visible = true;
                    crcSdo3ChIDLabel.Visible = true;
                    crcSdo4ChIDLabel.Visible = true;
                    crcSdo5ChIDLabel.Visible = true;
                    crcSdo6ChIDLabel.Visible = true;
                    crcSdo7ChIDLabel.Visible = true;

                    // Kept disabled, so the channel IDs written by CrcTabAD4858Default are visible
                    // but cannot be changed.
                    crcSdo0ChIDTextBox.Enabled = false;
                    crcSdo1ChIDTextBox.Enabled = false;
                    crcSdo2ChIDTextBox.Enabled = false;
                    crcSdo3ChIDTextBox.Enabled = false;
                    crcSdo4ChIDTextBox.Enabled = false;
                    crcSdo5ChIDTextBox.Enabled = false;
                    crcSdo6ChIDTextBox.Enabled = false;
                    crcSdo7ChIDTextBox.Enabled = false;

                    crcSdo0ChIDTextBox.Visible = true;
                    crcSdo1ChIDTextBox.Visible = true;
                    crcSdo2ChIDTextBox.Visible = true;
                    crcSdo3ChIDTextBox.Visible = true;
                    crcSdo4ChIDTextBox.Visible = true;
                    crcSdo5ChIDTextBox.Visible = true;
                    crcSdo6ChIDTextBox.Visible = true;
                    crcSdo7ChIDTextBox.Visible = true;
                }

                // Data + SoftSpan and Data + SoftSpan + Channel ID have softspan data
                if ((input.ConfigA.Crc.Packet == 2) || (input.ConfigA.Crc.Packet == 3))
                {
                    // Packet 2 or 3 always also satisfies the condition of the block above,
                    // whatever the oversampling setting. So SoftSpan fields never appear without
                    // the range and channel ID fields.
                    crcSdo0SoftSpanLabel.Visible = true;
                    crcSdo1SoftSpanLabel.Visible = true;
                    crcSdo2SoftSpanLabel.Visible = true;
                    crcSdo3SoftSpanLabel.Visible = true;
                    crcSdo4SoftSpanLabel.Visible = true;
                    crcSdo5SoftSpanLabel.Visible = true;
                    crcSdo6SoftSpanLabel.Visible = true;
                    crcSdo7SoftSpanLabel.Visible = true;

                    crcSdo0SoftSpanTextBox.Visible = true;
                    crcSdo1SoftSpanTextBox.Visible = true;
                    crcSdo2SoftSpanTextBox.Visible = true;
                    crcSdo3SoftSpanTextBox.Visible = true;
                    crcSdo4SoftSpanTextBox.Visible = true;
                    crcSdo5SoftSpanTextBox.Visible = true;
                    crcSdo6SoftSpanTextBox.Visible = true;
                    crcSdo7SoftSpanTextBox.Visible = true;
                }
            }
            else
            {
                // Nothing is re-shown in this branch, so with InterfaceCheck on the range, channel
                // ID and SoftSpan fields all stay hidden.
                crcSdoDeviceStatusLabel.Visible = false;
                crcSdoDeviceStatusTextBox.Visible = false;
            }
        }

        /// <summary>
        /// AfmView.SetupCrcFormatting() Definition:
        ///     Depending on the current CRC formatting needs (maximum, see below), we need to change the box sizes and labels to properly reflect the
        ///     values with the format and bit resolution needed at the time.
        /// </summary>
        private void SetupCrcFormatting()
        {
            // Setup possible CRC lengths, depending on device - initial pass
            string serialSetupFormattingZeros = "0000";
            // The local strings start as four zeros and [15:0], and only the matching branch
            // overwrites them. If no device radio button is checked, the boxes get these starting
            // strings and the four format and length fields keep their earlier values.
            string parallelSetupFormattingZeros = "0000";
            string serialSetupFormattingDatabits = "[15:0]";
            string parallelSetupFormattingDatabits = "[15:0]";

            // The device is taken from the radio buttons, while the CRC options always come from
            // input.ConfigA, whatever crcActiveConfig holds.
            if (crcAd7606C16RadioButton.Checked || crcAd7606BRadioButton.Checked)
            {
                if (!input.ConfigA.Crc.StatusAppend)
                {
                    // As a .NET numeric format string, X4 gives at least four uppercase hex
                    // digits, so 42 formats as 002A; X5 to X8 pad to five to eight digits.
                    crcSerialHexFormatting = "X4";
                    serialSetupFormattingZeros = "00000";
                    serialSetupFormattingDatabits = "[15:0]";
                    crcSerialLength = CommonConstants.crcMaxSerialStatusOffCharacters16b;

                    crcParallelHexFormatting = "X4";
                    // parallelSetupFormattingZeros is not assigned in this branch, so the parallel
                    // boxes get the starting four zeros.
                    parallelSetupFormattingDatabits = "[15:0]";
                    crcParallelLength = CommonConstants.crcMaxParallelStatusOffCharacters16b;
                }
                else
                {
                    // Appending the status widens the serial word from [15:0] to [23:0], 24 bits
                    // or six hex digits. It widens the parallel word to [31:0], 32 bits or eight
                    // digits.
                    crcSerialHexFormatting = "X6";
                    serialSetupFormattingZeros = "000000";
                    serialSetupFormattingDatabits = "[23:0]";
                    crcSerialLength = CommonConstants.crcMaxSerialStatusOnCharacters16b;

                    crcParallelHexFormatting = "X8";
                    parallelSetupFormattingZeros = "00000000";
                    parallelSetupFormattingDatabits = "[31:0]";
                    crcParallelLength = CommonConstants.crcMaxParallelStatusOnCharacters16b;
                }
            }
            else if (crcAd7606C18RadioButton.Checked)
            {
                if (!input.ConfigA.Crc.StatusAppend)
                {
                    // [18:0] is 19 bits, whose largest value 0x7FFFF needs five hex digits.
                    crcSerialHexFormatting = "X5";
                    serialSetupFormattingZeros = "00000";
                    serialSetupFormattingDatabits = "[18:0]";
                    crcSerialLength = CommonConstants.crcMaxSerialStatusOffCharacters18b;

                    // For this part the parallel format is X8 with [31:0] in both status cases;
                    // only the chosen length constant differs.
                    crcParallelHexFormatting = "X8";
                    parallelSetupFormattingZeros = "00000000";
                    parallelSetupFormattingDatabits = "[31:0]";
                    crcParallelLength = CommonConstants.crcMaxParallelStatusOffCharacters18b;
                }
                else
                {
                    // [25:0] is 26 bits, whose largest value 0x3FFFFFF needs seven hex digits.
                    crcSerialHexFormatting = "X7";
                    serialSetupFormattingZeros = "0000000";
                    serialSetupFormattingDatabits = "[25:0]";
                    crcSerialLength = CommonConstants.crcMaxSerialStatusOnCharacters18b;

                    crcParallelHexFormatting = "X8";
                    parallelSetupFormattingZeros = "00000000";
                    parallelSetupFormattingDatabits = "[31:0]";
                    crcParallelLength = CommonConstants.crcMaxParallelStatusOnCharacters18b;
                }
            }
            else if (crcAd4858RadioButton.Checked)
            {
                // Only the serial strings are set for this part. crcParallelHexFormatting,
                // crcParallelLength and the parallel placeholders keep their earlier or starting
                // values.
                if (!input.ConfigA.Crc.InterfaceCheck)
                {
                    // Oversampling mode is forced to 12-bits, and does not allow for channel ID
                    if (!input.ConfigA.Crc.Oversampling || (input.ConfigA.Crc.Oversampling && input.ConfigA.Crc.Packet == 0))
                    {
                        // This mode is 12-bit Data only
                        crcSerialHexFormatting = "X5";
                        // The test above reduces to oversampling off or Packet 0. [19:0] is 20
                        // bits, exactly five hex digits.
                        serialSetupFormattingZeros = "00000";
                        serialSetupFormattingDatabits = "[19:0]";
                        crcSerialLength = CommonConstants.crcMaxSerialCharacters20b;
                    }
                    else
                    {
                        // 16-bit Oversampling & Data only mode
                        crcSerialHexFormatting = "X6";
                        // Reached only with oversampling on and a non-zero Packet; [23:0] fills
                        // six hex digits.
                        serialSetupFormattingZeros = "000000";
                        serialSetupFormattingDatabits = "[23:0]";
                        crcSerialLength = CommonConstants.crcMaxSerialCharacters24b;
                    }
                }
                else
                {
                    // This is a full, parallel transaction - so the bit-length does not change based on the packet mode
                    if (input.ConfigA.Crc.Packet == 0)
                    {
                        // 16-bit Oversampling & Data Only packet
                        crcSerialHexFormatting = "X5";
                        // With InterfaceCheck on, the ranges count down from bit 31. [31:12] is
                        // the top 20 bits (five digits), [31:8] the top 24 (six), and [31:0] all
                        // 32 (eight). crcSerialLength is not assigned in these three branches, so
                        // it keeps its earlier value.
                        serialSetupFormattingZeros = "00000";
                        serialSetupFormattingDatabits = "[31:12]";
                    }
                    else if (input.ConfigA.Crc.Packet == 1)
                    {
                        // 16-bit Data + SoftSpan packet
                        crcSerialHexFormatting = "X6";
                        serialSetupFormattingZeros = "000000";
                        serialSetupFormattingDatabits = "[31:8]";
                    }
                    else
                    {
                        // 16-bit Data + Channel ID packet and Data + SofftSpan + Channel ID
                        crcSerialHexFormatting = "X8";
                        // Packet 2, 3 and any other value besides 0 and 1 reach this branch.
                        serialSetupFormattingZeros = "00000000";
                        serialSetupFormattingDatabits = "[31:0]";
                    }
                }
            }

            // Every SDO, DOUT and register box gets the same serial placeholder and bit range,
            // whichever panel is visible. Hidden panels are therefore already formatted if a later
            // layout shows them.
            crcSdo0TextBox.Text = serialSetupFormattingZeros;
            crcSdo1TextBox.Text = serialSetupFormattingZeros;
            crcSdo2TextBox.Text = serialSetupFormattingZeros;
            crcSdo3TextBox.Text = serialSetupFormattingZeros;
            crcSdo4TextBox.Text = serialSetupFormattingZeros;
            crcSdo5TextBox.Text = serialSetupFormattingZeros;
            crcSdo6TextBox.Text = serialSetupFormattingZeros;
            crcSdo7TextBox.Text = serialSetupFormattingZeros;

            crcSdo0Label.Text = "SDO0" + serialSetupFormattingDatabits;
            crcSdo1Label.Text = "SDO1" + serialSetupFormattingDatabits;
            crcSdo2Label.Text = "SDO2" + serialSetupFormattingDatabits;
            crcSdo3Label.Text = "SDO3" + serialSetupFormattingDatabits;
            crcSdo4Label.Text = "SDO4" + serialSetupFormattingDatabits;
            crcSdo5Label.Text = "SDO5" + serialSetupFormattingDatabits;
            crcSdo6Label.Text = "SDO6" + serialSetupFormattingDatabits;
            crcSdo7Label.Text = "SDO7" + serialSetupFormattingDatabits;

            // The 8-line group gets one label per DOUT line; its text boxes are not given
            // placeholders in this method.
            crc8DoutALabel.Text = "DOUTA" + serialSetupFormattingDatabits;
            crc8DoutBLabel.Text = "DOUTB" + serialSetupFormattingDatabits;
            crc8DoutCLabel.Text = "DOUTC" + serialSetupFormattingDatabits;
            crc8DoutDLabel.Text = "DOUTD" + serialSetupFormattingDatabits;
            crc8DoutELabel.Text = "DOUTE" + serialSetupFormattingDatabits;
            crc8DoutFLabel.Text = "DOUTF" + serialSetupFormattingDatabits;
            crc8DoutGLabel.Text = "DOUTG" + serialSetupFormattingDatabits;
            crc8DoutHLabel.Text = "DOUTH" + serialSetupFormattingDatabits;

            // In the 4-, 2- and 1-line groups, one label is set per DOUT letter while each letter
            // has several boxes.
            crc4DoutA0TextBox.Text = serialSetupFormattingZeros;
            crc4DoutA1TextBox.Text = serialSetupFormattingZeros;
            crc4DoutB0TextBox.Text = serialSetupFormattingZeros;
            crc4DoutB1TextBox.Text = serialSetupFormattingZeros;
            crc4DoutC0TextBox.Text = serialSetupFormattingZeros;
            crc4DoutC1TextBox.Text = serialSetupFormattingZeros;
            crc4DoutD0TextBox.Text = serialSetupFormattingZeros;
            crc4DoutD1TextBox.Text = serialSetupFormattingZeros;

            crc4DoutALabel.Text = "DOUTA" + serialSetupFormattingDatabits;
            crc4DoutBLabel.Text = "DOUTB" + serialSetupFormattingDatabits;
            crc4DoutCLabel.Text = "DOUTC" + serialSetupFormattingDatabits;
            crc4DoutDLabel.Text = "DOUTD" + serialSetupFormattingDatabits;

            crc2DoutA0TextBox.Text = serialSetupFormattingZeros;
            crc2DoutA1TextBox.Text = serialSetupFormattingZeros;
            crc2DoutA2TextBox.Text = serialSetupFormattingZeros;
            crc2DoutA3TextBox.Text = serialSetupFormattingZeros;
            crc2DoutB0TextBox.Text = serialSetupFormattingZeros;
            crc2DoutB1TextBox.Text = serialSetupFormattingZeros;
            crc2DoutB2TextBox.Text = serialSetupFormattingZeros;
            crc2DoutB3TextBox.Text = serialSetupFormattingZeros;

            crc2DoutALabel.Text = "DOUTA" + serialSetupFormattingDatabits;
            crc2DoutBLabel.Text = "DOUTB" + serialSetupFormattingDatabits;

            crc1DoutA0TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA1TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA2TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA3TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA4TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA5TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA6TextBox.Text = serialSetupFormattingZeros;
            crc1DoutA7TextBox.Text = serialSetupFormattingZeros;

            crc1DoutALabel.Text = "DOUTA" + serialSetupFormattingDatabits;

            // The parallel boxes use the parallel placeholder, which can differ from the serial
            // one. For example, with the AD7606C-18 and status off, serial gets five zeros and
            // parallel eight.
            crcParallelSdo0TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo1TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo2TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo3TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo4TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo5TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo6TextBox.Text = parallelSetupFormattingZeros;
            crcParallelSdo7TextBox.Text = parallelSetupFormattingZeros;

            // The status label depends only on ConfigA's Packet, for every device: Packet 0 gives
            // the four-bit [7:4] range and any other value [7:0].
            if (input.ConfigA.Crc.Packet == 0)
                crcSdoDeviceStatusLabel.Text = "DEVICE STATUS[7:4]";
            else
                crcSdoDeviceStatusLabel.Text = "DEVICE STATUS[7:0]";
            // The parallel label joins DB15_0 with the parallel bit range, for example
            // DB15_0[31:0] when the status is appended.
            crcParallelSdoLabel.Text = "DB15_0" + parallelSetupFormattingDatabits;
        }

        /// <summary>
        /// AfmView.GetCrcSerialMaxCharacters() Definition:
        /// This function returns the maximum number of characters in the serial transmission that need to be displayed for each respective SDO
        /// box. Depending on the given mode, this number is different. For the AD7606B and AD7606C-16, a 4 or 6 is returned, depending on if the
        /// CRC status word is being appended, while a 5 or 7 is returned for the AD7606C-18. The AD4858 returns a 5 or 6.
        /// </summary>
        /// <returns>A maximum number of SDO data characters in the serial transmission: 4, 5, 6 or 7.</returns>
        private int GetCrcSerialMaxCharacters()
        {
            // No starting value is given; every branch of the if/else chains below assigns
            // maxCharacters, which C# definite assignment requires before the return.
            int maxCharacters;

            // Any value other than Config.ConfigA reads ConfigB. The results mirror crcSerialLength as
            // set by SetupCrcFormatting: 4 or 6 for the AD7606B and AD7606C-16, 5 or 7 for the
            // AD7606C-18, and 5 or 6 otherwise. The larger value applies when the status word is
            // appended.
            if (crcActiveConfig == Config.ConfigA)
            {
                // Part names are compared with ==, an exact, case-sensitive string match, so any
                // other spelling or part takes the final else branch.
                if (input.ConfigA.Part == "AD7606C-16" ||
                    input.ConfigA.Part == "AD7606B")
                {
                    if (input.ConfigA.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxSerialStatusOnCharacters16b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialStatusOffCharacters16b;
                }
                else if (input.ConfigA.Part == "AD7606C-18")
                {
                    if (input.ConfigA.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxSerialStatusOnCharacters18b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialStatusOffCharacters18b;
                }
                else
                {
                    // This repeats SetupCrcFormatting's AD4858 test for InterfaceCheck off, but
                    // InterfaceCheck is not read here, so the same two constants are returned when
                    // it is on.
                    if (!input.ConfigA.Crc.Oversampling || (input.ConfigA.Crc.Oversampling && input.ConfigA.Crc.Packet == 0))
                        maxCharacters = CommonConstants.crcMaxSerialCharacters20b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialCharacters24b;
                }
            }
            else
            {
                // The ConfigB branch repeats the ConfigA logic field for field, reading
                // input.ConfigB instead.
                if (input.ConfigB.Part == "AD7606C-16" ||
                    input.ConfigB.Part == "AD7606B")
                {
                    if (input.ConfigB.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxSerialStatusOnCharacters16b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialStatusOffCharacters16b;
                }
                else if (input.ConfigB.Part == "AD7606C-18")
                {
                    if (input.ConfigB.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxSerialStatusOnCharacters18b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialStatusOffCharacters18b;
                }
                else
                {
                    if (!input.ConfigB.Crc.Oversampling || (input.ConfigB.Crc.Oversampling && input.ConfigB.Crc.Packet == 0))
                        maxCharacters = CommonConstants.crcMaxSerialCharacters20b;
                    else
                        maxCharacters = CommonConstants.crcMaxSerialCharacters24b;
                }
            }

            // The count is taken from the selected configuration each time the method is called;
            // no field is written.
            return maxCharacters;
        }

        /// <summary>
        /// AfmView.GetCrcParallelMaxCharacters() Definition:
        /// This function returns the maximum number of characters in the parallel transaction that need to be displayed for each respective SDO
        /// box. Depending on the given mode, this number is different. For the AD7606B and AD7606C-16, a 4 or 8 is returned, depending on if the
        /// CRC status word is being appended, while an 8 is always returned for the AD7606C-18. The AD4858 can return a variety of different 
        /// values, all of which are 4 or 8 given the 32-bit packet that the device uses.
        /// </summary>
        /// <returns>A maximum number of characters per parallel bus, or a 4 or 8 at a minimum.</returns>
        private int GetCrcParallelMaxCharacters()
        {
            // As in the serial method, every branch below assigns maxCharacters before the return.
            int maxCharacters;

            // Any crcActiveConfig value other than Config.ConfigA reads ConfigB.
            if (crcActiveConfig == Config.ConfigA)
            {
                // Every part except the exact string AD7606C-18 takes the 16b constants, with
                // StatusAppend alone choosing between them. This includes the AD7606B, AD7606C-16
                // and AD4858.
                if (input.ConfigA.Part != "AD7606C-18")
                {
                    if (input.ConfigA.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxParallelStatusOnCharacters16b;
                    else
                        maxCharacters = CommonConstants.crcMaxParallelStatusOffCharacters16b;
                }
                else
                {
                    // These are the same constants SetupCrcFormatting stores in crcParallelLength
                    // for the AD7606C-18 in each status case.
                    if (input.ConfigA.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxParallelStatusOnCharacters18b;
                    else
                        maxCharacters = CommonConstants.crcMaxParallelStatusOffCharacters18b;
                }
            }
            else
            {
                // The ConfigB branch repeats the ConfigA logic, reading input.ConfigB.
                if (input.ConfigB.Part != "AD7606C-18")
                {
                    if (input.ConfigB.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxParallelStatusOnCharacters16b;
                    else
                        maxCharacters = CommonConstants.crcMaxParallelStatusOffCharacters16b;
                }
                else
                {
                    if (input.ConfigB.Crc.StatusAppend)
                        maxCharacters = CommonConstants.crcMaxParallelStatusOnCharacters18b;
                    else
                        maxCharacters = CommonConstants.crcMaxParallelStatusOffCharacters18b;
                }
            }

            // Like the serial method, this only reads the configuration and returns a count; no
            // field is changed.
            return maxCharacters;
        }

        #endregion
    }
}
