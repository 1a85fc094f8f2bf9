/*
 * Lets the user set a range for each of sixteen analog channels and shows the values read back,
 * scaled by that range. Each combo-box handler turns the chosen range text into a numeric code (1
 * Pt1000/3850, 2 0-10V, 3 0-1600Ohm, 4 0-20mA, 5 0-5000Ohm) and stores it in that channel's
 * RangeAI field. It then passes the code to SetMaskValue as one 4-bit field and sets the channel's
 * unit label. ReadAI1 (channels 1–8) and ReadAI2 (channels 9–16) walk consecutive Register
 * addresses, scale each raw value by the stored code, show it with the unit label, and pass the
 * text to a Popis object. The RangeAI fields and unit labels are the state shared by both halves,
 * so a reading is always scaled by the range chosen last.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Shared;


using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;







namespace Caldelio
{
  public partial class FormMaxiMulti : Form
  {
    #region nastaveni bitu
    /// <summary>
    /// Channel 1 offers only codes 1, 3 and 5. The code goes to SetMaskValue in bits 0–3 of the
    /// word picked by the third argument, 6. Channels 1–4 share word 6, one nibble each. If the
    /// text matches none of the three strings, nothing is sent and no field changes.
    /// </summary>
    private void CbAIRange1_SelectedIndexChanged(object sender, EventArgs e)
		{
      // While allowwrite is not true, a selection change only alters the combo text. Nothing is
      // sent, and RangeAI1 and the unit label keep their old values, so ReadAI1 still scales by
      // the previous range.
      if (allowwrite == true)
      {
        if (CbAIRange1.Text == "Pt1000/3850")
        {
          // Only channel 1 checks Galsavel.FormMain.heslo and skips the message when it equals 1. The
          // other channels always show it.
          if (Galsavel.FormMain.heslo == 1) { }
          else
          {
            // message1 goes with the Pt1000 choice and message2 with both resistance ranges. In
            // channels 9–16, message3 goes with 0-10V and message4 with 0-20mA.
            message1();
          }

          // ReadAI1 reads this field on every pass. Code 1 selects signed /100 scaling; any other
          // value selects /10.
          RangeAI1 = 1;
          // Mask 15 = 0x000F covers bits 0–3, and the value 1 lies inside it. Every handler sends
          // a value that fits inside its own mask.
          SetMaskValue(15, 1, 6);

          // ReadAI1 appends this label to the scaled value, so channel 1 then shows text such as
          // "21.50°C".
          LbAIUnit1.Text = "°C";

        }
        else if (CbAIRange1.Text == "0-1600Ohm")
        {
          if (Galsavel.FormMain.heslo == 1) { }
          else
          {
            message2();
          }
          // Code 3 in the same nibble: value 0x0003 under mask 0x000F.
          RangeAI1 = 3;
          SetMaskValue(15, 3, 6);
          LbAIUnit1.Text = "Ohm";
        }
        else if (CbAIRange1.Text == "0-5000Ohm")
        {
          if (Galsavel.FormMain.heslo == 1) { }
          else
          {
            message2();
          }
          RangeAI1 = 5;
          // Code 5 gives value 0x0005. Both resistance codes are divided by 10 in ReadAI1, so a
          // raw 12345 shows as 1234.50 Ohm.
          SetMaskValue(15, 5, 6);
          LbAIUnit1.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 2 uses the second nibble of word 6. Mask and value are both multiplied by 16, so
		/// codes 1, 3 and 5 become 0x10, 0x30 and 0x50 under mask 0x00F0.
		/// </summary>
		private void CbAIRange2_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange2.Text == "Pt1000/3850")
        {
          message1();
          RangeAI2 = 1;
          // 15*16 = 240 = 0x00F0, and 1*16 = 16 = 0x0010.
          SetMaskValue(15 * 16, 1 * 16, 6);
          LbAIUnit2.Text = "°C";
        }
        else if (CbAIRange2.Text == "0-1600Ohm")
        {
          message2();
          RangeAI2 = 3;
          SetMaskValue(15 * 16, 3 * 16, 6);
          // The same label drives channel 2's display text in ReadAI1.
          LbAIUnit2.Text = "Ohm";
        }
        else if (CbAIRange2.Text == "0-5000Ohm")
        {
          message2();
          RangeAI2 = 5;
          SetMaskValue(15 * 16, 5 * 16, 6);
          LbAIUnit2.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 3 uses the third nibble of word 6: everything is multiplied by 256, giving mask
		/// 0x0F00.
		/// </summary>
		private void CbAIRange3_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange3.Text == "Pt1000/3850")
        {
          message1();
          RangeAI3 = 1;
          // Pt1000 sends 1*256 = 0x0100 under mask 0x0F00.
          SetMaskValue(15 * 256, 1 * 256, 6);
          LbAIUnit3.Text = "°C";
        }
        else if (CbAIRange3.Text == "0-1600Ohm")
        {
          message2();
          RangeAI3 = 3;
          SetMaskValue(15 * 256, 3 * 256, 6);
          LbAIUnit3.Text = "Ohm";
        }
        else if (CbAIRange3.Text == "0-5000Ohm")
        {
          message2();
          RangeAI3 = 5;
          // 5*256 = 1280 = 0x0500.
          SetMaskValue(15 * 256, 5 * 256, 6);
          LbAIUnit3.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 4 fills the top nibble of word 6. The mask is 15*4096 = 61440 = 0xF000.
		/// </summary>
		private void CbAIRange4_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange4.Text == "Pt1000/3850")
        {
          message1();
          RangeAI4 = 1;
          SetMaskValue(15 * 4096, 1 * 4096, 6);
          LbAIUnit4.Text = "°C";
        }
        else if (CbAIRange4.Text == "0-1600Ohm")
        {
          message2();
          RangeAI4 = 3;
          // 0-1600Ohm sends 3*4096 = 12288 = 0x3000.
          SetMaskValue(15 * 4096, 3 * 4096, 6);
          LbAIUnit4.Text = "Ohm";
        }
        else if (CbAIRange4.Text == "0-5000Ohm")
        {
          message2();
          RangeAI4 = 5;
          SetMaskValue(15 * 4096, 5 * 4096, 6);
          LbAIUnit4.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channels 5–8 repeat the nibble layout of channels 1–4, but in word 7. Channel 5 takes
		/// bits 0–3.
		/// </summary>
		private void CbAIRange5_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange5.Text == "Pt1000/3850")
        {
          message1();
          RangeAI5 = 1;
          // Same mask and value as channel 1; only the third argument, 7, differs.
          SetMaskValue(15, 1, 7);
          LbAIUnit5.Text = "°C";
        }
        else if (CbAIRange5.Text == "0-1600Ohm")
        {
          message2();
          RangeAI5 = 3;
          SetMaskValue(15, 3, 7);
          LbAIUnit5.Text = "Ohm";
        }
        else if (CbAIRange5.Text == "0-5000Ohm")
        {
          message2();
          RangeAI5 = 5;
          SetMaskValue(15, 5, 7);
          LbAIUnit5.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 6 uses mask 0x00F0 in word 7.
		/// </summary>
		private void CbAIRange6_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange6.Text == "Pt1000/3850")
        {
          message1();
          RangeAI6 = 1;
          SetMaskValue(15 * 16, 1 * 16, 7);
          LbAIUnit6.Text = "°C";
        }
        else if (CbAIRange6.Text == "0-1600Ohm")
        {
          message2();
          RangeAI6 = 3;
          SetMaskValue(15 * 16, 3 * 16, 7);
          LbAIUnit6.Text = "Ohm";
        }
        else if (CbAIRange6.Text == "0-5000Ohm")
        {
          message2();
          RangeAI6 = 5;
          // 5*16 = 80 = 0x0050.
          SetMaskValue(15 * 16, 5 * 16, 7);
          LbAIUnit6.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 7 uses mask 0x0F00 in word 7.
		/// </summary>
		private void CbAIRange7_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange7.Text == "Pt1000/3850")
        {
          message1();
          RangeAI7 = 1;
          SetMaskValue(15 * 256, 1 * 256, 7);
          LbAIUnit7.Text = "°C";
        }
        else if (CbAIRange7.Text == "0-1600Ohm")
        {
          message2();
          RangeAI7 = 3;
          SetMaskValue(15 * 256, 3 * 256, 7);
          LbAIUnit7.Text = "Ohm";
        }
        else if (CbAIRange7.Text == "0-5000Ohm")
        {
          message2();
          RangeAI7 = 5;
          SetMaskValue(15 * 256, 5 * 256, 7);
          LbAIUnit7.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 8 writes its mask as 15*16*16*16, which equals channel 4's 15*4096 = 0xF000,
		/// here in word 7.
		/// </summary>
		private void CbAIRange8_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange8.Text == "Pt1000/3850")
        {
          message1();
          RangeAI8 = 1;
          SetMaskValue(15 * 16 * 16 * 16, 1 * 16 * 16 * 16, 7);
          LbAIUnit8.Text = "°C";
        }
        else if (CbAIRange8.Text == "0-1600Ohm")
        {
          message2();
          RangeAI8 = 3;
          // 3*16*16*16 = 0x3000.
          SetMaskValue(15 * 16 * 16 * 16, 3 * 16 * 16 * 16, 7);
          LbAIUnit8.Text = "Ohm";
        }
        else if (CbAIRange8.Text == "0-5000Ohm")
        {
          message2();
          RangeAI8 = 5;
          SetMaskValue(15 * 16 * 16 * 16, 5 * 16 * 16 * 16, 7);
          LbAIUnit8.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channels 9–16 also offer 0-10V (code 2) and 0-20mA (code 4); ReadAI2 divides both by
		/// 1000. Channel 9 uses bits 0–3 of word 8.
		/// </summary>
		private void CbAIRange9_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange9.Text == "Pt1000/3850")
        {
          message1();
          RangeAI9 = 1;
          SetMaskValue(15, 1, 8);
          LbAIUnit9.Text = "°C";
        }
        // The Pt1000 test above is a separate if, outside this else-if chain. The text can equal
        // only one string, so at most one branch runs, and unmatched text still sends nothing.
        if (CbAIRange9.Text == "0-10V")
        {
          message3();
          RangeAI9 = 2;
          // 0-10V sends value 2 under mask 0x000F.
          SetMaskValue(15, 2, 8);
          LbAIUnit9.Text = "V";
        }
        else if (CbAIRange9.Text == "0-1600Ohm")
        {
          message2();
          RangeAI9 = 3;
          SetMaskValue(15, 3, 8);
          LbAIUnit9.Text = "Ohm";
        }
        else if (CbAIRange9.Text == "0-20mA")
        {
          message4();
          RangeAI9 = 4;
          // 0-20mA sends value 4 in the same nibble.
          SetMaskValue(15, 4, 8);
          LbAIUnit9.Text = "mA";
        }
        else if (CbAIRange9.Text == "0-5000Ohm")
        {
          message2();
          RangeAI9 = 5;
          SetMaskValue(15, 5, 8);
          LbAIUnit9.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 10 uses mask 0x00F0 in word 8, so codes 1–5 become 0x10 through 0x50.
		/// </summary>
		private void CbAIRange10_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange10.Text == "Pt1000/3850")
        {
          message1();
          RangeAI10 = 1;
          SetMaskValue(15 * 16, 1 * 16, 8);
          LbAIUnit10.Text = "°C";
        }
        if (CbAIRange10.Text == "0-10V")
        {
          message3();
          RangeAI10 = 2;
          SetMaskValue(15 * 16, 2 * 16, 8);
          LbAIUnit10.Text = "V";
        }
        else if (CbAIRange10.Text == "0-1600Ohm")
        {
          message2();
          RangeAI10 = 3;
          SetMaskValue(15 * 16, 3 * 16, 8);
          LbAIUnit10.Text = "Ohm";
        }
        else if (CbAIRange10.Text == "0-20mA")
        {
          message4();
          RangeAI10 = 4;
          // 4*16 = 64 = 0x0040.
          SetMaskValue(15 * 16, 4 * 16, 8);
          LbAIUnit10.Text = "mA";
        }
        else if (CbAIRange10.Text == "0-5000Ohm")
        {
          message2();
          RangeAI10 = 5;
          SetMaskValue(15 * 16, 5 * 16, 8);
          LbAIUnit10.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 11 uses mask 0x0F00 in word 8.
		/// </summary>
		private void CbAIRange11_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange11.Text == "Pt1000/3850")
        {
          message1();
          RangeAI11 = 1;
          SetMaskValue(15 * 256, 1 * 256, 8);
          LbAIUnit11.Text = "°C";
        }
        if (CbAIRange11.Text == "0-10V")
        {
          message3();
          RangeAI11 = 2;
          // 2*256 = 512 = 0x0200.
          SetMaskValue(15 * 256, 2 * 256, 8);
          LbAIUnit11.Text = "V";
        }
        else if (CbAIRange11.Text == "0-1600Ohm")
        {
          message2();
          RangeAI11 = 3;
          SetMaskValue(15 * 256, 3 * 256, 8);
          LbAIUnit11.Text = "Ohm";
        }
        else if (CbAIRange11.Text == "0-20mA")
        {
          message4();
          RangeAI11 = 4;
          SetMaskValue(15 * 256, 4 * 256, 8);
          LbAIUnit11.Text = "mA";
        }
        else if (CbAIRange11.Text == "0-5000Ohm")
        {
          message2();
          RangeAI11 = 5;
          SetMaskValue(15 * 256, 5 * 256, 8);
          LbAIUnit11.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 12 writes the factors in reverse order, but 16*16*16*15 is still 61440 = 0xF000,
		/// the top nibble of word 8.
		/// </summary>
		private void CbAIRange12_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange12.Text == "Pt1000/3850")
        {
          message1();
          RangeAI12 = 1;
          SetMaskValue(16 * 16 * 16 * 15, 16 * 16 * 16 * 1, 8);
          LbAIUnit12.Text = "°C";
        }
        if (CbAIRange12.Text == "0-10V")
        {
          message3();
          RangeAI12 = 2;
          SetMaskValue(16 * 16 * 16 * 15, 16 * 16 * 16 * 2, 8);
          LbAIUnit12.Text = "V";
        }
        else if (CbAIRange12.Text == "0-1600Ohm")
        {
          message2();
          RangeAI12 = 3;
          SetMaskValue(16 * 16 * 16 * 15, 16 * 16 * 16 * 3, 8);
          LbAIUnit12.Text = "Ohm";
        }
        else if (CbAIRange12.Text == "0-20mA")
        {
          message4();
          RangeAI12 = 4;
          // 16*16*16*4 = 16384 = 0x4000.
          SetMaskValue(16 * 16 * 16 * 15, 16 * 16 * 16 * 4, 8);
          LbAIUnit12.Text = "mA";
        }
        else if (CbAIRange12.Text == "0-5000Ohm")
        {
          message2();
          RangeAI12 = 5;
          SetMaskValue(16 * 16 * 16 * 15, 16 * 16 * 16 * 5, 8);
          LbAIUnit12.Text = "Ohm";
        }
      }

		}

		/// <summary>
		/// Channel 13 starts word 9 at bits 0–3. Channels 13–16 fill word 9 the way channels 9–12
		/// fill word 8.
		/// </summary>
		private void CbAIRange13_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange13.Text == "Pt1000/3850")
        {
          message1();
          RangeAI13 = 1;
          SetMaskValue(15, 1, 9);
          LbAIUnit13.Text = "°C";
        }
        if (CbAIRange13.Text == "0-10V")
        {
          message3();
          RangeAI13 = 2;
          SetMaskValue(15, 2, 9);
          LbAIUnit13.Text = "V";
        }
        else if (CbAIRange13.Text == "0-1600Ohm")
        {
          message2();
          RangeAI13 = 3;
          SetMaskValue(15, 3, 9);
          LbAIUnit13.Text = "Ohm";
        }
        else if (CbAIRange13.Text == "0-20mA")
        {
          message4();
          RangeAI13 = 4;
          SetMaskValue(15, 4, 9);
          LbAIUnit13.Text = "mA";
        }
        else if (CbAIRange13.Text == "0-5000Ohm")
        {
          message2();
          RangeAI13 = 5;
          // 0-5000Ohm sends 0x0005 in word 9.
          SetMaskValue(15, 5, 9);
          LbAIUnit13.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 14 uses mask 0x00F0 in word 9.
		/// </summary>
		private void CbAIRange14_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange14.Text == "Pt1000/3850")
        {
          message1();
          RangeAI14 = 1;
          SetMaskValue(15 * 16, 1 * 16, 9);
          LbAIUnit14.Text = "°C";
        }
        if (CbAIRange14.Text == "0-10V")
        {
          message3();
          RangeAI14 = 2;
          SetMaskValue(15 * 16, 2 * 16, 9);
          LbAIUnit14.Text = "V";
        }
        else if (CbAIRange14.Text == "0-1600Ohm")
        {
          message2();
          RangeAI14 = 3;
          SetMaskValue(15 * 16, 3 * 16, 9);
          LbAIUnit14.Text = "Ohm";
        }
        else if (CbAIRange14.Text == "0-20mA")
        {
          message4();
          RangeAI14 = 4;
          SetMaskValue(15 * 16, 4 * 16, 9);
          LbAIUnit14.Text = "mA";
        }
        else if (CbAIRange14.Text == "0-5000Ohm")
        {
          message2();
          RangeAI14 = 5;
          SetMaskValue(15 * 16, 5 * 16, 9);
          LbAIUnit14.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 15 uses mask 0x0F00 in word 9.
		/// </summary>
		private void CbAIRange15_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange15.Text == "Pt1000/3850")
        {
          message1();
          RangeAI15 = 1;
          SetMaskValue(15 * 256, 1 * 256, 9);
          LbAIUnit15.Text = "°C";
        }
        if (CbAIRange15.Text == "0-10V")
        {
          message3();
          RangeAI15 = 2;
          SetMaskValue(15 * 256, 2 * 256, 9);
          LbAIUnit15.Text = "V";
        }
        else if (CbAIRange15.Text == "0-1600Ohm")
        {
          message2();
          RangeAI15 = 3;
          SetMaskValue(15 * 256, 3 * 256, 9);
          LbAIUnit15.Text = "Ohm";
        }
        else if (CbAIRange15.Text == "0-20mA")
        {
          message4();
          RangeAI15 = 4;
          SetMaskValue(15 * 256, 4 * 256, 9);
          LbAIUnit15.Text = "mA";
        }
        else if (CbAIRange15.Text == "0-5000Ohm")
        {
          message2();
          RangeAI15 = 5;
          SetMaskValue(15 * 256, 5 * 256, 9);
          LbAIUnit15.Text = "Ohm";
        }
      }
		}

		/// <summary>
		/// Channel 16 uses mask 0xF000 in word 9. For example, 0-20mA sends 4*4096 = 16384 =
		/// 0x4000.
		/// </summary>
		private void CbAIRange16_SelectedIndexChanged(object sender, EventArgs e)
		{
      if (allowwrite == true)
      {
        if (CbAIRange16.Text == "Pt1000/3850")
        {
          message1();
          RangeAI16 = 1;
          SetMaskValue(15 * 16 * 16 * 16, 1 * 16 * 16 * 16, 9);
          LbAIUnit16.Text = "°C";
        }
        if (CbAIRange16.Text == "0-10V")
        {
          message3();
          RangeAI16 = 2;
          SetMaskValue(15 * 16 * 16 * 16, 2 * 16 * 16 * 16, 9);
          LbAIUnit16.Text = "V";
        }
        else if (CbAIRange16.Text == "0-1600Ohm")
        {
          message2();
          RangeAI16 = 3;
          SetMaskValue(15 * 16 * 16 * 16, 3 * 16 * 16 * 16, 9);
          LbAIUnit16.Text = "Ohm";
        }
        else if (CbAIRange16.Text == "0-20mA")
        {
          message4();
          RangeAI16 = 4;
          SetMaskValue(15 * 16 * 16 * 16, 4 * 16 * 16 * 16, 9);
          LbAIUnit16.Text = "mA";
        }
        else if (CbAIRange16.Text == "0-5000Ohm")
        {
          message2();
          RangeAI16 = 5;
          SetMaskValue(15 * 16 * 16 * 16, 5 * 16 * 16 * 16, 9);
          LbAIUnit16.Text = "Ohm";
        }
      }
		}


		#endregion

		#region faze 1
		/// <summary>
		/// Handles channels 1–8 from addresses 38–45, reusing one Register object. For each channel
		/// it shows the raw value in hex, scales it by that channel's RangeAI code, and shows the
		/// scaled text alone and with the unit. It then passes the scaled text to ZapisText under
		/// index 64–71. The steps repeat per channel; only the address, the controls and the index
		/// change.
		/// </summary>
		private void ReadAI1()
    {



      // Built with address 38; the LongValue read right after is taken as channel 1's raw value.
      Register controlword = new Register(kanal, adresamoduluMaxiMulti, 38);



      // One Popis instance serves all eight channels; each Update call names its own index.
      Popis ZapisText = new Popis();


      // This unsigned view is what every range except Pt1000 scales.
      double newTemp = System.Convert.ToDouble(controlword.LongValue);
      // The hex text shows the value before any scaling or sign handling. A raw 65336 appears as
      // FF38, while its Pt1000 reading is -2.00.
      LbAIHex1.Text = string.Format("{0:X}", controlword.LongValue);



      // For Pt1000 (code 1), the cast keeps the low 16 bits as a signed number, so a raw 65336
      // becomes -200 and displays "-2.00". Every other code falls to /10, including 0 before any
      // range was chosen, so a raw 2345 displays "234.50".
      if (RangeAI1 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI1.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI1.Text = string.Format("{0:F2}", (double)newTemp / 10); }

      // {0:F2} formats with the current culture, so the decimal separator may be a comma. The unit
      // comes from the label the range handler set.
      CbAI1.Text = LbAI1.Text + LbAIUnit1.Text;

      // Passes the scaled text without its unit. Channel n uses index 63 + n, so channel 1 uses
      // 64.
      ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI1.Text, 64);

      // Update is given address 39, and the LongValue read after it counts as channel 2's. Each
      // channel's address, read and scaling must stay in this order, or a value would be scaled by
      // the wrong RangeAI.
      controlword.Update(kanal, adresamoduluMaxiMulti, 39);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex2.Text = string.Format("{0:X}", controlword.LongValue);
      // Same signed /100 versus /10 rule, now driven by RangeAI2.
      if (RangeAI2 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI2.Text = string.Format("{0:F2}", (double)newTemp / 100); } else { LbAI2.Text = string.Format("{0:F2}", (double)newTemp / 10); }

      CbAI2.Text = LbAI2.Text + LbAIUnit2.Text;

        // Index 65 for channel 2.
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI2.Text, 65);


      // Address 40 for channel 3, whose text goes to index 66.
      controlword.Update(kanal, adresamoduluMaxiMulti, 40);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex3.Text = string.Format("{0:X}", controlword.LongValue);



      // Scaled by RangeAI3.
      if (RangeAI3 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI3.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI3.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI3.Text = LbAI3.Text + LbAIUnit3.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI3.Text, 66);


      // Address 41 for channel 4, index 67.
      controlword.Update(kanal, adresamoduluMaxiMulti, 41);

      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex4.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI4 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI4.Text = string.Format("{0:F2}", (double)newTemp / 100); } else { LbAI4.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI4.Text = LbAI4.Text + LbAIUnit4.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI4.Text, 67);


      // Address 42 for channel 5, index 68.
      controlword.Update(kanal, adresamoduluMaxiMulti, 42);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex5.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI5 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI5.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI5.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI5.Text = LbAI5.Text + LbAIUnit5.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI5.Text, 68);

      // Address 43 for channel 6, index 69.
      controlword.Update(kanal, adresamoduluMaxiMulti, 43);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex6.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI6 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI6.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI6.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI6.Text = LbAI6.Text + LbAIUnit6.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI6.Text, 69);

      // Address 44 for channel 7, index 70.
      controlword.Update(kanal, adresamoduluMaxiMulti, 44);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex7.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI7 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI7.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI7.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI7.Text = LbAI7.Text + LbAIUnit7.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI7.Text, 70);

      // Address 45 for channel 8, the last in this group. Its text goes to index 71.
      controlword.Update(kanal, adresamoduluMaxiMulti, 45);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex8.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI8 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI8.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else { LbAI8.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI8.Text = LbAI8.Text + LbAIUnit8.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI8.Text, 71);
    }

		/// <summary>
		/// Handles channels 9–16 from addresses 46–53, with indexes 72–79. Unlike ReadAI1, it
		/// checks all five range codes. A code outside 1–5 leaves the LbAI text as it was, so the
		/// combined text repeats the old value with the current unit.
		/// </summary>
		private void ReadAI2()
    {

      // Starts at address 46 for channel 9.
      Register controlword = new Register(kanal, adresamoduluMaxiMulti, 46);


      Popis ZapisText = new Popis();
      // Unsigned raw value; only code 1 replaces it with the signed 16-bit view.
      double newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex9.Text = string.Format("{0:X}", controlword.LongValue);
      // Divisors by code: 1 is signed /100; 2 and 4 are /1000, so a raw 7500 shows "7.50" V or mA;
      // 3 and 5 are /10.
      if (RangeAI9 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI9.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI9 == 2) { LbAI9.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI9 == 3) { LbAI9.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI9 == 4) { LbAI9.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI9 == 5) { LbAI9.Text = string.Format("{0:F2}", (double)newTemp / 10); }

      // Value plus the unit set by CbAIRange9's handler.
      CbAI9.Text = LbAI9.Text + LbAIUnit9.Text;
        // Index 72 for channel 9.
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI9.Text, 72);

      // Address 47 for channel 10, index 73.
      controlword.Update(kanal, adresamoduluMaxiMulti, 47);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex10.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI10 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI10.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI10 == 2) { LbAI10.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI10 == 3) { LbAI10.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI10 == 4) { LbAI10.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI10 == 5) { LbAI10.Text = string.Format("{0:F2}", (double)newTemp / 10); }

      CbAI10.Text = LbAI10.Text + LbAIUnit10.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI10.Text, 73);

      // Address 48 for channel 11, index 74.
      controlword.Update(kanal, adresamoduluMaxiMulti, 48);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex11.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI11 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI11.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI11 == 2) { LbAI11.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI11 == 3) { LbAI11.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI11 == 4) { LbAI11.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI11 == 5) { LbAI11.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI11.Text = LbAI11.Text + LbAIUnit11.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI11.Text, 74);

      // Address 49 for channel 12, index 75.
      controlword.Update(kanal, adresamoduluMaxiMulti, 49);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex12.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI12 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI12.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI12 == 2) { LbAI12.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI12 == 3) { LbAI12.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI12 == 4) { LbAI12.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI12 == 5) { LbAI12.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI12.Text = LbAI12.Text + LbAIUnit12.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI12.Text, 75);



      // Address 50 for channel 13, index 76.
      controlword.Update(kanal, adresamoduluMaxiMulti, 50);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex13.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI13 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI13.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI13 == 2) { LbAI13.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI13 == 3) { LbAI13.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI13 == 4) { LbAI13.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI13 == 5) { LbAI13.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI13.Text = LbAI13.Text + LbAIUnit13.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI13.Text, 76);

      // Address 51 for channel 14, index 77.
      controlword.Update(kanal, adresamoduluMaxiMulti, 51);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex14.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI14 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI14.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI14 == 2) { LbAI14.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI14 == 3) { LbAI14.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI14 == 4) { LbAI14.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI14 == 5) { LbAI14.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI14.Text = LbAI14.Text + LbAIUnit14.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI14.Text, 77);

      // Address 52 for channel 15, index 78.
      controlword.Update(kanal, adresamoduluMaxiMulti, 52);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex15.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI15 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI15.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI15 == 2) { LbAI15.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI15 == 3) { LbAI15.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI15 == 4) { LbAI15.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI15 == 5) { LbAI15.Text = string.Format("{0:F2}", (double)newTemp / 10); }

      CbAI15.Text = LbAI15.Text + LbAIUnit15.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI15.Text, 78);

      // Address 53 for channel 16, whose text goes to index 79 below.
      controlword.Update(kanal, adresamoduluMaxiMulti, 53);
      newTemp = System.Convert.ToDouble(controlword.LongValue);
      LbAIHex16.Text = string.Format("{0:X}", controlword.LongValue);
      if (RangeAI16 == 1) { newTemp = System.Convert.ToDouble((short)controlword.LongValue); LbAI16.Text = string.Format("{0:F2}", (double)newTemp / 100); }
      else if (RangeAI16 == 2) { LbAI16.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI16 == 3) { LbAI16.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      else if (RangeAI16 == 4) { LbAI16.Text = string.Format("{0:F2}", (double)newTemp / 1000); }
      else if (RangeAI16 == 5) { LbAI16.Text = string.Format("{0:F2}", (double)newTemp / 10); }
      CbAI16.Text = LbAI16.Text + LbAIUnit16.Text;
        ZapisText.Update(kanal, adresamoduluMaxiMulti, LbAI16.Text, 79);

    }
		#endregion
  }
}
