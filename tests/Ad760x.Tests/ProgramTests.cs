/*
 * Tests that drive the real program through RunningProgram, which runs Program.Main on its own STA
 * thread, and do every control access inside Ui so it runs on that thread. The first test checks
 * the state after startup: both configurations are valid, the parts are set, SNR text and chart
 * points are computed, and both register maps are built. It then closes the form and confirms that
 * Main returned. The second test reads AfmView's private fields by reflection to check that
 * controls sit on the form and that the menu tree and tab pages are complete, using MenuItems to
 * flatten nested menus.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.UI;
using Xunit;

namespace Ad760x.Tests
{
    /// <summary>
    /// The start: Program.Main builds the form, computes both configurations and fills both
    /// register maps.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void Main_ShowsBothConfigurationsComputedAndBothRegisterMaps_ThenCloses()
        {
            var program = new RunningProgram();
            var view = program.View;

            program.Ui(() =>
            {
                // The outputs live in a private field read by reflection, so this cast fails if
                // that field is renamed or changes type.
                var outputs = (Ad760x.Afm.DataTransferObjects.ModelOutputs)typeof(AfmView).GetField("output", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                Assert.True(outputs.ConfigA.Validation.AllInputsValid && outputs.ConfigB.Validation.AllInputsValid);
                Assert.Equal("AD4858", view.Input.ConfigA.Part);
                Assert.Equal("AD7606C-18", view.Input.ConfigB.Part);
                Assert.NotEqual("", program.Field<TextBox>("snrATextBox").Text);
                Assert.NotEqual("", program.Field<TextBox>("snrBTextBox").Text);
                Assert.NotEmpty(program.Field<Chart>("inputSignalAChart").Series["Vdiff"].Points);
                Assert.Equal(69, view.RegisterMapAModule.Aggregate.Registers.Count);
                Assert.Equal(32, view.RegisterMapBModule.Aggregate.Registers.Count);
                // The register table is not a direct child of the panel; it is searched among the
                // children of the panel's first control.
                Assert.Contains(view.RegisterMapAModule.Aggregate.TableLayoutPanel, view.RegisterMapAPanel.Controls[0].Controls.Cast<Control>());
            });
            // Close runs on the UI thread; Ended then waits up to 30 seconds for Main to return
            // after the message loop ends.
            program.Ui(() => view.Close());

            Assert.True(program.Ended);
        }

        [Fact]
        public void Constructor_CreatesAndParentsEveryControlOfTheForm()
        {
            // Disposing closes the form if the thread is still alive and asserts that Main ended.
            using (var program = new RunningProgram())
            {
                // Four declared controls are configured but never placed; the feature charts swap
                // places with their disabled labels while the part lacks the feature.
                var orphans = new[] { "vddlBTextBox", "textBox2", "veeLabel", "vddhBTextBox" };
                var swapped = new[] { "openDetectAChart", "openDetectDisabledALabel", "openDetectBChart", "openDetectDisabledBLabel", "shdrDomainChartA", "shdrDisabledALabel", "shdrDomainChartB", "shdrDisabledBLabel" };
                var fields = typeof(AfmView).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

                program.Ui(() =>
                {
                    // FindForm walks the parent chain, so a control counts as shown only when it
                    // is attached to this form; a null field gives null and so false.
                    System.Func<string, bool> shown = name => program.Field<Control>(name)?.FindForm() == program.View;
                    foreach (var field in fields.Where(field => typeof(Control).IsAssignableFrom(field.FieldType) && !orphans.Concat(swapped).Contains(field.Name)))
                        Assert.True(shown(field.Name), field.Name);
                    // Entries come in pairs of a chart and its disabled label, and exactly one of
                    // each pair must be on the form.
                    for (int i = 0; i < swapped.Length; i += 2)
                        Assert.NotEqual(shown(swapped[i]), shown(swapped[i + 1]));
                    foreach (var field in fields.Where(field => typeof(ToolStripItem).IsAssignableFrom(field.FieldType)))
                        Assert.NotNull(field.GetValue(program.View));
                    var menu = program.Field<MenuStrip>("menuStrip");
                    // Ampersands mark keyboard mnemonics in the menu text, so they are removed
                    // before comparing.
                    Assert.Equal(new[] { "File", "View", "Datasheets", "Help" }, menu.Items.Cast<ToolStripItem>().Select(item => item.Text.Replace("&", "")));
                    var menuItems = MenuItems(menu.Items).ToList();
                    Assert.All(new[] { "saveEvaluationModelStateToolStripMenuItem", "generateConfigBToolStripMenuItem", "showSchematicsMenuItem", "ad4858ToolStripMenuItem1", "aboutToolStripMenuItem" },
                        name => Assert.Contains(program.Field<ToolStripMenuItem>(name), menuItems));
                    Assert.Equal(10, program.Field<TabControl>("chartTabControl").TabPages.Count);
                    Assert.Equal(3, program.Field<TabControl>("mainTabControl").TabPages.Count);
                });
            }
        }

        /// <summary>
        /// Each item comes before everything under its dropdown, recursively, so items at any depth
        /// are included.
        /// </summary>
        private static IEnumerable<ToolStripItem> MenuItems(ToolStripItemCollection _items)
        {
            return _items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(item is ToolStripMenuItem menuItem ? MenuItems(menuItem.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }
    }
}
