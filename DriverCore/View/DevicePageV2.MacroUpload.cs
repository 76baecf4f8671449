/*
 * Turns the rows of the macro list view into a compact byte stream and uploads it to the device in
 * 51-byte chunks on a background worker. It also decodes bytes read back from the device into the
 * same kind of rows. EncodeMacroRecords fills the shared encodedMacroData field and starts
 * saveWorker. UploadMacro reads that field on the worker thread, while OnUploadProgressChanged and
 * OnUploadCompleted report progress and pass the result to a MacroCreateContext. Reading starts in
 * ReloadSelectedExistMacro and loadWorker, and ParserMacroRecordToListView turns opcodes back into
 * rows with the same opcodes and image indexes (0 delay, 1 press, 2 release, 3 mouse), so the
 * encoder and parser must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DriverCore;
using HidSharp;
using Sunny.UI;
using Color = System.Drawing.Color;
using Label = System.Windows.Forms.Label;
using static DriverCore.Model.Device;
using DriverCore.ViewModel;
using USBClassLibrary;
using DriverCore.Utils;

namespace DriverCore.View
{
    public partial class DevicePageV2 : UIPage
    {
        #region  宏获取和发送开始

        /// <summary>
        /// 编码宏记录并开始发送
        /// </summary>
        private void EncodeMacroRecords()
        {
            // The parsed value is discarded; the call only makes a non-numeric or out-of-range
            // macro ID throw here, before anything is encoded or sent.
            Convert.ToUInt16(tbMacroID.Text.Trim(), 10);
            // Five bytes per row is the widest record the loop writes (a 0x23 delay or a 0x08
            // mouse point), so the buffer can never be too small. The unused tail is cut off by
            // the resize after the loop.
            uint dataLength = (uint)listView_MacroRecord.Items.Count * 5;  //等待创建的数组大小
            encodedMacroData = new byte[dataLength];
            Array.Clear(encodedMacroData, 0, encodedMacroData.Length);  //每个byte清零
            // StartIndex is the write cursor and ends up as the true encoded length. Each record
            // is an opcode byte followed by one to four data bytes.
            int StartIndex = 0;     //开始位置
            // This is false only when the list is empty (dataLength 0), in which case the encoded
            // buffer is resized to zero bytes.
            if (StartIndex < dataLength)
            {
                for (int i = 0; i < listView_MacroRecord.Items.Count; i++)
                {
                    try
                    {
                        int k;
                        int imgIndex = listView_MacroRecord.Items[i].ImageIndex;
                        // The row's image index says what kind of event it is: 0 delay, 1 key
                        // press, 2 key release, 3 mouse event, and 4 is ignored.
                        switch (imgIndex)
                        {
                            case 0:
                                // A delay row's text ends in " s", and the number before the first
                                // 's' is seconds. A row without an 's' after the start is skipped.
                                int index = listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("s");
                                if (index > 0)
                                {
                                    // Seconds are turned into whole milliseconds, and the size of
                                    // the value picks the record. For example, "0.3 s" becomes
                                    // 300, which is too large for one byte, so it takes the
                                    // two-byte 0x21 form.
                                    Int64 ms = Convert.ToInt64((Convert.ToDouble(listView_MacroRecord.Items[i].SubItems[0].Text.Substring(0, index).Trim())) * 1000);
                                    // A negative value also enters this branch; Convert.ToByte
                                    // then throws, the empty catch below swallows it, and the row
                                    // produces nothing.
                                    if (ms <= 255)
                                    {
                                        encodedMacroData[StartIndex] = 0x20;
                                        encodedMacroData[StartIndex + 1] = Convert.ToByte(ms);
                                        StartIndex += 2;
                                    }
                                    else if (ms > 255 && ms <= 65535)
                                    {
                                        // GetBytes gives the 8 bytes little-endian on a
                                        // little-endian host, and reversing makes them big-endian,
                                        // so the low bytes sit at the end. For 300 this gives
                                        // buffer[6] = 0x01 and buffer[7] = 0x2C.
                                        byte[] buffer = BitConverter.GetBytes(ms).Reverse().ToArray();
                                        encodedMacroData[StartIndex] = 0x21;
                                        encodedMacroData[StartIndex + 1] = buffer[6];
                                        encodedMacroData[StartIndex + 2] = buffer[7];
                                        StartIndex += 3;
                                    }
                                    else if (ms > 65535 && ms <= 16777215)
                                    {
                                        // Three-byte delay (0x22), big-endian, for values up to
                                        // 16777215 ms.
                                        byte[] buffer = BitConverter.GetBytes(ms).Reverse().ToArray();
                                        encodedMacroData[StartIndex] = 0x22;
                                        encodedMacroData[StartIndex + 1] = buffer[5];
                                        encodedMacroData[StartIndex + 2] = buffer[6];
                                        encodedMacroData[StartIndex + 3] = buffer[7];
                                        StartIndex += 4;
                                    }
                                    else if (ms > 16777215 && ms <= 4294967295)
                                    {
                                        // Four-byte delay (0x23), big-endian. Values above
                                        // 4294967295 ms match no branch and are dropped.
                                        byte[] buffer = BitConverter.GetBytes(ms).Reverse().ToArray();
                                        encodedMacroData[StartIndex] = 0x23;
                                        encodedMacroData[StartIndex + 1] = buffer[4];
                                        encodedMacroData[StartIndex + 2] = buffer[5];
                                        encodedMacroData[StartIndex + 3] = buffer[6];
                                        encodedMacroData[StartIndex + 4] = buffer[7];
                                        StartIndex += 5;
                                    }
                                }
                                break;
                            case 1:
                                // For an ordinary key press this byte is written again below with
                                // the same usage code; for a modifier it is replaced by the
                                // modifier value.
                                encodedMacroData[StartIndex + 1] = keyNameMapper.GetUsageCode(listView_MacroRecord.Items[i].Text);
                                // The eight modifier names are encoded as 0x09 with a modifier
                                // value instead of 0x02 with a key usage code, matching the two
                                // cases the parser reads back.
                                if (listView_MacroRecord.Items[i].Text == "LCtrl" || listView_MacroRecord.Items[i].Text == "LShift" || listView_MacroRecord.Items[i].Text == "LAlt" || listView_MacroRecord.Items[i].Text == "LWin"
                                    || listView_MacroRecord.Items[i].Text == "RCtrl" || listView_MacroRecord.Items[i].Text == "RShift" || listView_MacroRecord.Items[i].Text == "RAlt" || listView_MacroRecord.Items[i].Text == "RWin")
                                {
                                    encodedMacroData[StartIndex] = 0x09;
                                    encodedMacroData[StartIndex + 1] = GetModifierKeyFromString(listView_MacroRecord.Items[i].Text);
                                    StartIndex += 2;
                                }
                                else
                                {
                                    encodedMacroData[StartIndex] = 0x02;
                                    encodedMacroData[StartIndex + 1] = keyNameMapper.GetUsageCode(listView_MacroRecord.Items[i].Text);
                                    StartIndex += 2;
                                }
                                break;
                            case 2:
                                // For an ordinary key release this is the byte that stays, because
                                // the else branch below writes only the 0x03 opcode and advances
                                // past it.
                                encodedMacroData[StartIndex + 1] = keyNameMapper.GetUsageCode(listView_MacroRecord.Items[i].Text);
                                // The same eight modifier names are released with 0x0A and a
                                // modifier value. Every other key is released with 0x03 and its
                                // usage code.
                                if (listView_MacroRecord.Items[i].Text == "LCtrl" || listView_MacroRecord.Items[i].Text == "LShift" || listView_MacroRecord.Items[i].Text == "LAlt" || listView_MacroRecord.Items[i].Text == "LWin"
                                    || listView_MacroRecord.Items[i].Text == "RCtrl" || listView_MacroRecord.Items[i].Text == "RShift" || listView_MacroRecord.Items[i].Text == "RAlt" || listView_MacroRecord.Items[i].Text == "RWin")
                                {
                                    encodedMacroData[StartIndex] = 0x0A;
                                    encodedMacroData[StartIndex + 1] = GetModifierKeyFromString(listView_MacroRecord.Items[i].Text);
                                    StartIndex += 2;
                                }
                                else
                                {
                                    encodedMacroData[StartIndex] = 0x03;
                                    StartIndex += 2;
                                }
                                break;
                            case 3:
                                // Mouse rows are told apart by their text: "X=" marks a pointer
                                // position, "Button" a click and "Wheel" a scroll. Each test needs
                                // the marker after the first character.
                                k = listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("X=");
                                if (k > 0)
                                {
                                    encodedMacroData[StartIndex] = 0x08;
                                    // For example, the text "Mouse Point: X=10, Y=-3" gives sXY =
                                    // "X=10, Y=-3". Then sX is "10" after removing "X=", and sY is
                                    // "-3" after removing "Y=".
                                    string sXY = listView_MacroRecord.Items[i].SubItems[0].Text.Substring(k, listView_MacroRecord.Items[i].SubItems[0].Text.Length - k);
                                    int ksp = sXY.IndexOf(",");
                                    string sX = sXY.Substring(0, ksp).Remove(0, 2);
                                    int kyp = sXY.IndexOf("Y=");
                                    string sY = sXY.Substring(kyp, sXY.Length - kyp).Remove(0, 2);
                                    // When both are zero, the four bytes are written directly;
                                    // this is the same result the conversion would give.
                                    if (sX == "0" && sY == "0")
                                    {
                                        encodedMacroData[StartIndex + 1] = 0x00;
                                        encodedMacroData[StartIndex + 2] = 0x00;
                                        encodedMacroData[StartIndex + 3] = 0x00;
                                        encodedMacroData[StartIndex + 4] = 0x00;
                                    }
                                    else
                                    {
                                        // Each coordinate is stored as a big-endian signed 16-bit
                                        // value. For example, -3 becomes FF FD. A value outside
                                        // the Int16 range throws, the catch drops the row, and
                                        // StartIndex does not move.
                                        byte[] bX = BitConverter.GetBytes(Convert.ToInt16(sX)).Reverse().ToArray();
                                        byte[] bY = BitConverter.GetBytes(Convert.ToInt16(sY)).Reverse().ToArray();

                                        encodedMacroData[StartIndex + 1] = bX[0];
                                        encodedMacroData[StartIndex + 2] = bX[1];

                                        encodedMacroData[StartIndex + 3] = bY[0];
                                        encodedMacroData[StartIndex + 4] = bY[1];
                                    }
                                    StartIndex += 5;
                                }
                                else if (listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("Button") > 0)
                                {
                                    // A button record is 0x01 followed by the button ID on "Down"
                                    // and by 0 on release. The parser names a release after the
                                    // last pressed button.
                                    encodedMacroData[StartIndex] = 0x01;
                                    if (listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("Down") > 0)
                                    {
                                        // Left, right and middle must match the first word
                                        // exactly, while backward and forward only need to be
                                        // contained in it. When several tests match, the last one
                                        // wins.
                                        if (listView_MacroRecord.Items[i].SubItems[0].Text.Split(' ')[0]==ButtonID.LeftButton.ToString())
                                        {
                                            encodedMacroData[StartIndex + 1] = (byte)ButtonID.LeftButton;
                                        }
                                        if (listView_MacroRecord.Items[i].SubItems[0].Text.Split(' ')[0] == ButtonID.RightButton.ToString())
                                        {
                                            encodedMacroData[StartIndex + 1] = (byte)ButtonID.RightButton;
                                        }
                                        if (listView_MacroRecord.Items[i].SubItems[0].Text.Split(' ')[0] == ButtonID.MiddleButton.ToString())
                                        {
                                            encodedMacroData[StartIndex + 1] = (byte)ButtonID.MiddleButton;
                                        }
                                        if (listView_MacroRecord.Items[i].SubItems[0].Text.Split(' ')[0].Contains(ButtonID.BackwardButton.ToString()))
                                        {
                                            encodedMacroData[StartIndex + 1] = (byte)ButtonID.BackwardButton;
                                        }
                                        if (listView_MacroRecord.Items[i].SubItems[0].Text.Split(' ')[0].Contains(ButtonID.ForwardButton.ToString()))
                                        {
                                            encodedMacroData[StartIndex + 1] = (byte)ButtonID.ForwardButton;
                                        }
                                    }
                                    else
                                    {
                                        encodedMacroData[StartIndex + 1] = 0x00;
                                    }
                                    StartIndex += 2;
                                }
                                else if (listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("Wheel") > 0)
                                {
                                    // A wheel record is 0x10 followed by 0xFF (-1 as a signed
                                    // byte) for down or 0x01 for up; the parser reads these same
                                    // two values back.
                                    encodedMacroData[StartIndex] = 0x10;
                                    if (listView_MacroRecord.Items[i].SubItems[0].Text.IndexOf("Down") > 0)
                                    {
                                        encodedMacroData[StartIndex + 1] = 0xFF;
                                    }
                                    else
                                    {
                                        encodedMacroData[StartIndex + 1] = 0x01;
                                    }
                                    StartIndex += 2;
                                }
                                break;
                            case 4:
                                // Rows with image index 4 add nothing to the stream.
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Trims the buffer to the bytes actually written, so the allocation size sent to the
            // device matches the data.
            Array.Resize(ref encodedMacroData, StartIndex);
            //回调函数开始发送数据
            if (saveWorker.IsBusy == false)
            {
                // The macro ID is passed as text and parsed again in UploadMacro. If an upload is
                // already running, nothing is sent, even though encodedMacroData has already been
                // replaced.
                saveWorker.RunWorkerAsync(tbMacroID.Text.Trim());
            }

        }


        
        /// <summary>
        /// Cuts source into consecutive arrays of length repeat, with a shorter last array for any
        /// remainder. For example, 120 bytes with repeat 51 give chunks of 51, 51 and 18. An empty
        /// source gives an empty list, and repeat must be positive.
        /// </summary>
        private static List<T[]> SplitIntoChunks<T>(T[] source, int repeat)
        {
            List<T[]> list = new List<T[]>();
            for (int i = 0; i < (source.Length / repeat); i++)
            {
                T[] t = new T[repeat];//这里是固定的尺寸，如果我们可以每组大小不变的话，这里是没问题的，但实际上若此不然，这就显示出其的局限性
                Array.Copy(source, i * repeat, t, 0, repeat);
                list.Add(t);
            }
            // The remainder is source.Length % repeat elements, copied from the end of the source.
            if (source.Length % repeat != 0)//这一段是如果不能被组长度整除的时候 我们创建最后一个数组 传入剩下的元素
            {
                T[] t = new T[source.Length % repeat];
                Array.Copy(source, source.Length - source.Length % repeat, t, 0, source.Length % repeat);
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// 发送并实现进度条回调
        /// </summary>
        private void UploadMacro(object sender, DoWorkEventArgs e)
        {
            // Runs on saveWorker's thread, so the progress form is shown through a blocking Invoke
            // on the UI thread before any device traffic starts.
            this.Invoke(new MethodInvoker(ShowProgressCentered));


            ushort macroID = Convert.ToUInt16((string)e.Argument, 10);
            this.sendCount = 0;


            bool rSta = false;
            // Asks the device to reserve room for the whole encoded macro, trying up to three
            // times with 200 ms between tries.
            for (int i = 0; i < 3; i++)
            {
                //分配mcro空间大小，创建并发送数组
                rSta = deviceViewModel.device.fwProtocol.AllocateMacroDataSize(macroID, (uint)encodedMacroData.Length);
                if (rSta == true)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
            // flag becomes the worker's result: 2 after a successful allocation. A failed
            // allocation yields 5 instead.
            int flag = 0;
            if (rSta)
            {
                flag = 2;
            }

            if (rSta)
            {
                // 51-byte chunks keep each SetMacroData call small. The chunk number gives the
                // write offset: chunk n starts at (n - 1) * 51.
                List<Byte[]> lb = SplitIntoChunks(encodedMacroData, 51);
                short groupNum = 0;
                int resend = 3;
                foreach (byte[] chunk in lb)
                {
                    groupNum++;
                    this.sendCount = 0;
                    do
                    {
                        // 5100 is 51 * 100, so this is bytes already sent as a percentage of the
                        // total. For 120 bytes it reports 0, 42 and 85 for the three chunks and
                        // never 100.
                        saveWorker.ReportProgress((groupNum - 1) * 5100 / encodedMacroData.Length);
                        this.sendCount++;

                        deviceViewModel.device.fwProtocol.SetMacroData(macroID, (uint)((groupNum - 1) * 51), (byte)chunk.Length, chunk);

                    } while (flag != 2 && this.sendCount != resend && flag != 3);
                }
                e.Result = flag;
            }
            else
            {
                e.Result = 5;
            }
        }
        /// <summary>
        /// 进度条回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUploadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Moves the progress bar to the percentage computed in UploadMacro.
            progressForm.progressBarupdate.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// 宏发送完成回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUploadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Packs this page and the worker's result (2 after allocation succeeded, 5 when it
            // failed) into a MacroCreateContext, whose RunCreateMacro is then run on the UI
            // thread.
            MacroCreateContext context = new MacroCreateContext();
            context.page = this;
            context.result = Convert.ToInt32(e.Result);

            this.Invoke(new MethodInvoker(context.RunCreateMacro));
        }
        #endregion

        #region 宏获取和发送结束


        /// <summary>
        /// List之宏名编辑按钮反馈事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReloadSelectedExistMacro(object sender, EventArgs e)
        {
            // Without a selected macro there is nothing to load, and the list is left as it is.
            if (listBoxExistMacroID.SelectedItem == null)
            {
                return;
            }

            // The list is cleared before loading so the records read back replace the old rows. If
            // loadWorker is already busy, the list stays empty and no new read starts.
            listView_MacroRecord.Items.Clear();
            listView_MacroRecord.Refresh();
            if (loadWorker.IsBusy == false)
            {
                loadWorker.RunWorkerAsync();
            }
            //回调函数开始获取数据
        }

        /// <summary>
        /// 显示宏信息列表
        /// </summary>
        /// <param name="recDate"></param>
        /// <param name="recDateLen"></param>
        /// <returns></returns>
        private string ParserMacroRecordToListView(byte[] recDate, int recDateLen)
        {
            // Returns "" when the data is fully consumed or an exception stops decoding, and "1"
            // on an unknown opcode. In every case the rows added so far stay in the list.
            string strMsg = "";
            try
            {
                int macroIndex = 0;
                // BeginUpdate is matched by an EndUpdate on each of the three exits: the
                // unknown-opcode return, the normal end and the catch.
                listView_MacroRecord.BeginUpdate();
                // recDateLen bounds the decoding, so recDate may be longer than the macro. A
                // record cut off at the end of the array throws, and the catch ends decoding.
                while (macroIndex < recDateLen)
                {
                    byte bMacroResult = recDate[macroIndex];
                    switch (bMacroResult)
                    {
                        // Key press, 0x02: the second byte is a usage code, shown by name and kept
                        // as a sub-item.
                        case 0x02:
                            ListViewItem lvKeyBoardDown = new ListViewItem();
                            lvKeyBoardDown.ImageIndex = 1;
                            lvKeyBoardDown.Text = this.itemPrefix + keyNameMapper.GetUsageKeyName(recDate[macroIndex + 1]);
                            lvKeyBoardDown.SubItems.Add((recDate[macroIndex + 1]).ToString());
                            this.listView_MacroRecord.Items.Add(lvKeyBoardDown);
                            macroIndex = macroIndex + 2;
                            continue;
                        // Modifier press, 0x09: the second byte is a modifier value, named through
                        // GetModifierName.
                        case 0x09:
                            ListViewItem lvBoardDown = new ListViewItem();
                            lvBoardDown.ImageIndex = 1;
                            lvBoardDown.Text = this.itemPrefix + keyNameMapper.GetModifierName(recDate[macroIndex + 1]);
                            lvBoardDown.SubItems.Add((recDate[macroIndex + 1]).ToString());
                            this.listView_MacroRecord.Items.Add(lvBoardDown);
                            macroIndex = macroIndex + 2;
                            continue;

                        case 0x03:
                            ListViewItem lvKeyBoardUp = new ListViewItem();
                            lvKeyBoardUp.ImageIndex = 2;
                            lvKeyBoardUp.Text = this.itemPrefix + keyNameMapper.GetUsageKeyName(recDate[macroIndex + 1]);
                            lvKeyBoardUp.SubItems.Add((recDate[macroIndex + 1]).ToString());
                            this.listView_MacroRecord.Items.Add(lvKeyBoardUp);
                            macroIndex = macroIndex + 2;
                            continue;
                        case 0x0A:
                            ListViewItem lvBoardUp = new ListViewItem();
                            lvBoardUp.ImageIndex = 2;
                            lvBoardUp.Text = this.itemPrefix + keyNameMapper.GetModifierName(recDate[macroIndex + 1]);
                            lvBoardUp.SubItems.Add((recDate[macroIndex + 1]).ToString());
                            this.listView_MacroRecord.Items.Add(lvBoardUp);
                            macroIndex = macroIndex + 2;
                            continue;
                        case 0x20:
                            ListViewItem lvDelayOne = new ListViewItem();
                            lvDelayOne.ImageIndex = 0;
                            // A one-byte delay in milliseconds, shown in seconds. For example, 150
                            // is shown as 0.15 s.
                            lvDelayOne.Text = this.itemPrefix + recDate[macroIndex + 1] / 1000.00 + " s";
                            this.listView_MacroRecord.Items.Add(lvDelayOne);
                            macroIndex = macroIndex + 2;
                            continue;
                        case 0x21:
                            ListViewItem lvDelayTwo = new ListViewItem();
                            lvDelayTwo.ImageIndex = 0;
                            // Two big-endian bytes. For example, 0x01 0x2C is 1 * 256 + 44 = 300
                            // ms, shown as 0.3 s, which the encoder turns back into 300.
                            lvDelayTwo.Text = this.itemPrefix + (Convert.ToDouble(recDate[macroIndex + 1]) * 256 + recDate[macroIndex + 2]) / 1000.00 + " s";
                            this.listView_MacroRecord.Items.Add(lvDelayTwo);
                            macroIndex = macroIndex + 3;
                            continue;
                        case 0x22:
                            ListViewItem lvDelayThree = new ListViewItem();
                            lvDelayThree.ImageIndex = 0;
                            // Three big-endian bytes, the inverse of the encoder's 0x22 form.
                            lvDelayThree.Text = this.itemPrefix + (Convert.ToDouble(recDate[macroIndex + 1]) * 256 * 256 + recDate[macroIndex + 2] * 256 + recDate[macroIndex + 3]) / 1000.00 + " s";
                            this.listView_MacroRecord.Items.Add(lvDelayThree);
                            macroIndex = macroIndex + 4;
                            continue;
                        case 0x23:
                            ListViewItem lvDelayFour = new ListViewItem();
                            lvDelayFour.ImageIndex = 0;
                            // Four big-endian bytes, the inverse of the encoder's 0x23 form.
                            // Converting the first byte to double keeps the sum from overflowing
                            // int.
                            lvDelayFour.Text = this.itemPrefix + (Convert.ToDouble(recDate[macroIndex + 1]) * 256 * 256 * 256 + recDate[macroIndex + 2] * 256 * 256 + recDate[macroIndex + 3] * 256 + recDate[macroIndex + 4]) / 1000.00 + " s";
                            this.listView_MacroRecord.Items.Add(lvDelayFour);
                            macroIndex = macroIndex + 5;
                            continue;
                        case 0x08:
                            ListViewItem lvCoordinate = new ListViewItem();
                            // The coordinates are read as unsigned 16-bit big-endian values, and
                            // values of 0x8000 or more are made negative. For example, FF FD is
                            // 65533, which gives -3.
                            int xint1 = recDate[macroIndex + 1] * 256 + recDate[macroIndex + 2];
                            int yint1 = recDate[macroIndex + 3] * 256 + recDate[macroIndex + 4];
                            if (xint1 >= 0x8000)
                            {
                                xint1 -= 0x10000;
                            }
                            if (yint1 >= 0x8000)
                            {
                                yint1 -= 0x10000;
                            }
                            // This text format is the one the encoder searches for "X=", "," and
                            // "Y=".
                            string cMsg = "Mouse Point: X=" + xint1 + ", Y=" + yint1;
                            lvCoordinate.Text = this.itemPrefix + cMsg;
                            lvCoordinate.ImageIndex = 3;
                            this.listView_MacroRecord.Items.Add(lvCoordinate);
                            macroIndex = macroIndex + 5;
                            continue;
                        case 0x01:
                            ListViewItem lvButtons = new ListViewItem();
                            // A nonzero byte is a press of that button and is remembered in
                            // lasBtn. A zero byte is a release and is labelled with the last
                            // remembered button, whatever lasBtn held before.
                            ButtonID bId = (ButtonID)(recDate[macroIndex + 1]);
                            if (recDate[macroIndex + 1] > 0)
                            {
                                lasBtn = bId;
                                lvButtons.Text = this.itemPrefix + bId.ToString() + " Down";

                            }
                            else
                            {
                                lvButtons.Text = this.itemPrefix + lasBtn.ToString() + " Up";
                            }

                            lvButtons.ImageIndex = 3;
                            this.listView_MacroRecord.Items.Add(lvButtons);
                            macroIndex = macroIndex + 2;
                            continue;

                        case 0x10:
                            ListViewItem lvWheel = new ListViewItem();
                            string strDo = "";
                            // 0x01 is shown as "WheelUp=1" and 0xFF as "WheelDown=-1"; any other
                            // byte is also shown as WheelDown with its raw value.
                            if (recDate[macroIndex + 1] == 0x01)
                            {
                                strDo = "Mouse Point: WheelUp=" + recDate[macroIndex + 1];
                            }
                            else if (recDate[macroIndex + 1] == 0xff)
                            {
                                strDo = "Mouse Point: WheelDown=-1";
                            }
                            else
                            {
                                strDo = "Mouse Point: WheelDown=" + recDate[macroIndex + 1];
                            }
                            lvWheel.Text = this.itemPrefix + strDo;

                            lvWheel.ImageIndex = 3;
                            this.listView_MacroRecord.Items.Add(lvWheel);
                            macroIndex = macroIndex + 2;
                            continue;
                        default:
                            // An unknown opcode stops decoding, because the length of its record,
                            // and so the start of the next one, is not known.
                            this.listView_MacroRecord.EndUpdate();
                            return "1";
                    }
                }
                this.listView_MacroRecord.EndUpdate();
                return strMsg;
            }
            catch
            {
                this.listView_MacroRecord.EndUpdate();
                return strMsg;
            }

        }
        /// <summary>
        /// 启动线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both calls are marshalled with a blocking Invoke, so ReadMacroData runs on the UI
            // thread while this worker thread only waits, and the reset always finishes first.
            this.Invoke(new MethodInvoker(ResetAndShowProgress));

            this.Invoke(new MethodInvoker(ReadMacroData));

        }

        /// <summary>
        /// 获取进度条回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Logs the progress and moves the shared progress bar.
            Console.WriteLine("Geting..." + e.ProgressPercentage + "%");
            progressForm.progressBarupdate.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// 读取完成回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs FinishMacroRead on the UI thread once the load worker has finished.
            this.Invoke(new MethodInvoker(FinishMacroRead));
        }

        #endregion

        private void OnMacroListMouseUp2(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// 传感器按键（全部写一个）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnDPI6_MouseUp(object sender, MouseEventArgs e)
        {
            // One handler serves all six DPI buttons. The dragged button's final position decides
            // its state: above lineDPI it is enabled, otherwise it is disabled.
            UIButtonEx p = (UIButtonEx)sender;
            Console.WriteLine(p.Text);

            // The digit in the control name picks the stage. The tests run from "1" to "6" and the
            // first match wins.
            string name = (sender as UIButton).Name;

            if (p.Location.Y < lineDPI.Location.Y)
            {


                //获取目前的颜色值
                byte index = Convert.ToByte(comboxProfile.SelectedIndex + 1);
                // The colour buffer has three bytes (R, G, B) per ';'-separated entry in
                // strDPIColors. It is filled from the device for the current profile, numbered
                // from 1 as SelectedIndex + 1.
                string[] pdicArray = deviceViewModel.strDPIColors.Split(';');
                byte[] color = new byte[pdicArray.Length * 3];
                deviceViewModel.device.fwProtocol.GetDPIStageColors(index, ref color, color.Length);
                if (name.Contains("1"))
                {
                    // Stage n uses colour bytes 3(n - 1) to 3(n - 1) + 2, so stage 6 needs at
                    // least six entries (18 bytes). The button is then snapped to the enabled row
                    // at its fixed X offset.
                    p.FillColor = Color.FromArgb(color[0], color[1], color[2]);
                    // Each branch moves btnDPIn by name, so the sender is taken to be the button
                    // with that number.
                    btnDPI1.Location = new Point(deviceViewModel.nDPI1OffsetX, deviceViewModel.nEnableDPILine);
                }
                else if (name.Contains("2"))
                {
                    p.FillColor = Color.FromArgb(color[3], color[4], color[5]);
                    btnDPI2.Location = new Point(deviceViewModel.nDPI2OffsetX, deviceViewModel.nEnableDPILine);
                }
                else if (name.Contains("3"))
                {
                    p.FillColor = Color.FromArgb(color[6], color[7], color[8]);
                    btnDPI3.Location = new Point(deviceViewModel.nDPI3OffsetX, deviceViewModel.nEnableDPILine);
                }
                else if (name.Contains("4"))
                {
                    p.FillColor = Color.FromArgb(color[9], color[10], color[11]);
                    btnDPI4.Location = new Point(deviceViewModel.nDPI4OffsetX, deviceViewModel.nEnableDPILine);
                }
                else if (name.Contains("5"))
                {
                    p.FillColor = Color.FromArgb(color[12], color[13], color[14]);
                    btnDPI5.Location = new Point(deviceViewModel.nDPI5OffsetX, deviceViewModel.nEnableDPILine);
                }
                else if (name.Contains("6"))
                {
                    p.FillColor = Color.FromArgb(color[15], color[16], color[17]);
                    btnDPI6.Location = new Point(deviceViewModel.nDPI6OffsetX, deviceViewModel.nEnableDPILine);
                }
                // After the layout change the stage set is recomputed and the DPI display is
                // refreshed, with p recorded as the button last applied.
                deviceViewModel.SetDPIStage(this);
                appliedDpiButton = p;
                deviceViewModel.RefreshDPI(this, p);
            }
            else
            {
                if (name.Contains("1"))
                {
                    // A disabled stage is painted WhiteSmoke and snapped to the disabled row, also
                    // at its fixed X offset.
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI1.Location = new Point(deviceViewModel.nDPI1OffsetX, deviceViewModel.nDisableDPILineY);
                }
                else if (name.Contains("2"))
                {
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI2.Location = new Point(deviceViewModel.nDPI2OffsetX, deviceViewModel.nDisableDPILineY);
                }
                else if (name.Contains("3"))
                {
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI3.Location = new Point(deviceViewModel.nDPI3OffsetX, deviceViewModel.nDisableDPILineY);
                }
                else if (name.Contains("4"))
                {
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI4.Location = new Point(deviceViewModel.nDPI4OffsetX, deviceViewModel.nDisableDPILineY);
                }
                else if (name.Contains("5"))
                {
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI5.Location = new Point(deviceViewModel.nDPI5OffsetX, deviceViewModel.nDisableDPILineY);
                }
                else if (name.Contains("6"))
                {
                    p.FillColor = Color.WhiteSmoke;
                    btnDPI6.Location = new Point(deviceViewModel.nDPI6OffsetX, deviceViewModel.nDisableDPILineY);
                }
                // Runs the same recompute and refresh as the enabled branch, so both outcomes
                // leave the view model in step with the buttons.
                deviceViewModel.SetDPIStage(this);

                appliedDpiButton = p;
                deviceViewModel.RefreshDPI(this, p);

            }
        }

        #region 宏回放延时设置

        /// <summary>
        /// The three delay options act as one exclusive group: checking one clears the other two.
        /// </summary>
        private void OnRecordDelayChecked(object sender, EventArgs e)
        {
            // Clearing the others raises their CheckedChanged too, but their handlers do nothing
            // while unchecked, so this never loops. Unchecking a button never checks another.
            if (rBtn_RecordDelay.Checked == true)
            {
                rBtn_DefaultDelay.Checked = false;
                rBtn_NoDelay.Checked = false;
            }

        }
        private void OnDefaultDelayChecked(object sender, EventArgs e)
        {
            if (rBtn_DefaultDelay.Checked == true)
            {
                rBtn_RecordDelay.Checked = false;
                rBtn_NoDelay.Checked = false;
            }

        }
        private void OnNoDelayChecked(object sender, EventArgs e)
        {
            if (rBtn_NoDelay.Checked == true)
            {
                rBtn_RecordDelay.Checked = false;
                rBtn_DefaultDelay.Checked = false;
            }
        }
        #endregion
        #region Backgrond启动块


        /// <summary>
        /// 重新启动设备线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartDeviceWorkers(object sender, DoWorkEventArgs e)
        {
            //停止线程
            for (int i = 0; i < listBackWorker.Count; i++)
            {
                // The handler is detached before Dispose so an old worker does not run
                // ListenToDeviceReports again once it is dropped from the list.
                listBackWorker[i].DoWork -= ListenToDeviceReports;
                // Each old worker is disposed and the list is rebuilt from scratch, so after this
                // method the list holds only workers started below.
                listBackWorker[i].Dispose();
            }

            listBackWorker = null;

            listBackWorker = new List<BackgroundWorker>();
            // Every HID device on the machine is scanned. A device with several interfaces shows
            // up once per interface path, and each such path can get its own worker.
            HidDevice[] hidDeviceList = DeviceList.Local.GetHidDevices().ToArray();
            foreach (HidDevice d in hidDeviceList)
            {
                // Paths containing "mi_00", which Windows uses for interface 0 of a composite USB
                // device, are skipped.
                if (d.DevicePath.ToLowerInvariant().Contains("mi_00") == false)
                {
                    // Only interfaces whose product and vendor IDs equal the current device's PID
                    // and VID get a listener.
                    int HidPID = Convert.ToInt32(deviceViewModel.device.PID);
                    int HydVID = Convert.ToInt32(deviceViewModel.device.VID);
                    if (d.ProductID == HidPID && d.VendorID == HydVID)
                    {

                        while (true)
                        {
                            // Each new worker waits until listNtf has one entry per worker already
                            // started, so workers start one at a time. Progress is shown in steps
                            // of 20 percent per entry and capped at 99; this handler runs on a
                            // worker thread, so the bar is set on the UI thread, without waiting.
                            if (deviceViewModel.listNtf.Count == listBackWorker.Count)
                            {
                                break;
                            }
                            else
                            {
                                BeginInvoke(new MethodInvoker(delegate
                                {
                                    if ((deviceViewModel.listNtf.Count * 100 / 5) < 100)
                                    {
                                        progressForm.progressBarupdate.Value = deviceViewModel.listNtf.Count * 100 / 5;
                                    }
                                    else
                                    {
                                        progressForm.progressBarupdate.Value = 99;
                                    }
                                    Application.DoEvents();
                                }));
                                Thread.Sleep(100);
                                
                            }
                            

                        }
                        Console.WriteLine("##########" + deviceViewModel.listNtf.Count);
                        // The HidDevice is passed as the worker argument, so ListenToDeviceReports
                        // knows which interface to read. The worker is added to the list after
                        // starting, and the next wait loop counts it.
                        BackgroundWorker tWorker = new BackgroundWorker();
                        tWorker.DoWork += ListenToDeviceReports;
                        tWorker.RunWorkerAsync(d);
                        listBackWorker.Add(tWorker);

                    }
                }

            }
        }

        #endregion
    }

}
