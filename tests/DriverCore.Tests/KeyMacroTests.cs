using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DriverCore.Utils;
using DriverCore.View;
using MouseStandIn;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace DriverCore.Tests
{
    // The device page's key binding and macros as MainForm opens it, on the stand-in: each job goes
    // through the page's buttons, menus, dialogs and input hooks, then is read from the stand-in and
    // after a reload of the page.
    public class KeyMacroTests
    {
        // A pressed, A released.
        static readonly byte[] KeyA = { 0x02, 0x04, 0x03, 0x04 };
        // The texts of the message boxes shown, each closed as soon as it shows.
        static readonly List<string> Shown = new List<string>();
        static StandIn s;
        static MainForm form;
        static DevicePageV2 page;

        // Opens the mouse's page with these macros (IDs 1, 2, ...) on the device.
        static void WithPage(Action test, params byte[][] macros)
        {
            // The seeded macros are stored under 1-based ushort IDs, so the first macro passed in
            // is macro "1".
            s = Ui.Devices();
            for (int i = 0; i < macros.Length; i++)
                s.Firmware.Macros[(ushort)(i + 1)] = macros[i];
            Shown.Clear();
            // Every 100 ms the timer closes each open MessageBoxForm and reads its private
            // msgbox_text field first. Modal boxes therefore do not block the test, and their
            // texts end up in Shown.
            using (Timer closer = new Timer { Interval = 100, Enabled = true })
            using (form = Ui.Open())
            {
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                    .ForEach(f => { Shown.Add(F<string>(f, "msgbox_text")); f.Close(); });
                Assert.True(Ui.Pump(() => form.homePage.flowLayoutPanel1.Controls.Count == 2));
                page = form.devicePage;
                Reload();
                test();
                // A message the test did not expect leaves Shown non-empty; tests that expect
                // messages check them and clear the list before this point.
                Assert.Empty(Shown);
            }
        }

        // Opens the page again from the wired mouse's home item, which reads everything anew.
        static void Reload()
        {
            // Returns only once the load is done, which the next line checks through the hidden
            // progress form.
            Ui.OpenDevicePage(form, form.homePage.flowLayoutPanel1.Controls.Cast<UCHomeDeviceItem>().First(i => i.lbDeviceMode.Text == "Wired"));
            Assert.False(page.progressForm.Visible);
        }

        /// <summary>
        /// Reads a public or private instance field by name through reflection. GetField returns
        /// null for a missing name, so a wrong name fails with a NullReferenceException.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Click(Control button)
        {
            // A disabled button would have its click ignored in real use, so the test fails here,
            // with the button's name, instead of raising the click anyway.
            Assert.True(button.Enabled, button.Name);
            Ui.Raise(button);
        }

        static void Click(string button) => Click(F<Control>(page, button));

        // Clicks the item of that name in the menu or in one of its sub-menus.
        static void Pick(ToolStrip menu, string name)
        {
            // Searches top-level items and their direct sub-items only, each top item before its
            // children; deeper items are not found.
            ToolStripItem item = menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripItem>().Prepend(i)).First(i => i.Name == name);
            // ItemClicked on the owner and Click on the item are both raised, so the item runs
            // whichever handler it has.
            Ui.Raise(item.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
            Ui.Raise(item);
        }

        // Clicks a button that opens a menu, then the item of that name.
        static void Menu(Control button, ContextMenuStrip menu, string item)
        {
            Click(button);
            Pick(menu, item);
            menu.Close();
        }

        // An item of the record list's right-click menu.
        static void Event(string item) => Pick(page.contextMenuStripInsertSingleEvent, item);

        // Types the path into the next file dialog and confirms it.
        static void OnFileDialog(string path) => Ui.OnDialog<Form>(f =>
        {
            // The file name box is the plain ComboBox whose text holds no "*." pattern, which
            // keeps the file-type filter box from being picked.
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*.")).Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }, "DialogForm");

        // A key or mouse message as the system's input brings it to a hook.
        static void Send(object owner, string hook, int message, int wParam)
        {
            // 0x100 and 0x101 are WM_KEYDOWN and WM_KEYUP, and the wParam carries the virtual key;
            // the window handle is zero because the filter gets the message directly.
            Message m = Message.Create(IntPtr.Zero, message, (IntPtr)wParam, IntPtr.Zero);
            F<IMessageFilter>(owner, hook).PreFilterMessage(ref m);
        }

        static void Key(Keys key, bool up = false) => Send(page, "keyboardHook", up ? 0x101 : 0x100, (int)key);

        /// <summary>
        /// The image index tells the row kinds apart: the asserts show 0 for delays, 1 for key
        /// down, 2 for key up and 3 for mouse events.
        /// </summary>
        static string[] Rows() => page.listView_MacroRecord.Items.Cast<ListViewItem>().Select(i => i.ImageIndex + " " + i.Text).ToArray();

        static void Select(int row) => page.listView_MacroRecord.Items[row].Selected = true;

        static void Insert(int type, string delay = "", string pixels = "")
        {
            page.tbInsertDelay.Text = delay;
            page.tbInsertPixel.Text = pixels;
            // The type is chosen last because changing the selected type inserts the row, so the
            // delay and pixel fields must already hold their values.
            page.comboxInsertType.SelectedIndex = type;
        }

        static void MacroTab() => page.tabControl.SelectedTab = page.tabPageMacroEdit;

        static bool Idle(string worker) => !F<BackgroundWorker>(page, worker).IsBusy && !page.progressForm.Visible;

        // Picks a macro among the device's macros, which loads it into the editor.
        static void Load(string id)
        {
            // Selecting an ID starts loadWorker, and the editor holds that macro once the worker
            // is idle.
            page.listBoxExistMacroID.SelectedItem = id;
            Assert.True(Ui.Pump(() => Idle("loadWorker")));
        }

        // The second click on btnRecord stops recording and saves the list under tbMacroID.
        static void StopAndSave(string id)
        {
            Click(page.btnRecord);
            // The save is only done when saveWorker is idle, the ID is listed, and btnRecord can
            // be clicked again.
            Assert.True(Ui.Pump(() => Idle("saveWorker") && page.listBoxExistMacroID.Items.Contains(id) && page.btnRecord.Enabled));
        }

        [Fact]
        public void EachMenuPathBindsAKeyThatShowsAfterAReload()
        {
            WithPage(() =>
            {
                // [App] ReceiverKeyBind = 1 as read from Language.ini: the receiver's keys bind too.
                IniLanguageData lang = IniLanguageData.getInstance();
                // IniLanguageData is a shared single instance, so the old value is kept and put
                // back in the finally block; other tests would otherwise see receiver key binding
                // turned on.
                string receiverKeyBind = lang.strReceiverKeyBind;
                lang.strReceiverKeyBind = "1";
                try
                {
                    // The page reads the flag when it loads, so it has to be reloaded after the
                    // flag changes for the receiver buttons to bind.
                    Reload();
                    // A normal function binds whatever the macro ID box holds.
                    page.tbMacroID.Text = "";
                    page.tabControl.SelectedTab = page.tabPageKeyBinding;
                    Menu(page.btnMiddle, page.contexMenuStripKeyBinding, "profileToolStripMenuItem");
                    Menu(page.btnBackward, page.contexMenuStripKeyBinding, "volumeUpToolStripMenuItem");
                    // The key dialog closed without Apply no longer hears the keyboard.
                    KeyCombineEditForm editor = F<KeyCombineEditForm>(page, "keyCombineEditor");
                    string shown = editor.tbSingleKey.Text;
                    Ui.OnDialog<KeyCombineEditForm>(f => f.Close());
                    Menu(page.btnRight, page.contexMenuStripKeyBinding, "keyboardCodeToolStripMenuItem");
                    Send(editor, "hook", 0x100, (int)Keys.C);
                    Assert.Equal(shown, editor.tbSingleKey.Text);
                    // Enter is pressed through the dialog's own hook and Ctrl is ticked before
                    // Apply, which binds the right button to L_Ctrl with Enter.
                    Ui.OnDialog<KeyCombineEditForm>(f => { Send(f, "hook", 0x100, (int)Keys.Return); f.chkCtrl.Checked = true; Ui.Raise(f.btnSetMacroType); });
                    Menu(page.btnRight, page.contexMenuStripKeyBinding, "keyboardCodeToolStripMenuItem");
                    Ui.OnDialog<DialogIntForm>(f => { f.tbEditDPIValue.Text = "1600"; Ui.Raise(f.btnSetDPIStageValue); });
                    Menu(page.btnForward, page.contexMenuStripKeyBinding, "dPILockToolStripMenuItem");
                    Ui.OnDialog<MacroTypeEditForm>(f => { f.chkMacro2.Checked = true; Ui.Raise(f.btnApply); });
                    Menu(page.btnDPILoopUp, page.contexMenuStripKeyBinding, "macroToolStripMenuItem");
                    page.tabControl.SelectedTab = page.tabPageKeyBindingReceiver;
                    Menu(page.btnReceiverDPI, page.contextMenuStripKeyBindingReceiver, "profileToolStripMenuItemRec");
                    Menu(page.btnReceiverLOD, page.contextMenuStripKeyBindingReceiver, "dPILoopUpToolStripMenuItemRec");
                    // Profile 1, button 2 (right): 00, function 4 (keyboard), 2 bytes: L_Ctrl, Enter.
                    Assert.Equal(new byte[] { 0, 4, 2, 1, 40 }, s.Firmware.Setting(3, 0x00, 1, 2).Take(5));
                    Reload();
                    // Receiver buttons add their number in front of the function, as "02." and
                    // "03."; the macro button shows the macro type II and macro ID 1 picked in the
                    // dialog.
                    Assert.Equal(new[] { lang.strProfile, lang.strVolUp, "L_Ctrl Enter", lang.strDPI + " Lock 1600", lang.strMacro + " II-1", "02." + lang.strProfile, "03." + lang.strDPILoopUp },
                        new[] { page.btnMiddle, page.btnBackward, page.btnRight, page.btnForward, page.btnDPILoopUp, page.btnReceiverDPI, page.btnReceiverLOD }.Select(b => b.Text));
                }
                finally
                {
                    lang.strReceiverKeyBind = receiverKeyBind;
                }
            }, KeyA);
        }

        [Fact]
        public void RecordedKeysAndButtonsReadBackTheSameAfterAReloadInEachDelayMode()
        {
            WithPage(() =>
            {
                MacroTab();
                // With this box ticked, mouse messages are recorded along with keys.
                page.chkMSAndKB.Checked = true;
                // Delays of 70 s and 20000 s take the 3- and 4-byte delay records.
                page.tb_MacroKeyDelay.Text = "70";
                page.tb_MacroKeyIntervalDelay.Text = "20000";
                Dictionary<string, string[]> recorded = new Dictionary<string, string[]>();
                // The three modes record into macros 1, 2 and 3 in this order.
                foreach (RadioButton mode in new[] { page.rBtn_RecordDelay, page.rBtn_DefaultDelay, page.rBtn_NoDelay })
                {
                    mode.Checked = true;
                    string id = (recorded.Count + 1).ToString();
                    page.tbMacroID.Text = id;
                    Click(page.btnRecord);
                    Key(Keys.LControlKey);
                    Key(Keys.A);
                    // The 300 ms pause becomes a "0.3" delay row only in the record-delay mode.
                    Thread.Sleep(300);
                    Key(Keys.A, up: true);
                    Key(Keys.LControlKey, up: true);
                    // Left button down and up, forward button down and up, one wheel step down.
                    foreach (int[] m in new[] { new[] { 0x201, 0 }, new[] { 0x202, 0 }, new[] { 0x20B, 2 }, new[] { 0x20C, 2 }, new[] { 0x20A, -120 } })
                        Send(page, "mouseHook", m[0], m[1] << 16);
                    recorded[id] = Rows();
                    StopAndSave(id);
                }
                Assert.Contains(recorded["1"], r => r.StartsWith("0 0.3"));
                Assert.Equal(new[] { "1 LCtrl", "1 A", "2 A", "2 LCtrl", "3 LeftButton Down", "3 LeftButton Up", "3 ForwardButton Down",
                    "3 ForwardButton Up", "3 Mouse Point: WheelDown=-1" }, recorded["3"]);
                // The default-delay mode adds its two fixed delays, four rows of each, between the
                // events.
                Assert.Equal(new[] { 4, 4 }, new[] { "0 70 s", "0 20000 s" }.Select(d => recorded["2"].Count(r => r == d)));
                // Taking the delay rows out of the default-delay list leaves exactly the no-delay
                // list.
                Assert.Equal(recorded["3"], recorded["2"].Where(r => r[0] != '0'));
                Reload();
                foreach (string id in recorded.Keys)
                {
                    Load(id);
                    Assert.Equal(recorded[id], Rows());
                }
            });
        }

        [Fact]
        public void InsertsOfEachTypeGoBeforeOrAfterTheSelectedRowAndReadBackAfterAReload()
        {
            WithPage(() =>
            {
                MacroTab();
                page.rBtn_NoDelay.Checked = true;
                Load("1");
                Select(0);
                // A delay of 250 ms shows as "0.25 s", and the 40 in the delay dialog further on
                // shows as "0.04 s".
                Insert(0, delay: "250");
                foreach (int type in new[] { 4, 5, 6, 7 })
                    Insert(type, pixels: "10");
                Select(6);
                Insert(0, delay: "300");
                Insert(1, delay: "400");
                Select(0);
                Ui.OnDialog<KeyCombineEditForm>(f => { Send(f, "hook", 0x100, (int)Keys.B); Ui.Raise(f.btnSetMacroType); });
                Event("keyPressToolStripMenuItem");
                Ui.OnDialog<DialogIntForm2>(f => { f.tbEditDPIValue.Text = "40"; Ui.Raise(f.btnSetDPIStageValue); });
                Event("delayToolStripMenuItem");
                Event("leftKeyToolStripMenuItem");
                Select(8);
                // Type 2 records the next key press and its release as two rows, "1 C" and "2 C".
                Insert(2);
                Key(Keys.C);
                Key(Keys.C, up: true);
                string[] rows = Rows();
                StopAndSave("1");
                Load("1");
                Select(rows.Length - 1);
                // Type 3 takes only the key press: pressing D adds the single row "1 D" at the
                // end.
                Insert(3);
                Key(Keys.D);
                string[] after = Rows();
                StopAndSave("1");
                Assert.Equal(new[] { "0 0.25 s", "1 B", "0 0.04 s", "3 LeftButton Down", "3 LeftButton Up", "3 Mouse Point: X=-10, Y=0",
                    "3 Mouse Point: X=10, Y=0", "3 Mouse Point: X=0, Y=-10", "1 C", "2 C", "3 Mouse Point: X=0, Y=10", "1 A", "0 0.3 s", "2 A", "0 0.4 s" }, rows);
                // The list reloaded and extended with one row keeps every earlier row unchanged.
                Assert.Equal(rows.Concat(new[] { "1 D" }), after);
                Reload();
                Load("1");
                Assert.Equal(after, Rows());
            }, KeyA);
        }

        [Fact]
        public void RowsMoveUpAndDownAreRemovedFoundStrippedOfDelaysAndCleared()
        {
            WithPage(() =>
            {
                MacroTab();
                Load("1");
                Select(3);
                Click("btnMacroMoveUp");
                Assert.Equal(new[] { "1 A", "0 0.05 s", "1 B", "2 A", "2 B" }, Rows());
                Click("btnMacroMoveDown");
                Click("btnMacroMoveDown");
                Click("btnMacroRemove");
                Assert.Equal(new[] { "1 A", "0 0.05 s", "2 A", "2 B" }, Rows());
                page.tbSearchText.Text = "a";
                Click(page.lbSearchText);
                // The second click lands on row 2, which is the next row after row 0 whose text
                // matches "a" regardless of case.
                Click(page.lbSearchText);
                Assert.Equal(2, page.listView_MacroRecord.SelectedIndices[0]);
                Event("menuMacroRemove");
                Assert.Equal(new[] { "1 A", "2 A", "2 B" }, Rows());
                Click("btnMacroClear");
                Assert.Empty(Rows());
                // On an empty list each insert type adds the first row.
                foreach (int type in new[] { 0, 1, 7 })
                {
                    // Types 0, 1 and 7 each add exactly one row to an empty list, which shows that
                    // an insert needs no selected row.
                    Insert(type, delay: "20", pixels: "5");
                    Assert.Single(Rows());
                    Click("btnMacroClear");
                }
                page.rBtn_NoDelay.Checked = true;
                Insert(2);
                Key(Keys.D);
                Assert.Equal(new[] { "1 D" }, Rows());
                StopAndSave("1");
            }, new byte[] { 0x02, 0x04, 0x20, 50, 0x03, 0x04, 0x02, 0x05, 0x03, 0x05 });
        }

        [Fact]
        public void DeleteOneAndDeleteAllRemoveTheMacrosFromTheDevice()
        {
            WithPage(() =>
            {
                MacroTab();
                Load("2");
                Click("btnDeleteSelectedMacro");
                // Deleting the loaded macro removes only ID 2 from the device and from the ID
                // list.
                Assert.Equal(new ushort[] { 1, 3 }, s.Firmware.Macros.Keys.OrderBy(k => k));
                Assert.Equal(new[] { "1", "3" }, page.listBoxExistMacroID.Items.Cast<string>());
                Click(page.btnClearAllMacro);
                Assert.Empty(s.Firmware.Macros);
                Reload();
                Assert.Empty(page.listBoxExistMacroID.Items);
            }, KeyA, KeyA, KeyA);
        }

        [Fact]
        public void CsvExportThenImportKeepsEveryRowAndSavesTheSameMacro()
        {
            // Move X=3 Y=5, "," pressed, 1.5 s, "," released, left button down and up.
            byte[] macro = { 0x08, 0, 3, 0, 5, 0x02, 54, 0x21, 0x05, 0xDC, 0x03, 54, 0x01, 1, 0x01, 0 };
            WithPage(() =>
            {
                // A unique temporary file name keeps repeated runs from reading an older export;
                // the file is deleted once it has been imported.
                string path = Path.Combine(Path.GetTempPath(), "KeyMacroTests-" + Guid.NewGuid().ToString("N") + ".csv");
                MacroTab();
                Load("1");
                string[] rows = Rows();
                Assert.Equal("3 Mouse Point: X=3, Y=5", rows[0]);
                OnFileDialog(path);
                Click("btnExportCsv");
                Click("btnMacroClear");
                OnFileDialog(path);
                Click("btnReadExistMacroJSON");
                File.Delete(path);
                Assert.Equal(rows, Rows());
                // The device is emptied first, so the single macro found afterwards can only come
                // from saving the imported rows.
                s.Firmware.Macros.Clear();
                Click("btnMacroSearch");
                Assert.True(Ui.Pump(() => Idle("saveWorker") && page.listBoxExistMacroID.Items.Count == 1));
                // The saved bytes equal the seeded bytes, so the CSV round trip loses nothing.
                Assert.Equal(macro, s.Firmware.Macros[1]);
            }, macro);
        }

        [Fact]
        public void AnEmptyMacroIdOrInsertFieldGivesTheCodesMessage()
        {
            WithPage(() =>
            {
                MacroTab();
                page.tbMacroID.Text = "";
                Click(page.btnRecord);
                Key(Keys.A);
                Click(page.btnRecord);
                // The empty ID produces two messages, which the timer closes; btnRecord is enabled
                // again afterwards.
                Assert.True(Ui.Pump(() => Shown.Count == 2 && page.btnRecord.Enabled));
                // The exception from parsing the empty ID, then the failure.
                Assert.StartsWith("System.ArgumentOutOfRangeException", Shown[0]);
                Assert.Equal("create macro fail", Shown[1]);
                Assert.Empty(s.Firmware.Macros);
                Shown.Clear();
                Select(0);
                // An empty value in the delay dialog gives a message and inserts no row, and the
                // dialog is closed here after the failed confirm.
                Ui.OnDialog<DialogIntForm2>(f => { f.tbEditDPIValue.Text = ""; Ui.Raise(f.btnSetDPIStageValue); f.Close(); });
                Event("delayToolStripMenuItem");
                Assert.Equal(new[] { "must not be number" }, Shown);
                // Only the row from the A press recorded earlier remains.
                Assert.Equal(new[] { "1 A" }, Rows());
                Shown.Clear();
            });
        }
    }
}
