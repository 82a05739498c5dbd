/*
 * Exercises the project life cycle: starting, exiting, creating, opening, appending, importing and
 * saving, the prompts about unsaved work, settings applied at start, and the about box. Most tests
 * build an in-process Editor and answer its dialogs through Answers. The first test instead starts
 * the program as a process through Desktop and finds its window by title. Expected titles come
 * from Title, and row counts in saved files are read back with Files.RowsIn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SSChanEdit.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Builds the expected window title: the file name, then " (変更)" when edited is true, then
        /// the program name. For example, Title("a.slp", true) gives "a.slp (変更) - サウンドライナー".
        /// </summary>
        private static string Title(string name, bool edited = false)
        {
            return name + (edited ? " (変更)" : "") + " - サウンドライナー";
        }

        // Jobs 1 and 4: the program, started with a project file, opens its window on that project, and
        // File > Exit (Alt+F, X) ends it after its confirmation.
        [Fact]
        public void StartWithAProjectAndExitFromTheMenu()
        {
            string project = Files.Project(Path.Combine(Files.Folder(), "first.slp"), "a", "b");
            // The path is quoted so that a folder with spaces still arrives as one argument.
            using (var editor = Desktop.Start("\"" + project + "\""))
            {
                try
                {
                    // Finding a window with this exact title shows that the argument's project was
                    // loaded instead of an untitled one.
                    Assert.True(Desktop.Shown(Title("first.slp")));
                    Desktop.Exit();
                    Assert.True(editor.WaitForExit(10000));
                    // Exit code 0 shows the menu path closed the program normally, not the Kill in
                    // finally.
                    Assert.Equal(0, editor.ExitCode);
                }
                finally
                {
                    // The process is killed only if it is still running, for example after a
                    // failed assertion, so no window is left behind.
                    if (!editor.HasExited) editor.Kill();
                }
            }
        }

        // Job 1: saved settings are applied and the voice column lists the engines' voices and presets.
        [Fact]
        public void StartAppliesSettingsAndListsVoices()
        {
            // The preset file sits next to the test assembly before the editor is built, so its
            // Preset1 entry can show up in the voice list. It is deleted after UI.Run returns.
            string preset = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoeFontPreset.json");
            File.WriteAllText(preset, "[{\"Name\":\"Preset1\",\"ID\":\"font-1\"}]");
            UI.Run(() =>
            {
                var settings = Editor.Settings;
                // The settings are reset and then set before the Editor is built, because each
                // assertion below expects them applied at construction.
                settings.Reset();
                settings["BackupMode"] = true;
                settings["ResentFile1"] = "/tmp/recent.slp";
                settings["MainFont"] = new System.Drawing.Font("IPAGothic", 14f);
                using (var editor = new Editor(false))
                {
                    // 14 pt is the size stored above, so the grid's font size shows MainFont was
                    // applied.
                    Assert.Equal(14f, editor.Grid.Font.Size);
                    Assert.True(editor.Get<ToolStripMenuItem>("CyclicPrjSave").Checked);
                    Assert.True(editor.Get<Timer>("BackupProcess").Enabled);
                    Assert.Equal("/tmp/recent.slp", editor.Get<ToolStripMenuItem>("ResentFile1").Text);
                    // Column 6 is the voice column. Its combo items are strings of the form
                    // name/engine, and they include the Preset1 entry from the file written above.
                    var voices = ((DataGridViewComboBoxColumn)editor.Grid.Columns[6]).Items.Cast<string>().ToList();
                    Assert.Contains("Japanese/VOICEVOX", voices);
                    Assert.Contains("English_(America)/SAPI5", voices);
                    Assert.Contains("ユーザ設定音声/CoeFont", voices);
                    Assert.Contains("Preset1/CoeFont", voices);
                    // Starting without a file gives the untitled title.
                    Assert.Equal(Title("(名称未設定)"), editor.Title);
                }
            });
            File.Delete(preset);
        }

        // Job 2 and the unsaved-changes prompt: Cancel keeps the work, Yes saves it first, No drops it.
        [Fact]
        public void NewProjectAsksToSaveUnsavedWork()
        {
            string saved = Path.Combine(Files.Folder(), "saved.slp");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Two rows plus an inserted one make three rows and mark the project edited.
                    // That is the state each prompt answer is checked against.
                    editor.Rows(new Line { Text = "one" }, new Line { Text = "two" });
                    editor.Select(0, 5);
                    editor.Do("InsertLineD_Click");
                    // Cancel leaves all three rows and keeps the edited flag.
                    editor.Do("CreateNewProject_Click", Answers.Message("Cancel"));
                    Assert.Equal(3, editor.Table.Rows.Count);
                    Assert.True(editor.Edited);

                    // Yes saves first, so a save dialog follows the prompt. It is answered by the
                    // second Answers argument.
                    editor.Do("CreateNewProject_Click", Answers.Message("Yes"), Answers.File(saved));
                    Assert.Equal(3, Files.RowsIn(saved));
                    // Once saved, the new project holds a single row and counts as unedited.
                    Assert.Equal(1, editor.Table.Rows.Count);
                    Assert.False(editor.Edited);

                    editor.Do("InsertLineD_Click");
                    // No drops the inserted row without saving. The new project's single row has
                    // Text as an empty string, not DBNull.
                    editor.Do("CreateNewProject_Click", Answers.Message("No"));
                    Assert.Equal(1, editor.Table.Rows.Count);
                    Assert.Equal("", editor.Table.Rows[0]["Text"]);
                    Assert.False(editor.Edited);
                }
            });
        }

        // Job 3: opening projects fills the recent list, newest first, without repeating the top entry;
        // the recent and backup entries open their files. Open asks first to save unsaved work; a file
        // that can't be read is reported and leaves no file name for an overwrite save to write over.
        [Fact]
        public void OpenProjectsAndRecentAndBackupLists()
        {
            string folder = Files.Folder();
            string first = Files.Project(Path.Combine(folder, "a.slp"), "a1", "a2");
            string second = Files.Project(Path.Combine(folder, "b.slp"), "b1");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Reads the text of recent slot i, which is a full path, or an empty string
                    // when the slot is unused.
                    Func<int, string> recent = i => editor.Get<ToolStripMenuItem>("ResentFile" + i).Text;
                    editor.Do("OpenPrjFile_Click", Answers.File(first));
                    Assert.Equal(2, editor.Table.Rows.Count);
                    Assert.Equal("a2", editor.Table.Rows[1]["Text"]);
                    // Start times are stored as TimeSpan values, and the file's second row is
                    // expected at 2 s.
                    Assert.Equal(TimeSpan.FromSeconds(2), editor.Table.Rows[1]["StartTime"]);
                    Assert.Equal(Title("a.slp"), editor.Title);
                    // Opening b.slp twice puts it first only once. The list reads b, a, then an
                    // empty third slot, because a repeat of the top entry is not added again.
                    editor.Do("OpenPrjFile_Click", Answers.File(second));
                    editor.Do("OpenPrjFile_Click", Answers.File(second));
                    Assert.Equal(new[] { second, first, "" }, new[] { recent(1), recent(2), recent(3) });

                    // ResentFile1_Click is called with slot 2 as the sender, so the file it opens
                    // comes from the sender's text. Slot 2 holds a.slp.
                    editor.Call("ResentFile1_Click", new object[] { editor.Get<ToolStripMenuItem>("ResentFile2"), EventArgs.Empty });
                    Assert.Equal("a1", editor.Table.Rows[0]["Text"]);

                    // Committing writes a backup, and BackupFile1's text is that file's path.
                    editor.Do("AcceptCommit_Click");
                    var backup = editor.Get<ToolStripMenuItem>("BackupFile1");
                    Assert.True(File.Exists(backup.Text));
                    // After b.slp is opened, the backup entry brings back the two-row a.slp
                    // contents.
                    editor.Do("OpenPrjFile_Click", Answers.File(second));
                    editor.Call("BackupFile1_Click", new object[] { backup, EventArgs.Empty });
                    Assert.Equal(2, editor.Table.Rows.Count);

                    // The inserted row makes the project edited again. Cancel on the save prompt
                    // keeps the three-row project open.
                    editor.Do("InsertLineD_Click");
                    editor.Do("OpenPrjFile_Click", Answers.File(second), Answers.Message("Cancel"));
                    Assert.Equal(3, editor.Table.Rows.Count);
                    // No drops the edit and opens a.slp, so the project is unedited for the
                    // broken-file step.
                    editor.Do("OpenPrjFile_Click", Answers.File(first), Answers.Message("No"));
                    // Overwriting b.slp with plain text makes it unreadable. After the error is
                    // acknowledged with OK, the title falls back to untitled.
                    File.WriteAllText(second, "not a project");
                    editor.Do("OpenPrjFile_Click", Answers.File(second), Answers.Message("OK"));
                    Assert.Equal(Title("(名称未設定)"), editor.Title);
                }
            });
        }

        // Job 4: save as, overwrite save, and the prompt on close (Cancel stays, Yes saves and closes);
        // File > 終了 ends nothing when its prompt is answered キャンセル or いいえ.
        [Fact]
        public void SaveOverwriteAndClosePrompt()
        {
            string project = Path.Combine(Files.Folder(), "work.slp");
            UI.Run(() =>
            {
                // The editor is built without using so it can be closed part way through and
                // disposed only at the end.
                var editor = new Editor();
                editor.Rows(new Line { Text = "one" });
                // Save as writes one row and names the window after the file.
                editor.Do("SavePrjFile_Click", Answers.File(project));
                Assert.Equal(1, Files.RowsIn(project));
                Assert.Equal(Title("work.slp"), editor.Title);

                editor.Do("InsertLineD_Click");
                // An insertion adds the edited marker to the title.
                Assert.Equal(Title("work.slp", true), editor.Title);
                editor.Do("OverwritePrjFile_Click");
                Assert.Equal(2, Files.RowsIn(project));
                Assert.Equal(Title("work.slp"), editor.Title);
                // After a clean overwrite, answering No to the exit prompt keeps the form open.
                editor.Menu("AppTerm", Answers.Message("No"));
                Assert.True(editor.Form.Visible);

                editor.Do("InsertLineD_Click");
                editor.Menu("AppTerm", Answers.Message("Cancel"));
                Assert.True(editor.Form.Visible);
                // Form.Close goes through editor.Run so the closing prompt can be answered. Cancel
                // keeps the form visible.
                editor.Run("close", editor.Form.Close, Answers.Message("Cancel"));
                Assert.True(editor.Form.Visible);
                // Yes saves before closing, so the file now holds three rows.
                editor.Run("close", editor.Form.Close, Answers.Message("Yes"));
                Assert.False(editor.Form.Visible);
                Assert.Equal(3, Files.RowsIn(project));
                editor.Dispose();
            });
        }

        // Job 5: an appended project lands below the open one, which keeps its file name and counts as
        // edited, so an overwrite goes to the first file (or asks for a name when there is none).
        [Fact]
        public void AppendProject()
        {
            string folder = Files.Folder();
            string first = Files.Project(Path.Combine(folder, "a.slp"), "a1", "a2");
            string second = Files.Project(Path.Combine(folder, "b.slp"), "b1");
            string third = Path.Combine(folder, "c.slp");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Do("OpenPrjFile_Click", Answers.File(first));
                    // Appending b.slp to a.slp gives a1, a2, b1 in that order, and the title keeps
                    // a.slp with the edited marker.
                    editor.Menu("mnu_ProjectAppend", Answers.File(second));
                    Assert.Equal(new[] { "a1", "a2", "b1" }, editor.Table.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Text"]));
                    Assert.Equal(Title("a.slp", true), editor.Title);
                    // Overwrite writes all three rows to a.slp and leaves b.slp with its single
                    // row.
                    editor.Do("OverwritePrjFile_Click");
                    Assert.Equal(3, Files.RowsIn(first));
                    Assert.Equal(1, Files.RowsIn(second));

                    // After a new project there is no file name to keep, so overwrite asks for
                    // one. c.slp gets the new project's single row plus b1, which is two rows.
                    editor.Do("CreateNewProject_Click");
                    editor.Do("mnu_ProjectAppend_Click", Answers.File(second));
                    editor.Do("OverwritePrjFile_Click", Answers.File(third));
                    Assert.Equal(2, Files.RowsIn(third));
                }
            });
        }

        // Job 6: a UTF-8 text file becomes a row a line; an .oxk file's GuideLineData rows become rows.
        [Fact]
        public void ImportTextAndOxk()
        {
            string folder = Files.Folder();
            string text = Path.Combine(folder, "lines.txt");
            // The text file has a BOM (UTF8Encoding(true)) and a trailing newline. Two rows are
            // expected, so the BOM is not part of the first line and the last newline adds no
            // empty row.
            File.WriteAllText(text, "一行目\n二行目\n", new UTF8Encoding(true));
            string oxk = Path.Combine(folder, "guide.oxk");
            File.WriteAllText(oxk, "<Oxk><GuideLineData><Id>7</Id><Start>1500</Start><Text>{a}案内{b}です</Text><Memo>字幕</Memo></GuideLineData></Oxk>");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Do("Import_Txt_Click", Answers.File(text));
                    Assert.Equal(2, editor.Table.Rows.Count);
                    var row = editor.Table.Rows[1];
                    // Imported rows are enabled, numbered from 1 as strings, start at zero, have
                    // type 音声ガイド and an empty Wave.
                    Assert.Equal(new object[] { true, "2", TimeSpan.Zero, "音声ガイド", "二行目", "" }, new[] { row["Enabled"], row["ID"], row["StartTime"], row["msgType"], row["Text"], row["Wave"] });
                    Assert.True(editor.Edited);

                    // No answers the prompt before the import. The single row left afterwards
                    // shows the earlier rows were replaced, not kept.
                    editor.Do("Import_Oxk_Click", Answers.Message("No"), Answers.File(oxk));
                    row = editor.Table.Rows.Cast<System.Data.DataRow>().Single();
                    // Id 7 becomes ID "7" and Start 1500 becomes 1.5 s, so Start is read as
                    // milliseconds. The {a} and {b} markers are removed from the text, and Memo
                    // becomes the row type.
                    Assert.Equal(new object[] { true, "7", TimeSpan.FromSeconds(1.5), "字幕", "案内です", "" }, new[] { row["Enabled"], row["ID"], row["StartTime"], row["msgType"], row["Text"], row["Wave"] });
                }
            });
        }

        // Job 20: the about box names the version and NAudio.
        [Fact]
        public void AboutBox()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Message texts are gathered into seen, and Single requires exactly one
                    // message box.
                    var seen = new List<string>();
                    editor.Do("sVersionDialog_Click", Answers.Message("OK", seen));
                    Assert.Contains("サウンドライナー v1.0.0.0", seen.Single());
                    Assert.Contains("NAudio", seen.Single());
                }
            });
        }
    }
}
