/*
 * Drives the output and status windows through their controls and checks what the unit stores and
 * shows. Each test opens a Unit and changes combo boxes, check boxes and numeric fields. It then
 * either writes with "Skriv till enheten" and opens a second Unit to read the settings back, or
 * turns on "Testläge" and uses Poll to read live state. Every test in the run shares the unit, so
 * tests that store a value that would disturb later tests write a harmless one back before
 * closing.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlroTec;
using Xunit;

namespace AlroTec.Tests
{
    public class OutputTests
    {
        /// <summary>
        /// Returns the output's on/off button. In test mode it switches the output at the unit;
        /// outside test mode the output stays off.
        /// </summary>
        static Button Power(output o)
        {
            return Unit.Find<Button>(o, "btn_switch");
        }

        /// <summary>
        /// Reads the centre colour of the output's status LED, to compare with Unit.Unlit, Lit or
        /// Tripped.
        /// </summary>
        static Color StatusLed(output o)
        {
            return Unit.Led(Unit.Find<PictureBox>(o, "pbOutputStatus"));
        }

        static void Set(Form form, string name, int value)
        {
            Unit.Find<NumericUpDown>(form, name).Value = value;
        }

        [Fact]
        public void OutputSettings_AreWrittenAndShownByANewStart()
        {
            using (var unit = new Unit())
            {
                // Level 2 is set on every window because at level 0 the second and third input
                // lists refuse changes, as the last test shows.
                unit.Licence(2);
                output o2 = unit.Output(2), o5 = unit.Output(5);
                Unit.Find<CheckBox>(o2, "cb_Inv1").Checked = true;
                // The first edit marks the main window as changed, which Changed reads from the "
                // *" at the end of its title.
                Assert.True(unit.Changed);
                Unit.Find<CheckBox>(o2, "cb_Inv3").Checked = true;
                Unit.Combo(o2, "cmb_current").SelectedIndex = 3;
                Unit.Combo(o2, "cmb_exInput1").SelectedIndex = 3;
                Unit.Combo(o2, "cmb_exInput2").SelectedIndex = 4;
                Unit.Combo(o2, "cmb_exInput3").SelectedIndex = 5;
                Unit.Combo(o2, "cmb_Function").SelectedIndex = 4;           // Timer 1: h, min, s
                Assert.True(Unit.Find<Panel>(o2, "panelTimers1").Visible);
                // 1 h, 2 min and 5 s give 3600 + 120 + 5 = 3725 s in the first timer value.
                Set(o2, "nudHr1", 1);
                Set(o2, "nudMin1", 2);
                Set(o2, "nudSec1", 5);
                Assert.Equal(3725u, o2.timersValue[0]);
                // A level-0 start asks about functions from "Växlande" on, so a plain one is stored.
                Unit.Combo(o2, "cmb_Function").SelectedIndex = 1;

                Unit.Combo(o5, "cmb_current").SelectedIndex = 0;
                Unit.Combo(o5, "cmb_exInput1").SelectedIndex = 2;
                Unit.Find<CheckBox>(o5, "cb_Inv2").Checked = true;
                Unit.Combo(o5, "cmb_Function").SelectedIndex = 9;           // Blink: s and 125 ms steps
                Assert.True(Unit.Find<Panel>(o5, "panelTimers2").Visible);
                Assert.Equal(8, o5.functionType);                          // Device codes 8 and 9 swap.
                // 2 s plus index 5 of the 125 ms steps (625 ms) give 2000 + 625 = 2625 ms.
                Set(o5, "nudPT1", 2);
                Unit.Combo(o5, "cmbMSec1").SelectedIndex = 5;
                Assert.Equal(2625u, o5.timersValue[0]);
                Unit.Combo(o5, "cmb_Function").SelectedIndex = 2;

                unit.Click("Skriv till enheten");
                Assert.False(unit.Changed);
            }
            // The second Unit starts the main window again, so every value below comes from the
            // unit, not from the first window's controls.
            using (var unit = new Unit())
            {
                output o2 = unit.Output(2), o5 = unit.Output(5);
                Assert.Equal("20 A", o2.fuseSizeString);
                Assert.Equal("Fast", o2.functionTypeString);
                // Input indices 3, 4 and 5 are stored as input numbers 3, 4 and 5, and the
                // inversion flags follow cb_Inv1 to cb_Inv3.
                Assert.Equal(new byte[] { 3, 4, 5 }, o2.exInputs);
                Assert.Equal(new[] { true, false, true }, o2.inv_exInputs);
                // The timer fields still come back as 1 h, 2 min and 5 s, though a plain function
                // was stored over the timer one.
                Assert.Equal(new decimal[] { 1, 2, 5 }, new[] { "nudHr1", "nudMin1", "nudSec1" }.Select(n => Unit.Find<NumericUpDown>(o2, n).Value));
                Assert.Equal("05 A", o5.fuseSizeString);
                Assert.Equal("Oanvänd", o5.functionTypeString);
                Assert.Equal(2, o5.exInputs[0]);
                Assert.Equal(new[] { false, true, false }, o5.inv_exInputs);
                Assert.Equal(2, Unit.Find<NumericUpDown>(o5, "nudPT1").Value);
                Assert.Equal(5, Unit.Combo(o5, "cmbMSec1").SelectedIndex);
                Assert.False(unit.Changed);
            }
        }

        [Fact]
        public void OutputSettings_NeverStoredBlockKeepsTheOutputDefaults()
        {
            // Opening and closing a Unit ensures FreshOutput1 is filled. Its constructor captures
            // it only at the first start of the run, before any test has changed output 1, so the
            // check does not depend on test order.
            using (new Unit())
            {
            }
            // Output 1 defaults to 15 A, Normal, input 01 (Dlg_OnCreate).
            Assert.Equal(new[] { 2, 0, 1 }, Unit.FreshOutput1);
        }

        [Fact]
        public void TestMode_PowerButtonSwitchesTheOutputAtTheUnit()
        {
            using (var unit = new Unit())
            {
                output o1 = unit.Output(1);
                Power(o1).PerformClick();                 // Test mode off: stays off.
                unit.Poll();
                Assert.Equal(Unit.Unlit, StatusLed(o1));
                unit.Click("Testläge");
                Power(o1).PerformClick();
                unit.Poll();
                Assert.Equal(Unit.Lit, StatusLed(o1));
                // 20 × 0.499 = 9.98 A, the same load the other tests see on a switched-on output.
                Assert.Equal(20 * 0.499, o1.current_consumption, 3);
                Power(o1).PerformClick();
                unit.Poll();
                Assert.Equal(Unit.Unlit, StatusLed(o1));
                // The button is pressed and test mode left with no poll in between, so the check
                // below shows that leaving test mode switches the output off.
                Power(o1).PerformClick();
                unit.Click("Testläge");                   // Turning test mode off switches it off.
                unit.Poll();
                Assert.Equal(Unit.Unlit, StatusLed(o1));
                Assert.Equal(0, o1.current_consumption);
            }
        }

        [Fact]
        public void TestMode_OutputAboveItsStoredFuseTrips()
        {
            using (var unit = new Unit())
            {
                output o3 = unit.Output(3);
                Unit.Combo(o3, "cmb_current").SelectedIndex = 0;          // 5 A, below the 9.98 A load
                // The 5 A fuse must be written first, because the trip is judged against the
                // stored fuse.
                unit.Click("Skriv till enheten");
                unit.Click("Testläge");
                Power(o3).PerformClick();
                unit.Poll();
                Assert.Equal(Unit.Tripped, StatusLed(o3));
                Assert.Equal(0, o3.current_consumption);
                // Test mode goes off, then index 2 is written back, so output 3 is not left with a
                // 5 A fuse that would trip in later tests on the shared unit.
                unit.Click("Testläge");
                Unit.Combo(o3, "cmb_current").SelectedIndex = 2;
                unit.Click("Skriv till enheten");
            }
        }

        [Fact]
        public void FuseCheck_FuseBoxIsRedWhileConsumptionIsAboveIt()
        {
            using (var unit = new Unit())
            {
                output o4 = unit.Output(4);
                ComboBox fuse = Unit.Combo(o4, "cmb_current");
                unit.Click("Testläge");
                Power(o4).PerformClick();
                unit.Poll();
                Assert.Equal(Color.White, fuse.BackColor);                // 9.98 A on 10 A
                // The colour changes as soon as the selection does, before any poll; 5 A is below
                // the 9.98 A load, so the box turns red.
                fuse.SelectedIndex = 0;
                Assert.Equal(Color.Red, fuse.BackColor);
                // Nothing was written, yet the box stays red after a poll: the colour follows the
                // selected fuse.
                unit.Poll();
                Assert.Equal(Color.Red, fuse.BackColor);
                fuse.SelectedIndex = 1;
                Assert.Equal(Color.White, fuse.BackColor);
                unit.Click("Testläge");
            }
        }

        [Fact]
        public void UnitId_FromLevelTwoIsStoredOnTheUnit()
        {
            using (var unit = new Unit())
            {
                TextBox id = Unit.Find<TextBox>(unit.Status, "tbUnitID");
                Button change = Unit.Find<Button>(unit.Status, "btn_saveID");
                // At level 1 the button leaves the ID read-only. From level 2 the first click
                // unlocks the box and relabels the button "Spara", and the second stores the ID
                // and locks it again.
                unit.Licence(1);
                change.PerformClick();
                Assert.True(id.ReadOnly);
                unit.Licence(2);
                change.PerformClick();
                Assert.False(id.ReadOnly);
                Assert.Equal("Spara", change.Text);
                id.Text = "Verkstad 7";
                change.PerformClick();
                Assert.True(id.ReadOnly);
            }
            // The ID reaches the unit without "Skriv till enheten", so a new start reads it back.
            using (var unit = new Unit())
                Assert.Equal("Verkstad 7", unit.Status.unitID);
        }

        [Fact]
        public void VoltageProtectionIsStoredAtOnceAndRestartWithTheSettings()
        {
            using (var unit = new Unit())
            {
                Button change = Unit.Find<Button>(unit.Status, "btnSaveVoltageLimit");
                ComboBox min = Unit.Combo(unit.Status, "cmbVLimitMin"), max = Unit.Combo(unit.Status, "cmbVLimitMax");
                // Voltage limits use the same two clicks from level 1: the first enables both
                // lists, the second stores them at once and disables them.
                change.PerformClick();
                Assert.False(min.Enabled);                                // Level 0
                unit.Licence(1);
                change.PerformClick();
                Assert.True(min.Enabled && max.Enabled);
                min.SelectedIndex = 4;
                max.SelectedIndex = 3;
                change.PerformClick();
                Assert.False(min.Enabled);
            }
            using (var unit = new Unit())
            {
                Assert.Equal(4, unit.Status.voltageProtectionMin);
                Assert.Equal(3, unit.Status.voltageProtectionMax);
                // Unlike the limits, the restart settings only mark the window changed and need a
                // write.
                Unit.Combo(unit.Status, "cmbInputs").SelectedIndex = 3;
                Unit.Combo(unit.Status, "cmbClicks").SelectedIndex = 0;
                Assert.True(unit.Changed);
                unit.Click("Skriv till enheten");
            }
            using (var unit = new Unit())
            {
                Assert.Equal(new[] { 3, 1, 6 }, unit.Status.restartData);
                Assert.Equal(4, unit.Status.voltageProtectionMin);
            }
        }

        [Fact]
        public void Licence_UnitLevelZeroLocksInputsAndEveryKeyIsRefused()
        {
            using (var unit = new Unit())
            {
                // At level 0 both of output 1's lists reject a new selection, go back to the
                // stored one and mark nothing as changed.
                ComboBox second = Unit.Combo(unit.Output(1), "cmb_exInput2"), third = Unit.Combo(unit.Output(1), "cmb_exInput3");
                int stored = second.SelectedIndex, storedThird = third.SelectedIndex;
                second.SelectedIndex = 3;
                third.SelectedIndex = 3;
                Assert.Equal(stored, second.SelectedIndex);
                Assert.Equal(storedThird, third.SelectedIndex);
                Assert.False(unit.Changed);
                Assert.Equal(0, unit.Status.licenseType);

                // The refused key leaves the level at 0, so the lists stay locked.
                Assert.False(unit.Main.registerLicenceKey("ABCD-EFGH-1234"));
                Assert.Equal(0, unit.Status.licenseType);
                second.SelectedIndex = 3;
                Assert.Equal(stored, second.SelectedIndex);
            }
        }
    }
}
