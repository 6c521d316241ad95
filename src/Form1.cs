/*
 * Runs the main window. It opens eight output windows and a status window as MDI children, opens
 * one HID pipe for writing and one for reading, and moves settings between the windows and the
 * unit as 62-byte blocks inside 64-byte reports. On load it finds the unit and applies its
 * hardware family before the windows are shown, then reads the stored blocks. A one-second timer
 * polls the status while the unit answers; any failed transfer clears unitFound, and the next tick
 * searches again and reloads everything. The child windows call back to mark unsaved changes with
 * " *" in the title, switch outputs and save values, and the write menu clears that mark only when
 * every block is accepted.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace AlroTec
{
    /// <summary>
    /// Huvudfönstret: MDI-förälder för de åtta utgångsfönstren och statusfönstret. Pratar med
    /// enheten över USB HID genom AHid-biblioteket med 64-bytes rapporter.
    /// </summary>
    public partial class Form1 : Form
    {
        #region AHid library
        const int AHID_OK = 0;
        const byte REPORT_IN = 0, REPORT_OUT = 1;

        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Init(int hwnd, byte[] parm1);
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Register(out int pipe, uint vid, uint pid, int mi, byte rep_id, byte rep_size, byte rep_type);
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Deregister(int pipe);
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Find(int pipe);
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Write(int pipe, byte[] buffer, uint to_write, out uint written);
        [DllImport("AHid.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int AHid_Read(int pipe, byte[] buffer, uint to_read, out uint read);
        #endregion

        #region Protocol
        // Request: byte 0 command, bytes 1.. data. Reply: byte 0 the command, byte 1 REPLY_OK when
        // the unit has the data or carried the command out, bytes 2.. data.
        const uint VID = 0x04D8, PID = 0xF2C0;
        /// <summary>
        /// A reply spends byte 0 on the echoed command and byte 1 on the status, so 64 - 2 = 62
        /// bytes remain for block data.
        /// </summary>
        const byte REPORT_SIZE = 64, BLOCK_SIZE = 62, REPLY_OK = 0xF0;
        const byte CMD_STATUS = 0x01, CMD_READ_BLOCK = 0x02, CMD_WRITE_BLOCK = 0x03, CMD_SWITCH = 0x04, CMD_REGISTER = 0x05;
        // Blocks 1..8 hold outputs 1..8.
        const byte BLOCK_UNIT = 9, BLOCK_UNIT_ID = 10, BLOCK_FUSE = 11, BLOCK_HC = 12, BLOCK_BT = 13, BLOCK_BT_BUTTONS = 14;
        // The per-output links and LED colours (64 bytes) take two blocks.
        const byte BLOCK_LINKS = 15, LINKS_HALF = 32;
        /// <summary>
        /// The unit ID block holds up to 30 UTF-8 bytes, padded with zeros.
        /// </summary>
        const int UNIT_ID_SIZE = 30;
        #endregion

        public int hwFamily;
        /// <summary>
        /// These come from bits 0x01, 0x02 and 0x04 of status byte 3; for example 0x05 sets
        /// Bluetooth and LEDs but not CAN.
        /// </summary>
        public bool onBoardBT, onBoardCAN, onBoardLEDS;

        /// <summary>
        /// Index i holds output i + 1, which is stored in block i + 1.
        /// </summary>
        output[] outputs = new output[8];
        status_form statusForm;
        AdvanceSettingsForm advSettings;
        int licenceLevel;
        /// <summary>
        /// Handles from AHid_Register, one for out reports and one for in reports.
        /// </summary>
        int pipeOut, pipeIn;
        /// <summary>
        /// Set by findUnit and cleared by any failed transfer; while it is false, transfer sends
        /// nothing.
        /// </summary>
        bool unitFound;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < outputs.Length; i++)
            {
                outputs[i] = new output();
                outputs[i].outputID = (byte)(i + 1);
                outputs[i].Text = string.Format("U - {0}", i + 1);
                outputs[i].MdiParent = this;
                // Setup hands each window this form so it can call the public methods below.
                outputs[i].Setup(this);
            }
            statusForm = new status_form();
            statusForm.MdiParent = this;
            statusForm.Setup(this);

            // Family before Show: refilling the input lists later would drop the defaults that
            // Dlg_OnCreate selects when each window is created.
            AHid_Init(Handle.ToInt32(), new byte[1]);
            // Both pipes use the same VID/PID, report ID 0 and 64-byte reports, and differ only in
            // direction.
            AHid_Register(out pipeOut, VID, PID, -1, 0, REPORT_SIZE, REPORT_OUT);
            AHid_Register(out pipeIn, VID, PID, -1, 0, REPORT_SIZE, REPORT_IN);
            byte[] status = findUnit();

            // The windows are laid out in four columns and two rows; for example i = 5 gives
            // column 1, row 1, at (width, height).
            int width = outputs[0].Width, height = outputs[0].Height;
            for (int i = 0; i < outputs.Length; i++)
            {
                outputs[i].Show();
                outputs[i].Location = new Point((i % 4) * width, (i / 4) * height);
            }
            statusForm.Show();
            statusForm.Location = new Point(4 * width, 0);
            // Sized to hold the four columns plus the status window beside them, and the menu plus
            // the taller of two rows or the status window, with a 4-pixel margin.
            ClientSize = new Size(4 * width + statusForm.Width + 4,
                menuStrip1.Height + Math.Max(2 * height, statusForm.Height) + 4);

            // Without a unit the stored settings are not read here; the poll timer reads them once
            // the unit answers.
            if (status != null)
                readUnit(status);
            pollTimer.Start();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so that no tick uses a pipe after it is deregistered.
            pollTimer.Stop();
            AHid_Deregister(pipeOut);
            AHid_Deregister(pipeIn);
        }

        /// <summary>
        /// Looks for the unit and reads its status; the family is applied to every window. Returns
        /// null, with the windows disabled, when no unit answers.
        /// </summary>
        private byte[] findUnit()
        {
            // Both pipes must be found. Otherwise the status transfer below sends nothing and
            // returns null.
            unitFound = AHid_Find(pipeOut) == AHID_OK && AHid_Find(pipeIn) == AHID_OK;
            byte[] status = transfer(CMD_STATUS);
            // Windows are enabled only when a status reply arrived.
            foreach (output o in outputs)
                o.enOutput = status != null;
            statusForm.Enabled = status != null;
            if (status == null)
                return null;

            // Status layout: 2 family, 3 module bits, 4 licence, 5 DIP, 6 inputs, 7–8 output
            // states, 9–10 voltage, 11 temperature, 12–19 currents, 20 onwards firmware text.
            hwFamily = status[2];
            onBoardBT = (status[3] & 0x01) != 0;
            onBoardCAN = (status[3] & 0x02) != 0;
            onBoardLEDS = (status[3] & 0x04) != 0;
            foreach (output o in outputs)
            {
                o.set_FamilyID = (byte)hwFamily;
                o.exInputs = o.exInputs;        // Reselects the inputs in the refilled lists.
            }
            statusForm.FamilyID = (byte)hwFamily;
            return status;
        }

        /// <summary>
        /// Applies the licence from the status, reads the settings stored on the unit into the
        /// windows and shows the status.
        /// </summary>
        private void readUnit(byte[] status)
        {
            // Status byte 4 is the licence level.
            applyLicence(status[4]);
            // Blocks 1..8 fill outputs[0..7]; a block that fails to read leaves that window
            // unchanged.
            for (byte n = 1; n <= outputs.Length; n++)
            {
                byte[] data = readBlock(n);
                if (data == null)
                    continue;                   // Never stored: the window keeps its defaults.
                output o = outputs[n - 1];
                // Block layout, 15 bytes (the same layout the write menu builds): 0 fuse, 1
                // voltage limit, 2 function, 3–5 inputs, 6 inversion byte, 7–10 and 11–14 two
                // 32-bit timers in BitConverter byte order.
                o.fuse_size = data[0];
                o.voltage_limit = data[1];
                o.exInputs = new byte[] { data[3], data[4], data[5] };
                o.inv_exInputs_byte = data[6];
                o.timersValue = new uint[] { BitConverter.ToUInt32(data, 7), BitConverter.ToUInt32(data, 11) };
                // After the timers: the function's change handler recomputes them from the panel
                // it shows.
                o.functionType = data[2];
            }
            // Block 9 holds min, max and three restart bytes, which is the layout
            // writeUnitSettings writes.
            byte[] unit = readBlock(BLOCK_UNIT);
            if (unit != null)
            {
                statusForm.voltageProtectionMin = unit[0];
                statusForm.voltageProtectionMax = unit[1];
                statusForm.restartData = new int[] { unit[2], unit[3], unit[4] };
            }
            byte[] id = readBlock(BLOCK_UNIT_ID);
            // Only the first 30 bytes are decoded and trailing zeros removed; for example "Bil" is
            // 3 bytes followed by 27 zeros.
            if (id != null)
                statusForm.unitID = Encoding.UTF8.GetString(id, 0, UNIT_ID_SIZE).TrimEnd('\0');
            showStatus(status);
            // Clears the unsaved mark, so the values just loaded count as saved.
            IgnoreTheChanges();
        }

        private void applyLicence(int level)
        {
            // Kept so that a settings window created later and the registration dialog see the
            // current level.
            licenceLevel = level;
            foreach (output o in outputs)
                o.licenseType = level;
            statusForm.licenseType = level;
            if (advSettings != null)
                advSettings.licenceInfo = level;
        }

        private void pollTimer_Tick(object sender, EventArgs e)
        {
            if (!unitFound)
            {
                // A unit that answers again gets a full reload of its stored settings, not just a
                // status refresh.
                byte[] status = findUnit();
                if (status != null)
                    readUnit(status);
            }
            else
            {
                showStatus(transfer(CMD_STATUS));
            }
        }

        private void showStatus(byte[] status)
        {
            if (status == null)
            {
                findUnit();                     // Disables the windows; the poll keeps looking.
                return;
            }
            double total = 0;
            for (int i = 0; i < outputs.Length; i++)
            {
                // Every output receives the same two output-state bytes.
                outputs[i].setOutputStatus = new byte[] { status[7], status[8] };
                // Status bytes 12..19 hold the consumption of outputs 1..8, summed for the status
                // window.
                outputs[i].current_consumption = status[12 + i];
                total += outputs[i].current_consumption;
            }
            statusForm.dip_status = status[5];
            statusForm.exInputs_status = status[6];
            statusForm.total_current = total;
            // The voltage is 16-bit little-endian; for example bytes 0x2C, 0x01 give 300.
            statusForm.voltage = status[9] | (status[10] << 8);
            // The byte is read as signed, so 0xF6 shows as -10.
            statusForm.temperature = (sbyte)status[11];
            // The firmware text is the ASCII in bytes 20..63, cut at the first zero.
            statusForm.firmware = Encoding.ASCII.GetString(status, 20, REPORT_SIZE - 20).Split('\0')[0];
            check_fuse_size();
        }

        #region Unit transfers
        /// <summary>
        /// Sends one request and returns the unit's reply, or null when the unit doesn't answer.
        /// </summary>
        private byte[] transfer(byte command, params byte[] data)
        {
            // The same buffer receives the reply, so the read overwrites the request.
            byte[] buffer = new byte[REPORT_SIZE];
            buffer[0] = command;
            // Data past 63 bytes is dropped.
            Array.Copy(data, 0, buffer, 1, Math.Min(data.Length, REPORT_SIZE - 1));
            uint count;
            // The reply counts only if its byte 0 echoes the command; && stops at the first
            // failure, so nothing is written while unitFound is false.
            if (unitFound && AHid_Write(pipeOut, buffer, REPORT_SIZE, out count) == AHID_OK
                && AHid_Read(pipeIn, buffer, REPORT_SIZE, out count) == AHID_OK && buffer[0] == command)
                return buffer;
            // The next poll tick then goes through findUnit.
            unitFound = false;
            return null;
        }

        /// <summary>
        /// Returns the data of a block, or null when the unit has not stored it.
        /// </summary>
        private byte[] readBlock(byte block)
        {
            byte[] reply = transfer(CMD_READ_BLOCK, block);
            // Any byte 1 other than REPLY_OK is treated as a block the unit never stored.
            if (reply == null || reply[1] != REPLY_OK)
                return null;
            byte[] data = new byte[BLOCK_SIZE];
            // Copies reply bytes 2..63.
            Array.Copy(reply, 2, data, 0, BLOCK_SIZE);
            return data;
        }

        private bool writeBlock(byte block, byte[] data)
        {
            // The block number followed by 62 data bytes, zero-padded; with the command byte in
            // front this fills a 64-byte report.
            byte[] request = new byte[1 + BLOCK_SIZE];
            request[0] = block;
            Array.Copy(data, 0, request, 1, Math.Min(data.Length, BLOCK_SIZE));
            byte[] reply = transfer(CMD_WRITE_BLOCK, request);
            return reply != null && reply[1] == REPLY_OK;
        }

        private bool writeUnitSettings(int min, int max)
        {
            int[] restart = statusForm.restartData;
            // Values above 255 wrap when cast to byte; for example 300 becomes 44.
            return writeBlock(BLOCK_UNIT, new byte[] { (byte)min, (byte)max, (byte)restart[0], (byte)restart[1], (byte)restart[2] });
        }
        #endregion

        #region Called from the windows
        public void settingsHaveChanged()
        {
            // Checking first keeps repeated changes from adding a second marker.
            if (!Text.EndsWith(" *"))
                Text += " *";
        }

        public void IgnoreTheChanges()
        {
            if (Text.EndsWith(" *"))
                Text = Text.Substring(0, Text.Length - 2);
        }

        /// <summary>
        /// Switches output index (0-based) on (state 1) or off (state 0).
        /// </summary>
        public void turnIO(int index, int state)
        {
            // The reply is not checked; a failure only clears unitFound.
            transfer(CMD_SWITCH, (byte)index, (byte)state);
        }

        public void saveUnitID(string unitID)
        {
            byte[] data = new byte[UNIT_ID_SIZE];
            byte[] text = Encoding.UTF8.GetBytes(unitID);
            // Longer IDs are cut at 30 bytes, and the rest of the block stays zero.
            Array.Copy(text, data, Math.Min(text.Length, UNIT_ID_SIZE));
            writeBlock(BLOCK_UNIT_ID, data);
        }

        public void saveVProtectionValues(int min, int max)
        {
            // Whether the unit accepted the write is not passed on.
            writeUnitSettings(min, max);
        }

        /// <summary>
        /// Colours each output's fuse box red while its shown consumption is above the fuse.
        /// </summary>
        public void check_fuse_size()
        {
            foreach (output o in outputs)
            {
                // Takes the text before the first space as an invariant-culture number; for
                // example "7.5 A" gives 7.5. Text that is not a number throws.
                double amperes = double.Parse(o.fuseSizeString.Split(' ')[0], CultureInfo.InvariantCulture);
                // Passes true while the consumption is at or below the fuse.
                o.current_limit_color(o.current_consumption <= amperes);
            }
        }

        /// <summary>
        /// Sends a licence key to the unit and applies the level it answers with. Returns whether
        /// the unit took the key.
        /// </summary>
        internal bool registerLicenceKey(string key)
        {
            // The key is sent as UTF-8 and cut to 63 bytes by transfer.
            byte[] reply = transfer(CMD_REGISTER, Encoding.UTF8.GetBytes(key));
            if (reply == null)
                return false;
            // The level in byte 2 is applied even when byte 1 says the key was refused.
            applyLicence(reply[2]);
            return reply[1] == REPLY_OK;
        }

        internal void registrationFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Form dialog = new Form())
            {
                Label lblAnswer = new Label { Dock = DockStyle.Fill, Text = "Ange licensnyckeln:" };
                TextBox tbKey = new TextBox { Dock = DockStyle.Top };
                Button btnRegister = new Button { Dock = DockStyle.Bottom, Text = "Registrera" };
                btnRegister.Click += delegate
                {
                    bool taken = registerLicenceKey(tbKey.Text);
                    // The level is shown by its output.lType name.
                    lblAnswer.Text = string.Format(taken ? "Nyckeln godkändes. Licens: {0}" : "Enheten godkände inte nyckeln. Licens: {0}",
                        (output.lType)licenceLevel);
                };
                dialog.Text = "Registrering";
                dialog.ClientSize = new Size(320, 90);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MaximizeBox = false;
                dialog.MinimizeBox = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.AddRange(new Control[] { lblAnswer, tbKey, btnRegister });
                dialog.AcceptButton = btnRegister;
                // Modal; the using block disposes the dialog when it closes.
                dialog.ShowDialog(this);
            }
        }
        #endregion

        #region Menu
        private void writeToUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool written = true;
            for (int i = 0; i < outputs.Length; i++)
            {
                output o = outputs[i];
                // Same 15-byte layout that readUnit decodes.
                byte[] data = new byte[15];
                data[0] = o.fuse_size;
                data[1] = o.voltage_limit;
                data[2] = o.functionType;
                Array.Copy(o.exInputs, 0, data, 3, 3);
                data[6] = o.inv_exInputs_byte;
                BitConverter.GetBytes(o.timersValue[0]).CopyTo(data, 7);
                BitConverter.GetBytes(o.timersValue[1]).CopyTo(data, 11);
                // &= still attempts the remaining blocks after a failure, but one failure keeps
                // the unsaved mark.
                written &= writeBlock((byte)(i + 1), data);
            }
            written &= writeUnitSettings(statusForm.voltageProtectionMin, statusForm.voltageProtectionMax);
            // The advanced blocks are written only once that window has been opened and loaded.
            if (advSettings != null)
            {
                written &= writeBlock(BLOCK_FUSE, advSettings.FuseData);
                written &= writeBlock(BLOCK_HC, advSettings.HC_Data);
                if (onBoardBT)
                    written &= writeBlock(BLOCK_BT, advSettings.BTData);
                written &= writeBlock(BLOCK_BT_BUTTONS, advSettings.BT_Button_Data);
                byte[] links = advSettings.extOutputsData;
                // The 64 link bytes go out as two 32-byte halves, because one block carries at
                // most 62 bytes.
                written &= writeBlock(BLOCK_LINKS, links.Take(LINKS_HALF).ToArray());
                written &= writeBlock(BLOCK_LINKS + 1, links.Skip(LINKS_HALF).ToArray());
            }
            // The mark is cleared only when every write succeeded.
            if (written)
                IgnoreTheChanges();
        }

        /// <summary>
        /// Opens the advanced settings, created once with the settings the unit has stored.
        /// </summary>
        private void advancedSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Created once; later clicks show the same instance with its edits.
            if (advSettings == null)
            {
                advSettings = new AdvanceSettingsForm();
                advSettings.Setup(this);
                advSettings.FamilyID = (byte)hwFamily;
                advSettings.licenceInfo = licenceLevel;
                byte[] fuse = readBlock(BLOCK_FUSE);
                if (fuse != null)
                    advSettings.FuseData = fuse;
                byte[] hc = readBlock(BLOCK_HC);
                if (hc != null)
                    advSettings.HC_Data = hc;
                byte[] bt = transfer(CMD_READ_BLOCK, BLOCK_BT);
                if (bt != null && hwFamily > 10)   // SCR-10 has no Bluetooth page to enable.
                    advSettings.BTData = bt;
                byte[] buttons = transfer(CMD_READ_BLOCK, BLOCK_BT_BUTTONS);
                if (buttons != null && buttons[1] == REPLY_OK)
                    advSettings.BT_Button_Data = buttons;
                // After HC_Data and BT_Button_Data, which make the linked keys and buttons active.
                byte[] links = readBlock(BLOCK_LINKS), links2 = readBlock(BLOCK_LINKS + 1);
                // Both halves are needed; their first 32 bytes each are joined in order into 64.
                if (links != null && links2 != null)
                    advSettings.extOutputsData = links.Take(LINKS_HALF).Concat(links2.Take(LINKS_HALF)).ToArray();
                // Clears the mark that filling the pages may have set.
                IgnoreTheChanges();
                // Closing only hides the window, so its settings are still written.
                advSettings.FormClosing += delegate (object s, FormClosingEventArgs c)
                {
                    // Only a close by the user is cancelled, so closing the application still
                    // closes it.
                    if (c.CloseReason == CloseReason.UserClosing)
                    {
                        c.Cancel = true;
                        advSettings.Hide();
                    }
                };
            }
            // Show(this) makes the main form the owner.
            advSettings.Show(this);
            advSettings.Activate();
        }

        private void testModeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Every output gets the menu's checked state.
            foreach (output o in outputs)
                o.setTestMode = testModeToolStripMenuItem.Checked;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
