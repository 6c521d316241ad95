namespace AlroTec
{
    partial class status_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(status_form));
            this.grpBox_FirmwareVer = new System.Windows.Forms.GroupBox();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.grpBox_dips = new System.Windows.Forms.GroupBox();
            this.dipLed6 = new System.Windows.Forms.PictureBox();
            this.dipLed5 = new System.Windows.Forms.PictureBox();
            this.dipLed4 = new System.Windows.Forms.PictureBox();
            this.dipLed3 = new System.Windows.Forms.PictureBox();
            this.dipLed2 = new System.Windows.Forms.PictureBox();
            this.dipLed1 = new System.Windows.Forms.PictureBox();
            this.grpBox_exInputs = new System.Windows.Forms.GroupBox();
            this.exIn_led6 = new System.Windows.Forms.PictureBox();
            this.exIn_led5 = new System.Windows.Forms.PictureBox();
            this.exIn_led4 = new System.Windows.Forms.PictureBox();
            this.exIn_led3 = new System.Windows.Forms.PictureBox();
            this.exIn_led2 = new System.Windows.Forms.PictureBox();
            this.exIn_led1 = new System.Windows.Forms.PictureBox();
            this.grpBox_UnitID = new System.Windows.Forms.GroupBox();
            this.tbUnitID = new System.Windows.Forms.TextBox();
            this.btn_saveID = new System.Windows.Forms.Button();
            this.grpCurrentGauge = new System.Windows.Forms.GroupBox();
            this.currentGauge = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.grpInputVoltage = new System.Windows.Forms.GroupBox();
            this.voltageGauge = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.grpTemperature = new System.Windows.Forms.GroupBox();
            this.temperatureGauge = new LBSoft.IndustrialCtrls.Meters.LBDigitalMeter();
            this.grpBoxVoltageLimit = new System.Windows.Forms.GroupBox();
            this.cmbVLimitMax = new System.Windows.Forms.ComboBox();
            this.btnSaveVoltageLimit = new System.Windows.Forms.Button();
            this.cmbVLimitMin = new System.Windows.Forms.ComboBox();
            this.grpBoxReset = new System.Windows.Forms.GroupBox();
            this.cmbClicks = new System.Windows.Forms.ComboBox();
            this.cmbInputs = new System.Windows.Forms.ComboBox();
            this.lblResetInput = new System.Windows.Forms.Label();
            this.lblResetClicks = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flpStatusForm = new System.Windows.Forms.FlowLayoutPanel();
            this.exIn_led0 = new System.Windows.Forms.PictureBox();
            this.exIn_led7 = new System.Windows.Forms.PictureBox();
            this.grpBox_FirmwareVer.SuspendLayout();
            this.grpBox_dips.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed1)).BeginInit();
            this.grpBox_exInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led1)).BeginInit();
            this.grpBox_UnitID.SuspendLayout();
            this.grpCurrentGauge.SuspendLayout();
            this.grpInputVoltage.SuspendLayout();
            this.grpTemperature.SuspendLayout();
            this.grpBoxVoltageLimit.SuspendLayout();
            this.grpBoxReset.SuspendLayout();
            this.flpStatusForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led7)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox_FirmwareVer
            // 
            this.grpBox_FirmwareVer.Controls.Add(this.lblFirmware);
            this.grpBox_FirmwareVer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox_FirmwareVer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox_FirmwareVer.Location = new System.Drawing.Point(3, 468);
            this.grpBox_FirmwareVer.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.grpBox_FirmwareVer.Name = "grpBox_FirmwareVer";
            this.grpBox_FirmwareVer.Size = new System.Drawing.Size(268, 40);
            this.grpBox_FirmwareVer.TabIndex = 2;
            this.grpBox_FirmwareVer.TabStop = false;
            this.grpBox_FirmwareVer.Text = "Mjukvaruversion i SCR90 (Firmware):";
            // 
            // lblFirmware
            // 
            this.lblFirmware.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(3, 20);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(262, 17);
            this.lblFirmware.TabIndex = 0;
            this.lblFirmware.Text = "XXXXXXXXXXXXXXXXXXXX";
            this.lblFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBox_dips
            // 
            this.grpBox_dips.Controls.Add(this.dipLed6);
            this.grpBox_dips.Controls.Add(this.dipLed5);
            this.grpBox_dips.Controls.Add(this.dipLed4);
            this.grpBox_dips.Controls.Add(this.dipLed3);
            this.grpBox_dips.Controls.Add(this.dipLed2);
            this.grpBox_dips.Controls.Add(this.dipLed1);
            this.grpBox_dips.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBox_dips.Location = new System.Drawing.Point(3, 3);
            this.grpBox_dips.Name = "grpBox_dips";
            this.grpBox_dips.Size = new System.Drawing.Size(268, 48);
            this.grpBox_dips.TabIndex = 0;
            this.grpBox_dips.TabStop = false;
            this.grpBox_dips.Text = "DIP-strömställare:";
            this.grpBox_dips.Visible = false;
            // 
            // dipLed6
            // 
            this.dipLed6.Location = new System.Drawing.Point(197, 24);
            this.dipLed6.Name = "dipLed6";
            this.dipLed6.Size = new System.Drawing.Size(16, 16);
            this.dipLed6.TabIndex = 7;
            this.dipLed6.TabStop = false;
            // 
            // dipLed5
            // 
            this.dipLed5.Location = new System.Drawing.Point(167, 24);
            this.dipLed5.Name = "dipLed5";
            this.dipLed5.Size = new System.Drawing.Size(16, 16);
            this.dipLed5.TabIndex = 6;
            this.dipLed5.TabStop = false;
            // 
            // dipLed4
            // 
            this.dipLed4.Location = new System.Drawing.Point(137, 24);
            this.dipLed4.Name = "dipLed4";
            this.dipLed4.Size = new System.Drawing.Size(16, 16);
            this.dipLed4.TabIndex = 5;
            this.dipLed4.TabStop = false;
            // 
            // dipLed3
            // 
            this.dipLed3.Location = new System.Drawing.Point(107, 24);
            this.dipLed3.Name = "dipLed3";
            this.dipLed3.Size = new System.Drawing.Size(16, 16);
            this.dipLed3.TabIndex = 4;
            this.dipLed3.TabStop = false;
            // 
            // dipLed2
            // 
            this.dipLed2.Location = new System.Drawing.Point(77, 24);
            this.dipLed2.Name = "dipLed2";
            this.dipLed2.Size = new System.Drawing.Size(16, 16);
            this.dipLed2.TabIndex = 3;
            this.dipLed2.TabStop = false;
            // 
            // dipLed1
            // 
            this.dipLed1.Location = new System.Drawing.Point(47, 24);
            this.dipLed1.Name = "dipLed1";
            this.dipLed1.Size = new System.Drawing.Size(16, 16);
            this.dipLed1.TabIndex = 2;
            this.dipLed1.TabStop = false;
            // 
            // grpBox_exInputs
            // 
            this.grpBox_exInputs.Controls.Add(this.exIn_led7);
            this.grpBox_exInputs.Controls.Add(this.exIn_led0);
            this.grpBox_exInputs.Controls.Add(this.exIn_led6);
            this.grpBox_exInputs.Controls.Add(this.exIn_led5);
            this.grpBox_exInputs.Controls.Add(this.exIn_led4);
            this.grpBox_exInputs.Controls.Add(this.exIn_led3);
            this.grpBox_exInputs.Controls.Add(this.exIn_led2);
            this.grpBox_exInputs.Controls.Add(this.exIn_led1);
            this.grpBox_exInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox_exInputs.Location = new System.Drawing.Point(3, 57);
            this.grpBox_exInputs.Name = "grpBox_exInputs";
            this.grpBox_exInputs.Size = new System.Drawing.Size(268, 48);
            this.grpBox_exInputs.TabIndex = 1;
            this.grpBox_exInputs.TabStop = false;
            this.grpBox_exInputs.Text = "Insignaler:";
            // 
            // exIn_led6
            // 
            this.exIn_led6.Location = new System.Drawing.Point(197, 22);
            this.exIn_led6.Name = "exIn_led6";
            this.exIn_led6.Size = new System.Drawing.Size(16, 16);
            this.exIn_led6.TabIndex = 13;
            this.exIn_led6.TabStop = false;
            // 
            // exIn_led5
            // 
            this.exIn_led5.Location = new System.Drawing.Point(167, 22);
            this.exIn_led5.Name = "exIn_led5";
            this.exIn_led5.Size = new System.Drawing.Size(16, 16);
            this.exIn_led5.TabIndex = 12;
            this.exIn_led5.TabStop = false;
            // 
            // exIn_led4
            // 
            this.exIn_led4.Location = new System.Drawing.Point(137, 22);
            this.exIn_led4.Name = "exIn_led4";
            this.exIn_led4.Size = new System.Drawing.Size(16, 16);
            this.exIn_led4.TabIndex = 11;
            this.exIn_led4.TabStop = false;
            // 
            // exIn_led3
            // 
            this.exIn_led3.Location = new System.Drawing.Point(107, 22);
            this.exIn_led3.Name = "exIn_led3";
            this.exIn_led3.Size = new System.Drawing.Size(16, 16);
            this.exIn_led3.TabIndex = 10;
            this.exIn_led3.TabStop = false;
            // 
            // exIn_led2
            // 
            this.exIn_led2.Location = new System.Drawing.Point(77, 22);
            this.exIn_led2.Name = "exIn_led2";
            this.exIn_led2.Size = new System.Drawing.Size(16, 16);
            this.exIn_led2.TabIndex = 9;
            this.exIn_led2.TabStop = false;
            // 
            // exIn_led1
            // 
            this.exIn_led1.Location = new System.Drawing.Point(47, 22);
            this.exIn_led1.Name = "exIn_led1";
            this.exIn_led1.Size = new System.Drawing.Size(16, 16);
            this.exIn_led1.TabIndex = 8;
            this.exIn_led1.TabStop = false;
            // 
            // grpBox_UnitID
            // 
            this.grpBox_UnitID.Controls.Add(this.tbUnitID);
            this.grpBox_UnitID.Controls.Add(this.btn_saveID);
            this.grpBox_UnitID.Location = new System.Drawing.Point(3, 512);
            this.grpBox_UnitID.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.grpBox_UnitID.Name = "grpBox_UnitID";
            this.grpBox_UnitID.Size = new System.Drawing.Size(268, 54);
            this.grpBox_UnitID.TabIndex = 6;
            this.grpBox_UnitID.TabStop = false;
            this.grpBox_UnitID.Text = "Enhetsnamn, sparas i SCR-90:";
            // 
            // tbUnitID
            // 
            this.tbUnitID.Font = new System.Drawing.Font("Cambria", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUnitID.Location = new System.Drawing.Point(9, 22);
            this.tbUnitID.MaxLength = 25;
            this.tbUnitID.Name = "tbUnitID";
            this.tbUnitID.ReadOnly = true;
            this.tbUnitID.Size = new System.Drawing.Size(180, 25);
            this.tbUnitID.TabIndex = 0;
            this.tbUnitID.Text = "Unit ID";
            this.tbUnitID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbUnitID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbUnitID_KeyDown);
            // 
            // btn_saveID
            // 
            this.btn_saveID.Location = new System.Drawing.Point(195, 22);
            this.btn_saveID.Name = "btn_saveID";
            this.btn_saveID.Size = new System.Drawing.Size(67, 23);
            this.btn_saveID.TabIndex = 7;
            this.btn_saveID.Text = "Ändra";
            this.btn_saveID.UseVisualStyleBackColor = true;
            this.btn_saveID.Click += new System.EventHandler(this.btn_saveID_Click);
            // 
            // grpCurrentGauge
            // 
            this.grpCurrentGauge.Controls.Add(this.currentGauge);
            this.grpCurrentGauge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCurrentGauge.Location = new System.Drawing.Point(3, 111);
            this.grpCurrentGauge.Name = "grpCurrentGauge";
            this.grpCurrentGauge.Size = new System.Drawing.Size(268, 94);
            this.grpCurrentGauge.TabIndex = 10;
            this.grpCurrentGauge.TabStop = false;
            this.grpCurrentGauge.Text = "Total strömförbrukning till laster (A):";
            // 
            // currentGauge
            // 
            this.currentGauge.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.currentGauge.BackColor = System.Drawing.Color.Transparent;
            this.currentGauge.Dock = System.Windows.Forms.DockStyle.Right;
            this.currentGauge.ForeColor = System.Drawing.Color.SteelBlue;
            this.currentGauge.Format = "000.0";
            this.currentGauge.Location = new System.Drawing.Point(60, 19);
            this.currentGauge.Name = "currentGauge";
            this.currentGauge.Renderer = null;
            this.currentGauge.Signed = false;
            this.currentGauge.Size = new System.Drawing.Size(205, 72);
            this.currentGauge.TabIndex = 9;
            this.currentGauge.Value = 0D;
            // 
            // grpInputVoltage
            // 
            this.grpInputVoltage.Controls.Add(this.voltageGauge);
            this.grpInputVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInputVoltage.Location = new System.Drawing.Point(3, 211);
            this.grpInputVoltage.Name = "grpInputVoltage";
            this.grpInputVoltage.Size = new System.Drawing.Size(268, 94);
            this.grpInputVoltage.TabIndex = 11;
            this.grpInputVoltage.TabStop = false;
            this.grpInputVoltage.Text = "Matningspänning (V):";
            // 
            // voltageGauge
            // 
            this.voltageGauge.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.voltageGauge.BackColor = System.Drawing.Color.Transparent;
            this.voltageGauge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.voltageGauge.Dock = System.Windows.Forms.DockStyle.Right;
            this.voltageGauge.ForeColor = System.Drawing.Color.SteelBlue;
            this.voltageGauge.Format = "00.0";
            this.voltageGauge.Location = new System.Drawing.Point(115, 19);
            this.voltageGauge.Name = "voltageGauge";
            this.voltageGauge.Renderer = null;
            this.voltageGauge.Signed = false;
            this.voltageGauge.Size = new System.Drawing.Size(150, 72);
            this.voltageGauge.TabIndex = 9;
            this.voltageGauge.Value = 0D;
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.temperatureGauge);
            this.grpTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTemperature.Location = new System.Drawing.Point(3, 311);
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.Size = new System.Drawing.Size(268, 94);
            this.grpTemperature.TabIndex = 12;
            this.grpTemperature.TabStop = false;
            this.grpTemperature.Text = "Intern Temperatur (°C):";
            // 
            // temperatureGauge
            // 
            this.temperatureGauge.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.temperatureGauge.BackColor = System.Drawing.Color.Transparent;
            this.temperatureGauge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.temperatureGauge.Dock = System.Windows.Forms.DockStyle.Right;
            this.temperatureGauge.ForeColor = System.Drawing.Color.DarkRed;
            this.temperatureGauge.Format = "00";
            this.temperatureGauge.Location = new System.Drawing.Point(115, 19);
            this.temperatureGauge.Name = "temperatureGauge";
            this.temperatureGauge.Renderer = null;
            this.temperatureGauge.Signed = true;
            this.temperatureGauge.Size = new System.Drawing.Size(150, 72);
            this.temperatureGauge.TabIndex = 10;
            this.temperatureGauge.Value = 0D;
            // 
            // grpBoxVoltageLimit
            // 
            this.grpBoxVoltageLimit.Controls.Add(this.cmbVLimitMax);
            this.grpBoxVoltageLimit.Controls.Add(this.btnSaveVoltageLimit);
            this.grpBoxVoltageLimit.Controls.Add(this.cmbVLimitMin);
            this.grpBoxVoltageLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxVoltageLimit.Location = new System.Drawing.Point(3, 411);
            this.grpBoxVoltageLimit.Name = "grpBoxVoltageLimit";
            this.grpBoxVoltageLimit.Size = new System.Drawing.Size(268, 53);
            this.grpBoxVoltageLimit.TabIndex = 13;
            this.grpBoxVoltageLimit.TabStop = false;
            this.grpBoxVoltageLimit.Text = " Under- och överspänningsskydd:";
            // 
            // cmbVLimitMax
            // 
            this.cmbVLimitMax.Enabled = false;
            this.cmbVLimitMax.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVLimitMax.FormattingEnabled = true;
            this.cmbVLimitMax.Items.AddRange(new object[] {
            "16 V",
            "18 V",
            "20 V",
            "22 V",
            "24 V",
            "26 V"});
            this.cmbVLimitMax.Location = new System.Drawing.Point(102, 21);
            this.cmbVLimitMax.Name = "cmbVLimitMax";
            this.cmbVLimitMax.Size = new System.Drawing.Size(87, 24);
            this.cmbVLimitMax.TabIndex = 9;
            // 
            // btnSaveVoltageLimit
            // 
            this.btnSaveVoltageLimit.Location = new System.Drawing.Point(195, 21);
            this.btnSaveVoltageLimit.Name = "btnSaveVoltageLimit";
            this.btnSaveVoltageLimit.Size = new System.Drawing.Size(67, 23);
            this.btnSaveVoltageLimit.TabIndex = 8;
            this.btnSaveVoltageLimit.Text = "Ändra";
            this.btnSaveVoltageLimit.UseVisualStyleBackColor = true;
            this.btnSaveVoltageLimit.Click += new System.EventHandler(this.btnSaveVoltageLimit_Click);
            // 
            // cmbVLimitMin
            // 
            this.cmbVLimitMin.Enabled = false;
            this.cmbVLimitMin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVLimitMin.FormattingEnabled = true;
            this.cmbVLimitMin.Items.AddRange(new object[] {
            "10 V",
            "10.5 V",
            "11 V",
            "11.5 V",
            "12 V",
            "12.5 V",
            "13 V"});
            this.cmbVLimitMin.Location = new System.Drawing.Point(9, 21);
            this.cmbVLimitMin.Name = "cmbVLimitMin";
            this.cmbVLimitMin.Size = new System.Drawing.Size(87, 24);
            this.cmbVLimitMin.TabIndex = 0;
            // 
            // grpBoxReset
            // 
            this.grpBoxReset.Controls.Add(this.cmbClicks);
            this.grpBoxReset.Controls.Add(this.cmbInputs);
            this.grpBoxReset.Controls.Add(this.lblResetInput);
            this.grpBoxReset.Controls.Add(this.lblResetClicks);
            this.grpBoxReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxReset.Location = new System.Drawing.Point(3, 572);
            this.grpBoxReset.Name = "grpBoxReset";
            this.grpBoxReset.Size = new System.Drawing.Size(268, 55);
            this.grpBoxReset.TabIndex = 14;
            this.grpBoxReset.TabStop = false;
            this.grpBoxReset.Text = "Omstartsinställningar:";
            // 
            // cmbClicks
            // 
            this.cmbClicks.FormattingEnabled = true;
            this.cmbClicks.Items.AddRange(new object[] {
            "1",
            "10/6sek"});
            this.cmbClicks.Location = new System.Drawing.Point(189, 22);
            this.cmbClicks.Name = "cmbClicks";
            this.cmbClicks.Size = new System.Drawing.Size(70, 24);
            this.cmbClicks.TabIndex = 7;
            this.cmbClicks.SelectedIndexChanged += new System.EventHandler(this.rstData_SelectedIndexChanged);
            // 
            // cmbInputs
            // 
            this.cmbInputs.FormattingEnabled = true;
            this.cmbInputs.Items.AddRange(new object[] {
            "NA",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06"});
            this.cmbInputs.Location = new System.Drawing.Point(60, 22);
            this.cmbInputs.Name = "cmbInputs";
            this.cmbInputs.Size = new System.Drawing.Size(40, 24);
            this.cmbInputs.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbInputs, "NA = Inaktivera Omstarta Funktion.");
            this.cmbInputs.SelectedIndexChanged += new System.EventHandler(this.rstData_SelectedIndexChanged);
            // 
            // lblResetInput
            // 
            this.lblResetInput.AutoSize = true;
            this.lblResetInput.Location = new System.Drawing.Point(6, 25);
            this.lblResetInput.Name = "lblResetInput";
            this.lblResetInput.Size = new System.Drawing.Size(52, 16);
            this.lblResetInput.TabIndex = 2;
            this.lblResetInput.Text = "Ingång:";
            // 
            // lblResetClicks
            // 
            this.lblResetClicks.AutoSize = true;
            this.lblResetClicks.Location = new System.Drawing.Point(112, 25);
            this.lblResetClicks.Name = "lblResetClicks";
            this.lblResetClicks.Size = new System.Drawing.Size(67, 16);
            this.lblResetClicks.TabIndex = 1;
            this.lblResetClicks.Text = "Ant. tryck:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LedNone.ico");
            this.imageList1.Images.SetKeyName(1, "LedGreen.ico");
            // 
            // flpStatusForm
            // 
            this.flpStatusForm.BackColor = System.Drawing.Color.Transparent;
            this.flpStatusForm.Controls.Add(this.grpBox_dips);
            this.flpStatusForm.Controls.Add(this.grpBox_exInputs);
            this.flpStatusForm.Controls.Add(this.grpCurrentGauge);
            this.flpStatusForm.Controls.Add(this.grpInputVoltage);
            this.flpStatusForm.Controls.Add(this.grpTemperature);
            this.flpStatusForm.Controls.Add(this.grpBoxVoltageLimit);
            this.flpStatusForm.Controls.Add(this.grpBox_FirmwareVer);
            this.flpStatusForm.Controls.Add(this.grpBox_UnitID);
            this.flpStatusForm.Controls.Add(this.grpBoxReset);
            this.flpStatusForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpStatusForm.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpStatusForm.Location = new System.Drawing.Point(0, 0);
            this.flpStatusForm.Name = "flpStatusForm";
            this.flpStatusForm.Size = new System.Drawing.Size(274, 700);
            this.flpStatusForm.TabIndex = 15;
            // 
            // exIn_led0
            // 
            this.exIn_led0.Location = new System.Drawing.Point(17, 22);
            this.exIn_led0.Name = "exIn_led0";
            this.exIn_led0.Size = new System.Drawing.Size(16, 16);
            this.exIn_led0.TabIndex = 14;
            this.exIn_led0.TabStop = false;
            // 
            // exIn_led7
            // 
            this.exIn_led7.Location = new System.Drawing.Point(227, 22);
            this.exIn_led7.Name = "exIn_led7";
            this.exIn_led7.Size = new System.Drawing.Size(16, 16);
            this.exIn_led7.TabIndex = 15;
            this.exIn_led7.TabStop = false;
            // 
            // status_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::AlroTec.Properties.Resources.repeat;
            this.ClientSize = new System.Drawing.Size(274, 700);
            this.Controls.Add(this.flpStatusForm);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(280, 600);
            this.Name = "status_form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Status";
            this.grpBox_FirmwareVer.ResumeLayout(false);
            this.grpBox_dips.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dipLed6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dipLed1)).EndInit();
            this.grpBox_exInputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led1)).EndInit();
            this.grpBox_UnitID.ResumeLayout(false);
            this.grpBox_UnitID.PerformLayout();
            this.grpCurrentGauge.ResumeLayout(false);
            this.grpInputVoltage.ResumeLayout(false);
            this.grpTemperature.ResumeLayout(false);
            this.grpBoxVoltageLimit.ResumeLayout(false);
            this.grpBoxReset.ResumeLayout(false);
            this.grpBoxReset.PerformLayout();
            this.flpStatusForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exIn_led7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_FirmwareVer;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.GroupBox grpBox_dips;
        private System.Windows.Forms.GroupBox grpBox_exInputs;
        private System.Windows.Forms.PictureBox dipLed6;
        private System.Windows.Forms.PictureBox dipLed5;
        private System.Windows.Forms.PictureBox dipLed4;
        private System.Windows.Forms.PictureBox dipLed3;
        private System.Windows.Forms.PictureBox dipLed2;
        private System.Windows.Forms.PictureBox dipLed1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox exIn_led6;
        private System.Windows.Forms.PictureBox exIn_led5;
        private System.Windows.Forms.PictureBox exIn_led4;
        private System.Windows.Forms.PictureBox exIn_led3;
        private System.Windows.Forms.PictureBox exIn_led2;
        private System.Windows.Forms.PictureBox exIn_led1;
        private System.Windows.Forms.GroupBox grpBox_UnitID;
        private System.Windows.Forms.TextBox tbUnitID;
        private System.Windows.Forms.Button btn_saveID;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter currentGauge;
        private System.Windows.Forms.GroupBox grpCurrentGauge;
        private System.Windows.Forms.GroupBox grpInputVoltage;
        private System.Windows.Forms.GroupBox grpTemperature;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter temperatureGauge;
        private LBSoft.IndustrialCtrls.Meters.LBDigitalMeter voltageGauge;
        private System.Windows.Forms.GroupBox grpBoxVoltageLimit;
        private System.Windows.Forms.Button btnSaveVoltageLimit;
        private System.Windows.Forms.ComboBox cmbVLimitMin;
        private System.Windows.Forms.ComboBox cmbVLimitMax;
        private System.Windows.Forms.GroupBox grpBoxReset;
        private System.Windows.Forms.Label lblResetClicks;
        private System.Windows.Forms.ComboBox cmbInputs;
        private System.Windows.Forms.Label lblResetInput;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbClicks;
        private System.Windows.Forms.FlowLayoutPanel flpStatusForm;
        private System.Windows.Forms.PictureBox exIn_led7;
        private System.Windows.Forms.PictureBox exIn_led0;
    }
}
