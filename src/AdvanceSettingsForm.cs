/*
 * A settings dialog builds its tabs in code: eight output tabs, then Bluetooth, hand-control and
 * an inputs tab that holds only a caption. It converts between those controls and the byte arrays
 * that the parent form exchanges through FuseData, BTData, BT_Button_Data, HC_Data and
 * extOutputsData. Each getter reads the controls into its byte layout, and each setter writes the
 * bytes back into the controls. The action lists of the hand-control keys and Bluetooth buttons
 * decide which keys and buttons are active. Whenever one of them changes, every output's key or
 * button lists are rebuilt from the active set, and hc_real_index_order or bt_real_index_order
 * maps list positions back to numbers. Control changes are reported to the parent through
 * settingsHaveChanged, but only after Setup has supplied the parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace AlroTec
{
    public partial class AdvanceSettingsForm : Form
    {
        /// <summary>
        /// The owning form, set by Setup and null until then. Every change report checks it first,
        /// and adjustForm reads its flags without a check for families 11 to 150.
        /// </summary>
        private Form1 myParent;

        /// <summary>
        /// Slow-fuse settings in 24 bytes: the on/off flags of outputs 1 to 8 in bytes 0 to 7,
        /// extra-current list indexes in bytes 8 to 15 and allowed-time indexes in bytes 16 to 23.
        /// FuseData hands out this same array.
        /// </summary>
        byte[] slowFuseData = new byte[24];
        /// <summary>
        /// Key number (1 to 15, or 0 for none) chosen in each output's three hand-control boxes. It
        /// is captured before the box lists are rebuilt, so the choice survives the rebuild.
        /// </summary>
        byte[,] hc_linked_outputs = new byte[8,3];
        /// <summary>
        /// Maps a position in the output hand-control lists to a key number. Entry 0 is 0 for NA,
        /// then come the active keys in rising order, then zeros. With all 15 keys active it fills
        /// all 16 entries.
        /// </summary>
        byte[] hc_real_index_order = new byte[16];
        /// <summary>
        /// Working copy of the 8-byte record per output that extOutputsData packs into, or unpacks
        /// from, 64 bytes.
        /// </summary>
        byte[,] extOutputs = new byte[8, 8];
        /// <summary>
        /// Outgoing Bluetooth record built by the BTData getter, with the name in bytes 0 to 7 and
        /// the PIN in bytes 8 to 11. The getter returns this array itself and rewrites it on each
        /// call.
        /// </summary>
        byte[] btData = new byte[12];
        /// <summary>
        /// Two methods write here. update_bluetooth_active_buttons stores 0 and then up to 8 active
        /// button numbers, filling at most all 9 entries. The BT_Button_Data getter overwrites
        /// entries 0 to 7 with each button's action index and returns the array.
        /// </summary>
        byte[] bt_real_index_order = new byte[9];

        /// <summary>
        /// One colour picker per hand-control key 1 to 15, placed by the constructor in column 2 of
        /// tblHCSettings. HC_Data reads and writes their list indexes.
        /// </summary>
        ColorPicker[] cmbHC_Colors = new ColorPicker[15];
        /// <summary>
        /// Two LED colour pickers per output. The first index is the output (0 to 7) and the second
        /// the colour slot; the constructor puts them in column 1 of each output's LED table.
        /// </summary>
        ColorPicker[,] cmbEL_Colors = new ColorPicker[8, 2];

        /// <summary>
        /// Licence level last given to licenceInfo; a level of 2 or more enables the settings tabs.
        /// </summary>
        int licType;

        /// <summary>
        /// Hardware family, copied from the parent by Setup or set through FamilyID. adjustForm
        /// sorts it into three bands: up to 10, 11 to 150, and above 150, which changes nothing.
        /// </summary>
        private int FAMILY_ID;

        // The controls are created in InitializeComponent and stored in these fields by name.
#pragma warning disable 0169, 0649
        private IContainer components;
        /// <summary>
        /// Holds every tab page, so licenceInfo enables or disables all of the dialog's settings
        /// through this one control.
        /// </summary>
        private TabControl tpADVSettings;
        private TabPage tpUT1;
        private TabPage tpUT2;
        private TabPage tpUT3;
        private TabPage tpUT4;
        private TabPage tpUT5;
        private TabPage tpUT6;
        private TabPage tpUT7;
        private TabPage tpUT8;
        private TableLayoutPanel tblMainLayout;
        private Label lblUt8;
        private GroupBox grpSF8;
        private Panel panel1;
        private CheckBox cbSlowFuse8;
        private Label label2;
        private ComboBox cmbAddCurrent8;
        private ComboBox cmbAllowedTime8;
        private Label label3;
        private Panel panel2;
        private Label label4;
        private GroupBox grpSF1;
        private ComboBox cmbAllowedTime1;
        private ComboBox cmbAddCurrent1;
        private Label label5;
        private Label label6;
        private CheckBox cbSlowFuse1;
        private Panel panel3;
        private Label label7;
        private GroupBox grpSF2;
        private ComboBox cmbAllowedTime2;
        private ComboBox cmbAddCurrent2;
        private Label label8;
        private Label label9;
        private CheckBox cbSlowFuse2;
        private Panel panel4;
        private Label label10;
        private GroupBox grpSF3;
        private ComboBox cmbAllowedTime3;
        private ComboBox cmbAddCurrent3;
        private Label label11;
        private Label label12;
        private CheckBox cbSlowFuse3;
        private Panel panel5;
        private Label label13;
        private GroupBox grpSF4;
        private ComboBox cmbAllowedTime4;
        private ComboBox cmbAddCurrent4;
        private Label label14;
        private Label label15;
        private CheckBox cbSlowFuse4;
        private Panel panel6;
        private Label label16;
        private GroupBox grpSF5;
        private ComboBox cmbAllowedTime5;
        private ComboBox cmbAddCurrent5;
        private Label label17;
        private Label label18;
        private CheckBox cbSlowFuse5;
        private Panel panel7;
        private Label lblUt6;
        private GroupBox grpSF6;
        private ComboBox cmbAllowedTime6;
        private ComboBox cmbAddCurrent6;
        private Label label20;
        private Label label21;
        private CheckBox cbSlowFuse6;
        private Panel panel8;
        private Label lblUt7;
        private GroupBox grpSF7;
        private ComboBox cmbAllowedTime7;
        private ComboBox cmbAddCurrent7;
        private Label label23;
        private Label label24;
        private CheckBox cbSlowFuse7;
        private Panel panInfo;
        private TextBox textBox1;
        private Label label25;
        private TabPage tpBluetooth;
        private FlowLayoutPanel flpBT;
        private GroupBox grpBTMac;
        private TabPage tpHandControl;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblHandControlHead;
        private Panel panel9;
        private TableLayoutPanel tblHCSettings;
        private Label lblKey1;
        private Label lblKey2;
        private Label lblKey3;
        private Label lblKey4;
        private Label lblKey5;
        private Label lblKey6;
        private Label lblKey7;
        private Label lblKey8;
        private Label lblKey9;
        private Label lblKey10;
        private Label lblKey11;
        private Label lblKey12;
        private Label lblKey13;
        private Label lblKey14;
        private Label lblKey15;
        private GroupBox grpHCinputs2;
        private ComboBox cmbUT2HC03;
        private ComboBox cmbUT2HC02;
        private ComboBox cmbUT2HC01;
        private GroupBox grpHCinputs1;
        private ComboBox cmbUT1HC03;
        private ComboBox cmbUT1HC02;
        private ComboBox cmbUT1HC01;
        private GroupBox grpHCinputs3;
        private ComboBox cmbUT3HC03;
        private ComboBox cmbUT3HC02;
        private ComboBox cmbUT3HC01;
        private GroupBox grpHCinputs4;
        private ComboBox cmbUT4HC03;
        private ComboBox cmbUT4HC02;
        private ComboBox cmbUT4HC01;
        private GroupBox grpHCinputs5;
        private ComboBox cmbUT5HC03;
        private ComboBox cmbUT5HC02;
        private ComboBox cmbUT5HC01;
        private GroupBox grpHCinputs6;
        private ComboBox cmbUT6HC03;
        private ComboBox cmbUT6HC02;
        private ComboBox cmbUT6HC01;
        private GroupBox grpHCinputs7;
        private ComboBox cmbUT7HC03;
        private ComboBox cmbUT7HC02;
        private ComboBox cmbUT7HC01;
        private GroupBox grpHCinputs8;
        private ComboBox cmbUT8HC03;
        private ComboBox cmbUT8HC02;
        private ComboBox cmbUT8HC01;
        private Panel panel10;
        private Label label26;
        /// <summary>
        /// Shows the address text taken from the BTData setter; it is display only, and the getter
        /// never writes it back.
        /// </summary>
        private Label lblBTMac;
        private GroupBox grpBTPin;
        private GroupBox grpBTName;
        private Label lblBTName;
        private TextBox tbBTName;
        private TextBox tbBTPin;
        private GroupBox grpBTinputs1;
        private ComboBox cmbUT1BT3;
        private ComboBox cmbUT1BT2;
        private ComboBox cmbUT1BT1;
        private FlowLayoutPanel flpUT1;
        private GroupBox grpLEDUT1;
        private FlowLayoutPanel flpUT2;
        private FlowLayoutPanel flpUT3;
        private FlowLayoutPanel flpUT4;
        private FlowLayoutPanel flpUT5;
        private FlowLayoutPanel flpUT6;
        private FlowLayoutPanel flpUT7;
        private FlowLayoutPanel flpUT8;
        private GroupBox grpBTinputs2;
        private ComboBox cmbUT2BT3;
        private ComboBox cmbUT2BT2;
        private ComboBox cmbUT2BT1;
        private TableLayoutPanel tblLEDUT1;
        private Label label29;
        private Label label27;
        private GroupBox grpLEDUT2;
        private TableLayoutPanel tblLEDUT2;
        private Label label28;
        private Label label30;
        private GroupBox grpLEDUT3;
        private TableLayoutPanel tblLEDUT3;
        private Label label31;
        private Label label32;
        private GroupBox grpBTinputs3;
        private ComboBox cmbUT3BT3;
        private ComboBox cmbUT3BT2;
        private ComboBox cmbUT3BT1;
        private GroupBox grpLEDUT4;
        private TableLayoutPanel tblLEDUT4;
        private Label label34;
        private Label label35;
        private GroupBox grpBTinputs4;
        private ComboBox cmbUT4BT3;
        private ComboBox cmbUT4BT2;
        private ComboBox cmbUT4BT1;
        private GroupBox grpLEDUT5;
        private TableLayoutPanel tblLEDUT5;
        private Label label36;
        private Label label37;
        private GroupBox grpBTinputs5;
        private ComboBox cmbUT5BT3;
        private ComboBox cmbUT5BT2;
        private ComboBox cmbUT5BT1;
        private GroupBox grpLEDUT6;
        private TableLayoutPanel tblLEDUT6;
        private Label label38;
        private Label label39;
        private GroupBox grpBTinputs6;
        private ComboBox cmbUT6BT3;
        private ComboBox cmbUT6BT2;
        private ComboBox cmbUT6BT1;
        private GroupBox grpLEDUT7;
        private TableLayoutPanel tblLEDUT7;
        private Label label40;
        private Label label41;
        private GroupBox grpBTinputs7;
        private ComboBox cmbUT7BT3;
        private ComboBox cmbUT7BT2;
        private ComboBox cmbUT7BT1;
        private GroupBox grpLEDUT8;
        private TableLayoutPanel tblLEDUT8;
        private Label label43;
        private Label label42;
        private GroupBox grpBTinputs8;
        private ComboBox cmbUT8BT3;
        private ComboBox cmbUT8BT2;
        private ComboBox cmbUT8BT1;
        private TableLayoutPanel tblBTbuttons;
        private ComboBox cmbBT1;
        private Label lblBT1;
        private Label lblBT2;
        private Label lblBT3;
        private Label lblBT4;
        private Label lblBT5;
        private Label lblBT6;
        private Label lblBT7;
        private Label lblBT8;
        private ComboBox cmbBT2;
        private ComboBox cmbBT3;
        private ComboBox cmbBT4;
        private ComboBox cmbBT5;
        private ComboBox cmbBT6;
        private ComboBox cmbBT7;
        private ComboBox cmbBT8;
        private PictureBox pbBT1;
        private PictureBox pbBT2;
        private PictureBox pbBT3;
        private PictureBox pbBT4;
        private PictureBox pbBT5;
        private PictureBox pbBT6;
        private PictureBox pbBT7;
        private PictureBox pbBT8;
        /// <summary>
        /// Image 0 marks an inactive Bluetooth button and image 1 an active one, as chosen in
        /// update_bluetooth_active_buttons.
        /// </summary>
        private ImageList imlBT;
        private ComboBox cmbHC_Act1;
        private ComboBox cmbHC_Act2;
        private ComboBox cmbHC_Act3;
        private ComboBox cmbHC_Act4;
        private ComboBox cmbHC_Act5;
        private ComboBox cmbHC_Act6;
        private ComboBox cmbHC_Act7;
        private ComboBox cmbHC_Act8;
        private ComboBox cmbHC_Act9;
        private ComboBox cmbHC_Act10;
        private ComboBox cmbHC_Act11;
        private ComboBox cmbHC_Act12;
        private ComboBox cmbHC_Act13;
        private ComboBox cmbHC_Act14;
        private ComboBox cmbHC_Act15;
        private TabPage tpInputs;
        private FlowLayoutPanel flpInputs;
        private Panel panel11;
        private Label lblInputs;
#pragma warning restore 0169, 0649

        /// <summary>
        /// Builds the tabs in loops. Every control gets its field's name, so the Controls.Find
        /// lookups in this form reach it, and place() also stores it in that field.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceSettingsForm));
            this.imlBT = new ImageList(this.components);
            this.imlBT.ImageStream = ((ImageListStreamer)(resources.GetObject("imlBT.ImageStream")));
            this.imlBT.TransparentColor = Color.Transparent;
            this.imlBT.Images.SetKeyName(0, "BT_inactive.png");
            this.imlBT.Images.SetKeyName(1, "BT_active.png");

            string[] addCurrentItems = { "+10 %", "+20 %", "+30 %", "+40 %", "+50 %" };
            string[] allowedTimeItems = { "1 s", "2 s", "5 s", "10 s", "30 s", "60 s" };
            string[] actionItems = { "NA", "På/Av", "Läge 2" };
            EventHandler[] slowFuseHandlers = { cbSlowFuse1_CheckedChanged, cbSlowFuse2_CheckedChanged, cbSlowFuse3_CheckedChanged, cbSlowFuse4_CheckedChanged,
                                                cbSlowFuse5_CheckedChanged, cbSlowFuse6_CheckedChanged, cbSlowFuse7_CheckedChanged, cbSlowFuse8_CheckedChanged };

            this.SuspendLayout();
            place(this, new TabControl(), "tpADVSettings").Dock = DockStyle.Fill;

            for (int n = 1; n <= 8; n++)
            {
                FlowLayoutPanel flp = place(place(tpADVSettings, new TabPage("UT-" + n), "tpUT" + n), new FlowLayoutPanel(), "flpUT" + n);
                flp.Dock = DockStyle.Fill;
                flp.FlowDirection = FlowDirection.TopDown;
                flp.AutoScroll = true;
                Label head = place(flp, new Label(), n <= 5 ? "label" + (3 * n + 1) : "lblUt" + n);
                head.Text = "UT - " + n;
                head.Font = new Font(Font, FontStyle.Bold);
                head.AutoSize = true;

                GroupBox grpSF = group(flp, "grpSF" + n, "Långsam säkring:", 110);
                CheckBox cb = place(grpSF, new CheckBox(), "cbSlowFuse" + n);
                cb.Text = "Aktiv";
                cb.Location = new Point(10, 22);
                cb.CheckedChanged += slowFuseHandlers[n - 1];
                label(grpSF, "Extra ström:", 10, 52);
                combo(grpSF, "cmbAddCurrent" + n, addCurrentItems, 130, 48).SelectedIndexChanged += setting_Changed;
                label(grpSF, "Tillåten tid:", 10, 82);
                combo(grpSF, "cmbAllowedTime" + n, allowedTimeItems, 130, 78).SelectedIndexChanged += setting_Changed;

                GroupBox grpHC = group(flp, "grpHCinputs" + n, "Handkontroll, knappar:", 58);
                GroupBox grpBT = group(flp, "grpBTinputs" + n, "Bluetooth, knappar:", 58);
                for (int j = 1; j <= 3; j++)
                {
                    combo(grpHC, "cmbUT" + n + "HC0" + j, new[] { "NA" }, 10 + 95 * (j - 1), 22).SelectedIndexChanged += setting_Changed;
                    combo(grpBT, "cmbUT" + n + "BT" + j, new[] { "NA" }, 10 + 95 * (j - 1), 22).SelectedIndexChanged += setting_Changed;
                }

                TableLayoutPanel tblLED = table(group(flp, "grpLEDUT" + n, "LED-färger:", 90), "tblLEDUT" + n, 2);
                tblLED.Dock = DockStyle.Fill;
                tblLED.Controls.Add(new Label { Text = "Färg 1:", AutoSize = true }, 0, 0);
                tblLED.Controls.Add(new Label { Text = "Färg 2:", AutoSize = true }, 0, 1);
                tblLED.ControlAdded += colorPicker_ControlAdded;
            }

            place(tpADVSettings, new TabPage("Bluetooth"), "tpBluetooth");
            place(tpBluetooth, new FlowLayoutPanel(), "flpBT").Dock = DockStyle.Fill;
            flpBT.FlowDirection = FlowDirection.TopDown;
            flpBT.AutoScroll = true;
            place(group(flpBT, "grpBTName", "Namn:", 55), new TextBox(), "tbBTName").MaxLength = 8;
            place(group(flpBT, "grpBTPin", "PIN-kod:", 55), new TextBox(), "tbBTPin").MaxLength = 4;
            place(group(flpBT, "grpBTMac", "MAC-adress:", 55), new Label(), "lblBTMac").AutoSize = true;
            tbBTName.TextChanged += setting_Changed;
            tbBTPin.TextChanged += setting_Changed;
            foreach (Control c in new Control[] { tbBTName, tbBTPin, lblBTMac })
                c.Location = new Point(10, 22);
            TableLayoutPanel tblBT = table(flpBT, "tblBTbuttons", 8);
            for (int i = 1; i <= 8; i++)
            {
                tblBT.SetCellPosition(place(tblBT, new Label { Text = "Knapp " + i, AutoSize = true }, "lblBT" + i), new TableLayoutPanelCellPosition(0, i - 1));
                ComboBox cmb = combo(tblBT, "cmbBT" + i, actionItems, 0, 0);
                cmb.SelectedIndex = 0;
                tblBT.SetCellPosition(cmb, new TableLayoutPanelCellPosition(1, i - 1));
                cmb.SelectedIndexChanged += update_bluetooth_active_buttons;
                PictureBox pb = place(tblBT, new PictureBox(), "pbBT" + i);
                pb.Size = new Size(16, 16);
                tblBT.SetCellPosition(pb, new TableLayoutPanelCellPosition(2, i - 1));
            }

            place(tpADVSettings, new TabPage("Handkontroll"), "tpHandControl");
            place(tpHandControl, new FlowLayoutPanel(), "flowLayoutPanel2").Dock = DockStyle.Fill;
            flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel2.AutoScroll = true;
            place(flowLayoutPanel2, new Label { Text = "Handkontroll (CAN), knappar och färger:", AutoSize = true }, "lblHandControlHead");
            TableLayoutPanel tblHC = table(flowLayoutPanel2, "tblHCSettings", 15);
            tblHC.ControlAdded += colorPicker_ControlAdded;
            for (int k = 1; k <= 15; k++)
            {
                tblHC.SetCellPosition(place(tblHC, new Label { Text = "Knapp " + k, AutoSize = true }, "lblKey" + k), new TableLayoutPanelCellPosition(0, k - 1));
                ComboBox cmb = combo(tblHC, "cmbHC_Act" + k, actionItems, 0, 0);
                tblHC.SetCellPosition(cmb, new TableLayoutPanelCellPosition(1, k - 1));
                cmb.SelectedIndexChanged += update_handcontroller_active_buttons;
            }

            place(tpADVSettings, new TabPage("Ingångar"), "tpInputs");
            place(tpInputs, new FlowLayoutPanel(), "flpInputs").Dock = DockStyle.Fill;
            place(flpInputs, new Label { Text = "Ingångar", AutoSize = true }, "lblInputs");

            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 520);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AdvanceSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Avancerade inställningar";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names the control, adds it to the parent and stores it in the field of that name.
        /// </summary>
        T place<T>(Control parent, T control, string name) where T : Control
        {
            control.Name = name;
            parent.Controls.Add(control);
            // Looks for a private instance field whose name equals the control name. Storing the
            // control here is what lets InitializeComponent use fields such as tpADVSettings and
            // flpBT right after placing them; otherwise those fields would still be null at that
            // point.
            System.Reflection.FieldInfo field = GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The type check keeps SetValue from throwing when a field of that name has an
            // unrelated type. Such a control is then reachable only through its parent's Controls.
            if (field != null && field.FieldType.IsInstanceOfType(control))
                field.SetValue(this, control);
            // Returning the typed control lets calls nest, as in placing a panel inside a freshly
            // placed tab page.
            return control;
        }

        GroupBox group(Control parent, string name, string text, int height)
        {
            GroupBox grp = place(parent, new GroupBox(), name);
            grp.Text = text;
            // All group boxes are 300 wide; the caller gives the height, for example 110 for the
            // slow-fuse group with its three rows.
            grp.Size = new Size(300, height);
            return grp;
        }

        ComboBox combo(Control parent, string name, string[] items, int x, int y)
        {
            ComboBox cmb = place(parent, new ComboBox(), name);
            // DropDownList keeps the user to the listed items, so once something is chosen the
            // selection cannot be cleared by typing.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new Point(x, y);
            cmb.Size = new Size(90, 24);
            // The items are added as given. The per-output key and button boxes start with only NA
            // and are refilled later by fill_output_lists.
            cmb.Items.AddRange(items);
            return cmb;
        }

        void label(Control parent, string text, int x, int y)
        {
            // These captions get no name, so place stores no field for them and Controls.Find
            // lookups by name do not reach them.
            parent.Controls.Add(new Label { Text = text, Location = new Point(x, y), AutoSize = true });
        }

        TableLayoutPanel table(Control parent, string name, int rows)
        {
            TableLayoutPanel tbl = place(parent, new TableLayoutPanel(), name);
            tbl.AutoSize = true;
            // Three columns: a caption, an action or colour list, and a third cell for the
            // Bluetooth picture or the hand-control colour picker.
            tbl.ColumnCount = 3;
            tbl.RowCount = rows;
            // One AutoSize row style per row, so each row takes the height of its content.
            for (int i = 0; i < rows; i++)
                tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            return tbl;
        }

        /// <summary>
        /// Builds the controls, then fills in defaults in an order the handlers depend on. The
        /// hand-control pickers exist before the key lists are reset and their active set is
        /// computed, and the Bluetooth boxes get a selection before their lists are first refilled.
        /// </summary>
        public AdvanceSettingsForm()
        {
            InitializeComponent();

                // All fuse bytes at zero mean every slow fuse is off, with the first current and
                // time entries chosen.
                for (int i = 0; i < slowFuseData.Length; i++)
                {
                    slowFuseData[i] = 0;
                }

                // Selects index 0 in each current and time list and disables both lists. myParent
                // is still null here, so the resulting change events report nothing.
                updateFuseData();

                for (byte i = 0; i < cmbHC_Colors.Length; i++)
                {
                    cmbHC_Colors[i] = new ColorPicker();
                    cmbHC_Colors[i].BackColor = System.Drawing.Color.White;
                    cmbHC_Colors[i].DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                    cmbHC_Colors[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    cmbHC_Colors[i].FormattingEnabled = true;
                    cmbHC_Colors[i].Name = "colorPickerHC" + (i + 1);
                    cmbHC_Colors[i].SelectedItem = null;
                    cmbHC_Colors[i].Size = new System.Drawing.Size(90, 24);
                    cmbHC_Colors[i].Dock = DockStyle.Right;

                    // Adding the picker raises the table's ControlAdded, whose handler hooks its
                    // SelectedIndexChanged to setting_Changed. Key k goes into row k - 1, beside
                    // its label and action list.
                    tblHCSettings.Controls.Add(cmbHC_Colors[i], 2, i);

                    cmbHC_Colors[i].AddStandardColors();

                    cmbHC_Colors[i].SelectedValue = Color.Green;

                    // Pickers for keys 9 to 14 (array indexes 8 to 13) are hidden; those of keys 1
                    // to 8 and key 15 stay visible.
                    if (i > 7 && i < 14)
                    {
                        cmbHC_Colors[i].Visible = false;
                    }
                }

                // Clears every output's key choice, empties the active order and sets every action
                // list to NA.
                handcontroller_initial_comboboxes_status();

                // An explicit run sets the key labels, pickers and output lists to match the
                // all-NA state, whichever change events have already fired.
                update_handcontroller_active_buttons(null, null);

                for (int i = 0; i <= 7; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        try
                        {
                            // Each picker has its own try, so a failure shows a message box and
                            // leaves only that slot null. The null checks in extOutputsData cover
                            // such a slot.
                            cmbEL_Colors[i, j] = new ColorPicker();
                            cmbEL_Colors[i, j].BackColor = System.Drawing.Color.White;
                            cmbEL_Colors[i, j].DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                            cmbEL_Colors[i, j].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                            cmbEL_Colors[i, j].FormattingEnabled = true;
                            cmbEL_Colors[i, j].Name = "colorPickerEL" + (i + 1) + "_" + (j + 1);
                            cmbEL_Colors[i, j].SelectedItem = null;
                            cmbEL_Colors[i, j].Size = new System.Drawing.Size(90, 24);
                            cmbEL_Colors[i, j].Dock = DockStyle.Left;

                            // The LED table is found by name anywhere in the control tree. If it
                            // is missing, the picker is not placed but is still kept in
                            // cmbEL_Colors.
                            TableLayoutPanel TLP = this.Controls.Find("tblLEDUT" + (i + 1), true).OfType<TableLayoutPanel>().FirstOrDefault();
                            if (TLP != null)
                                TLP.Controls.Add(cmbEL_Colors[i, j], 1, j);

                            cmbEL_Colors[i, j].AddStandardColors();

                            // Colour slot 1 starts green and slot 2 starts black.
                            if (j == 0)
                                cmbEL_Colors[i, j].SelectedValue = Color.Green;
                            else
                                cmbEL_Colors[i, j].SelectedValue = Color.Black;
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.ToString());
                        }
                    }
                }
                // Selects NA, the only item so far, in every output Bluetooth box, so each box has
                // a selection before the lists are first refilled.
                for (int i = 1; i <= 8; i++)
                {
                    for (int j = 1; j <= 3; j++)
                    {
                        ComboBox CB = this.Controls.Find("cmbUT" + i + "BT" + j, true).OfType<ComboBox>().FirstOrDefault();
                        if (CB != null)
                            CB.SelectedIndex = 0;
                    }
                }
                // The cmbBT lists got index 0 before their handler was attached, so no event has
                // run yet. This call sets every picture to inactive and fills the output Bluetooth
                // lists.
                update_bluetooth_active_buttons(null, null);
        }

        /// <summary>
        /// Stores the parent and copies its family, but does not call adjustForm; setting FamilyID
        /// afterwards applies the family to the layout.
        /// </summary>
        internal void Setup(Form1 Parent)
        {
            myParent = Parent;
            FAMILY_ID = myParent.hwFamily;
        }

        /// <summary>
        /// Write-only. Each set reapplies the layout for the new family, so for families 11 to 150
        /// Setup must already have supplied the parent.
        /// </summary>
        public byte FamilyID
        {
            set
            {
                FAMILY_ID = value;
                adjustForm();
            }
        }
        /// <summary>
        /// Up to family 10, this turns off the Bluetooth page and the key table, hides every
        /// output's LED, Bluetooth and key groups, and renames tabs 6 to 8. From 11 to 150 it
        /// follows the parent's on-board flags and restores the UT names. Above 150 it leaves the
        /// form as it was.
        /// </summary>
        void adjustForm()
        {
            if (FAMILY_ID <= 10)
            {
                flpBT.Enabled = false;
                tblHCSettings.Enabled = false;

                for (int i = 1; i <= 8; i++)
                {
                    GroupBox GB = this.Controls.Find("grpLEDUT" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = false;

                    GB = this.Controls.Find("grpBTinputs" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = false;

                    GB = this.Controls.Find("grpHCinputs" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = false;

                    // Example: with family 5 the last three tabs read F-1, UT-6 and F-2, so the
                    // seventh output is shown as UT-6.
                    if (i == 6)
                    {
                        tpUT6.Text = "F-1";
                        lblUt6.Text = "F - 1";
                    }
                    else if (i == 7)
                    {
                        tpUT7.Text = "UT-6";
                        lblUt7.Text = "UT - 6";
                    }
                    else if (i == 8)
                    {
                        tpUT8.Text = "F-2";
                        lblUt8.Text = "F - 2";
                    }

                }
            }
            // Each group shows only when the parent reports that hardware on board: LED groups
            // follow onBoardLEDS, Bluetooth groups onBoardBT and key groups onBoardCAN.
            if (FAMILY_ID > 10 && FAMILY_ID <= 150)
            {
                flpBT.Enabled = myParent.onBoardBT;
                tblHCSettings.Enabled = myParent.onBoardCAN;

                for (int i = 1; i <= 8; i++)
                {
                    GroupBox GB = this.Controls.Find("grpLEDUT" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = myParent.onBoardLEDS;

                    GB = this.Controls.Find("grpBTinputs" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = myParent.onBoardBT;

                    GB = this.Controls.Find("grpHCinputs" + i, true).OfType<GroupBox>().FirstOrDefault();
                    if (GB != null)
                        GB.Visible = myParent.onBoardCAN;

                    if (i == 6)
                    {
                        tpUT6.Text = "UT-6";
                        lblUt6.Text = "UT - 6";
                    }
                    else if (i == 7)
                    {
                        tpUT7.Text = "UT-7";
                        lblUt7.Text = "UT - 7";
                    }
                    else if (i == 8)
                    {
                        tpUT8.Text = "UT-8";
                        lblUt8.Text = "UT - 8";
                    }

                }
            }



        }
        /// <summary>
        /// Bluetooth name and PIN. The getter encodes the text boxes into btData. The setter reads
        /// a received record that sits two bytes further on: byte 1 is a marker, the name is in
        /// bytes 2 to 9, the PIN in 10 to 13 and the address text in 14 to 30.
        /// </summary>
        public byte[] BTData
        {
            get
            {
                // The name takes at most 8 bytes and the PIN at most 4, in whole characters.
                int charsUsed, nameBytes, pinBytes;
                bool completed;
                // MaxLength limits characters, not bytes. For example, a name of five two-byte
                // letters is 10 bytes, so only the first four letters (8 bytes) are written, and
                // nameBytes reports that count.
                System.Text.Encoding.UTF8.GetEncoder().Convert(tbBTName.Text.ToCharArray(), 0, tbBTName.Text.Length, btData, 0, 8, true, out charsUsed, out nameBytes, out completed);

                // add zero-termination:
                if (nameBytes < 8)
                {
                    // Example: the name "Bil" gives nameBytes 3 and a zero in byte 3. An 8-byte
                    // name fills bytes 0 to 7 and gets no terminator.
                    btData[nameBytes] = 0;
                }

                // The same array is reused on every get, so a shorter PIN must not keep earlier bytes.
                Array.Clear(btData, 8, 4);
                // The PIN has no terminator; a 4-character PIN fills bytes 8 to 11.
                System.Text.Encoding.UTF8.GetEncoder().Convert(tbBTPin.Text.ToCharArray(), 0, tbBTPin.Text.Length, btData, 8, 4, true, out charsUsed, out pinBytes, out completed);

                // The returned array is btData itself, so a later get rewrites what the caller
                // holds.
                return btData;
            }
            set
            {
                // Byte 1 equal to 0xF0 is the record's only check. Any other value disables the
                // Bluetooth page and leaves the text boxes unchanged.
                if (value[1] == 0xF0)
                {
                    flpBT.Enabled = true;
                    // Reads 17 bytes of address text from byte 14, so the record must be at least
                    // 31 bytes long.
                    lblBTMac.Text = System.Text.Encoding.UTF8.GetString(value, 14, 17);

                    tbBTName.Text = System.Text.Encoding.UTF8.GetString(value, 2, 8);

                    // Setting the text raises TextChanged, which reports a change once Setup has
                    // run.
                    tbBTPin.Text = System.Text.Encoding.UTF8.GetString(value, 10, 4);
                }
                else
                {
                    flpBT.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The action list index of each Bluetooth button 1 to 8, one byte per button.
        /// </summary>
        public byte[] BT_Button_Data
        {
            get
            {
                // Writes into bt_real_index_order, the array that also holds the active-button
                // order, and returns it. Entry 8 is not written here and keeps whatever
                // update_bluetooth_active_buttons left in it.
                for (int i = 1; i <= 8; i++)
                {
                    ComboBox CB = this.Controls.Find("cmbBT" + i, true).OfType<ComboBox>().FirstOrDefault();
                    if (CB != null)
                        bt_real_index_order[i - 1] = (byte)CB.SelectedIndex;
                    else
                        bt_real_index_order[i - 1] = 0;

                }
                return bt_real_index_order;
            }
            set
            {
                // Reads value[2] to value[9] for buttons 1 to 8, the same two-byte offset as the
                // BTData record. An index of 3 or more is skipped, and each change that is applied
                // runs update_bluetooth_active_buttons.
                for (int i = 1; i <= 8; i++)
                {
                    ComboBox CB = this.Controls.Find("cmbBT" + i, true).OfType<ComboBox>().FirstOrDefault();

                    if (CB != null)
                    {
                        if (value[i + 1] < CB.Items.Count)
                            CB.SelectedIndex = value[i + 1];
                    }
                }
            }
        }

        /// <summary>
        /// Hand-control keys in 20 bytes. Bytes 0 and 1 are active-key bitmasks for keys 1 to 8 and
        /// 9 to 16. Bytes 2 and 3 set a key's bit when its action is index 2. Bytes 4 to 11 hold
        /// the colours of keys 1 to 8 and bytes 12 to 18 those of keys 9 to 15.
        /// </summary>
        public byte[] HC_Data
        {
            get
            {
                // A fresh, zeroed array on each call, unlike the other getters, which return a
                // field.
                byte[] hcData = new byte[20];

                for (int i = 0; i <= 7; i++)
                {
                    ComboBox CB = this.Controls.Find("cmbHC_Act" + (i + 1), true).OfType<ComboBox>().FirstOrDefault();

                    if (CB != null && CB.SelectedIndex > 0)
                    {
                        // Example: key 3 set to index 2 sets bit 2 in both byte 0 and byte 2,
                        // giving 0x04 in each; index 1 sets it only in byte 0.
                        hcData[0] |= (byte)(1 << i);
                        if (CB.SelectedIndex == 1)
                        {
                            hcData[2] &= (byte)~(1 << i);
                        }
                        else
                        {
                            hcData[2] |= (byte)(1 << i);
                        }
                    }
                    else
                    {
                        hcData[0] &= (byte)~(1 << i);
                        hcData[2] &= (byte)~(1 << i);
                    }

                    // Key i + 9 goes into bytes 1 and 3. For i = 7 that is key 16, which has no
                    // list, so Find returns nothing and its bits stay clear.
                    CB = this.Controls.Find("cmbHC_Act" + (i + 9), true).OfType<ComboBox>().FirstOrDefault();
                    if (CB != null && CB.SelectedIndex > 0)
                    {
                        hcData[1] |= (byte)(1 << i);
                        if (CB.SelectedIndex == 1)
                        {
                            hcData[3] &= (byte)~(1 << i);
                        }
                        else
                        {
                            hcData[3] |= (byte)(1 << i);
                        }
                    }
                    else
                    {
                        hcData[1] &= (byte)~(1 << i);
                        hcData[3] &= (byte)~(1 << i);
                    }


                    // A picker with no selection has index -1, which the cast turns into 255.
                    hcData[i + 4] = (byte)cmbHC_Colors[i].SelectedIndex;

                    // The test stops at i = 6, so only the pickers of keys 9 to 15 land in bytes
                    // 12 to 18, and byte 19 stays 0.
                    if (i + 8 < cmbHC_Colors.Length)
                        hcData[i + 12] = (byte)cmbHC_Colors[i + 8].SelectedIndex;

                }
                return hcData;
            }
            set
            {
                // Each action change raises update_handcontroller_active_buttons, so the output
                // key lists are rebuilt as the keys are restored one at a time.
                for (byte i = 0; i <= 7; i++)
                {
                    ComboBox CB = this.Controls.Find("cmbHC_Act" + (i + 1), true).OfType<ComboBox>().FirstOrDefault();

                    if (CB != null)
                    {
                        // A clear bit in byte 0 or 1 selects NA, whatever byte 2 or 3 holds.
                        if ((value[0] & (1 << i)) != 0)
                        {
                            if ((value[2] & (1 << i)) == 0)
                            {
                                CB.SelectedIndex = 1;
                            }
                            else
                            {
                                CB.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            CB.SelectedIndex = 0;
                        }
                    }

                    CB = this.Controls.Find("cmbHC_Act" + (i + 9), true).OfType<ComboBox>().FirstOrDefault();
                    if (CB != null)
                    {
                        if ((value[1] & (1 << i)) != 0)
                        {
                            if ((value[3] & (1 << i)) == 0)
                            {
                                CB.SelectedIndex = 1;
                            }
                            else
                            {
                                CB.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            CB.SelectedIndex = 0;
                        }
                    }
                }

                // Reads value[4] to value[18], so the record must be at least 19 bytes. An index
                // past a picker's list keeps its current colour.
                for (int i = 0; i < cmbHC_Colors.Length; i++)
                {
                    if (value[i + 4] < cmbHC_Colors[i].Items.Count)
                        cmbHC_Colors[i].SelectedIndex = value[i + 4];
                }
            }
        }
        /// <summary>
        /// The getter refreshes slowFuseData from the controls and returns that array itself. The
        /// setter copies the first 24 bytes of value, which must have at least that many, and shows
        /// them.
        /// </summary>
        public byte[] FuseData
        {
            get
            {
                getFuseData();
                return slowFuseData;
            }
            set
            {
                for (int i = 0; i < slowFuseData.Length; i++)
                {
                    slowFuseData[i] = value[i];
                }

                // Changing a tick here runs that output's CheckedChanged handler, which reports
                // the change to the parent.
                updateFuseData();
            }
        }
        public byte[] extOutputsData
        {
            get
            {
                // Per output n (0 to 7): bytes n * 8 + 0 to 2 hold the hand-control key numbers
                // (1 to 15), n * 8 + 3 to 5 the Bluetooth button numbers (1 to 8), with 0 for NA,
                // and n * 8 + 6 and 7 the two LED colour indexes.
                byte[] data = new byte[64];

                for (int i = 0; i <= 7; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        ComboBox CB = this.Controls.Find("cmbUT" + (i + 1) + "HC0" + (j + 1), true).OfType<ComboBox>().FirstOrDefault();
                        // Example: with keys 2, 5 and 9 active the list reads NA, Knapp 2, Knapp
                        // 5, Knapp 9, so index 2 maps through hc_real_index_order to key 5.
                        if (CB != null && CB.SelectedIndex > 0)
                            extOutputs[i, j] = hc_real_index_order[CB.SelectedIndex];
                        else
                            extOutputs[i, j] = 0;

                        // The button number comes from the item text, so it stays correct even
                        // after BT_Button_Data has rewritten bt_real_index_order.
                        CB = this.Controls.Find("cmbUT" + (i + 1) + "BT" + (j + 1), true).OfType<ComboBox>().FirstOrDefault();
                        if (CB != null)
                            extOutputs[i, j + 3] = bt_button_number(CB.SelectedItem);
                        else
                            extOutputs[i, j + 3] = 0;
                    }

                    for (int j = 0; j < 2; j++)
                    {
                        // A picker left null by a failed creation keeps that output's earlier
                        // colour byte.
                        if (cmbEL_Colors[i, j] != null)
                            extOutputs[i, j + 6] = (byte)cmbEL_Colors[i, j].SelectedIndex;
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        // Output i takes bytes i * 8 to i * 8 + 7; for example, the third output
                        // (i = 2) uses bytes 16 to 23.
                        data[i * 8 + j] = extOutputs[i, j];
                    }
                }
                return data;
            }
            set
            {
                // Set after HC_Data and BT_Button_Data, so the lists already hold the active keys
                // and buttons. A key or button that is not active selects NA.
                for (int i = 0; i <= 7; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // value must hold at least 64 bytes.
                        extOutputs[i, j] = value[i * 8 + j];
                    }

                    for (int j = 0; j < 3; j++)
                    {
                        ComboBox CB = this.Controls.Find("cmbUT" + (i + 1) + "HC0" + (j + 1), true).OfType<ComboBox>().FirstOrDefault();
                        if (CB != null)
                        {
                            // Setting SelectedIndex here raises only setting_Changed; the lists
                            // themselves are not rebuilt.
                            CB.SelectedIndex = 0;
                            for (int k = 1; k < CB.Items.Count; k++)
                            {
                                if (extOutputs[i, j] != 0 && hc_real_index_order[k] == extOutputs[i, j])
                                    CB.SelectedIndex = k;
                            }
                        }

                        CB = this.Controls.Find("cmbUT" + (i + 1) + "BT" + (j + 1), true).OfType<ComboBox>().FirstOrDefault();
                        if (CB != null)
                        {
                            CB.SelectedIndex = 0;
                            for (int k = 1; k < CB.Items.Count; k++)
                            {
                                if (extOutputs[i, j + 3] != 0 && bt_button_number(CB.Items[k]) == extOutputs[i, j + 3])
                                    CB.SelectedIndex = k;
                            }
                        }
                    }

                    // A colour index beyond the list keeps the current colour.
                    for (int j = 0; j < 2; j++)
                    {
                        if (cmbEL_Colors[i, j] != null && extOutputs[i, j + 6] < cmbEL_Colors[i, j].Items.Count)
                            cmbEL_Colors[i, j].SelectedIndex = extOutputs[i, j + 6];
                    }
                }
            }
        }
        /// <summary>
        /// Licence level. A level below 2 disables the whole tab control, and 2 or more enables it.
        /// </summary>
        public int licenceInfo
        {
            get
            {
                return licType;
            }

            set
            {
                licType = value;
                if (licType >= 2)
                {
                    tpADVSettings.Enabled = true;
                }
                else
                {
                    tpADVSettings.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Reports the change, then enables output 1's current and time lists only while its slow
        /// fuse is ticked, and mirrors the tick into byte 0 of slowFuseData. The other seven
        /// handlers do the same for their own output n, writing byte n - 1.
        /// </summary>
        private void cbSlowFuse1_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse1.Checked)
            {
                cmbAddCurrent1.Enabled = true;
                cmbAllowedTime1.Enabled = true;

                slowFuseData[0] = 1;
            }
            else
            {
                cmbAddCurrent1.Enabled = false;
                cmbAllowedTime1.Enabled = false;

                slowFuseData[0] = 0;
            }
        }
        private void cbSlowFuse2_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse2.Checked)
            {
                cmbAddCurrent2.Enabled = true;
                cmbAllowedTime2.Enabled = true;

                slowFuseData[1] = 1;
            }
            else
            {
                cmbAddCurrent2.Enabled = false;
                cmbAllowedTime2.Enabled = false;
                slowFuseData[1] = 0;
            }
        }
        private void cbSlowFuse3_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse3.Checked)
            {
                cmbAddCurrent3.Enabled = true;
                cmbAllowedTime3.Enabled = true;

                slowFuseData[2] = 1;
            }
            else
            {
                cmbAddCurrent3.Enabled = false;
                cmbAllowedTime3.Enabled = false;
                slowFuseData[2] = 0;
            }
        }
        private void cbSlowFuse4_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse4.Checked)
            {
                cmbAddCurrent4.Enabled = true;
                cmbAllowedTime4.Enabled = true;

                slowFuseData[3] = 1;
            }
            else
            {
                cmbAddCurrent4.Enabled = false;
                cmbAllowedTime4.Enabled = false;
                slowFuseData[3] = 0;
            }
        }
        private void cbSlowFuse5_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse5.Checked)
            {
                cmbAddCurrent5.Enabled = true;
                cmbAllowedTime5.Enabled = true;

                slowFuseData[4] = 1;
            }
            else
            {
                cmbAddCurrent5.Enabled = false;
                cmbAllowedTime5.Enabled = false;
                slowFuseData[4] = 0;
            }
        }
        private void cbSlowFuse6_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse6.Checked)
            {
                cmbAddCurrent6.Enabled = true;
                cmbAllowedTime6.Enabled = true;

                slowFuseData[5] = 1;
            }
            else
            {
                cmbAddCurrent6.Enabled = false;
                cmbAllowedTime6.Enabled = false;
                slowFuseData[5] = 0;
            }
        }
        private void cbSlowFuse7_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse7.Checked)
            {
                cmbAddCurrent7.Enabled = true;
                cmbAllowedTime7.Enabled = true;

                slowFuseData[6] = 1;
            }
            else
            {
                cmbAddCurrent7.Enabled = false;
                cmbAllowedTime7.Enabled = false;
                slowFuseData[6] = 0;
            }
        }
        /// <summary>
        /// Output 8 writes flag byte 7. Its current and time bytes, 15 and 23, are filled by
        /// getFuseData, not by this handler.
        /// </summary>
        private void cbSlowFuse8_CheckedChanged(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
            if (cbSlowFuse8.Checked)
            {
                cmbAddCurrent8.Enabled = true;
                cmbAllowedTime8.Enabled = true;

                slowFuseData[7] = 1;
            }
            else
            {
                cmbAddCurrent8.Enabled = false;
                cmbAllowedTime8.Enabled = false;
                slowFuseData[7] = 0;
            }
        }
        void updateFuseData()
        {
            // Bytes 0 to 7 are the on/off flags of outputs 1 to 8, bytes 8 to 15 the extra current
            // indexes and bytes 16 to 23 the allowed time indexes. An index beyond the list keeps
            // the current choice.
            for (int i = 1; i <= 8; i++)
            {
                CheckBox CHB = this.Controls.Find("cbSlowFuse" + i, true).OfType<CheckBox>().FirstOrDefault();
                ComboBox CB_Current = this.Controls.Find("cmbAddCurrent" + i, true).OfType<ComboBox>().FirstOrDefault();
                ComboBox CB_Time = this.Controls.Find("cmbAllowedTime" + i, true).OfType<ComboBox>().FirstOrDefault();

                // Example: i = 3 reads byte 10 for output 3's current list, so a value of 2
                // selects "+30 %".
                if (CB_Current != null && slowFuseData[i + 7] < CB_Current.Items.Count)
                    CB_Current.SelectedIndex = slowFuseData[i + 7];

                // Example: i = 4 reads byte 19 for output 4's time list, so a value of 3 selects
                // "10 s".
                if (CB_Time != null && slowFuseData[i + 15] < CB_Time.Items.Count)
                    CB_Time.SelectedIndex = slowFuseData[i + 15];

                if (CHB != null)
                {
                    CHB.Checked = slowFuseData[i - 1] != 0;

                    // The CheckedChanged handler only runs when the tick changes, so the boxes
                    // are set here as well.
                    if (CB_Current != null)
                        CB_Current.Enabled = CHB.Checked;
                    if (CB_Time != null)
                        CB_Time.Enabled = CHB.Checked;
                }
            }
        }
        /// <summary>
        /// The reverse of updateFuseData: reads output n's tick, current index and time index into
        /// bytes n - 1, n + 7 and n + 15.
        /// </summary>
        void getFuseData()
        {
            for (int i = 1; i <= 8; i++)
            {
                CheckBox CHB = this.Controls.Find("cbSlowFuse" + i, true).OfType<CheckBox>().FirstOrDefault();
                ComboBox CB_Current = this.Controls.Find("cmbAddCurrent" + i, true).OfType<ComboBox>().FirstOrDefault();
                ComboBox CB_Time = this.Controls.Find("cmbAllowedTime" + i, true).OfType<ComboBox>().FirstOrDefault();

                if (CHB != null)
                    slowFuseData[i - 1] = (byte)(CHB.Checked ? 1 : 0);

                if (CB_Current != null)
                    slowFuseData[i + 7] = (byte)CB_Current.SelectedIndex;

                if (CB_Time != null)
                    slowFuseData[i + 15] = (byte)CB_Time.SelectedIndex;
            }
        }
        /// <summary>
        /// Run once from the constructor, before the first explicit call to
        /// update_handcontroller_active_buttons.
        /// </summary>
        void handcontroller_initial_comboboxes_status()
        {
            // Every output's key boxes start with only NA, and no key is in use.
            for (int i = 0; i < hc_real_index_order.Length; i++)
            {
                hc_real_index_order[i] = 0;
            }

            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    ComboBox CB = this.Controls.Find("cmbUT" + i + "HC0" + j, true).OfType<ComboBox>().FirstOrDefault();
                    if (CB != null)
                    {
                        CB.Items.Clear();
                        CB.Items.Add("NA");
                        CB.SelectedIndex = 0;
                    }
                    hc_linked_outputs[i - 1, j - 1] = 0;
                }
            }

            for (int k = 1; k <= 15; k++)
            {
                ComboBox CB = this.Controls.Find("cmbHC_Act" + k, true).OfType<ComboBox>().FirstOrDefault();
                // Each change from no selection to NA raises update_handcontroller_active_buttons,
                // so that method runs here once per key while the form is built.
                if (CB != null)
                    CB.SelectedIndex = 0;
            }
        }
        void update_handcontroller_active_buttons(object sender, EventArgs e)
        {
            // Remember the key chosen in each output's boxes, through the list order in use so far.
            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    ComboBox CB = this.Controls.Find("cmbUT" + i + "HC0" + j, true).OfType<ComboBox>().FirstOrDefault();
                    // This reads the old order before it is rebuilt below; read afterwards, list
                    // indexes would map to the wrong keys.
                    if (CB != null && CB.SelectedIndex > 0)
                        hc_linked_outputs[i - 1, j - 1] = hc_real_index_order[CB.SelectedIndex];
                    else
                        hc_linked_outputs[i - 1, j - 1] = 0;
                }
            }

            // Key k is active when its action is above 0 (NA). Its label and colour picker follow
            // that, and the active keys make up the new list order.
            int count = 1;
            hc_real_index_order[0] = 0;
            // Example: keys 2 and 5 active give the order 0, 2, 5 and count 3. If an output chose
            // key 5 at index 2 and key 2 is then set to NA, the order becomes 0, 5 and that box
            // moves to index 1.
            for (int k = 1; k <= 15; k++)
            {
                ComboBox CB = this.Controls.Find("cmbHC_Act" + k, true).OfType<ComboBox>().FirstOrDefault();
                bool active = CB != null && CB.SelectedIndex > 0;

                Label LB = this.Controls.Find("lblKey" + k, true).OfType<Label>().FirstOrDefault();
                if (LB != null)
                    LB.Enabled = active;

                if (cmbHC_Colors[k - 1] != null)
                    cmbHC_Colors[k - 1].Enabled = active;

                if (active)
                {
                    hc_real_index_order[count] = (byte)k;
                    count++;
                }
            }
            // With all 15 keys active count reaches 16, and this clearing loop does not run.
            for (int i = count; i < hc_real_index_order.Length; i++)
            {
                hc_real_index_order[i] = 0;
            }

            // Rebuilding the lists raises their SelectedIndexChanged, which only reports a change.
            fill_output_lists("HC0", hc_real_index_order, count, hc_linked_outputs);

            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
        }
        void update_bluetooth_active_buttons(object sender, EventArgs e)
        {
            // The button chosen in each output's boxes is taken from the item text, because the
            // BT_Button_Data getter also writes into bt_real_index_order.
            byte[,] bt_linked_outputs = new byte[8, 3];
            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    ComboBox CB = this.Controls.Find("cmbUT" + i + "BT" + j, true).OfType<ComboBox>().FirstOrDefault();
                    if (CB != null)
                        bt_linked_outputs[i - 1, j - 1] = bt_button_number(CB.SelectedItem);
                }
            }

            // Button i is active when its action is above 0 (NA); its picture shows that.
            int count = 1;
            bt_real_index_order[0] = 0;
            for (int i = 1; i <= 8; i++)
            {
                ComboBox CB = this.Controls.Find("cmbBT" + i, true).OfType<ComboBox>().FirstOrDefault();
                bool active = CB != null && CB.SelectedIndex > 0;

                PictureBox PB = this.Controls.Find("pbBT" + i, true).OfType<PictureBox>().FirstOrDefault();
                if (PB != null)
                    PB.Image = imlBT.Images[active ? 1 : 0];

                if (active)
                {
                    bt_real_index_order[count] = (byte)i;
                    count++;
                }
            }
            // With all 8 buttons active count is 9, and nothing is cleared.
            for (int i = count; i < bt_real_index_order.Length; i++)
            {
                bt_real_index_order[i] = 0;
            }

            // The same rebuild as for the hand-control keys, this time on the boxes named
            // cmbUT{n}BT{j}.
            fill_output_lists("BT", bt_real_index_order, count, bt_linked_outputs);

            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
        }
        // Each output's boxes cmbUT{n}{kind}{j} list NA plus the active keys or buttons in order. A
        // chosen one that is still active stays selected, otherwise NA is selected.
        void fill_output_lists(string kind, byte[] order, int count, byte[,] chosen)
        {
            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    // kind is HC0 or BT, giving names such as cmbUT3HC02 or cmbUT3BT2.
                    ComboBox CB = this.Controls.Find("cmbUT" + i + kind + j, true).OfType<ComboBox>().FirstOrDefault();
                    if (CB == null)
                        continue;

                    CB.Items.Clear();
                    CB.Items.Add("NA");
                    // Entries 1 to count - 1 of order are the active numbers; entry 0 and the zero
                    // padding are left out.
                    for (int k = 1; k < count; k++)
                    {
                        CB.Items.Add("Knapp " + order[k]);
                    }

                    CB.SelectedIndex = 0;
                    // Example: a chosen key 9 with the order 0, 2, 9 selects index 2.
                    for (int k = 1; k < count; k++)
                    {
                        if (chosen[i - 1, j - 1] != 0 && order[k] == chosen[i - 1, j - 1])
                            CB.SelectedIndex = k;
                    }
                }
            }
        }
        // The button number of a Bluetooth list item ("Knapp 3" gives 3); NA or none gives 0.
        byte bt_button_number(object item)
        {
            if (item == null || item.ToString() == "NA")
                return 0;

            // The prefix length comes from the literal, so it must match the "Knapp " text that
            // fill_output_lists writes.
            return byte.Parse(item.ToString().Substring("Knapp ".Length));
        }
        /// <summary>
        /// Shared by lists, text boxes and colour pickers. Before Setup there is no parent, so
        /// every event raised while the form is built goes unreported.
        /// </summary>
        private void setting_Changed(object sender, EventArgs e)
        {
            if (myParent != null)
            {
                myParent.settingsHaveChanged();
            }
        }
        // The constructor adds the colour pickers to these tables, so their changes are reported
        // from here.
        private void colorPicker_ControlAdded(object sender, ControlEventArgs e)
        {
            // Other controls added to these tables, such as captions and action lists, are not
            // ColorPickers and are skipped.
            ColorPicker CP = e.Control as ColorPicker;
            if (CP != null)
                CP.SelectedIndexChanged += new System.EventHandler(this.setting_Changed);
        }

    }
}
