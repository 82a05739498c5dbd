/*
 * Checks settings that outlast one editor or one process: the grid font, backup mode and its
 * reset, the cyclic backup timer, and the .slp file association. GridFontSurvivesRestart closes,
 * reloads and rebuilds the editor inside the test process. ResetSettingsRestartsTheProgram starts
 * real processes through Desktop and reads their stored user.config text.
 * BackupResetAndAssociation writes keys under ClassesRoot and deletes them at its end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SSChanEdit.Tests
{
    public class SettingsTests
    {
        // Job 19: the grid font is kept across runs (and the recording window's font is left alone).
        [Fact]
        public void GridFontSurvivesRestart()
        {
            UI.Run(() =>
            {
                var editor = new Editor();
                // The recording font's size is saved before the change so it can be compared after
                // the reload.
                float recordingFont = ((Font)Editor.Settings["RecFont"]).Size;
                editor.Menu("changeFont", Answers.FontSize(16));
                Assert.Equal(16f, editor.Grid.Font.Size);
                editor.Run("close", editor.Form.Close, Answers.Message("Yes"));
                editor.Dispose();
                // Reload runs before the second editor is built, so that editor starts from the
                // stored settings.
                Editor.Settings.Reload();
                Assert.Equal(recordingFont, ((Font)Editor.Settings["RecFont"]).Size);
                using (var restarted = new Editor(false))
                {
                    Assert.Equal(16f, restarted.Grid.Font.Size);
                }
            });
        }

        // Job 19: resetting the settings (Settings > 初期化, confirmed) restores their defaults and
        // restarts the program.
        [Fact]
        public void ResetSettingsRestartsTheProgram()
        {
            string untitled = "(名称未設定) - サウンドライナー";
            string settings = Path.Combine(Desktop.Data, "SSChanEdit");
            // Takes the newest user.config anywhere below the data folder, ordered by last write
            // time, and returns its XML text for the regex checks.
            Func<string> stored = () => File.ReadAllText(new DirectoryInfo(settings).GetFiles("user.config", SearchOption.AllDirectories).OrderBy(f => f.LastWriteTime).Last().FullName);
            using (var first = Desktop.Start())
            {
                Assert.True(Desktop.Shown(untitled));
                // Alt+O opens the settings menu and b toggles backup mode. The sleep gives the
                // menu time to open before the key arrives.
                Desktop.Type("key alt+o sleep 1 key b");
                Desktop.Exit();
                Assert.True(first.WaitForExit(10000));
            }
            // [^<]* allows attributes and spacing between the setting's name and its value
            // element, but no other element in between.
            Assert.Matches("name=\"BackupMode\"[^<]*<value>True</value>", stored());
            using (var second = Desktop.Start())
            {
                Assert.True(Desktop.Shown(untitled));
                Desktop.Type("key alt+o sleep 1 key r");
                // The 最終確認 confirmation appears first and 初期化完了 after the reset. Return accepts
                // each one.
                Assert.True(Desktop.Shown("最終確認"));
                Desktop.Type("key Return");
                Assert.True(Desktop.Shown("初期化完了"));
                Desktop.Type("key Return");
                Desktop.Exit();
                Assert.True(second.WaitForExit(10000));
            }
            // The reset started the program again, so an untitled window is shown after the second
            // process exits. Closing it leaves BackupMode stored as False.
            Assert.True(Desktop.Shown(untitled));
            Desktop.Exit();
            Assert.Matches("name=\"BackupMode\"[^<]*<value>False</value>", stored());
        }

        // Job 19: cyclic backup on and off (on backs up at once), backup now from the status bar, the
        // settings reset's confirmation, and the .slp file association.
        [Fact]
        public void BackupResetAndAssociation()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Text = "backed up" });
                    var backup = editor.Get<ToolStripMenuItem>("BackupFile1");
                    // Turning cyclic backup on enables the timer, stores the mode and writes a
                    // backup right away, so the row's text is already in the file.
                    editor.Menu("CyclicPrjSave");
                    Assert.True(editor.Get<Timer>("BackupProcess").Enabled);
                    Assert.Equal(true, Editor.Settings["BackupMode"]);
                    Assert.Contains("backed up", File.ReadAllText(backup.Text));
                    editor.Menu("CyclicPrjSave");
                    Assert.False(editor.Get<Timer>("BackupProcess").Enabled);
                    Assert.Equal(false, Editor.Settings["BackupMode"]);

                    // The backup file is deleted first, so its return shows the status-bar click
                    // wrote it.
                    File.Delete(backup.Text);
                    editor.Call("BackupStatus_MouseDown", new object[] { editor.Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    Assert.True(File.Exists(backup.Text));
                    Assert.StartsWith("自動バックアップを実行しました", editor.Get<ToolStripStatusLabel>("BackupStatus").Text);

                    Editor.Settings["ResentFile1"] = "kept.slp";
                    // No on the reset prompt leaves the settings as they were.
                    editor.Menu("InitConfig", Answers.Message("No"));
                    Assert.Equal("kept.slp", Editor.Settings["ResentFile1"]);

                    editor.Menu("AppExecLink_Set");
                    // .slp maps to SSChanEdit, and its open command quotes both the executable and
                    // %1 so paths with spaces stay whole.
                    Assert.Equal("SSChanEdit", Registry.ClassesRoot.OpenSubKey(".slp").GetValue(""));
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", Registry.ClassesRoot.OpenSubKey("SSChanEdit\\shell\\open\\command").GetValue(""));
                    // Both keys are removed so the machine's associations are left as they were
                    // found.
                    Registry.ClassesRoot.DeleteSubKeyTree(".slp");
                    Registry.ClassesRoot.DeleteSubKeyTree("SSChanEdit");
                }
            });
        }
    }
}
