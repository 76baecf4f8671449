/*
 * Runs the device page's work that touches the UI: the shared progress form, reading a macro from
 * the device in 51-byte chunks, finishing macro creation, and applying device notification
 * packets. The progress form is shared state. ReadMacroData fills macroData and moves the bar
 * through Invoke. FinishMacroRead then parses macroData and hides the form, so ReadMacroData must
 * run first. MacroCreateContext and PacketHandler hold a page in their fields and act on it from a
 * single method.
 */
using System;
using System.Windows.Forms;
using Sunny.UI;
using DriverCore.Utils;
using DriverCore.Model;
using System.Threading;
using System.Linq;
using System.Data;
using ExcelDataReader;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        private void InitViewModel()
        {
            deviceViewModel.InitUI(this, curProfileID);
        }
        public enum RecordBtn { Start = 0XF067, Stop = 0XF04C }

        /// <summary>
        /// Resets the shared progress form to 0, shows and centres it, then repaints and pumps
        /// messages so it is drawn before the caller starts blocking work.
        /// </summary>
        private void ShowProgressAndPump()
        {
            progressForm.progressBarupdate.Value = 0;
            progressForm.Show();
            CenterProgressForm();
            progressForm.Refresh();
            Thread.Sleep(10);
            Application.DoEvents();
        }

        private void ShowProgressCentered()
        {
            CenterProgressForm();
            progressForm.Show();
        }

        /// <summary>
        /// Same reset as ShowProgressAndPump, but it centres before showing and waits 50 ms instead
        /// of 10 before pumping messages.
        /// </summary>
        private void ResetAndShowProgress()
        {
            progressForm.progressBarupdate.Value = 0;
            CenterProgressForm();
            progressForm.Show();
            Thread.Sleep(50);
            Application.DoEvents();
        }

        /// <summary>
        /// Reads the selected macro into macroData; the selected item must be a decimal ID that
        /// fits 16 bits. Each 58-byte request buffer is a 7-byte header (2-byte ID, 4-byte offset,
        /// 1-byte length) plus up to 51 payload bytes.
        /// </summary>
        private void ReadMacroData()
        {
            byte[] buffer = new byte[58];
            // On a little-endian machine GetBytes then Reverse puts the high byte first, e.g. 258
            // becomes 0x01, 0x02.
            byte[] macroIdBytes = BitConverter.GetBytes(Convert.ToInt16(listBoxExistMacroID.SelectedItem.ToString().Trim(), 10)).Reverse().ToArray();
            buffer[0] = macroIdBytes[0];
            buffer[1] = macroIdBytes[1];
            deviceViewModel.device.fwProtocol.GetMacroDataSize(Convert.ToUInt16(listBoxExistMacroID.SelectedItem.ToString().Trim(), 10), ref buffer);

            // The size query leaves a big-endian 32-bit total in bytes 2 to 5 of buffer, e.g. 00
            // 00 00 78 gives 120.
            int dataSize = Convert.ToInt32(buffer[2] * 256 * 256 * 256 + buffer[3] * 256 * 256 + buffer[4] * 256 + buffer[5]);
            // For 120 bytes this gives 120 / 51 + 1 = 3 requests, at offsets 0, 51 and 102.
            int packetCount = Convert.ToInt32(dataSize / 51 + 1);
            macroData = new byte[dataSize];

            for (int i = 0; i < packetCount; i++)
            {
                int percent = i * 100 / packetCount;
                // Invoke runs the bar update on the control's thread and blocks until it finishes,
                // including its 50 ms sleep.
                Invoke(new MethodInvoker(delegate
                {
                    progressForm.progressBarupdate.Value = percent;
                    Application.DoEvents();
                    Thread.Sleep(50);
                }));

                byte[] offsetBytes = BitConverter.GetBytes(i * 51).Reverse().ToArray();
                buffer[0] = macroIdBytes[0];
                buffer[1] = macroIdBytes[1];
                buffer[2] = offsetBytes[0];
                buffer[3] = offsetBytes[1];
                buffer[4] = offsetBytes[2];
                buffer[5] = offsetBytes[3];
                buffer[6] = 51;

                int length = 51;
                // The last chunk asks only for what remains, e.g. 120 - 102 = 18 bytes.
                if (i == packetCount - 1)
                {
                    length = dataSize - i * 51;
                    buffer[6] = (byte)length;
                }

                deviceViewModel.device.fwProtocol.GetMacroData(Convert.ToUInt16(listBoxExistMacroID.SelectedItem.ToString().Trim(), 10), buffer, (uint)buffer.Length);
                // The reply payload starts after the 7-byte header and is copied to the same
                // offset in macroData.
                Array.Copy(buffer, 7, macroData, i * 51, length);
                Console.WriteLine("#########" + i.ToString());
            }
        }

        private void FinishMacroRead()
        {
            // ParserMacroRecordToListView returns "1" for data it cannot parse; either way the
            // progress form is filled and hidden before returning.
            if ("1" == ParserMacroRecordToListView(macroData, macroData.Length))
            {
                MessageBox.Show("Error Data.");
                progressForm.progressBarupdate.Value = 100;
                Application.DoEvents();
                Thread.Sleep(100);
                progressForm.Hide();
                Invoke(new MethodInvoker(delegate
                {
                }));
                return;
            }
            else
            {
                progressForm.progressBarupdate.Value = 100;
                Application.DoEvents();
                Thread.Sleep(100);
                progressForm.Hide();
            }

            Invoke(new MethodInvoker(delegate
            {
            }));
        }
        private void CompleteProgress()
        {
            progressForm.progressBarupdate.Value = 100;
            Application.DoEvents();
        }

        private void WaitingCheckFinish()
        {
            deviceViewModel.RefreshDPI(this, null);
        }

        /// <summary>
        /// Holds the page and the create result. RunCreateMacro waits 2 s, reloads the macro list,
        /// closes the progress form and resets the macro buttons. A result other than 2 is reported
        /// as a failure.
        /// </summary>
        private sealed class MacroCreateContext
        {
            public DevicePageV2 page;
            public int result;

            internal void RunCreateMacro()
            {
                Thread.Sleep(2000);
                Application.DoEvents();
                page.deviceViewModel.RefreshMacro(page);
                page.listView_MacroRecord.Items.Clear();

                page.progressForm.progressBarupdate.Value = 100;
                Application.DoEvents();
                Thread.Sleep(100);
                page.progressForm.Hide();

                // Insert buttons are turned off and macro creation is turned back on, while
                // search, key navigation and CSV export stay off.
                page.EnableInsertMacroBtns(false);
                page.btnCreateMacro.Enabled = true;
                page.gboxMacroAdd.Enabled = true;

                page.btnMacroSearch.Enabled = false;
                page.btnKeyDown.Enabled = false;
                page.btnKeyLeft.Enabled = false;
                page.btnKeyRight.Enabled = false;
                page.btnExportCsv.Enabled = false;
                page.btnPrevPage.Enabled = true;

                if (result != 2)
                {
                    MessageBox.Show("create macro fail");
                }

                lock (page)
                {
                }
            }
        }

        /// <summary>
        /// Pairs a raw device packet with the page it updates.
        /// </summary>
        private sealed class PacketContext
        {
            public byte[] packet;
            public DevicePageV2 page;
        }

        /// <summary>
        /// Applies one packet to the page based on byte 1 when byte 0 is 4; because byte 1 holds a
        /// single value, at most one of the independent subtype checks matches.
        /// </summary>
        private sealed class PacketHandler
        {
            public string message;
            public PacketContext context;

            internal void HandlePacket()
            {
                DevicePageV2 page = context.page;
                byte[] packet = context.packet;

                // Subtype 1: byte 2 is the active stage (1 to 6). Only that stage's icon stays
                // visible, and the track bars take its X and Y text divided by 50, e.g. 1600 gives
                // 32.
                if (packet[0] == 4 && packet[1] == 1)
                {
                    int activeStage = packet[2];
                    for (int stage = 1; stage <= 6; stage++)
                    {
                        Control panel = page.gboxDPI.Controls[string.Format("panelDPI_{0}", stage)];
                        if (stage != activeStage)
                        {
                            panel.Controls[string.Format("btnDPIIcon_{0}", stage)].Visible = false;
                        }
                        else
                        {
                            panel.Controls[string.Format("btnDPIIcon_{0}", stage)].Visible = true;
                            page.trackBarDPIX.Value = Convert.ToInt32(panel.Controls[string.Format("tbX_{0}", stage)].Text) / 50;
                            page.trackBarDPIY.Value = Convert.ToInt32(panel.Controls[string.Format("tbY_{0}", stage)].Text) / 50;
                        }
                    }
                }

                if (packet[0] == 4 && packet[1] == 6)
                {
                    page.deviceViewModel.DeviceNtf(page, message);
                }

                if (packet[0] == 4 && packet[1] == 7)
                {
                    page.deviceViewModel.RefreshLiftOffDis(page);
                }

                // Subtype 8: byte 2 is a key into dicPollingRate. If it maps to 1000, the combo
                // shows 1000 plus the language's Hz text, and only the button named btn1000Hz
                // keeps a fill colour. An unknown key clears the combo text.
                if (packet[0] == 4 && packet[1] == 8)
                {
                    byte rateKey = packet[2];
                    if (page.deviceViewModel.device.dicPollingRate.ContainsKey(rateKey))
                    {
                        page.comboxPollingRate.Text = page.deviceViewModel.device.dicPollingRate[rateKey].ToString() + IniLanguageData.getInstance().strHz;
                        UIButton rateButton = page.flowLayoutPanelPollingRate.Controls["btn" + page.deviceViewModel.device.dicPollingRate[rateKey].ToString() + "Hz"] as UIButton;
                        page.flowLayoutPanelPollingRate.Controls.OfType<UIButton>().ToList().ForEach(other => other.FillColor = System.Drawing.Color.Transparent);
                        rateButton.FillColor = rateButton.RectColor;
                    }
                    else
                    {
                        page.comboxPollingRate.Text = "";
                    }
                }

                if (packet[0] == 4 && packet[1] == 3)
                {
                    page.deviceViewModel.RefreshBat(page);
                }

                // Subtype 2 reloads the whole UI for profile 0 behind the progress form, and only
                // when the bar is not already visible.
                if (packet[0] == 4 && packet[1] == 2 && !page.progressForm.progressBarupdate.Visible)
                {
                    page.CenterProgressForm();
                    page.progressForm.Show();
                    page.progressForm.progressBarupdate.Value = 50;
                    page.progressForm.Refresh();
                    SpinWait.SpinUntil(() => false, 0);
                    Application.DoEvents();
                    page.deviceViewModel.InitUI(page, 0);
                    page.progressForm.progressBarupdate.Value = 100;
                    page.progressForm.Hide();
                    Thread.Sleep(50);
                    Application.DoEvents();
                }

                // Every packet's message, whether matched or not, is appended as a line to
                // tbMacroFilter.
                page.tbMacroFilter.AppendText(message + "\r\n");
            }
        }
    }
}
