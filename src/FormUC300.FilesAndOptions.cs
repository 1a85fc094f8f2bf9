/*
 * Provides the menu commands and control handlers of a form that talks to a device through a
 * Modbus driver. Saving walks registers 0 to 136, reads each one through
 * CreateAndRegisterVariables, mDriver.UpdateItem and mStatus, and writes lines of the form
 * "number;\tvalue;\t//description". Loading parses such lines and writes each value back through
 * mStatus and mDriver.WriteItem. Check boxes, radio buttons and a combo box change masked parts of
 * registers 9, 10, 25, 28 and 40 through SetMaskValue, but only while playregulatorset or
 * outputsplay equals 1. Two text boxes take temperatures, scale them by 100 and send them with
 * SetValue to registers 30 and 31, and they restore the last accepted text when the input is bad.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO;

namespace Caldelio
{
    public partial class FormUC300 : Form
    {
        public FormUC300()
        {
            // InitializeComponent must run before anything else, because every handler below reads
            // or changes controls that it creates.
            InitializeComponent();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            // Clearing FileName keeps the dialog from offering the previously chosen file.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult vysledek = saveFileDialog1.ShowDialog();
            if (vysledek == DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    Refresh();
                    // The description file must sit in the folder held in SAVEDATA[43] and be
                    // named after LbModul.Text with ".ddf". If it cannot be opened, the catch
                    // below writes the list without descriptions.
                    StreamReader RegisterFile = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + @"\" + LbModul.Text + ".ddf");
                    // The first two lines of the description file are read and dropped. Its third
                    // line therefore describes register 0, its fourth line register 1, and so on.
                    string temp = RegisterFile.ReadLine();
                    temp = RegisterFile.ReadLine();
                    Stream myStream = saveFileDialog1.OpenFile();
                    StreamWriter RW = new StreamWriter(myStream);

                    // Each pass calls CreateAndRegisterVariables with the register number, then
                    // UpdateItem on mStatusItem, then reads mStatus. The value is read only after
                    // UpdateItem, so these three calls must keep this order.
                    for (int i = 0; i < 137; i++)
                    {
                        CreateAndRegisterVariables(i);
                        mDriver.UpdateItem(mStatusItem);
                        long slovo = mStatus.GetInt64(ValueSelection.Value, out RuntimeValueAttributes attributes, ValueTransformation.Default);
                        RW.WriteLine(i + ";\t" + slovo + ";\t" + "//" + RegisterFile.ReadLine());
                        // The bar reaches 136 at the last register, so its Maximum must allow that
                        // value. Otherwise the assignment throws and the fallback below takes
                        // over.
                        toolStripProgressBar1.Value = i;
                    }
                    RW.Close();
                    RegisterFile.Close();
                }
                catch
                {
                    // Runs on any exception in the first attempt. It opens the chosen file again
                    // and writes the full list with empty descriptions.
                    try
                    {
                        Stream myStream = saveFileDialog1.OpenFile();
                        StreamWriter RW = new StreamWriter(myStream);

                        for (int i = 0; i < 137; i++)
                        {
                            CreateAndRegisterVariables(i);
                            mDriver.UpdateItem(mStatusItem);
                            long slovo = mStatus.GetInt64(ValueSelection.Value, out RuntimeValueAttributes attributes, ValueTransformation.Default);
                            RW.WriteLine(i + ";\t" + slovo + ";\t" + "//");
                            toolStripProgressBar1.Value = i;
                        }
                        RW.Close();
                    }
                    catch
                    {
                        // If even the plain list fails, an error box is shown and the bar is
                        // reset. Control then continues to the finished message below.
                        String mystring, mystring2;
                        mystring = "Creating error!";
                        mystring2 = "Creating error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(mystring, mystring2, buttons);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                String myString, myString2;
                myString = "Creating finished!";
                myString2 = "Ctreating finished";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2;
                result2 = MessageBox.Show(myString, myString2, buttons2);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                // Reading was turned off at the start so the timer does not poll while registers
                // are read. It is turned back on here, or at once if the dialog is cancelled.
                ReadingTimer.Enabled = true;
            }
            else
            {
                ReadingTimer.Enabled = true;
            }
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult vysledek = openFileDialog1.ShowDialog();
            if (vysledek == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                Refresh();
                Stream myStream = openFileDialog1.OpenFile();
                StreamReader RW = new StreamReader(myStream);
                // Splitting on ';' gives the register number, the value and the description part,
                // and only the first two are used.
                char[] znak = { ';' };
                string[] registr;
                bool failed = false;
                for (int i = 0; i < 137; i++)
                {
                    try
                    {
                        // At end of file ReadLine returns null and the loop ends, so files
                        // shorter than 137 lines stop there.
                        string line = RW.ReadLine();
                        if (line == null) break;
                        registr = line.Split(znak);
                        // The register number comes from the file, not from i, so the lines may
                        // name registers in any order. The counter i only counts lines and drives
                        // the progress bar.
                        CreateAndRegisterVariables(Convert.ToInt32(registr[0]));
                        mDriver.UpdateItem(mStatusItem);
                        // The current value is read only to obtain attributes, which SetInt64Value
                        // needs. The value itself is replaced by the one from the file.
                        long slovo = mStatus.GetInt64(ValueSelection.Value, out RuntimeValueAttributes attributes, ValueTransformation.Default);
                        // Convert.ToInt64 accepts the leading tab left by the save format. For
                        // 5;\t1200;\t//D the fields are 5, \t1200 and \t//D, which give register 5
                        // and value 1200.
                        slovo = Convert.ToInt64(registr[1]);
                        mStatus.SetInt64Value(ValueSelection.ValueToWrite, slovo, attributes, ValueTransformation.Default);
                        // A false return from WriteItem marks the load as failed but does not stop
                        // it, so later lines are still written.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        // Any bad line stops the whole load and is reported, and so is a failed
                        // write. Registers already written keep their new values.
                        failed = true;
                        // Setting i to 137 ends the loop once the for increment runs.
                        i = 137;
                    }                    
                }
                RW.Close();
                String myString, mystring2;
                // Both texts ask for the window to be restarted; the failed flag only chooses
                // between the error wording and the finished wording.
                myString = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                mystring2 = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(myString, mystring2, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
           // Writes happen only while playregulatorset is 1, so changes made while that flag holds
           // another value never reach the device.
           if(playregulatorset==1)
            {
                if (RbValvePolNOproFC.Checked == true)
                {
                    // Register 25 with mask 32: the checked state sends 32, the unchecked state
                    // sends 0.
                    SetMaskValue(32, 32, 25);
                }
                else { SetMaskValue(32, 0, 25); }
            }
        }
        private void ChBDO2_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is gated by outputsplay rather than playregulatorset. Checking writes 4
            // under mask 4 of register 9 and enables CbDO2, and unchecking writes 0 and disables
            // CbDO2, so the on/off choice is offered only while that part is set.
            if (outputsplay == 1)
            {
                if (ChBDO2.Checked == true)
                {
                    SetMaskValue(4, 4, 9);//soucastí modbusu je že u DO můžeme čist pouze 1536 až 1551. Proto nelze číst celý 9. registr
                    CbDO2.Enabled = true;
                }
                else
                {
                    SetMaskValue(4, 0, 9);
                    CbDO2.Enabled = false;
                }
            }
        }
        private void CbDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(outputsplay==1)
            {
                // Only the exact texts On and Off write anything: they send 256 or 0 under mask
                // 256 of register 10. Any other text leaves the register unchanged.
                if (CbDO2.Text == "On")
                {
                    SetMaskValue(256, 256, 10);
                }
                if (CbDO2.Text == "Off")
                {
                    SetMaskValue(256, 0, 10);
                }
            }
        }
        private void RbVeOn_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbVeOn.Checked == true)
                {
                    // Follows the same pattern as register 25 with mask 32, here using mask 16.
                    SetMaskValue(16, 16, 25);
                }
                else { SetMaskValue(16, 0, 25); }
            }
        }
        private void RbFloorControl_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Register 28 holds a mode number under mask 255: this handler writes 0,
                // RbIRCExternal writes 1 and RbIRCAverage writes 2. Unchecking writes nothing,
                // because the newly checked button's handler writes its own value.
                if (RbFloorControl.Checked == true)
                {
                    SetMaskValue(255, 0, 28);
                }
            }
        }
        private void RbIRCExternal_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbIRCExternal.Checked == true)
                {
                    SetMaskValue(255, 1, 28);
                }
            }
        }
        private void RbIRCAverage_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbIRCAverage.Checked == true)
                {
                    SetMaskValue(255, 2, 28);
                }
            }
        }
        private void ChBSmRegTemp_CheckedChanged(object sender, EventArgs e)
        {
            if(playregulatorset==1)
            {
                if (ChBSmRegTemp.Checked == true)
                {
                    // Writes 8 under mask 8 of register 40 when checked and 0 when unchecked.
                    SetMaskValue(8, 8, 40);
                }
                else { SetMaskValue(8, 0, 40); }
            }
        }
        
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Validation and sending happen only when Return is pressed. textBox2_Leave
                // repeats the same check, so a value confirmed with Return is sent again when
                // focus leaves.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(textBox2.Text) <= 199) ^ (Convert.ToDouble(textBox2.Text) <= -200))
                    {
                        lock (this)
                        {
                            // The temperature is sent in hundredths, so 12.34 becomes 1234 and
                            // -5.5 becomes -550. Convert.ToInt64 rounds any remaining fraction to
                            // the nearest whole number.
                            long temp = Convert.ToInt64(Convert.ToDouble(textBox2.Text) * 100);
                            SetValue(temp, 30);
                            // Remembers the text that was sent, so that a later bad entry can be
                            // rolled back to it.
                            valuemaxexternaltemp = textBox2.Text;
                        }
                    }
                    else
                    {
                        String mystring, mystring2;
                        mystring = "Only number (-199,99 -> +199,99)";
                        mystring2 = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(mystring, mystring2, buttons);
                        // Restores the remembered text so that the box never keeps a rejected
                        // value.
                        textBox2.Text = valuemaxexternaltemp;
                    }
                }
            }
            catch (Exception)
            {
                // Runs when the text is not a number, for example empty or letters; it shows the
                // same message and restores the text.
                String mystring, mystring2;
                mystring = "Only number (-199,99 -> +199,99)";
                mystring2 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mystring, mystring2, buttons);
                textBox2.Text = valuemaxexternaltemp;
            }

        }
        private void textBox2_Enter(object sender, EventArgs e)
        {
            // Entering the box records its current text as the fallback used when an entry is
            // rejected.
            valuemaxexternaltemp = textBox2.Text;
        }
        private void textBox2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same range test as on Return, and it runs whenever the box loses focus,
                // even if the text did not change.
                if((Convert.ToDouble(textBox2.Text)<=199)^(Convert.ToDouble(textBox2.Text) <= -200))
                    {
                    lock (this)
                    {
                        long temp = Convert.ToInt64(Convert.ToDouble(textBox2.Text) * 100);
                        SetValue(temp, 30);
                        valuemaxexternaltemp = textBox2.Text;
                    }
                    }
                else
                {
                    String mystring, mystring2;
                    mystring = "Only number (-199,99 -> +199,99)";
                    mystring2 = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(mystring, mystring2, buttons);
                    textBox2.Text = valuemaxexternaltemp;
                }
            }
            catch (Exception)
            {
                String mystring, mystring2;
                mystring = "Only number (-199,99 -> +199,99)";
                mystring2 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mystring, mystring2, buttons);
                textBox2.Text = valuemaxexternaltemp;
            }
                
        }

        private void textBox1_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Works like textBox2_KeyDown, but it writes register 31 and rolls back to
                // valuemaxtracingexternaltemp.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(textBox1.Text) <= 199) ^ (Convert.ToDouble(textBox1.Text) <= -200))
                    {
                        lock (this)
                        {
                            // For example, -12.5 becomes -1250 before SetValue is called.
                            long temp = Convert.ToInt64(Convert.ToDouble(textBox1.Text) * 100);
                            SetValue(temp, 31);
                            valuemaxtracingexternaltemp = textBox1.Text;
                        }
                    }
                    else
                    {
                        String mystring, mystring2;
                        mystring = "Only number (-199,99 -> +199,99)";
                        mystring2 = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(mystring, mystring2, buttons);
                        textBox1.Text = valuemaxtracingexternaltemp;
                    }
                }
            }
            catch (Exception)
            {
                String mystring, mystring2;
                mystring = "Only number (-199,99 -> +199,99)";
                mystring2 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mystring, mystring2, buttons);
                textBox1.Text = valuemaxtracingexternaltemp;
            }
        }
        private void textBox1_Enter_1(object sender, EventArgs e)
        {
            // Records the fallback text for textBox1 when it gains focus.
            valuemaxtracingexternaltemp = textBox1.Text;
        }
        private void textBox1_Leave_1(object sender, EventArgs e)
        {
            try
            {
                // Runs the same test and write as textBox1_KeyDown_1, on every loss of focus.
                if ((Convert.ToDouble(textBox1.Text) <= 199) ^ (Convert.ToDouble(textBox1.Text) <= -200))
                {
                    lock (this)
                    {
                        long temp = Convert.ToInt64(Convert.ToDouble(textBox1.Text) * 100);
                        SetValue(temp, 31);
                        valuemaxtracingexternaltemp = textBox1.Text;
                    }
                }
                else
                {
                    String mystring, mystring2;
                    mystring = "Only number (-199,99 -> +199,99)";
                    mystring2 = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(mystring, mystring2, buttons);
                    textBox1.Text = valuemaxtracingexternaltemp;
                }
            }
            catch (Exception)
            {
                String mystring, mystring2;
                mystring = "Only number (-199,99 -> +199,99)";
                mystring2 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mystring, mystring2, buttons);
                textBox1.Text = valuemaxtracingexternaltemp;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. It is disposed only on an explicit
            // Dispose, not from the finalizer, and base.Dispose then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
