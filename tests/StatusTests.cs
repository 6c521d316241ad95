/*
 * Checks the status and output windows against the live values each one-second poll reads from the
 * unit. DIP switches and inputs come from the AHID_DIP and AHID_INPUTS environment variables.
 * These are set after the Unit is created because its constructor clears them. Outputs are
 * switched on in test mode so their currents show on the meters.
 */
using System.Drawing;
using System.Windows.Forms;
using AlroTec;
using LBSoft.IndustrialCtrls.Meters;
using Xunit;
using static System.Environment;

namespace AlroTec.Tests
{
    public class StatusTests
    {
        static double Meter(Form form, string name)
        {
            return Unit.Find<LBDigitalMeter>(form, name).Value;
        }

        [Fact]
        public void LiveStatus_FollowsTheUnit()
        {
            using (var unit = new Unit())
            {
                // 0x21 sets bits 0 and 5, lighting dipLed1 and dipLed6 while dipLed2 stays dark.
                SetEnvironmentVariable("AHID_DIP", "0x21");
                // 0x81 sets bits 0 and 7, lighting input LEDs 0 and 7 but not 1.
                SetEnvironmentVariable("AHID_INPUTS", "0x81");
                unit.Click("Testläge");
                Unit.Find<Button>(unit.Output(1), "btn_switch").PerformClick();
                Unit.Find<Button>(unit.Output(2), "btn_switch").PerformClick();
                unit.Poll();

                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "dipLed1")));
                Assert.Equal(Unit.Unlit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "dipLed2")));
                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "dipLed6")));
                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led0")));
                Assert.Equal(Unit.Unlit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led1")));
                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led7")));
                Assert.Equal(12.4, Meter(unit.Status, "voltageGauge"), 3);
                Assert.Equal(30, Meter(unit.Status, "temperatureGauge"));
                Assert.Equal("1.00 (stand-in)", unit.Status.firmware);
                // Two outputs on at 9.98 A each add up to 19.96 A on the current gauge, while
                // output 3, never switched on, reads 0.
                Assert.Equal(9.98, unit.Output(1).current_consumption, 3);
                Assert.Equal(0, unit.Output(3).current_consumption);
                Assert.Equal(2 * 9.98, Meter(unit.Status, "currentGauge"), 3);

                unit.Click("Testläge");         // Switches both off again.
                SetEnvironmentVariable("AHID_INPUTS", "0");
                // With both outputs off and all input bits cleared, this poll shows LED 0 dark and
                // the current gauge back at 0.
                unit.Poll();
                Assert.Equal(Unit.Unlit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led0")));
                Assert.Equal(0, Meter(unit.Status, "currentGauge"));
            }
        }

        [Fact]
        public void LiveStatus_Scr10MapsInputBitsToLedsOneToSix()
        {
            using (var unit = new Unit("5"))
            {
                // All eight bits are set; on this family LEDs 1 and 6 light, and LED 0 still has
                // no image.
                SetEnvironmentVariable("AHID_INPUTS", "0xFF");
                unit.Poll();
                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led1")));
                Assert.Equal(Unit.Lit, Unit.Led(Unit.Find<PictureBox>(unit.Status, "exIn_led6")));
                Assert.Null(Unit.Find<PictureBox>(unit.Status, "exIn_led0").Image);
            }
        }
    }
}
