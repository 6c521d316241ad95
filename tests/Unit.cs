using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlroTec;
using Xunit;

// The windows and the unit stand-in (one per test process) are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlroTec.Tests
{
    /// <summary>
    /// Starts the main window the way Program.Main does, on the unit stand-in, and reaches into
    /// its windows by control name.
    /// </summary>
    sealed class Unit : IDisposable
    {
        /// <summary>The placeholder LED colours: off, on (green) and tripped (red).</summary>
        public static readonly Color Unlit = Color.FromArgb(192, 192, 192), Lit = Color.FromArgb(0, 255, 0), Tripped = Color.FromArgb(255, 0, 0);

        public readonly Form1 Main;

        /// <summary>
        /// Output 1's fuse, function and first input at the first start in this test run, while
        /// the unit had stored nothing yet.
        /// </summary>
        public static int[] FreshOutput1;

        public Unit(string family = null)
        {
            Environment.SetEnvironmentVariable("AHID_FAMILY", family);
            Environment.SetEnvironmentVariable("AHID_DIP", null);
            Environment.SetEnvironmentVariable("AHID_INPUTS", null);
            Main = new Form1();
            Main.Show();
            Pump();
            if (FreshOutput1 == null)
                FreshOutput1 = new[] { Output(1).fuse_size, Combo(Output(1), "cmb_Function").SelectedIndex, Output(1).exInputs[0] };
        }

        public output Output(int id)
        {
            return Main.MdiChildren.OfType<output>().Single(o => o.outputID == id);
        }

        public status_form Status
        {
            get { return Main.MdiChildren.OfType<status_form>().Single(); }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ComboBox Combo(Form form, string name)
        {
            return Find<ComboBox>(form, name);
        }

        /// <summary>Sets the licence level on every window, as the unit would.</summary>
        public void Licence(int level)
        {
            foreach (output o in Main.MdiChildren.OfType<output>())
                o.licenseType = level;
            Status.licenseType = level;
        }

        public void Click(string menuText)
        {
            Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == menuText).PerformClick();
            Pump();
        }

        /// <summary>Lets the one-second status poll run.</summary>
        public void Poll()
        {
            Pump(1300);
        }

        public static void Pump(int milliseconds = 50)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < until);
        }

        /// <summary>The colour at the centre of a placeholder LED image.</summary>
        public static Color Led(PictureBox box)
        {
            Bitmap image = (Bitmap)box.Image;
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        public bool Changed
        {
            get { return Main.Text.EndsWith(" *"); }
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
            Environment.SetEnvironmentVariable("AHID_FAMILY", null);
        }
    }
}
