/*
 * Backs the settings window for one numbered output. It mirrors the on-screen choices (input
 * sources, inversion flags, fuse and voltage limits, function and timers) into private arrays and
 * fields, which the owning Form1 reads and writes through the public properties. A user change
 * marks the settings as changed and calls back into the parent. Values written through properties
 * go through the same controls, so they raise the same handlers. A static family ID and licence
 * level, shared by all instances, decide the input list, the status indicator, and which functions
 * and lower-priority inputs may be edited. Setup must supply the parent before the window handle
 * is created, because the WM_CREATE hook loads per-output defaults and then calls the parent.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AlroTec
{
    public partial class output : Form
    {
        /// <summary>
        /// Win32 message sent while the window handle is being created; WndProc watches for it to
        /// apply per-output defaults.
        /// </summary>
        const int WM_CREATE = 0x0001;

        /// <summary>
        /// On/off state of the manual switch, changed only by btn_switch_Click.
        /// </summary>
        bool power_stauts = false;

        /// <summary>
        /// Selected index of each input combo, highest priority first; 0 is the "NA" entry.
        /// </summary>
        byte[] ex_Inputs = new byte[3];
        bool[] invExInputs = new bool[3];
        /// <summary>
        /// Two durations. Timer functions store them in seconds (h*3600 + m*60 + s); the blink
        /// function stores them in milliseconds (s*1000 + step*125).
        /// </summary>
        uint[] timers = new uint[2];

        public bool settings_changed = false;
        /// <summary>
        /// One-based output number: it is used as outputID - 1 for the parent's IO index and as a
        /// bit position in status masks.
        /// </summary>
        public byte outputID;
        public int control_input;

        bool TEST_MODE_ENABLED = false;

        public byte control_byte = 0;

        /// <summary>
        /// Static, so a family set on one output form also applies to every form built later.
        /// </summary>
        static int FAMILY_ID = 0;

        /// <summary>
        /// Static licence level compared against lType values; one licenseType assignment governs
        /// all output forms.
        /// </summary>
        static int license = 0;

        public enum lType
        {
            view_only = 0,
            basic = 1,
            advanced = 2,
            professional = 3
        };

        byte fType = 0;      //interior member variable. 
        /// <summary>
        /// Function code as the device sees it, with the combo's items 8 and 9 swapped; see
        /// functionType.
        /// </summary>
        byte advFunction = 0;

        Form1 myParent;

        /// <summary>
        /// Every SelectedIndex assignment here raises its handler, but myParent is still null, so
        /// no parent calls happen; settings_changed is reset after the combos so construction does
        /// not count as a change.
        /// </summary>
        public output()
        {
            InitializeComponent();
            // With FAMILY_ID 0 and outputID 0, this keeps the seven-entry input list and leaves
            // the title unchanged.
            adjustForm(FAMILY_ID);
            cmb_exInput1.SelectedIndex = 0;
            cmb_exInput2.SelectedIndex = 0;
            cmb_exInput3.SelectedIndex = 0;
            cmb_current.SelectedIndex = 0;
            cmb_volt.SelectedIndex = 0;
            cmb_Function.SelectedIndex = 2;
            this.settings_changed = false;
            nudHr1.Value = 0;
            nudMin1.Value = 0;
            nudSec1.Value = 0;
            nudHr2.Value = 0;
            nudMin2.Value = 0;
            nudSec2.Value = 0;
            cmbMSec1.SelectedIndex = 0;
            cmbMSec2.SelectedIndex = 0;
        }

        internal void Setup(Form1 Parent)
        {
            this.myParent = Parent;
        }

        public bool enOutput { set { Enabled = value; } }

        /// <summary>
        /// value[0] and value[1] are bit masks with bit (outputID - 1) for this output. value[1] is
        /// tested first, so it wins. Example: outputID 3 gives mask 4; {0x04, 0x00} shows image 1,
        /// and {0x04, 0x04} shows image 2.
        /// </summary>
        public byte[] setOutputStatus { set 
        {
            if((((1 << (outputID - 1)) & value[1]) != 0))
                pbOutputStatus.Image = imageList2.Images[2];
            else if ((((1 << (outputID - 1)) & value[0])) != 0)
                pbOutputStatus.Image = imageList2.Images[1];
            else
                pbOutputStatus.Image = imageList2.Images[0];
        }
        }

        /// <summary>
        /// Appends an entry, so the fuse list can grow past its four built-in sizes.
        /// </summary>
        public string current_limit_item
        {
            set { cmb_current.Items.Add(value); }
        }

        public byte voltage_limit
        {
            get { return (byte)cmb_volt.SelectedIndex; }
            // An index outside the list throws inside the control and is swallowed, leaving the
            // previous selection.
            set
            {
                try
                {
                    cmb_volt.SelectedIndex = value;
                }
                catch
                {
                }
            }
        }

        public string voltageLimitString
        {
            // Needs a selection; with none, SelectedItem is null and the call throws.
            get
            {
                return cmb_volt.SelectedItem.ToString();
            }
        }
        public delegate int updateComboBoxDelegate(ComboBox cmb, int value, bool get);
        /// <summary>
        /// With get true it returns the current index; otherwise it sets the index, which raises
        /// that combo's handler, and returns 1.
        /// </summary>
        public int updateComboBox(ComboBox cmb, int value, bool get)
        {
            if(get)
                return cmb.SelectedIndex;
            else
                cmb.SelectedIndex = value;
            return 1;
        }

        public byte set_FamilyID 
        { 
            set
            {
                FAMILY_ID = value;
                adjustForm(FAMILY_ID);
            }
        }
        /// <summary>
        /// Writes the family ID exactly like set_FamilyID and re-runs adjustForm.
        /// </summary>
        public byte res_exIn_combo
        {
            set
            {
               FAMILY_ID = value;
               adjustForm(FAMILY_ID);
            }
        }

        /// <summary>
        /// Rebuilds the three input lists for the family and sets the title. Clearing the items
        /// drops each combo's selection, while ex_Inputs keeps the old indices. Families above 150
        /// leave the lists and title untouched.
        /// </summary>
        void adjustForm(int familyID)
        {
           // Families above 10 show the status indicator, reset to image 0.
           if(FAMILY_ID > 10)
           {
               grpBoxOutputStatus.Visible = true;
               pbOutputStatus.Image = imageList2.Images[0];
           }
           else
           {
               grpBoxOutputStatus.Visible = false;
           }

               
            if (familyID <= 50)
            {
                string[] exInputU = { "NA", "01", "02", "03", "04", "05", "06" };
                cmb_exInput1.Items.Clear();
                cmb_exInput1.Items.AddRange(exInputU);
                cmb_exInput2.Items.Clear();
                cmb_exInput2.Items.AddRange(exInputU);
                cmb_exInput3.Items.Clear();
                cmb_exInput3.Items.AddRange(exInputU);

                // In these families only outputs 6, 7 and 8 get a title; other numbers keep the
                // current text.
                if (outputID == 6)
                {
                    this.Text = "F - 1";
                }
                else if (outputID == 8)
                {
                    this.Text = "F - 2";
                }
                else if (outputID == 7)
                {
                    this.Text = "U - 6";
                }
            }
            else if (familyID >= 51 && familyID <= 150)
            {
                string[] exInputN = { "NA", "01", "02", "03", "04", "05", "06", "07", "08" };
                cmb_exInput1.Items.Clear();
                cmb_exInput1.Items.AddRange(exInputN);
                cmb_exInput2.Items.Clear();
                cmb_exInput2.Items.AddRange(exInputN);
                cmb_exInput3.Items.Clear();
                cmb_exInput3.Items.AddRange(exInputN);

                // Families 51 to 150 get nine entries (NA plus 01 to 08) and a title built from
                // the output number, e.g. output 4 becomes "U - 4".
                this.Text = string.Format("U - {0}", outputID);
            }
        }

        public byte fuse_size
        {
            get { return (byte)cmb_current.SelectedIndex; }
            set
            {
                // An out-of-range index is swallowed; setting a valid one raises
                // cmb_current_SelectedIndexChanged, which calls the parent.
                try { cmb_current.SelectedIndex = value; }
                catch { }
            }
        }

        public string fuseSizeString { get { return cmb_current.SelectedItem.ToString(); } }

        public void current_limit_color(bool normal)
        {
            if (normal)
            {
                cmb_current.BackColor = Color.White;
            }
            else
            {
                cmb_current.BackColor = Color.Red;
            }
        }

        public double current_consumption
        {
            get 
            { 
                return lblDConsumption.Value;
            }
            set 
            {
                float i;
                i = (float) value;
                // The raw reading is scaled by 0.499 before display, e.g. 10 shows as 4.99; the
                // getter returns the scaled value.
                lblDConsumption.Value = (float)(i * (0.499));
            }
        }

        public byte[] controls
        {
            get { return ex_Inputs; }
            // Stores all three indices before touching any combo. A combo whose licence check
            // reverts it then restores the new value rather than an old one. A short array or bad
            // index stops the rest silently.
            set
            {
                try
                {
                    ex_Inputs[0] = value[0];
                    ex_Inputs[1] = value[1];
                    ex_Inputs[2] = value[2];

                    cmb_exInput1.SelectedIndex = value[0];
                    cmb_exInput2.SelectedIndex = value[1];
                    cmb_exInput3.SelectedIndex = value[2];
                }
                catch { }
            }
        }
        
        /// <summary>
        /// Below the advanced licence only the basic code fType is reported; advanced licences
        /// report advFunction, which may be any function.
        /// </summary>
        public byte functionType
        {
            get
            { 
                if (license >= 2)
                    return advFunction;
                else
                    return fType;
            }
            set
            {
                try
                {
                    // Device codes 8 and 9 sit at combo items 9 and 8, so they are swapped both
                    // ways. The index is set before fType, so the handler it raises still sees the
                    // previous fType.
                    switch(value)
                    {
                        case 8:
                            cmb_Function.SelectedIndex = 9;
                            fType = 9;
                            break;
                        case 9:
                            cmb_Function.SelectedIndex = 8;
                            fType = 8;
                            break;
                        default:
                            cmb_Function.SelectedIndex = value;
                            fType = value;
                            break;
                    }
                }
                catch { }
            }
        }
       
        public string functionTypeString
        {
            get
            {
                return cmb_Function.SelectedItem.ToString();
            }
        }

        public byte[] exInputs
        {
            get { return ex_Inputs; }
            // Interleaves array and combo writes, so if a later index is out of range, the earlier
            // inputs stay applied.
            set
            {
                try
                {
                    ex_Inputs[0] = value[0];
                    cmb_exInput1.SelectedIndex = value[0];
                    ex_Inputs[1] = value[1];
                    cmb_exInput2.SelectedIndex = value[1];
                    ex_Inputs[2] = value[2];
                    cmb_exInput3.SelectedIndex = value[2];
                }
                catch { }
            }
        }

        public bool[] inv_exInputs
        {
            get { return invExInputs; }
            // Each Checked change raises cb_Inv_event, which rereads all three boxes and notifies
            // the parent.
            set
            {
                try
                {
                    invExInputs[0] = value[0];
                    cb_Inv1.Checked = value[0];
                    invExInputs[1] = value[1];
                    cb_Inv2.Checked = value[1];
                    invExInputs[2] = value[2];
                    cb_Inv3.Checked = value[2];
                }
                catch { }
            }
        }
        public byte inv_exInputs_byte
        {
            // Packs the flags into bits 0 to 2, e.g. {true, false, true} gives 5.
            get 
            {
                byte value=0;
                try
                {
                    for(int i=0; i<invExInputs.Length; i++)
                    {
                        if (invExInputs[i])
                        {
                            value |= (byte)(1 << i);
                        }
                    }

                }
                catch { }
                return value;
            }
            set
            {
                try
                {
                    bool[] tempBoolStatus = new bool[invExInputs.Length];
                    byte mysingleValue = 0;
                   
                    for (int i = 0; i < invExInputs.Length; i++)
                    {
                       mysingleValue = (byte)(1 << i);

                        // Dividing the masked value by the mask yields 1 exactly when that bit is
                        // set; bits above 2 are ignored. Example: 6 gives {false, true, true}.
                        if (((value & mysingleValue) / mysingleValue) == 1)
                        {
                            tempBoolStatus[i] = true;
                        }
                    }
                    // Goes through inv_exInputs so the check boxes are updated as well.
                    inv_exInputs = tempBoolStatus;
                }
                catch (Exception)
                {
                }
            }
        }

        public uint[] timersValue
        {
            get { return timers; }
            // Writes both views of each value: h/m/s for timer functions and seconds plus 125 ms
            // steps for blink. Example: 3725 gives 1 h 2 min 5 s, and 3 s plus step 5 (625 ms).
            // Each control write can raise a handler that recomputes timers from the controls. The
            // array ends with what the last handler computed, and a value above a control's range
            // throws and skips the remaining writes.
            set
            {
                try
                {
                    timers[0] = value[0];
                    nudHr1.Value = (value[0] / 3600);
                    nudMin1.Value = ((value[0] % 3600) / 60);
                    nudSec1.Value = ((value[0] % 3600) % 60);
                    timers[1] = value[1];
                    nudHr2.Value = (value[1] / 3600);
                    nudMin2.Value = ((value[1] % 3600) / 60);
                    nudSec2.Value = ((value[1] % 3600) % 60);
                    //Flashing timers
                    nudPT1.Value = (value[0] / 1000);
                    cmbMSec1.SelectedIndex = (int)((value[0] % 1000) / 125);
                    nudPT2.Value = (value[1] / 1000);
                    cmbMSec2.SelectedIndex = (int)((value[1] % 1000) / 125);
                }
                catch { }
            }
        }

        public int licenseType
        {
            set 
            {
                license = value;
            }
        }

        public bool setTestMode
        {
            get
            {
                return this.TEST_MODE_ENABLED;
            }
            
            set
            {
                
                // Leaving test mode sends a click, which switches the output off if it was on;
                // with test mode now false, the click cannot switch it on.
                TEST_MODE_ENABLED = value;
                if (!TEST_MODE_ENABLED)
                {
                    this.btn_switch_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Switching on requires test mode. Switching off works in any mode. The parent receives
        /// the zero-based index and 1 or 0, and the button image follows the state.
        /// </summary>
        void btn_switch_Click(object sender, EventArgs e)
        {
            if (!power_stauts && TEST_MODE_ENABLED)
            {
                myParent.turnIO(outputID - 1, 1);
                btn_switch.Image = imageList1.Images[1];
                power_stauts = true;
            }
             
            else if (power_stauts)
            {
                myParent.turnIO(outputID - 1, 0);
                btn_switch.Image = imageList1.Images[0];
                power_stauts = false;
            }
            
        }

        /// <summary>
        /// Any fuse change is reported, then the parent checks the fuse size, with its exceptions
        /// swallowed.
        /// </summary>
        private void cmb_current_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.settings_changed = true;
            if(myParent != null)
                myParent.settingsHaveChanged();
            try
            {
                if(myParent != null)
                myParent.check_fuse_size();
            }
            catch { }
        }

        /// <summary>
        /// Input 1 has no licence check, unlike inputs 2 and 3.
        /// </summary>
        private void cmb_exInput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.settings_changed = true;
            if (myParent != null)
                myParent.settingsHaveChanged();
            ex_Inputs[0] = (byte)cmb_exInput1.SelectedIndex;
        }

        private void cmb_Function_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DialogResult res = DialogResult.None;

            // Basic or view-only licences may pick only the first three items. Anything higher is
            // reverted to fType, which re-enters this handler with that index, and the method
            // returns without marking a change. Answering Yes opens the parent's registration
            // handler.
            if (license <= (int)lType.basic && cmb_Function.SelectedIndex >= 3)
            {
                res = MessageBox.Show(string.Format("\"{0}\" är inte tillgänlig med denna licens version.\n\nVill du uppgradera till den avancerade versionen?", cmb_Function.SelectedItem.ToString()), "Licens Begränsning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                cmb_Function.SelectedIndex = fType;
                advFunction = 0;
                if (res == DialogResult.Yes)
                {
                    myParent.registrationFormToolStripMenuItem_Click(sender, e);
                }
                return;                               //Skip the rest of the conditions!
            }
            else
            {
                this.settings_changed = true;
            }

            if(myParent != null)
            {
               myParent.settingsHaveChanged();
            }

            // Set-Reset leaves the third input unused, so its combo is disabled.
            if(cmb_Function.SelectedItem.ToString().Contains("Set-Reset"))
            {
                cmb_exInput3.Enabled = false;
            }
            else
            {
                cmb_exInput3.Enabled = true;
            }

            //Additional functions control specific code
            if (cmb_Function.SelectedIndex >= 3)
            {
                // Mirrors the 8/9 swap in functionType: item 8 is stored as 9 and item 9 as 8.
                // Items 3 and up leave fType at its last basic value.
                switch(cmb_Function.SelectedIndex)
                {
                    case 8:
                        advFunction = 9;
                        break;
                    case 9:
                        advFunction = 8;
                        break;
                    default:
                        advFunction = (byte)cmb_Function.SelectedIndex;
                        break;
                }
            }
            else
            {
                advFunction = (byte)cmb_Function.SelectedIndex;
                fType = (byte)cmb_Function.SelectedIndex;
            }
            
            // Blink shows the seconds and milliseconds panel and Timer items show the h/m/s panel.
            // Each then recomputes timers in its own unit, so switching function converts the
            // stored values.
            if(cmb_Function.SelectedItem.ToString().Contains("Blink"))
            {
                panelTimers1.Visible = false;
                panelTimers2.Visible = true;
                setFlashingTimer_Event(sender, e);
            }
            else if (cmb_Function.SelectedItem.ToString().Contains("Timer"))   //Check whether timer functions are selected to activate it.
            {
                panelTimers1.Visible = true;
                panelTimers2.Visible = false;
                setTimerValues_Event(sender, e);                                //Better to call the event method then calling the function
            }
            else
            {
                panelTimers1.Visible = false;
                panelTimers2.Visible = false;
            }
           
        }

        /// <summary>
        /// Shared by all three check boxes; it rereads every box instead of only the sender.
        /// </summary>
        private void cb_Inv_event(object sender, EventArgs e)
        {
            invExInputs[0] = cb_Inv1.Checked;
            invExInputs[1] = cb_Inv2.Checked;
            invExInputs[2] = cb_Inv3.Checked;
            this.settings_changed = true;
            if (myParent != null)
                myParent.settingsHaveChanged();
        }

        private void cmb_exInput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Below the advanced licence the selection is put back to the stored value. That
            // re-raises this handler once with an unchanged index, so it does not loop.
            if (license >= (int)lType.advanced)
            {
                this.settings_changed = true;
                if (myParent != null)
                    myParent.settingsHaveChanged();
                // exInputs returns the ex_Inputs array itself, so this writes ex_Inputs[1].
                this.exInputs[1] = (byte)cmb_exInput2.SelectedIndex;
            }
            else
            {
                cmb_exInput2.SelectedIndex = ex_Inputs[1];
            }
        }

        private void cmb_exInput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (license >= (int)lType.advanced)
            {
                this.settings_changed = true;
                if (myParent != null)
                    myParent.settingsHaveChanged();
                ex_Inputs[2] = (byte)cmb_exInput3.SelectedIndex;
            }
            else
            {
                cmb_exInput3.SelectedIndex = ex_Inputs[2];
            }
        }

        /// <summary>
        /// Seconds form, e.g. 1 h 2 min 5 s gives 3725. Unlike the combo handlers, it notifies the
        /// parent without setting settings_changed.
        /// </summary>
        private void setTimerValues_Event(object sender, EventArgs e)
        {
            timers[0] = (uint)nudHr1.Value * 3600 + (uint)nudMin1.Value * 60 + (uint)nudSec1.Value;
            timers[1] = (uint)nudHr2.Value * 3600 + (uint)nudMin2.Value * 60 + (uint)nudSec2.Value;
            if (myParent != null)
                myParent.settingsHaveChanged();
        }

        private void setFlashingTimer_Event(object sender, EventArgs e)
        {
            // Millisecond form: 3 s with step 5 gives 3000 + 625 = 3625.
            timers[0] = (uint)(nudPT1.Value * 1000) + (uint)(cmbMSec1.SelectedIndex * 125);
            timers[1] = (uint)(nudPT2.Value * 1000) + (uint)(cmbMSec2.SelectedIndex * 125);
            if (myParent != null)
                myParent.settingsHaveChanged();
        }

        #region Window event handling
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Loads defaults for outputs 1 to 8: fuse, voltage item 2, function, and a first input
        /// matching the output number where one is set. Outputs 7 and 8 first gain a 25 A entry.
        /// Any other number keeps the constructor values.
        /// </summary>
        protected void Dlg_OnCreate(ref Message m)
        {
            switch (this.outputID)
            {
                case 1:
                    cmb_current.SelectedIndex = 2;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 1;
                    break;
                case 2:
                    cmb_current.SelectedIndex = 1;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 2;
                    break;
                case 3:
                    cmb_current.SelectedIndex = 2;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 3;
                    break;
                case 4:
                    cmb_current.SelectedIndex = 1;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 4;
                    break;
                case 5:
                    cmb_current.SelectedIndex = 3;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 5;
                    break;
                case 6:
                    cmb_current.SelectedIndex = 0;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 1;
                    cmb_exInput1.SelectedIndex = 0;
                    break;
                case 7:
                    cmb_current.Items.Add("25 A");
                    cmb_current.SelectedIndex = 2;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 0;
                    cmb_exInput1.SelectedIndex = 6;
                    break;
                case 8:
                    cmb_current.Items.Add("25 A");
                    cmb_current.SelectedIndex = 1;
                    cmb_volt.SelectedIndex = 2;
                    cmb_Function.SelectedIndex = 1;
                    cmb_exInput1.SelectedIndex = 0;
                    break;
            }

            // Called without a null check, so Setup must have run before the handle exists; the
            // parent is then told to disregard the changes these defaults raised.
            myParent.IgnoreTheChanges();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CREATE)
            {
                // Runs before base processing, while the handle is still being created.
                Dlg_OnCreate(ref m);
            }

            base.WndProc(ref m);

        } // End WndProc
    }
}
