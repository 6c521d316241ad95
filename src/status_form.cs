/*
 * Shows a device's status and settings panel. The owning Form1 pushes readings in through mostly
 * write-only properties: DIP and input bit masks, current, voltage counts, temperature, firmware
 * text and unit ID. The form calls back into that parent to save the unit ID and voltage limits
 * and to report restart-setting changes. Setup must run before either save button is used, and
 * FamilyID picks which LEDs and groups apply and how temperature is scaled. Every LED uses
 * imageList1 image 0 for off and image 1 for on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Meters;
using System.Linq;

namespace AlroTec
{
    public partial class status_form : Form
    {
        /// <summary>
        /// Set only by Setup. The save handlers call it without a null check, so Setup must have
        /// run first.
        /// </summary>
        private Form1 myParent;

        public status_form()
        {
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            dipLed1.Image = imageList1.Images[0];
            dipLed2.Image = imageList1.Images[0];
            dipLed3.Image = imageList1.Images[0];
            dipLed4.Image = imageList1.Images[0];
            dipLed5.Image = imageList1.Images[0];
            dipLed6.Image = imageList1.Images[0];

            exIn_led1.Image = imageList1.Images[0];
            exIn_led2.Image = imageList1.Images[0];
            exIn_led3.Image = imageList1.Images[0];
            exIn_led4.Image = imageList1.Images[0];
            exIn_led5.Image = imageList1.Images[0];
            exIn_led6.Image = imageList1.Images[0];

            
            // Setting these indices raises SelectedIndexChanged on cmbInputs and cmbClicks.
            // rstData_SelectedIndexChanged then runs while myParent is still null, which is why
            // that handler checks for null.
            cmbVLimitMax.SelectedIndex = 0;
            cmbVLimitMin.SelectedIndex = 2;
            cmbInputs.SelectedIndex = 1;
            cmbClicks.SelectedIndex = 1;

            
            if (licType >= 2)               //Edit Unit ID
            {
                btn_saveID.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the family without calling adjustForm, so the per-family layout only changes when
        /// the FamilyID setter runs.
        /// </summary>
        internal void Setup(Form1 Parent)
        {
            myParent = Parent;
           
            FAMILY_ID = myParent.hwFamily;
        }

        /// <summary>
        /// Några egna vilkårliga inom nedanstående #region behöver inte hittas på Internet
        /// Delegater är metoder som kan anropas utifrån Formen. Detta behövs egentligen inte
        /// </summary>
        #region Own methods
        public delegate void SetDigMeterValueDelegate(LBDigitalMeter digMeter, int value);
        /// <summary>
        /// Assigns the int to the meter's double Value. Its signature matches
        /// SetDigMeterValueDelegate, so it can be wrapped in that delegate.
        /// </summary>
        public void SetDigMeterValue(LBDigitalMeter digMeter, int value)
        {
            digMeter.Value = value;
        }
        #endregion

        #region DIP status Property
        /// <summary>
        /// DIP-switchar på SCR-10, SetDipStatus
        /// </summary>
        public int dip_status
        {
            set
            {
                // Each test masks one bit and divides by its weight, giving 1 or 0. Bits 0 to 5
                // drive dipLed1 to dipLed6, so 0x21 lights dipLed1 and dipLed6 and turns the rest
                // off.
                if ((value & 0x01) / 1 == 1)
                {
                    dipLed1.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed1.Image = imageList1.Images[0];
                }
                if ((value & 0x02) / 2 == 1)
                {
                    dipLed2.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed2.Image = imageList1.Images[0];
                }
                if ((value & 0x04) / 4 == 1)
                {
                    dipLed3.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed3.Image = imageList1.Images[0];
                }
                if ((value & 0x08) / 8 == 1)
                {
                    dipLed4.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed4.Image = imageList1.Images[0];
                }
                if ((value & 0x10) / 16 == 1)
                {
                    dipLed5.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed5.Image = imageList1.Images[0];
                }
                if ((value & 0x20) / 32 == 1)
                {
                    dipLed6.Image = imageList1.Images[1];
                }
                else
                {
                    dipLed6.Image = imageList1.Images[0];
                }
            }
        }
        #endregion

        #region EX INPUTS Property
        /// <summary>
        /// SCR-10, LIM 9-14, 
        /// SCR-90 LIM 31-46, 
        /// SCR-150 LIM 101-152.
        /// </summary>
        public int exInputs_status
        {
            set
            {
                int StartInput, MaxInput;
                // Bit i of the value drives exIn_led(i + StartInput). For family 10, value 0x05
                // lights exIn_led1 and exIn_led3 and turns exIn_led2, 4, 5 and 6 off. Above 50,
                // bits 0 to 7 map to exIn_led0 to exIn_led7.
                if (FAMILY_ID > 50) //SCR-90, SCR-150
                {
                    StartInput = 0;
                    MaxInput = 8;
                }
                else                //SCR-10
                {
                    StartInput = 1;
                    MaxInput = 6;
                }
                for (int i = 0; i <= 7; i++)
                {
                    // Controls.Find with true searches nested controls, which is needed because
                    // the LEDs sit inside grpBox_exInputs rather than directly on the form.
                    PictureBox pBox = this.Controls.Find("exIn_led" + (i + StartInput).ToString(), true).OfType<PictureBox>().FirstOrDefault();
                    if (pBox != null)
                    {
                        if ((value & (1 << i)) != 0)
                        {
                            pBox.Image = imageList1.Images[1];
                        }
                        else
                        {
                            pBox.Image = imageList1.Images[0];
                        }
                    }
                    // Stops after MaxInput bits: i = 5 for six inputs. For eight inputs the check
                    // meets the loop's own end at i = 7.
                    if (((i + 1) == MaxInput))
                    {
                        break;
                    }
                }
            }
        }
        #endregion
        #region Total Current Property
        public double total_current
        {
            set
            {
                currentGauge.Value = value;
            }
        }
        #endregion

        #region Voltage Protection Property
        public int voltageProtectionMin
        {
            get
            {
                // This is the combo index, not a voltage. It is -1 if nothing is selected.
                return cmbVLimitMin.SelectedIndex;      // Retur = VLimitMin
            }
            set
            {
                // While the user is editing, incoming values are dropped so the pending selection
                // is not replaced. The next set after saving refreshes the combo.
                if (!changeVLimit)                      // Only if not editing
                {
                    cmbVLimitMin.SelectedIndex = value;    // Set = VLimitMin
                }
            }
        }
        public int voltageProtectionMax
        {
            get
            {
                return cmbVLimitMax.SelectedIndex;      // Retur = VLimitMax
            }
            set
            {
                if (!changeVLimit)      // Only if not editing
                    cmbVLimitMax.SelectedIndex = value;    // Set = VLimitMax
                
            }
        }
        #endregion
        #region Restart Setting Property
        /// <summary>
        /// Cached backing array. The getter refills and returns this same instance, so a caller
        /// that keeps the reference sees later reads overwrite it.
        /// </summary>
        private int[] vRestartData = new int[3];
        public int[] restartData
        {
            get
            {
                // Index 0 of the inputs combo is the "NA" item.
                vRestartData[0] = cmbInputs.SelectedIndex;              //4 in SCR-150, 0 in SCR-90
                if (cmbClicks.SelectedIndex == 0)
                    vRestartData[1] = 1;
                else
                    vRestartData[1] = 10;
                vRestartData[2] = 6;                                    //For now, 6 signals around the pulse, 4 in SCR-150
                return vRestartData;
            }
            set
            {
                // The value must hold at least three elements. These copies run before the try, so
                // a shorter array throws to the caller.
                vRestartData[0] = value[0];
                vRestartData[1] = value[1];
                vRestartData[2] = value[2];
                try
                {
                    // An out-of-range index throws here and the empty catch swallows it.
                    // vRestartData keeps the new values while the combos may stay as they were.
                    cmbInputs.SelectedIndex = value[0];
                    if (value[1] > 1)
                        cmbClicks.SelectedIndex = 1;
                    else
                        cmbClicks.SelectedIndex = 0;
                    // Called after the selections, so it comes after any settingsHaveChanged calls
                    // those selection changes raised through rstData_SelectedIndexChanged.
                    if(myParent != null)
                        myParent.IgnoreTheChanges();
                }
                catch { }
            }
        }

        /// <summary>
        /// För att undvika omhämtning av värden från SCR-90 skickar jag inte iväg 
        /// några ändringsmeddelanden från delegaten når den här
        /// </summary>
        #endregion

        #region Voltage Property
        public int voltage
        {
            set 
            {
                // Counts: Voltage = Counts * 0.124
                voltageGauge.Value = (float)(value * 0.124);     // SCR150 kalibrering
            }
        }
        #endregion

        #region Temperature Property
        public int temperature
        {
            set
            {
                // Above family 10 the raw value is shown as is. Otherwise the linear scale maps 50
                // to -0.66 × 100 + 100 = 34 and 100 to 1.
                if (FAMILY_ID > 10)
                    temperatureGauge.Value = value;                         // SCR-90 !!! kalibrering
                else
                    temperatureGauge.Value = -0.66 * (value + 50f) + 100;    // SCR-10 Kalibrering
            }
        }
        #endregion

        #region Firmware Property
        public string firmware
        {
            get { return lblFirmware.Text; }
            set 
            { 
                lblFirmware.Text = value;         
            }
        }
        #endregion

        #region unitID Property
        public string unitID
        {
            get 
            {
                // Remove(29) keeps the first 29 characters. A 30-character text loses one
                // character and longer texts lose more.
                if (tbUnitID.Text.Length >= 30)
                {
                    return tbUnitID.Text.Remove(29);     //Removes the last char
                }
                else 
                    return tbUnitID.Text;
            }
            set 
            { 
                tbUnitID.Text = value;         
            }
        }
        #endregion

        #region FamilyID Property
        public byte FamilyID
        {
            set 
            { 
                FAMILY_ID = value;
                // Applies the family's layout right away, unlike Setup.
                adjustForm();
            }
        }
        private void adjustForm()
        {
            // No Dips for SCR-90 and SCR-150
            if (FAMILY_ID <= 10)
                grpBox_dips.Visible = true;
            else
                grpBox_dips.Visible = false;

            // Show only six inputs for SCR-10
            if (FAMILY_ID <= 50)
            {
                exIn_led0.Image=null;
                exIn_led7.Image=null;
                for (int i = 1; i <= 6; i++)
                {
                    PictureBox pBox = this.Controls.Find("exIn_led" + (i).ToString(), true).OfType<PictureBox>().FirstOrDefault();
                    if (pBox != null)
                    {
                        pBox.Image = imageList1.Images[0];
                    }
                }
            }
            // Show more inputs for SCR-150
            if(FAMILY_ID>50 && FAMILY_ID <= 150)
            {
                for (int i = 0; i <= 7; i++)
                {
                    PictureBox pBox = this.Controls.Find("exIn_led" + (i).ToString(), true).OfType<PictureBox>().FirstOrDefault();
                    if (pBox != null)
                    {
                        pBox.Image = imageList1.Images[0];
                    }
                }
            }
        }
        #endregion

        #region licType Property
        /// <summary>
        /// editUnitID and changeVLimit mark the second phase of the two-click Ändra/Spara buttons.
        /// licType gates them: 2 or more for the unit ID, 1 or more for the voltage limits.
        /// </summary>
        private bool editUnitID;
        private int licType;
        private bool changeVLimit;
        private int FAMILY_ID;
        public int licenseType
        {
            get { return licType; }
            set { licType = value; }
        }
        #endregion

        //*** Egen metod *************************************************************
        ///<Summary>
        ///Metoden tar emot ny UnitID från cbStatusform och sparar och skriver till SCR-90
        ///</Summary>
        private void btn_saveID_Click(object sender, EventArgs e)
        {
            // The first click unlocks the text box and switches the button to save mode. The
            // second click locks it again and hands the text to myParent.saveUnitID. Below licence
            // level 2 neither branch runs.
            if (editUnitID == false && licType >= 2)
            {
                tbUnitID.ReadOnly = false;
                btn_saveID.Text = "Spara";
                editUnitID = true;
                tbUnitID.Focus();
            }

            else if (editUnitID == true && licType >= 2)
            {
                string unitID = tbUnitID.Text;
                tbUnitID.ReadOnly = true;
                btn_saveID.Text = "Ändra";
                editUnitID = false;
                myParent.saveUnitID(unitID);
            }
        }

        private void tbUnitID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same toggle as a click, so it saves while editing and starts editing
            // otherwise. Focus then moves to the button.
            if (e.KeyCode == Keys.Enter)    //Enter check for senseing Enter key...
            {
                this.btn_saveID_Click(sender, e); 
                btn_saveID.Focus();
            }
        }
        //***** Egen metod ****************************************************************
        /// <summary>
        /// Metoden tar emot nya Limit-värden från cbStatusform och sparar och skriver till SCR-90
        /// </summary>
        private void btnSaveVoltageLimit_Click(object sender, EventArgs e)
        {
            // Same two-click scheme as the unit ID. It sends the selected combo indices, not
            // volts, to myParent.saveVProtectionValues. While changeVLimit is set, the protection
            // setters ignore incoming values.
            if (changeVLimit == false && licType >= 1)
            {
                cmbVLimitMin.Enabled = true;
                cmbVLimitMax.Enabled = true;
                changeVLimit = true;
                btnSaveVoltageLimit.Text = "Spara";
                cmbVLimitMin.Focus();
            }
            else if (changeVLimit == true && licType >= 1)
            {
                cmbVLimitMin.Enabled = false;
                cmbVLimitMax.Enabled = false;
                changeVLimit = false;
                btnSaveVoltageLimit.Text = "Ändra";
                myParent.saveVProtectionValues(cmbVLimitMin.SelectedIndex,cmbVLimitMax.SelectedIndex);
            }
        }

        /// <summary>
        /// Vid ändringar av något i restarddata triggas detta event
        /// </summary>
        private void rstData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by cmbInputs and cmbClicks. The null check covers the constructor's initial
            // selections, which fire before Setup.
            if (myParent != null)
                myParent.settingsHaveChanged();
        }


    }
}
