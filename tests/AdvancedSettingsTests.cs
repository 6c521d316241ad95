/*
 * Contains xUnit tests that drive the advanced settings window through the main form's menus. Most
 * tests make changes in one Unit session, write them with "Skriv till enheten", then open a new
 * Unit and expect the stored values to come back. Others check the byte layout of the Bluetooth
 * data and how the family and licence level lock or hide pages. The helpers open the window, check
 * that the write clears the unsaved mark, and look up controls by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlroTec;
using Xunit;

namespace AlroTec.Tests
{
    public class AdvancedSettingsTests
    {
        // Opens the window from the menu with a licence level set on it (null keeps the unit's).
        static AdvanceSettingsForm Open(Unit unit, int? level = 2)
        {
            unit.Click("Avancerade inställningar");
            // Finds the settings window owned by this unit's main form; Single throws if there are
            // none or several.
            AdvanceSettingsForm advanced = Application.OpenForms.OfType<AdvanceSettingsForm>().Single(f => f.Owner == unit.Main);
            // The default is 2, because lower levels keep the tabs disabled.
            if (level != null)
                advanced.licenceInfo = level.Value;
            return advanced;
        }

        static void Write(Unit unit)
        {
            // The edits must have marked the title, and the mark clears only if every block write
            // succeeded.
            Assert.True(unit.Changed);
            unit.Click("Skriv till enheten");
            Assert.False(unit.Changed);
        }

        static ColorPicker Picker(Form form, string name)
        {
            return Unit.Find<ColorPicker>(form, name);
        }

        static string[] Items(Form form, string name)
        {
            return Unit.Combo(form, name).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void SlowFuse_TicksEnableTheChoicesAndAllComeBack()
        {
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                foreach (int n in new[] { 2, 7 })
                {
                    ComboBox current = Unit.Combo(advanced, "cmbAddCurrent" + n), time = Unit.Combo(advanced, "cmbAllowedTime" + n);
                    // Toggles on, off, on, so the box ends ticked, and checks after each change
                    // that both combos follow the box.
                    foreach (bool on in new[] { true, false, true })
                    {
                        Unit.Find<CheckBox>(advanced, "cbSlowFuse" + n).Checked = on;
                        Assert.Equal(new[] { on, on }, new[] { current.Enabled, time.Enabled });
                    }
                    current.SelectedIndex = n / 2;      // 1, 3
                    time.SelectedIndex = n - 2;         // 0, 5
                }
                Write(unit);
            }
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                // Output 1 was never ticked, so its combos are expected off; 2 and 7 come back
                // with indices n / 2 and n - 2.
                foreach (int n in new[] { 1, 2, 7 })
                {
                    ComboBox current = Unit.Combo(advanced, "cmbAddCurrent" + n), time = Unit.Combo(advanced, "cmbAllowedTime" + n);
                    bool on = n != 1;
                    Assert.Equal(on, Unit.Find<CheckBox>(advanced, "cbSlowFuse" + n).Checked);
                    Assert.Equal(new[] { on, on }, new[] { current.Enabled, time.Enabled });
                    if (on)
                        Assert.Equal(new[] { n / 2, n - 2 }, new[] { current.SelectedIndex, time.SelectedIndex });
                }
            }
        }

        [Fact]
        public void HandControl_ActiveKeysColoursAndLinkComeBack()
        {
            // Every link combo should list NA plus the active keys, here keys 1 and 3.
            var lists = new[] { "NA", "Knapp 1", "Knapp 3" };
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                for (int k = 1; k <= 15; k++)
                    Unit.Combo(advanced, "cmbHC_Act" + k).SelectedIndex = k == 1 ? 1 : k == 3 ? 2 : 0;
                Picker(advanced, "colorPickerHC1").SelectedIndex = 4;
                Picker(advanced, "colorPickerHC3").SelectedIndex = 5;
                for (int n = 1; n <= 8; n++)
                    for (int j = 1; j <= 3; j++)
                        Assert.Equal(lists, Items(advanced, "cmbUT" + n + "HC0" + j));
                // Index 2 in that list is "Knapp 3".
                Unit.Combo(advanced, "cmbUT4HC01").SelectedIndex = 2;
                Write(unit);
            }
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                Assert.Equal(1, Unit.Combo(advanced, "cmbHC_Act1").SelectedIndex);
                Assert.Equal(0, Unit.Combo(advanced, "cmbHC_Act2").SelectedIndex);
                Assert.Equal(2, Unit.Combo(advanced, "cmbHC_Act3").SelectedIndex);
                Assert.Equal(4, Picker(advanced, "colorPickerHC1").SelectedIndex);
                Assert.Equal(5, Picker(advanced, "colorPickerHC3").SelectedIndex);
                // A key's colour picker is enabled only while that key is active.
                Assert.True(Picker(advanced, "colorPickerHC3").Enabled);
                Assert.False(Picker(advanced, "colorPickerHC2").Enabled);
                Assert.Equal("Knapp 3", Unit.Combo(advanced, "cmbUT4HC01").Text);
                Assert.Equal(lists, Items(advanced, "cmbUT8HC03"));
            }
        }

        [Fact]
        public void Bluetooth_NamePinButtonsAndLinksComeBackWithTheMac()
        {
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                // The name is held to 8 characters and the PIN to 4, which match their byte fields
                // in BTData.
                Assert.Equal(8, Unit.Find<TextBox>(advanced, "tbBTName").MaxLength);
                Assert.Equal(4, Unit.Find<TextBox>(advanced, "tbBTPin").MaxLength);
                Unit.Find<TextBox>(advanced, "tbBTName").Text = "Bil 7";
                Unit.Find<TextBox>(advanced, "tbBTPin").Text = "4711";
                for (int i = 1; i <= 8; i++)
                    Unit.Combo(advanced, "cmbBT" + i).SelectedIndex = i == 2 ? 1 : i == 5 ? 2 : 0;
                // Buttons 2 and 5 set active give this list.
                Assert.Equal(new[] { "NA", "Knapp 2", "Knapp 5" }, Items(advanced, "cmbUT3BT2"));
                Unit.Combo(advanced, "cmbUT1BT1").SelectedIndex = 2;
                Unit.Combo(advanced, "cmbUT8BT3").SelectedIndex = 1;
                Write(unit);
            }
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                // Trims the zero padding of the 8-byte name field that may come back with the
                // name.
                Assert.Equal("Bil 7", Unit.Find<TextBox>(advanced, "tbBTName").Text.TrimEnd('\0'));
                Assert.Equal("4711", Unit.Find<TextBox>(advanced, "tbBTPin").Text);
                // The MAC is never entered; this is the fixed value the test expects the unit to
                // report.
                Assert.Equal("00:1A:7D:DA:71:13", Unit.Find<Label>(advanced, "lblBTMac").Text);
                for (int i = 1; i <= 8; i++)
                {
                    Assert.Equal(i == 2 ? 1 : i == 5 ? 2 : 0, Unit.Combo(advanced, "cmbBT" + i).SelectedIndex);
                    // Active buttons show a DodgerBlue LED and the others Silver.
                    Assert.Equal((i == 2 || i == 5 ? Color.DodgerBlue : Color.Silver).ToArgb(),
                        Unit.Led(Unit.Find<PictureBox>(advanced, "pbBT" + i)).ToArgb());
                }
                Assert.Equal("Knapp 5", Unit.Combo(advanced, "cmbUT1BT1").Text);
                Assert.Equal("Knapp 2", Unit.Combo(advanced, "cmbUT8BT3").Text);
            }
        }

        [Fact]
        public void Bluetooth_NameAndPinKeepToTheirBytes()
        {
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                TextBox name = Unit.Find<TextBox>(advanced, "tbBTName"), pin = Unit.Find<TextBox>(advanced, "tbBTPin");
                name.Text = "åäöåäöåä";
                pin.Text = "4711";
                // "åäöåäöåä" is 16 UTF-8 bytes; only "åäöå", 8 bytes, fits the name field,
                // followed by the 4 PIN bytes, 12 bytes in all.
                Assert.Equal(Encoding.UTF8.GetBytes("åäöå4711"), advanced.BTData);
                name.Text = "Båt ö";
                pin.Text = "12";
                // "Båt ö" is 7 bytes, padded with one zero to 8, and "12" is padded with two zeros
                // to 4.
                Assert.Equal(Encoding.UTF8.GetBytes("Båt ö\0" + "12\0\0"), advanced.BTData);
            }
        }

        [Fact]
        public void Bluetooth_PageDisabledWithoutTheModule()
        {
            // The test expects this variable to make the unit report no on-board modules; finally
            // removes it so other tests see the default.
            Environment.SetEnvironmentVariable("AHID_ONBOARD", "0");
            try
            {
                using (var unit = new Unit())
                    Assert.False(Unit.Find<FlowLayoutPanel>(Open(unit), "flpBT").Enabled);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AHID_ONBOARD", null);
            }
        }

        [Fact]
        public void LedColours_OfOutput5ComeBack()
        {
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                // The tab is selected first, because controls on an unselected tab page report
                // Visible as false.
                Unit.Find<TabControl>(advanced, "tpADVSettings").SelectedTab = Unit.Find<TabPage>(advanced, "tpUT5");
                Assert.True(Unit.Find<GroupBox>(advanced, "grpLEDUT5").Visible);
                Picker(advanced, "colorPickerEL5_1").SelectedIndex = 3;
                Picker(advanced, "colorPickerEL5_2").SelectedIndex = 2;
                Write(unit);
            }
            using (var unit = new Unit())
            {
                var advanced = Open(unit);
                Assert.Equal(3, Picker(advanced, "colorPickerEL5_1").SelectedIndex);
                Assert.Equal(2, Picker(advanced, "colorPickerEL5_2").SelectedIndex);
            }
        }

        [Fact]
        public void FamilyAndLicence_Scr10RenamesTabsHidesOptionsAndLevel0Locks()
        {
            // The test expects this unit to report the SCR-10 family and licence level 0.
            using (var unit = new Unit("5"))
            {
                // null keeps the licence level read from the unit.
                var advanced = Open(unit, null);
                var tabs = Unit.Find<TabControl>(advanced, "tpADVSettings");
                // Tabs 6 to 8 get the SCR-10 names.
                Assert.Equal(new[] { "F-1", "UT-6", "F-2" }, tabs.TabPages.Cast<TabPage>().Skip(5).Take(3).Select(p => p.Text));
                for (int n = 1; n <= 8; n++)
                {
                    // Each tab is selected so that Visible reflects the control's own setting.
                    tabs.SelectedTab = Unit.Find<TabPage>(advanced, "tpUT" + n);
                    Assert.True(Unit.Find<CheckBox>(advanced, "cbSlowFuse" + n).Visible);
                    foreach (string group in new[] { "grpLEDUT", "grpBTinputs", "grpHCinputs" })
                        Assert.False(Unit.Find<GroupBox>(advanced, group + n).Visible);
                }
                Assert.False(tabs.Enabled);       // Level 0 as read from the unit.
                advanced.licenceInfo = 1;
                Assert.False(tabs.Enabled);
                advanced.licenceInfo = 2;         // Else every page reads as disabled.
                Assert.True(tabs.Enabled);
                // Even at level 2 the Bluetooth page and the hand-control table stay disabled for
                // this family.
                Assert.False(Unit.Find<FlowLayoutPanel>(advanced, "flpBT").Enabled);
                Assert.False(Unit.Find<TableLayoutPanel>(advanced, "tblHCSettings").Enabled);
            }
        }
    }
}
