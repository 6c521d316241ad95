// Stand-in for LBSoft.IndustrialCtrls.Meters.LBDigitalMeter: only the members the designers use.
// It draws Value.ToString(Format) in its ForeColor instead of seven-segment digits.
using System.Drawing;
using System.Windows.Forms;

namespace LBSoft.IndustrialCtrls.Meters
{
    public class LBDigitalMeter : UserControl
    {
        private double value;
        private string format = "0";

        public LBDigitalMeter()
        {
            ForeColor = Color.Red;
            Font = new Font(FontFamily.GenericMonospace, 14F, FontStyle.Bold);
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public string Format
        {
            get { return format; }
            set { format = value; Invalidate(); }
        }

        public bool Signed { get; set; }

        public object Renderer { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(value.ToString(format), Font, brush, 0, 0);
        }
    }
}
