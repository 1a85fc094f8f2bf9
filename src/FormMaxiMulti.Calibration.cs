/*
 * Runs a step-by-step check of analog input ranges. It drives a calibrator over serialPort1 with
 * text commands and writes values through SetMaskValue between the calibrator outputs. It then
 * reads back a raw count through mDriver and mStatus, and logs the deviation from the expected
 * count with an OK or BAD mark in textBox1. kalibruj goes through the ticked checkboxes in a fixed
 * order, pausing with modal message boxes when the operator must rewire. Afterwards it writes
 * fixed patterns to targets 6 to 9, calls ReadAIRange, and can set and clear every bit at targets
 * 23 and 24. Each reading uses the shared fields y, value, mStatus and mStatusItem in one order:
 * set y, call CreateAndRegisterVariables, call mDriver.UpdateItem, then read mStatus.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using System.IO.Ports;



namespace Caldelio
{
    public partial class FormMaxiMulti: Form
    {

        /// <summary>
        /// Runs the whole sequence on the calling thread, which every Thread.Sleep and message box
        /// blocks. With all six checks and CbRelays ticked, the sleeps alone add up to about 96 s.
        /// ReadingTimer is enabled at the end on both the normal and the exception path; this
        /// method never disables it.
        /// </summary>
        private void kalibruj()
        {

            // rozdil is the absolute deviation in raw counts, desetinne the signed deviation
            // converted to the unit shown in the log, and desetinne2 that value as text.
            double rozdil;
            double desetinne;
            string desetinne2;
            // Receives the value attributes from each GetInt64 call; kalibruj does not inspect
            // them, unlike readiniceprom.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes status;

            // An exception from the serial port, the driver or SetMaskValue skips all remaining
            // steps and goes to the catch, which sends LOC and closes the port if it is open.
            try 
	        {	 

                // Changed check boxes before callibration

               
                if (checkBox1.Checked| checkBox2.Checked)
                {
                    // MessageBox.Show is modal, so the sequence waits until the operator confirms
                    // the wiring; the result is not used. This prompt appears only for the two AI1
                    // checks, and before the port is opened.
                    System.String messageBoxText = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                }
                


                    // Open throws if the port is already open or cannot be opened, which jumps to
                    // the catch. REM is sent once after a 500 ms pause, and LOC once at the end,
                    // so every calibrator command sits between the two.
                    serialPort1.Open();
                    System.Threading.Thread.Sleep(500);
                    serialPort1.Write("REM\n");
                    // Both lines are logged whenever the port opens, even with no checkbox ticked;
                    // in that case the method goes straight to the closing steps.
                    textBox1.AppendText("Calibrator connected\r\n");


                    textBox1.AppendText("Calibrating...\r\n");
                    //kalibrace 1

                 if (checkBox1.Checked)
                    {
                        // Writes 13107 (0x3333) under mask 65535, so all 16 bits, to targets 6 and
                        // 7 before the calibrator is set; the 5000 Ohm check uses 0x5555 instead.
                        SetMaskValue(65535, 13107, (ushort)6);
                        SetMaskValue(65535, 13107, (ushort)7);
                        // The calibrator goes to its OHM5000 range at 0 first, and the 2 s wait
                        // lets the output settle before the first masked write.
                        serialPort1.Write("RANGE_OUT OHM5000\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        // At the zero point, bit 7 (128) is written to target 4, then 32 within
                        // mask 240 (bits 4 to 7). At full scale below, bit 7 is written again,
                        // then 64. Every later check repeats this two-point pattern on target 5.
                        SetMaskValue(128, 128, (ushort)4);
                        SetMaskValue(240, 32, (ushort)4);
                        System.Threading.Thread.Sleep(1000);
                        // 1600 is the top of the range named in the log line, and the wait before
                        // the next write lets the input follow the new output.
                        serialPort1.Write("OUT +1.6000e+0003\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)4);
                        SetMaskValue(240, 64, (ushort)4);
                        System.Threading.Thread.Sleep(1000);
                        // The midpoint is applied as the test value. This check waits 3 s before
                        // reading; the later checks wait 6 s.
                        serialPort1.Write("OUT +8.0000e+0002\n");
                        System.Threading.Thread.Sleep(3000);
                        // y is 37 for the AI1 checks and 45 for the AI9 checks. It is set before
                        // CreateAndRegisterVariables, and the raw value is read only after
                        // mDriver.UpdateItem has refreshed mStatusItem.
                        y = 37;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        // The cast keeps only the low 16 bits as a signed short, so a raw 65530
                        // becomes -6 and any count above 32767 turns negative before the
                        // comparison.
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        // 800 Ohm is expected as 8000 counts, 10 per Ohm, so the signed difference
                        // is divided by 10 for the Ohm column. Example: 8004 gives rozdil 4 and
                        // "0.4", OK; 7985 gives rozdil 15 and "-1.5", BAD. String.Format uses the
                        // current culture, so the separator may be a comma.
                        rozdil = Math.Abs(value - 8000);
                        desetinne = value - 8000;
                        desetinne = desetinne / 10;
                        desetinne2 = String.Format("{0:F1}", desetinne);
                        // The limit is strict: a deviation of exactly 10 counts is marked BAD.
                        if (rozdil < 10)
                        { textBox1.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|BAD|" + "\r\n"); }
                        // Each check ends with the calibrator on V5 at 0 before the next check
                        // changes range.
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                    }
                    if (checkBox2.Checked)
                    {
                        // Same steps as the first check, but with 0x5555 on targets 6 and 7, 5000
                        // Ohm full scale, a 2500 Ohm test value and longer waits.
                        SetMaskValue(65535, 21845, (ushort)6);
                        SetMaskValue(65535, 21845, (ushort)7);
                        serialPort1.Write("RANGE_OUT OHM5000\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)4);
                        SetMaskValue(240, 32, (ushort)4);
                        System.Threading.Thread.Sleep(3000);
                        serialPort1.Write("OUT +5.0000e+0003\n");
                        System.Threading.Thread.Sleep(3000);
                        SetMaskValue(128, 128, (ushort)4);
                        SetMaskValue(240, 64, (ushort)4);
                        System.Threading.Thread.Sleep(2000);
                        serialPort1.Write("OUT +2.5000e+0003\n");
                        System.Threading.Thread.Sleep(6000);
                        y = 37;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        // 2500 Ohm is expected as 25000 counts, still 10 per Ohm; 25000 fits in a
                        // short, so readings near it survive the cast. Example: 25012 gives rozdil
                        // 12 and "1.2" Ohm, BAD.
                        rozdil = Math.Abs(value - 25000);
                        desetinne = value - 25000;
                        desetinne = desetinne / 10;
                        desetinne2 = String.Format("{0:F1}", desetinne);
                        if (rozdil < 10)
                        { textBox1.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|BAD|" + "\r\n"); }
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                    }


                 // Changed check boxes before callibration




                 if (checkBox3.Checked | checkBox4.Checked | checkBox5.Checked | checkBox6.Checked)
                 {
                     // Second rewiring prompt, shown only if one of the four AI9 checks is ticked.
                     System.String messageBoxText = "Connect calibrator on clips AI9 - AGND";
                     string caption = "Connect calibrator";
                     MessageBoxButtons button = MessageBoxButtons.OK;
                     DialogResult result;
                     result = MessageBox.Show(messageBoxText, caption, button);
                 }





                 //kalibrace 2
                 if (checkBox3.Checked)
                    {
                        // Voltage check: 8738 (0x2222) on targets 8 and 9, masked steps on target
                        // 5, calibrator on V50 with 10 V full scale and 5 V test value.
                        SetMaskValue(65535, 8738, (ushort)8);
                        SetMaskValue(65535, 8738, (ushort)9);
                        serialPort1.Write("RANGE_OUT V50\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 32, (ushort)5);
                        System.Threading.Thread.Sleep(3000);
                        serialPort1.Write("OUT +1.0000e+0001\n");
                        System.Threading.Thread.Sleep(3000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 64, (ushort)5);
                        System.Threading.Thread.Sleep(2000);
                        serialPort1.Write("OUT +5.0000e+0000\n");
                        System.Threading.Thread.Sleep(6000);
                        y = 45;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        // 5 V is expected as 5000 counts, 1000 per volt, so the difference is
                        // divided by 1000 and shown with three decimals. Example: 5007 gives
                        // rozdil 7 and "0.007" V, OK.
                        rozdil = Math.Abs(value - 5000);
                        desetinne = value - 5000;
                        desetinne = desetinne / 1000;
                        desetinne2 = String.Format("{0:F3}", desetinne);
                        if (rozdil < 10)
                        { textBox1.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " V\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " V\t|BAD|" + "\r\n"); }
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                    }
                    if (checkBox4.Checked)
                    {
                        // The operator must plug in the current range before this check and unplug
                        // it after; both boxes block until OK is pressed.
                        System.String messageBoxText = "Plug current range!";
                        string caption = "Plug current range!";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Current check: 17476 (0x4444) on targets 8 and 9, calibrator on MA24
                        // with 20 mA full scale and 10 mA test value.
                        SetMaskValue(65535, 17476, (ushort)8);
                        SetMaskValue(65535, 17476, (ushort)9);
                        serialPort1.Write("RANGE_OUT MA24\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 32, (ushort)5);
                        System.Threading.Thread.Sleep(3000);
                        serialPort1.Write("OUT +2.0000e+0001\n");
                        System.Threading.Thread.Sleep(3000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 64, (ushort)5);
                        System.Threading.Thread.Sleep(2000);
                        serialPort1.Write("OUT +1.0000e+0001\n");
                        System.Threading.Thread.Sleep(6000);
                        y = 45;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        // 10 mA is expected as 10000 counts, 1000 per mA. Example: 9990 gives
                        // rozdil 10 and "-0.010" mA, BAD because of the strict limit.
                        rozdil = Math.Abs(value - 10000);
                        desetinne = value - 10000;
                        desetinne = desetinne / 1000;
                        desetinne2 = String.Format("{0:F3}", desetinne);
                        if (rozdil < 10)
                        { textBox1.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " mA\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " mA\t|BAD|" + "\r\n"); }
                        // The calibrator is put on V5 at 0 before the unplug prompt, so it no
                        // longer drives the current range when the operator unplugs it.
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        messageBoxText = "Unplug current range!";
                        caption = "Unplug current range!";
                        button = MessageBoxButtons.OK;
                        DialogResult result2;
                        result2 = MessageBox.Show(messageBoxText, caption, button);
                    }
                    if (checkBox5.Checked)
                    {
                        // Repeats the 1600 Ohm check with 0x3333 on targets 8 and 9, target 5 for
                        // the masked steps, y = 45 and the longer waits.
                        SetMaskValue(65535, 13107, (ushort)8);
                        SetMaskValue(65535, 13107, (ushort)9);
                        serialPort1.Write("RANGE_OUT OHM5000\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 32, (ushort)5);
                        System.Threading.Thread.Sleep(3000);
                        serialPort1.Write("OUT +1.6000e+0003\n");
                        System.Threading.Thread.Sleep(3000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 64, (ushort)5);
                        System.Threading.Thread.Sleep(2000);
                        serialPort1.Write("OUT +8.0000e+0002\n");
                        System.Threading.Thread.Sleep(6000);
                        y = 45;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        rozdil = Math.Abs(value - 8000);
                        desetinne = value - 8000;
                        desetinne = desetinne / 10;
                        desetinne2 = String.Format("{0:F1}", desetinne);
                        if (rozdil < 10)
                        { textBox1.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|BAD|" + "\r\n"); }
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                    }
                    if (checkBox6.Checked)
                    {
                        // Repeats the 5000 Ohm check with 0x5555 on targets 8 and 9; expected
                        // count, divisor and format match the AI1 5000 Ohm check.
                        SetMaskValue(65535, 21845, (ushort)8);
                        SetMaskValue(65535, 21845, (ushort)9);
                        serialPort1.Write("RANGE_OUT OHM5000\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 32, (ushort)5);
                        System.Threading.Thread.Sleep(3000);
                        serialPort1.Write("OUT +5.0000e+0003\n");
                        System.Threading.Thread.Sleep(3000);
                        SetMaskValue(128, 128, (ushort)5);
                        SetMaskValue(240, 64, (ushort)5);
                        System.Threading.Thread.Sleep(2000);
                        serialPort1.Write("OUT +2.5000e+0003\n");
                        System.Threading.Thread.Sleep(6000);
                        y = 45;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        value = (short)mStatus.GetInt64(ValueSelection.Value, out status,
                        ValueTransformation.Raw);
                        rozdil = Math.Abs(value - 25000);
                        desetinne = value - 25000;
                        desetinne = desetinne / 10;
                        desetinne2 = String.Format("{0:F1}", desetinne);
                        if (rozdil < 10)
                        { textBox1.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|OK|" + "\r\n"); }
                        else
                        { textBox1.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + rozdil + "\tDevi. range: " + desetinne2 + " Ohm\t|BAD|" + "\r\n"); }
                        serialPort1.Write("RANGE_OUT V5\n");
                        serialPort1.Write("OUT 0.0000e+0000\n");
                    }
       
                    //konec mereni

                 serialPort1.Write("LOC\n");
                 // On the normal path LOC is sent and the port closed here, before the final
                 // writes; the catch does the same if an exception interrupts the sequence.
                 serialPort1.Close();
                 // Whatever checks ran, targets 6 and 7 end at 0x5555 and targets 8 and 9 at
                 // 0x2222, the patterns of the AI1 5000 Ohm check and of the voltage check.
                 SetMaskValue(65535, 21845, (ushort)6);
                 SetMaskValue(65535, 21845, (ushort)7);
                 SetMaskValue(65535, 8738, (ushort)8);
                 SetMaskValue(65535, 8738, (ushort)9);
                  System.Threading.Thread.Sleep(1000);            
                  // allowwrite is false only while ReadAIRange runs. If ReadAIRange throws,
                  // control goes to the catch and the next line is skipped.
                  allowwrite = false;
                  ReadAIRange();
                  allowwrite = true;

                // When CbRelays is ticked, each bit of target 23 and then of target 24 is set from
                // bit 0 to bit 15, and then all 32 bits are cleared in the same order. Mask and
                // value name the same single bit, so each write changes only that bit. The 63
                // pauses of 101 ms make the block take about 6.4 s.
                if (CbRelays.Checked)
                {

                    //vypinat rele a stisk tlacitek
                    SetMaskValue(1, 1, (ushort)23);
            
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 2, (ushort)23);
             
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 4, (ushort)23);
               
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 8, (ushort)23);
               System.Threading.Thread.Sleep(101);
               
                    SetMaskValue(16, 16, (ushort)23);
             
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 32, (ushort)23);
             
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 64, (ushort)23);
          
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 128, (ushort)23);
           
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 256, (ushort)23);
  
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 512, (ushort)23);
 
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 1024, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 2048, (ushort)23);
                  
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 4096, (ushort)23);
                  
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 8192, (ushort)23);
                
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 16384, (ushort)23);
                    
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 32768, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1, 1, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 2, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 4, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 8, (ushort)24);
                    System.Threading.Thread.Sleep(101);

                    SetMaskValue(16, 16, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 32, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 64, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 128, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 256, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 512, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 1024, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 2048, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 4096, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 8192, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 16384, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 32768, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    // Clearing starts here: value 0 under a one-bit mask turns that bit off, again
                    // from bit 0 of target 23.
                    SetMaskValue(1, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);

                    SetMaskValue(4096, 0, (ushort)23);
                  
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0, (ushort)23);
                
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0, (ushort)23);
                    
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0, (ushort)23);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0, (ushort)24);
                    System.Threading.Thread.Sleep(101);

                    SetMaskValue(16, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0, (ushort)24);

                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0, (ushort)24);
                  }
                        // konec vypinani rele a stisku tlacitek
                

		        }
                catch (Exception a)
                {
                    // The port is closed only if it was opened. The LOC write has its own empty
                    // catch, so a failing port still gets closed and the original exception
                    // message is the one shown.
                    if (serialPort1.IsOpen)
                    {
                        try { serialPort1.Write("LOC\n"); }
                        catch (Exception) { }
                        serialPort1.Close();
                    }
                    // The message goes both to the log and to a modal box that waits for OK.
                    textBox1.AppendText(a.Message + "\r\n");
                    string messageBoxText = a.Message;
                    string caption = "Exception!";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                   
                    // ReadingTimer is enabled here and again after the try/catch, so it is enabled
                    // whichever way the method ends.
                    ReadingTimer.Enabled = true;
                }
                
                ReadingTimer.Enabled = true;
         }

        /// <summary>
        /// Appends the current time of day and ": " without a line break, so the next AppendText
        /// continues on the same line. Convert.ToString on a TimeSpan gives the invariant
        /// hh:mm:ss.fffffff form, e.g. "09:30:00.0000000: ".
        /// </summary>
        private void timenow()
        {

            string daj;
            daj = System.Convert.ToString(DateTime.Now.TimeOfDay);
            textBox1.AppendText(daj + ": ");
        }

        /// <summary>
        /// Reads one raw value the same way kalibruj does, with y = 2, but stores the 64-bit result
        /// in value without narrowing it to short.
        /// </summary>
        private void readiniceprom()
        {

            y = 2;
            CreateAndRegisterVariables();
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes status;
            value = mStatus.GetInt64(ValueSelection.Value, out status,
            ValueTransformation.Raw);
            // OK is true only when every bit of Quality.Default is set in the returned quality.
            bool OK = (status.Quality & Quality.Default) == Quality.Default;

        }

        private void iniceprom()
        {
            // Writes 16 under mask 16 at target 2, that is, sets bit 4 alone.
            SetMaskValue(16, 16, (ushort)2);
        }
    }
}
