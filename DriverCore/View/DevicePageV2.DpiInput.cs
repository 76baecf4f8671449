/*
 * Handles the DPI stage editor on the device page, which has six stage panels, each with an X and
 * a Y text box, plus an X and a Y track bar. Toggling XY mode sends an on/off flag to the firmware
 * and re-lays out every panel. Clicking a panel makes its stage active. Leaving a text box
 * normalises all twelve boxes, moves the matching track bar and pushes the value through the track
 * bar handlers. Those handlers write track bar value × 50 into the active stage's box. The profile
 * id sent to the firmware is always the profile combo index plus one.
 */
using System;
using System.Windows.Forms;
using CustomControlLibrary;
using DriverCore.ViewModel;
using Sunny.UI;

namespace DriverCore.View
{
	public partial class DevicePageV2 : UIPage
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetUIEnableXY(bool bEnableXY)
		{
			for (int i = 1; i <= 6; i++)
			{
				gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"lbX_{i}"]
					.Visible = bEnableXY;
				gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"lbY_{i}"]
					.Visible = bEnableXY;
				gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"line_{i}"]
					.Visible = bEnableXY;
				gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbX_{i}"]
					.Visible = true;
				gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbY_{i}"]
					.Visible = bEnableXY;
				if (bEnableXY)
				{
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbX_{i}"].Left = 21;
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbX_{i}"].Top = 5;
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbY_{i}"].Left = 21;
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbY_{i}"].Top = 42;
				}
				else
				{
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbX_{i}"].Left = 15;
					gboxDPI.Controls[$"panelDPI_{i}"].Controls[$"tbX_{i}"].Top = 23;
				}
			}
			// The X track bar and its labels stay visible in both modes, while the Y set follows
			// the flag.
			trackBarDPIX.Visible = true;
			lbX.Visible = true;
			lbXDPIMax.Visible = true;
			trackBarDPIY.Visible = bEnableXY;
			lbY.Visible = bEnableXY;
			lbYDPIMax.Visible = bEnableXY;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void chkEnableXY_ValueChanged(object sender, bool value)
		{
			byte index = Convert.ToByte(comboxProfile.SelectedIndex + 1);
			if (chkDPIXY.Active)
			{
				deviceViewModel.device.fwProtocol.DPIXYOnOff(index, 1);
				ResetUIEnableXY(bEnableXY: true);
			}
			else
			{
				deviceViewModel.device.fwProtocol.DPIXYOnOff(index, 0);
				ResetUIEnableXY(bEnableXY: false);
				// Only when XY mode is turned off are the stage count and stage layout rebuilt.
				// The stage lights are refreshed only while the device reports Connected.
				deviceViewModel.SetDPIStageNum(this);
				// Invoke runs the delegate synchronously on the thread that owns the page handle.
				Invoke((MethodInvoker)delegate
				{
					ResetUIDPIStages();
					if (deviceViewModel.device.bConnectStatus == ConnectStatus.Connected)
					{
						deviceViewModel.RefreshDPIStageLight();
					}
				});
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiPanelMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Control control = (Control)sender;
				byte profileID = Convert.ToByte(comboxProfile.SelectedIndex + 1);
				// The stage number is the text after the first underscore, so "panelDPI_3" gives
				// 3. A name without digits there throws.
				byte dpiid = Convert.ToByte(control.Name.Split('_')[1], 10);
				deviceViewModel.device.fwProtocol.SetActiveDPI(profileID, dpiid);
				ResetUIDPIStagesNoInit();
			}
			else if (e.Button == MouseButtons.Right)
			{
				Control control = (Control)sender;
				ControlEx.ShowContextMenuStrip(control, contextMenuStripDPI, 0, control.Height);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void tbX_1_TextChanged(object sender, EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiPanelMouseUpRelay(object sender, EventArgs e)
		{
			// The cast needs the raising event to pass MouseEventArgs; plain EventArgs would throw
			// InvalidCastException.
			OnDpiPanelMouseUp(sender, (MouseEventArgs)e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiPanelIdleEvent(object sender, EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void trackBarDPI_mouseup(object sender, MouseEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTrackBarValueChanged(object sender, CustomEventArgs e)
		{
			byte active_dpi_index = 0;
			byte profileid = Convert.ToByte(comboxProfile.SelectedIndex + 1);
			deviceViewModel.device.fwProtocol.GetActiveDPI(ref profileid, ref active_dpi_index);
			if (active_dpi_index != 0)
			{
				if ((sender as Control).Name == trackBarDPIX.Name)
				{
					gboxDPI.Controls[$"panelDPI_{active_dpi_index}"].Controls[$"tbX_{active_dpi_index}"]
						.Text = (trackBarDPIX.Value * 50).ToString();
				}
				if ((sender as Control).Name == trackBarDPIY.Name)
				{
					gboxDPI.Controls[$"panelDPI_{active_dpi_index}"].Controls[$"tbY_{active_dpi_index}"]
						.Text = (trackBarDPIY.Value * 50).ToString();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTrackBarScroll(object sender, MouseEventArgs e)
		{
			byte dpiIndex = 0;
			_ = Convert.ToByte(comboxProfile.SelectedIndex + 1);
			// Re-reads the information for six stages of the selected profile by its combo text,
			// then updates the stage count and refreshes the DPI display.
			deviceViewModel.GetDPIStageInfo(this, comboxProfile.Text, 6, ref dpiIndex);
			_ = (sender as Control).Name == trackBarDPIX.Name;
			_ = (sender as Control).Name == trackBarDPIY.Name;
			deviceViewModel.SetDPIStageNum(this);
			deviceViewModel.RefreshDPI(this, null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnNoOpEvent(object sender, EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int CheckTextBoxValid(UITextBox textBox)
		{
			try
			{
				if (textBox.Text == "")
				{
					return 1600;
				}
				int value = Math.Abs(Convert.ToInt32(textBox.Text, 10));
				if (value > dpiMax)
				{
					value = dpiMax;
				}
				if (value < 50)
				{
					value = 50;
				}
				if ((value % 50) != 0)
				{
					value = value / 50 * 50;
					if (value == 0)
					{
						value = 50;
					}
				}
				else if (value == 0)
				{
					value = 50;
				}
				return value;
			}
			catch (Exception)
			{
				return 1600;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiTextBoxLeave(object sender, EventArgs e)
		{
			UITextBox textBox = sender as UITextBox;
			tbX_1.Text = CheckTextBoxValid(tbX_1).ToString();
			tbY_1.Text = CheckTextBoxValid(tbY_1).ToString();
			tbX_2.Text = CheckTextBoxValid(tbX_2).ToString();
			tbY_2.Text = CheckTextBoxValid(tbY_2).ToString();
			tbX_3.Text = CheckTextBoxValid(tbX_3).ToString();
			tbY_3.Text = CheckTextBoxValid(tbY_3).ToString();
			tbX_4.Text = CheckTextBoxValid(tbX_4).ToString();
			tbY_4.Text = CheckTextBoxValid(tbY_4).ToString();
			tbX_5.Text = CheckTextBoxValid(tbX_5).ToString();
			tbY_5.Text = CheckTextBoxValid(tbY_5).ToString();
			tbX_6.Text = CheckTextBoxValid(tbX_6).ToString();
			tbY_6.Text = CheckTextBoxValid(tbY_6).ToString();
			Console.WriteLine(textBox.Name + "enter");
			try
			{
				if (textBox.Text == "")
				{
					return;
				}
				int dpiId = Convert.ToInt32(textBox.Name.Split('_')[1], 10);
				byte profileId = Convert.ToByte(comboxProfile.SelectedIndex + 1);
				// The active stage must be set before OnTrackBarValueChanged, because that handler
				// reads the active stage back from the firmware to pick which box to fill.
				deviceViewModel.device.fwProtocol.SetActiveDPI(profileId, (byte)dpiId);
				int value = Math.Abs(Convert.ToInt32(textBox.Text, 10));
				if ((value % 50) != 0)
				{
					value = value / 50 * 50;
					if (value == 0)
					{
						value = 50;
					}
				}
				else if (value == 0)
				{
					value = 50;
				}
				// Names are tbX_n or tbY_n. The check is case-sensitive, and X is tested first.
				if (textBox.Name.Contains("X"))
				{
					// The track bar position is the value divided by 50, clamped to the bar's
					// range, so 1600 gives 32. ValueChanged then rewrites the box, and Scroll
					// refreshes the stages.
					if (value / 50 < trackBarDPIX.Minimum)
					{
						trackBarDPIX.Value = trackBarDPIX.Minimum;
					}
					else if (value / 50 > trackBarDPIX.Maximum)
					{
						trackBarDPIX.Value = trackBarDPIX.Maximum;
					}
					else
					{
						trackBarDPIX.Value = value / 50;
					}
					OnTrackBarValueChanged(trackBarDPIX, null);
					OnTrackBarScroll(trackBarDPIX, null);
				}
				else if (textBox.Name.Contains("Y"))
				{
					if (value / 50 < trackBarDPIY.Minimum)
					{
						trackBarDPIY.Value = trackBarDPIY.Minimum;
					}
					else if (value / 50 > trackBarDPIY.Maximum)
					{
						trackBarDPIY.Value = trackBarDPIY.Maximum;
					}
					else
					{
						trackBarDPIY.Value = value / 50;
					}
					OnTrackBarValueChanged(trackBarDPIY, null);
					OnTrackBarScroll(trackBarDPIY, null);
				}
			}
			catch (Exception)
			{
				// If parsing or the device call throws, the handlers still run from the current
				// track bar position so the display is resynchronised.
				if (textBox.Name.Contains("X"))
				{
					OnTrackBarValueChanged(trackBarDPIX, null);
					OnTrackBarScroll(trackBarDPIX, null);
				}
				else if (textBox.Name.Contains("Y"))
				{
					OnTrackBarValueChanged(trackBarDPIY, null);
					OnTrackBarScroll(trackBarDPIY, null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiTextBoxSelection(object sender, UITextBoxSelectionArgs e)
		{
			Console.WriteLine((sender as UITextBox).Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDpiTextBoxIdleMouse(object sender, MouseEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
