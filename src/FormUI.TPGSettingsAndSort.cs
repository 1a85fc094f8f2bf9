/*
 * Handles a group of form controls: a time step box, a decimal-places box and two enable/disable
 * mode selectors. It also sorts blocks of the shared static SCHEDULE array. The decimal-places box
 * is checked when focus leaves it or when Return is pressed. An accepted value is passed to
 * SetValue while holding a lock on the form, and its text is kept in valueremote1. A rejected
 * entry shows a message box and puts back the text saved when the box gained focus. Each mode
 * selector sets the field m before calling SetMaskValue with its own bit.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Resources;


namespace Caldelio
{
	public partial class FormUI : System.Windows.Forms.Form
	{

		private void TbTPGTimeStep_Enter(object sender, EventArgs e)
		{
			// Keeps the step text present on entry in valueremote2.
			valueremote2 = TbTPGTimeStep.Text;
		}


		private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
		{
			// Only 0 to 2 inclusive is accepted; text that cannot be parsed throws into the catch,
			// which gives the same message and restore as an out-of-range number.
			try
			{
				if (Convert.ToDouble(TbTPGTimeDecPlaces.Text) >= 0 && Convert.ToDouble(TbTPGTimeDecPlaces.Text) <= 2)
				{
					Monitor.Enter(this);
					// Convert.ToInt64 rounds to the nearest whole number with ties going to even,
					// so 1.6 is stored as 2, 1.5 as 2 and 0.5 as 0.
					short Setval = (short) Convert.ToInt64(Convert.ToDouble(TbTPGTimeDecPlaces.Text));
					SetValue(Setval, 55);
					// The text becomes the new restore value only after SetValue has returned.
					valueremote1 = TbTPGTimeDecPlaces.Text;
					Monitor.Exit(this);
				}
				else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						TbTPGTimeDecPlaces.Text = valueremote1;
					}
			}
			catch (Exception)
			{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						TbTPGTimeDecPlaces.Text = valueremote1;
			}
		}

		private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Same check as on leaving the box, but only when Return is pressed; other keys do
				// nothing.
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbTPGTimeDecPlaces.Text) >= 0 && Convert.ToDouble(TbTPGTimeDecPlaces.Text) <= 2)
					{
						Monitor.Enter(this);
						short Setval = (short) Convert.ToInt64(Convert.ToDouble(TbTPGTimeDecPlaces.Text));
						SetValue(Setval, 55);
						valueremote1 = TbTPGTimeDecPlaces.Text;
						Monitor.Exit(this);
					}
					else
						{
							string message = "Only number (0 -> 2)";
							string caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbTPGTimeDecPlaces.Text = valueremote1;
						}
				}
			}
			catch (Exception)
			{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						TbTPGTimeDecPlaces.Text = valueremote1;
			}
		}

		private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
		{
			// Snapshot used by both checks to put back the last accepted text after a rejected
			// entry.
			valueremote1 = TbTPGTimeDecPlaces.Text;
		}
	
		private void CbModesOthersTPG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the texts Disabled and Enabled act; m gets 0 or 0x100, the same bit passed as
			// the first argument, before SetMaskValue is called with 64.
			if (CbModesOthersTPG.Text=="Disabled")
			{ 
				m=0x000;
				SetMaskValue(0x000100,64);	
			}
			if (CbModesOthersTPG.Text=="Enabled")
			{ 
				m=0x0100;
				SetMaskValue(0x000100,64);
			}
		}

		private void CbModesOthersTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same pattern as the selector above, using bit 0x200.
			if (CbModesOthersTime.Text=="Disabled")
			{ 
				m=0x000;
				SetMaskValue(0x000200,64);	
			}
			if (CbModesOthersTime.Text=="Enabled")
			{ 
				m=0x0200;
				SetMaskValue(0x000200,64);
			}
		}
		
		/// <summary>
		/// Bubble-sorts seven regions of SCHEDULE, starting at 54 and spaced 12 apart, each holding
		/// six pairs; the even index is the key and the next index travels with it. Order is
		/// ascending, equal keys keep their order, and indices 54 to 137 are touched.
		/// </summary>
		private void sortprogram()
		{
			int c,d;
			long Zt,Tz;
			// c advances twice per round, in the header and the body, giving five passes at c = 1,
			// 3, 5, 7, 9, which is enough for six pairs; d likewise visits 54, 56, 58, 60, 62, so
			// the last comparison reads index 65.
			for(c=1;c<11;c++)
			{
				for (d=54;d<64;d++)
				{
					// Example: keys 30, 10, 20 at 54, 56, 58 become 10, 30, 20 and then 10, 20, 30
					// within the first pass, and each swap carries the partner values at 55, 57
					// and 59 along.
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			// Same sort for the region 66 to 77; the loops that follow repeat it for the regions
			// starting at 78, 90, 102, 114 and 126.
			for(c=1;c<11;c++)
			{
				for (d=66;d<76;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			for(c=1;c<11;c++)
			{
				for (d=78;d<88;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			for(c=1;c<11;c++)
			{
				for (d=90;d<100;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			for(c=1;c<11;c++)
			{
				for (d=102;d<112;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			for(c=1;c<11;c++)
			{
				for (d=114;d<124;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
			for(c=1;c<11;c++)
			{
				for (d=126;d<136;d++)
				{
					if (FormUI.SCHEDULE[d]>FormUI.SCHEDULE[d+2])
					{
						Zt = (long) FormUI.SCHEDULE[d+2];
						Tz = (long) FormUI.SCHEDULE[d+3];
						FormUI.SCHEDULE[d+2] = (long) FormUI.SCHEDULE[d];
						FormUI.SCHEDULE[d] = (long) Zt;
						FormUI.SCHEDULE[d+3] = (long) FormUI.SCHEDULE[d+1];
						FormUI.SCHEDULE[d+1] =(long) Tz;
					}
					d=d+1;
				}
				c++;
			}
		}
	}
}
