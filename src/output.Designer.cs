namespace AlroTec
{
    partial class output
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(output));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpBox_vLimit = new System.Windows.Forms.GroupBox();
            this.cmb_volt = new System.Windows.Forms.ComboBox();
            this.grpBox_cLimit = new System.Windows.Forms.GroupBox();
            this.cmb_current = new System.Windows.Forms.ComboBox();
            this.grpBox_switch = new System.Windows.Forms.GroupBox();
            this.btn_switch = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grpBox_consumption = new System.Windows.Forms.GroupBox();
            this.lblDConsumption = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpBox_function = new System.Windows.Forms.GroupBox();
            this.cmb_Function = new System.Windows.Forms.ComboBox();
            this.grpBox_Inputs = new System.Windows.Forms.GroupBox();
            this.cb_Inv3 = new System.Windows.Forms.CheckBox();
            this.cb_Inv2 = new System.Windows.Forms.CheckBox();
            this.cb_Inv1 = new System.Windows.Forms.CheckBox();
            this.cmb_exInput3 = new System.Windows.Forms.ComboBox();
            this.cmb_exInput2 = new System.Windows.Forms.ComboBox();
            this.cmb_exInput1 = new System.Windows.Forms.ComboBox();
            this.grpBox_parameters = new System.Windows.Forms.GroupBox();
            this.panelTimers2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudPT2 = new System.Windows.Forms.NumericUpDown();
            this.nudPT1 = new System.Windows.Forms.NumericUpDown();
            this.cmbMSec2 = new System.Windows.Forms.ComboBox();
            this.cmbMSec1 = new System.Windows.Forms.ComboBox();
            this.panelTimers1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudMin2 = new System.Windows.Forms.NumericUpDown();
            this.nudHr2 = new System.Windows.Forms.NumericUpDown();
            this.nudHr1 = new System.Windows.Forms.NumericUpDown();
            this.nudMin1 = new System.Windows.Forms.NumericUpDown();
            this.nudSec2 = new System.Windows.Forms.NumericUpDown();
            this.nudSec1 = new System.Windows.Forms.NumericUpDown();
            this.grpBoxOutputStatus = new System.Windows.Forms.GroupBox();
            this.pbOutputStatus = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpBox_vLimit.SuspendLayout();
            this.grpBox_cLimit.SuspendLayout();
            this.grpBox_switch.SuspendLayout();
            this.grpBox_consumption.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpBox_function.SuspendLayout();
            this.grpBox_Inputs.SuspendLayout();
            this.grpBox_parameters.SuspendLayout();
            this.panelTimers2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT1)).BeginInit();
            this.panelTimers1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec1)).BeginInit();
            this.grpBoxOutputStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutputStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(194, 334);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.grpBox_vLimit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpBox_cLimit, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpBox_switch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpBox_consumption, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(188, 107);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grpBox_vLimit
            // 
            this.grpBox_vLimit.BackColor = System.Drawing.Color.Transparent;
            this.grpBox_vLimit.Controls.Add(this.cmb_volt);
            this.grpBox_vLimit.Location = new System.Drawing.Point(97, 56);
            this.grpBox_vLimit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_vLimit.Name = "grpBox_vLimit";
            this.grpBox_vLimit.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpBox_vLimit.Size = new System.Drawing.Size(88, 50);
            this.grpBox_vLimit.TabIndex = 3;
            this.grpBox_vLimit.TabStop = false;
            this.grpBox_vLimit.Text = "UVD:";
            this.toolTip1.SetToolTip(this.grpBox_vLimit, "Underspänning");
            // 
            // cmb_volt
            // 
            this.cmb_volt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_volt.Enabled = false;
            this.cmb_volt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_volt.FormattingEnabled = true;
            this.cmb_volt.Items.AddRange(new object[] {
            "10 V",
            "10.5 V",
            "11 V",
            "11.5 V",
            "12 V",
            "12.5 V",
            "13 V"});
            this.cmb_volt.Location = new System.Drawing.Point(7, 18);
            this.cmb_volt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_volt.Name = "cmb_volt";
            this.cmb_volt.Size = new System.Drawing.Size(75, 26);
            this.cmb_volt.TabIndex = 0;
            // 
            // grpBox_cLimit
            // 
            this.grpBox_cLimit.BackColor = System.Drawing.Color.Transparent;
            this.grpBox_cLimit.Controls.Add(this.cmb_current);
            this.grpBox_cLimit.Location = new System.Drawing.Point(3, 56);
            this.grpBox_cLimit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_cLimit.Name = "grpBox_cLimit";
            this.grpBox_cLimit.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpBox_cLimit.Size = new System.Drawing.Size(88, 50);
            this.grpBox_cLimit.TabIndex = 2;
            this.grpBox_cLimit.TabStop = false;
            this.grpBox_cLimit.Text = "Säkring:";
            // 
            // cmb_current
            // 
            this.cmb_current.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_current.FormattingEnabled = true;
            this.cmb_current.Items.AddRange(new object[] {
            "05 A",
            "10 A",
            "15 A",
            "20 A"});
            this.cmb_current.Location = new System.Drawing.Point(6, 18);
            this.cmb_current.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_current.Name = "cmb_current";
            this.cmb_current.Size = new System.Drawing.Size(75, 26);
            this.cmb_current.TabIndex = 0;
            this.cmb_current.SelectedIndexChanged += new System.EventHandler(this.cmb_current_SelectedIndexChanged);
            // 
            // grpBox_switch
            // 
            this.grpBox_switch.BackColor = System.Drawing.Color.Transparent;
            this.grpBox_switch.Controls.Add(this.btn_switch);
            this.grpBox_switch.Location = new System.Drawing.Point(3, 1);
            this.grpBox_switch.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_switch.Name = "grpBox_switch";
            this.grpBox_switch.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpBox_switch.Size = new System.Drawing.Size(88, 53);
            this.grpBox_switch.TabIndex = 0;
            this.grpBox_switch.TabStop = false;
            this.grpBox_switch.Text = "På/Av:";
            this.toolTip1.SetToolTip(this.grpBox_switch, "Test knapp (På/Av)");
            // 
            // btn_switch
            // 
            this.btn_switch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_switch.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_switch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_switch.ImageIndex = 0;
            this.btn_switch.ImageList = this.imageList1;
            this.btn_switch.Location = new System.Drawing.Point(5, 18);
            this.btn_switch.Margin = new System.Windows.Forms.Padding(2);
            this.btn_switch.Name = "btn_switch";
            this.btn_switch.Padding = new System.Windows.Forms.Padding(2);
            this.btn_switch.Size = new System.Drawing.Size(75, 31);
            this.btn_switch.TabIndex = 0;
            this.btn_switch.Text = "Power";
            this.btn_switch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btn_switch, "Power Switch to manually turn ON output");
            this.btn_switch.UseVisualStyleBackColor = false;
            this.btn_switch.Click += new System.EventHandler(this.btn_switch_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LedNone.ico");
            this.imageList1.Images.SetKeyName(1, "LedGreen.ico");
            this.imageList1.Images.SetKeyName(2, "LedYellow.ico");
            this.imageList1.Images.SetKeyName(3, "LedRed.ico");
            // 
            // grpBox_consumption
            // 
            this.grpBox_consumption.BackColor = System.Drawing.Color.Transparent;
            this.grpBox_consumption.Controls.Add(this.lblDConsumption);
            this.grpBox_consumption.Controls.Add(this.label3);
            this.grpBox_consumption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox_consumption.Location = new System.Drawing.Point(97, 1);
            this.grpBox_consumption.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_consumption.Name = "grpBox_consumption";
            this.grpBox_consumption.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpBox_consumption.Size = new System.Drawing.Size(88, 53);
            this.grpBox_consumption.TabIndex = 1;
            this.grpBox_consumption.TabStop = false;
            this.grpBox_consumption.Text = "Förbrukning:";
            // 
            // lblDConsumption
            // 
            this.lblDConsumption.BackColor = System.Drawing.Color.Transparent;
            this.lblDConsumption.Format = "00.0";
            this.lblDConsumption.Location = new System.Drawing.Point(7, 18);
            this.lblDConsumption.Name = "lblDConsumption";
            this.lblDConsumption.Renderer = null;
            this.lblDConsumption.Signed = false;
            this.lblDConsumption.Size = new System.Drawing.Size(56, 28);
            this.lblDConsumption.TabIndex = 1;
            this.lblDConsumption.Value = 0D;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(64, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "A";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Controls.Add(this.grpBox_function, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpBox_Inputs, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpBox_parameters, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpBoxOutputStatus, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 108);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(188, 221);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // grpBox_function
            // 
            this.grpBox_function.Controls.Add(this.cmb_Function);
            this.grpBox_function.Location = new System.Drawing.Point(3, 80);
            this.grpBox_function.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpBox_function.Name = "grpBox_function";
            this.grpBox_function.Size = new System.Drawing.Size(122, 54);
            this.grpBox_function.TabIndex = 5;
            this.grpBox_function.TabStop = false;
            this.grpBox_function.Text = "Funktioner:";
            // 
            // cmb_Function
            // 
            this.cmb_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Function.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_Function.FormattingEnabled = true;
            this.cmb_Function.Items.AddRange(new object[] {
            "Normal",
            "Fast",
            "Oanvänd",
            "Växlande",
            "Timer 1 (F, N)",
            "Timer 2 (F, T)",
            "Timer 3 (D, N)",
            "Timer 4 (D, T)",
            "Timer 5",
            "Blinkfunktion",
            "Set-Reset"});
            this.cmb_Function.Location = new System.Drawing.Point(7, 22);
            this.cmb_Function.Name = "cmb_Function";
            this.cmb_Function.Size = new System.Drawing.Size(108, 24);
            this.cmb_Function.TabIndex = 0;
            this.cmb_Function.SelectedIndexChanged += new System.EventHandler(this.cmb_Function_SelectedIndexChanged);
            // 
            // grpBox_Inputs
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.grpBox_Inputs, 2);
            this.grpBox_Inputs.Controls.Add(this.cb_Inv3);
            this.grpBox_Inputs.Controls.Add(this.cb_Inv2);
            this.grpBox_Inputs.Controls.Add(this.cb_Inv1);
            this.grpBox_Inputs.Controls.Add(this.cmb_exInput3);
            this.grpBox_Inputs.Controls.Add(this.cmb_exInput2);
            this.grpBox_Inputs.Controls.Add(this.cmb_exInput1);
            this.grpBox_Inputs.Location = new System.Drawing.Point(3, 1);
            this.grpBox_Inputs.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_Inputs.Name = "grpBox_Inputs";
            this.grpBox_Inputs.Size = new System.Drawing.Size(182, 78);
            this.grpBox_Inputs.TabIndex = 4;
            this.grpBox_Inputs.TabStop = false;
            this.grpBox_Inputs.Text = "Ingångar:";
            // 
            // cb_Inv3
            // 
            this.cb_Inv3.AutoSize = true;
            this.cb_Inv3.Location = new System.Drawing.Point(126, 53);
            this.cb_Inv3.Name = "cb_Inv3";
            this.cb_Inv3.Size = new System.Drawing.Size(47, 20);
            this.cb_Inv3.TabIndex = 5;
            this.cb_Inv3.Text = "INV";
            this.cb_Inv3.UseVisualStyleBackColor = true;
            this.cb_Inv3.CheckedChanged += new System.EventHandler(this.cb_Inv_event);
            // 
            // cb_Inv2
            // 
            this.cb_Inv2.AutoSize = true;
            this.cb_Inv2.Location = new System.Drawing.Point(67, 53);
            this.cb_Inv2.Name = "cb_Inv2";
            this.cb_Inv2.Size = new System.Drawing.Size(47, 20);
            this.cb_Inv2.TabIndex = 4;
            this.cb_Inv2.Text = "INV";
            this.cb_Inv2.UseVisualStyleBackColor = true;
            this.cb_Inv2.CheckedChanged += new System.EventHandler(this.cb_Inv_event);
            // 
            // cb_Inv1
            // 
            this.cb_Inv1.AutoSize = true;
            this.cb_Inv1.Location = new System.Drawing.Point(8, 53);
            this.cb_Inv1.Name = "cb_Inv1";
            this.cb_Inv1.Size = new System.Drawing.Size(47, 20);
            this.cb_Inv1.TabIndex = 3;
            this.cb_Inv1.Text = "INV";
            this.cb_Inv1.UseVisualStyleBackColor = true;
            this.cb_Inv1.CheckedChanged += new System.EventHandler(this.cb_Inv_event);
            // 
            // cmb_exInput3
            // 
            this.cmb_exInput3.BackColor = System.Drawing.Color.Orange;
            this.cmb_exInput3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_exInput3.ForeColor = System.Drawing.Color.White;
            this.cmb_exInput3.FormattingEnabled = true;
            this.cmb_exInput3.Items.AddRange(new object[] {
            "NA",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06"});
            this.cmb_exInput3.Location = new System.Drawing.Point(122, 20);
            this.cmb_exInput3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cmb_exInput3.Name = "cmb_exInput3";
            this.cmb_exInput3.Size = new System.Drawing.Size(55, 26);
            this.cmb_exInput3.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmb_exInput3, "Low priority input selection");
            this.cmb_exInput3.SelectedIndexChanged += new System.EventHandler(this.cmb_exInput3_SelectedIndexChanged);
            // 
            // cmb_exInput2
            // 
            this.cmb_exInput2.BackColor = System.Drawing.Color.YellowGreen;
            this.cmb_exInput2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_exInput2.ForeColor = System.Drawing.Color.White;
            this.cmb_exInput2.FormattingEnabled = true;
            this.cmb_exInput2.Items.AddRange(new object[] {
            "NA",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06"});
            this.cmb_exInput2.Location = new System.Drawing.Point(63, 20);
            this.cmb_exInput2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cmb_exInput2.Name = "cmb_exInput2";
            this.cmb_exInput2.Size = new System.Drawing.Size(55, 26);
            this.cmb_exInput2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmb_exInput2, "Normal priority input selection");
            this.cmb_exInput2.SelectedIndexChanged += new System.EventHandler(this.cmb_exInput2_SelectedIndexChanged);
            // 
            // cmb_exInput1
            // 
            this.cmb_exInput1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.cmb_exInput1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_exInput1.ForeColor = System.Drawing.Color.White;
            this.cmb_exInput1.FormattingEnabled = true;
            this.cmb_exInput1.Items.AddRange(new object[] {
            "NA",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06"});
            this.cmb_exInput1.Location = new System.Drawing.Point(4, 20);
            this.cmb_exInput1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cmb_exInput1.Name = "cmb_exInput1";
            this.cmb_exInput1.Size = new System.Drawing.Size(55, 26);
            this.cmb_exInput1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmb_exInput1, "Highest priority input selection");
            this.cmb_exInput1.SelectedIndexChanged += new System.EventHandler(this.cmb_exInput1_SelectedIndexChanged);
            // 
            // grpBox_parameters
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.grpBox_parameters, 2);
            this.grpBox_parameters.Controls.Add(this.panelTimers2);
            this.grpBox_parameters.Controls.Add(this.panelTimers1);
            this.grpBox_parameters.Location = new System.Drawing.Point(3, 135);
            this.grpBox_parameters.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBox_parameters.Name = "grpBox_parameters";
            this.grpBox_parameters.Size = new System.Drawing.Size(182, 85);
            this.grpBox_parameters.TabIndex = 6;
            this.grpBox_parameters.TabStop = false;
            this.grpBox_parameters.Text = "Funktionsparametrar:";
            // 
            // panelTimers2
            // 
            this.panelTimers2.Controls.Add(this.label4);
            this.panelTimers2.Controls.Add(this.label5);
            this.panelTimers2.Controls.Add(this.nudPT2);
            this.panelTimers2.Controls.Add(this.nudPT1);
            this.panelTimers2.Controls.Add(this.cmbMSec2);
            this.panelTimers2.Controls.Add(this.cmbMSec1);
            this.panelTimers2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimers2.Location = new System.Drawing.Point(3, 19);
            this.panelTimers2.Name = "panelTimers2";
            this.panelTimers2.Size = new System.Drawing.Size(176, 63);
            this.panelTimers2.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "T2:";
            this.toolTip1.SetToolTip(this.label4, "Varaktighet för inaktivt läge");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "T1:";
            this.toolTip1.SetToolTip(this.label5, "Varaktighet för aktivt läge");
            // 
            // nudPT2
            // 
            this.nudPT2.Location = new System.Drawing.Point(41, 35);
            this.nudPT2.Name = "nudPT2";
            this.nudPT2.Size = new System.Drawing.Size(57, 23);
            this.nudPT2.TabIndex = 2;
            this.toolTip1.SetToolTip(this.nudPT2, "Sekund");
            this.nudPT2.ValueChanged += new System.EventHandler(this.setFlashingTimer_Event);
            // 
            // nudPT1
            // 
            this.nudPT1.Location = new System.Drawing.Point(41, 6);
            this.nudPT1.Name = "nudPT1";
            this.nudPT1.Size = new System.Drawing.Size(57, 23);
            this.nudPT1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.nudPT1, "Sekund");
            this.nudPT1.ValueChanged += new System.EventHandler(this.setFlashingTimer_Event);
            // 
            // cmbMSec2
            // 
            this.cmbMSec2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMSec2.FormattingEnabled = true;
            this.cmbMSec2.Items.AddRange(new object[] {
            "000 ms",
            "125 ms",
            "250 ms",
            "375 ms",
            "500 ms",
            "625 ms",
            "750 ms",
            "875 ms"});
            this.cmbMSec2.Location = new System.Drawing.Point(104, 34);
            this.cmbMSec2.Name = "cmbMSec2";
            this.cmbMSec2.Size = new System.Drawing.Size(66, 24);
            this.cmbMSec2.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbMSec2, "Millisekund");
            this.cmbMSec2.SelectedIndexChanged += new System.EventHandler(this.setFlashingTimer_Event);
            // 
            // cmbMSec1
            // 
            this.cmbMSec1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMSec1.FormattingEnabled = true;
            this.cmbMSec1.Items.AddRange(new object[] {
            "000 ms",
            "125 ms",
            "250 ms",
            "375 ms",
            "500 ms",
            "625 ms",
            "750 ms",
            "875 ms"});
            this.cmbMSec1.Location = new System.Drawing.Point(104, 5);
            this.cmbMSec1.Name = "cmbMSec1";
            this.cmbMSec1.Size = new System.Drawing.Size(66, 24);
            this.cmbMSec1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbMSec1, "Millisekund");
            this.cmbMSec1.SelectedIndexChanged += new System.EventHandler(this.setFlashingTimer_Event);
            // 
            // panelTimers1
            // 
            this.panelTimers1.Controls.Add(this.label1);
            this.panelTimers1.Controls.Add(this.label2);
            this.panelTimers1.Controls.Add(this.nudMin2);
            this.panelTimers1.Controls.Add(this.nudHr2);
            this.panelTimers1.Controls.Add(this.nudHr1);
            this.panelTimers1.Controls.Add(this.nudMin1);
            this.panelTimers1.Controls.Add(this.nudSec2);
            this.panelTimers1.Controls.Add(this.nudSec1);
            this.panelTimers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimers1.Location = new System.Drawing.Point(3, 19);
            this.panelTimers1.Name = "panelTimers1";
            this.panelTimers1.Size = new System.Drawing.Size(176, 63);
            this.panelTimers1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "T1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "T2:";
            // 
            // nudMin2
            // 
            this.nudMin2.Enabled = false;
            this.nudMin2.Location = new System.Drawing.Point(80, 35);
            this.nudMin2.Name = "nudMin2";
            this.nudMin2.Size = new System.Drawing.Size(44, 23);
            this.nudMin2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.nudMin2, "Minuter");
            this.nudMin2.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // nudHr2
            // 
            this.nudHr2.Enabled = false;
            this.nudHr2.Location = new System.Drawing.Point(30, 35);
            this.nudHr2.Name = "nudHr2";
            this.nudHr2.Size = new System.Drawing.Size(44, 23);
            this.nudHr2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.nudHr2, "Timmar");
            this.nudHr2.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // nudHr1
            // 
            this.nudHr1.Location = new System.Drawing.Point(30, 6);
            this.nudHr1.Name = "nudHr1";
            this.nudHr1.Size = new System.Drawing.Size(44, 23);
            this.nudHr1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.nudHr1, "Timmar");
            this.nudHr1.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // nudMin1
            // 
            this.nudMin1.Location = new System.Drawing.Point(80, 6);
            this.nudMin1.Name = "nudMin1";
            this.nudMin1.Size = new System.Drawing.Size(44, 23);
            this.nudMin1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.nudMin1, "Minuter");
            this.nudMin1.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // nudSec2
            // 
            this.nudSec2.Enabled = false;
            this.nudSec2.Location = new System.Drawing.Point(130, 35);
            this.nudSec2.Name = "nudSec2";
            this.nudSec2.Size = new System.Drawing.Size(44, 23);
            this.nudSec2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.nudSec2, "Sekunder");
            this.nudSec2.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // nudSec1
            // 
            this.nudSec1.Location = new System.Drawing.Point(130, 6);
            this.nudSec1.Name = "nudSec1";
            this.nudSec1.Size = new System.Drawing.Size(44, 23);
            this.nudSec1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.nudSec1, "Sekunder");
            this.nudSec1.ValueChanged += new System.EventHandler(this.setTimerValues_Event);
            // 
            // grpBoxOutputStatus
            // 
            this.grpBoxOutputStatus.Controls.Add(this.pbOutputStatus);
            this.grpBoxOutputStatus.Location = new System.Drawing.Point(131, 80);
            this.grpBoxOutputStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpBoxOutputStatus.Name = "grpBoxOutputStatus";
            this.grpBoxOutputStatus.Size = new System.Drawing.Size(54, 54);
            this.grpBoxOutputStatus.TabIndex = 0;
            this.grpBoxOutputStatus.TabStop = false;
            this.grpBoxOutputStatus.Text = "||";
            // 
            // pbOutputStatus
            // 
            this.pbOutputStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbOutputStatus.Location = new System.Drawing.Point(3, 19);
            this.pbOutputStatus.Name = "pbOutputStatus";
            this.pbOutputStatus.Size = new System.Drawing.Size(48, 32);
            this.pbOutputStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbOutputStatus.TabIndex = 0;
            this.pbOutputStatus.TabStop = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "LED_sqrnd_silver2_32x32.png");
            this.imageList2.Images.SetKeyName(1, "LED_sqrnd_green2_32x32.png");
            this.imageList2.Images.SetKeyName(2, "LED_sqrnd_red2_32x32.png");
            this.imageList2.Images.SetKeyName(3, "LED_sqrnd_yellow2_32x32.png");
            // 
            // output
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 334);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(200, 400);
            this.MinimizeBox = false;
            this.Name = "output";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Output";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpBox_vLimit.ResumeLayout(false);
            this.grpBox_cLimit.ResumeLayout(false);
            this.grpBox_switch.ResumeLayout(false);
            this.grpBox_consumption.ResumeLayout(false);
            this.grpBox_consumption.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.grpBox_function.ResumeLayout(false);
            this.grpBox_Inputs.ResumeLayout(false);
            this.grpBox_Inputs.PerformLayout();
            this.grpBox_parameters.ResumeLayout(false);
            this.panelTimers2.ResumeLayout(false);
            this.panelTimers2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT1)).EndInit();
            this.panelTimers1.ResumeLayout(false);
            this.panelTimers1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec1)).EndInit();
            this.grpBoxOutputStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOutputStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpBox_consumption;
        private System.Windows.Forms.GroupBox grpBox_switch;
        private System.Windows.Forms.Button btn_switch;
        private System.Windows.Forms.GroupBox grpBox_cLimit;
        private System.Windows.Forms.GroupBox grpBox_vLimit;
        private System.Windows.Forms.ComboBox cmb_volt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpBox_function;
        private System.Windows.Forms.ComboBox cmb_Function;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox grpBox_Inputs;
        private System.Windows.Forms.ComboBox cmb_exInput3;
        private System.Windows.Forms.ComboBox cmb_exInput2;
        private System.Windows.Forms.ComboBox cmb_exInput1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cb_Inv3;
        private System.Windows.Forms.CheckBox cb_Inv2;
        private System.Windows.Forms.CheckBox cb_Inv1;
        private System.Windows.Forms.GroupBox grpBox_parameters;
        private System.Windows.Forms.ComboBox cmb_current;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudHr2;
        private System.Windows.Forms.NumericUpDown nudMin2;
        private System.Windows.Forms.NumericUpDown nudHr1;
        private System.Windows.Forms.NumericUpDown nudMin1;
        private System.Windows.Forms.NumericUpDown nudSec2;
        private System.Windows.Forms.NumericUpDown nudSec1;
        private System.Windows.Forms.Panel panelTimers1;
        private System.Windows.Forms.Panel panelTimers2;
        private System.Windows.Forms.ComboBox cmbMSec2;
        private System.Windows.Forms.ComboBox cmbMSec1;
        private System.Windows.Forms.NumericUpDown nudPT2;
        private System.Windows.Forms.NumericUpDown nudPT1;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter lblDConsumption;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpBoxOutputStatus;
        private System.Windows.Forms.PictureBox pbOutputStatus;
        private System.Windows.Forms.ImageList imageList2;
    }
}
