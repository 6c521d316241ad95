/*
 * Starts the program on the default unit and on family "5". Checks the window titles, output
 * status groups, DIP group and input LEDs each start shows, and that a fresh start is not marked
 * changed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlroTec;
using Xunit;

namespace AlroTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensEightOutputsAndStatusOnTheFoundUnit()
        {
            using (var unit = new Unit())
            {
                // Outputs are looked up by outputID; on the default unit each of the eight is
                // enabled, shows its status group and is titled "U - " plus its number.
                for (int id = 1; id <= 8; id++)
                {
                    Assert.Equal("U - " + id, unit.Output(id).Text);
                    Assert.True(unit.Output(id).Enabled);
                    Assert.True(Unit.Find<GroupBox>(unit.Output(id), "grpBoxOutputStatus").Visible);
                }
                Assert.True(unit.Status.Enabled);
                // The default unit hides the DIP group and gives input LEDs 0 and 7 images.
                Assert.False(Unit.Find<GroupBox>(unit.Status, "grpBox_dips").Visible);
                Assert.NotNull(Unit.Find<PictureBox>(unit.Status, "exIn_led0").Image);
                Assert.NotNull(Unit.Find<PictureBox>(unit.Status, "exIn_led7").Image);
                Assert.False(unit.Changed);
            }
        }

        [Fact]
        public void Start_Scr10ShowsDipsSixInputsAndRenamedOutputs()
        {
            // With family "5", outputs 6 and 8 become "F - 1" and "F - 2", so output 7 is numbered
            // as the sixth plain output, "U - 6".
            using (var unit = new Unit("5"))
            {
                Assert.True(Unit.Find<GroupBox>(unit.Status, "grpBox_dips").Visible);
                Assert.Null(Unit.Find<PictureBox>(unit.Status, "exIn_led0").Image);
                Assert.Null(Unit.Find<PictureBox>(unit.Status, "exIn_led7").Image);
                Assert.False(Unit.Find<GroupBox>(unit.Output(1), "grpBoxOutputStatus").Visible);
                Assert.Equal("F - 1", unit.Output(6).Text);
                Assert.Equal("U - 6", unit.Output(7).Text);
                Assert.Equal("F - 2", unit.Output(8).Text);
                // The SCR-10 input lists stop at 06, and the defaults survive the refill.
                Assert.Equal(7, Unit.Find<ComboBox>(unit.Output(1), "cmb_exInput1").Items.Count);
                Assert.Equal("01", Unit.Find<ComboBox>(unit.Output(1), "cmb_exInput1").Text);
            }
        }
    }
}
