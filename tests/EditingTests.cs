/*
 * Each test builds an Editor inside UI.Run, loads rows with Rows(Line...), then acts through
 * Select, Key, Input, Do or Call, handing over scripted answers for the dialogs and messages those
 * actions open. It checks the results in the editor's DataTable, the grid's current cell and cell
 * colors, and the Edited flag. Steps within a test run in order and each builds on the rows the
 * previous one left, so moving or dropping a step changes the indexes that follow. Grid columns
 * are addressed by number: 0 the Enabled flag, 1 ID, 2 start time, 4 type, 5 text, 6 voice and 7
 * wave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SSChanEdit.Tests
{
    public class EditingTests
    {
        /// <summary>
        /// Collects the Text of each row the table still holds, skipping rows marked Deleted;
        /// reading a column of a deleted DataRow throws, and deleted rows are not what the grid
        /// shows.
        /// </summary>
        private static string[] Texts(Editor editor)
        {
            return editor.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => (string)r["Text"]).ToArray();
        }

        // Job 7: insert above (Alt+Up) and below, delete, merge into the row above, swap keeping the whole
        // row; after a merge the swaps act on the rows shown; an empty (DBNull) text merges as empty.
        [Fact]
        public void RowCommands()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // The middle row carries an end time of 4 s and a voice so that the later
                    // swaps can show those values moving with the row.
                    editor.Rows(new Line { Text = "a" }, new Line { Text = "b", End = 4, Voice = "Japanese/VOICEVOX" }, new Line { Text = "c" });
                    editor.Select(1, 5);
                    // With row 1 ("b") current, Alt+Up puts an empty row above it, so "b" moves to
                    // index 2.
                    editor.Key(Keys.Alt | Keys.Up);
                    Assert.Equal(new[] { "a", "", "b", "c" }, Texts(editor));
                    editor.Select(3, 5);
                    // Row 3 is now "c"; Alt+Down adds an empty row after it, the new last row,
                    // which starts out enabled.
                    editor.Key(Keys.Alt | Keys.Down);
                    Assert.Equal(new[] { "a", "", "b", "c", "" }, Texts(editor));
                    Assert.Equal(true, editor.Table.Rows[4]["Enabled"]);

                    editor.Select(1, 5);
                    // A "No" answer leaves all five rows; the "Yes" that follows removes row 1,
                    // the empty row inserted above "b".
                    editor.Do("DeleteLine_Click", Answers.Message("No"));
                    Assert.Equal(5, Texts(editor).Length);
                    editor.Do("DeleteLine_Click", Answers.Message("Yes"));
                    Assert.Equal(new[] { "a", "b", "c", "" }, Texts(editor));

                    editor.Select(2, 5);
                    // Merging row 2 ("c") into row 1 ("b") joins the two texts with CRLF and
                    // removes row 2, leaving three rows shown.
                    editor.Do("MergeLine_Click");
                    Assert.Equal(new[] { "a", "b\r\nc", "" }, Texts(editor));
                    editor.Select(2, 5);
                    // Swapping the empty row 2 up gives a, "", b\r\nc; indexes here count only the
                    // rows shown, not the merged-away row.
                    editor.Do("SwapLineU_Click");
                    Assert.Equal(new[] { "a", "", "b\r\nc" }, Texts(editor));
                    editor.Select(1, 5);
                    // This swaps the empty row back down, giving a, b\r\nc, ""; the next step
                    // relies on that order.
                    editor.Do("SwapLineD_Click");

                    editor.Select(1, 5);
                    editor.Do("SwapLineU_Click");
                    Assert.Equal(new[] { "b\r\nc", "a", "" }, Texts(editor));
                    // The row now at index 0 still has End = 4 s and the voice, so a swap moves
                    // every column, not only the text.
                    var moved = editor.Table.Rows[0];
                    Assert.Equal(TimeSpan.FromSeconds(4), moved["EndTime"]);
                    Assert.Equal("Japanese/VOICEVOX", moved["VoiceType"]);
                    editor.Select(0, 5);
                    editor.Do("SwapLineD_Click");
                    Assert.Equal(new[] { "a", "b\r\nc", "" }, Texts(editor));
                    Assert.Equal("Japanese/VOICEVOX", editor.Table.Rows[1]["VoiceType"]);
                    Assert.True(editor.Edited);

                    // Setting DBNull here checks that the merge treats a null text as "" and gives
                    // "b\r\nc" + "\r\n" + "".
                    editor.Table.Rows[2]["Text"] = DBNull.Value;
                    editor.Select(2, 5);
                    editor.Do("MergeLine_Click");
                    Assert.Equal(new[] { "a", "b\r\nc\r\n" }, Texts(editor));
                }
            });
        }

        // Job 7: cell editing as a user does it, through the grid's own mouse and key handling: a
        // double-click, Enter or Shift+Enter edits the current cell once and keeps the value (ID and
        // text inline, the flag toggled, times by the dialog, the type by its list, the wave by the file
        // dialog), no other row changes, an inline box left open stays with its row when rows are
        // inserted or deleted, and Up/Down move one row and stop at the ends.
        [Fact]
        public void CellEditing()
        {
            // A 0.1 s wave file is made before UI.Run so the file dialog can later be answered
            // with a real path.
            string wave = Files.Wave(Path.Combine(Files.Folder(), "w.wav"), 0.1);
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { ID = "1", Text = "a", Start = 3 }, new Line { ID = "2", Text = "b" }, new Line { ID = "3", Text = "c" });
                    var row = editor.Table.Rows[0];
                    // Unlike Texts, this reads the ID of every row without skipping deleted ones.
                    Func<string[]> ids = () => editor.Table.Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray();

                    // A click into the current text cell opens Mono's box; an edit there marks the
                    // project too.
                    editor.Select(1, 5);
                    editor.Input(1, 5, "click 1 type z");
                    // EndEdit commits the open inline box, so the typed "z" only reaches the table
                    // after this call.
                    editor.Grid.EndEdit();
                    Assert.Equal("z", editor.Table.Rows[1]["Text"]);
                    Assert.True(editor.Edited);

                    // Two clicks 60 ms apart make a double-click on the first row's text; the
                    // typing goes into the box it opens.
                    editor.Input(0, 5, "click --repeat 2 --delay 60 1");
                    editor.Input(0, 5, "type x");
                    editor.Grid.EndEdit();
                    Assert.Equal("x", row["Text"]);
                    Assert.True(editor.Edited);

                    editor.Select(0, 0);
                    // Shift+Enter on row 0's flag turns it from enabled to disabled, the first
                    // false in the check below.
                    editor.Input(0, 0, "key shift+Return");
                    // A double-click turns a flag over once, and a plain click leaves it.
                    editor.Input(1, 0, "click --repeat 2 --delay 60 1");
                    editor.Input(2, 0, "click 1");
                    Assert.Equal(new object[] { false, false, true }, editor.Table.Rows.Cast<DataRow>().Select(r => r["Enabled"]));
                    // Disabling row 1 also turns its text cell gray.
                    Assert.Equal(Color.Gray, editor.Grid.Rows[1].Cells[5].Style.BackColor);

                    editor.Select(0, 2);
                    // The dialog shows the 3 s start as "+00:00:03.000"; the new "+00:01:02.500"
                    // is 60 + 2.5 = 62.5 s.
                    editor.Input(0, 2, "click --repeat 2 --delay 60 1",
                        Answers.Input(d => { Assert.Equal("+00:00:03.000", d.ValueT.Text); d.ValueT.Text = "+00:01:02.500"; }));
                    Assert.Equal(TimeSpan.FromSeconds(62.5), row["StartTime"]);
                    // A single click on the time cell afterwards opens no inline editing, since
                    // times are changed only through the dialog.
                    editor.Input(0, 2, "click 1");
                    Assert.False(editor.Grid.IsCurrentCellInEditMode);

                    // A click into the current cell opens Mono's inline box; its text stays in its own row.
                    editor.Select(1, 1);
                    editor.Input(1, 1, "click 1");
                    // The box is open on row 1's ID ("2") while a row is inserted above it; after
                    // EndEdit the new row must hold "" and "2" must stay on its own row, now index
                    // 2.
                    editor.Do("InsertLineU_Click");
                    editor.Grid.EndEdit();
                    Assert.Equal(new[] { "1", "", "2", "3" }, ids());
                    editor.Select(2, 1);
                    editor.Input(2, 1, "click 1");
                    // The box is open on row 2 ("2") when that row is deleted; EndEdit afterwards
                    // must leave row "3" unchanged.
                    editor.Do("DeleteLine_Click", Answers.Message("Yes"));
                    editor.Grid.EndEdit();
                    Assert.Equal(new[] { "1", "", "3" }, ids());

                    editor.Select(0, 4);
                    // Choosing list entry 1 in the type dialog sets only row 0; row 1's type stays
                    // "".
                    editor.Input(0, 4, "key Return", Answers.Input(d => Answers.Control<ComboBox>(d, "ValueSl").SelectedIndex = 1));
                    Assert.Equal(new[] { "字幕", "" }, new[] { row["msgType"], editor.Table.Rows[1]["msgType"] });

                    editor.Select(0, 7);
                    editor.Input(0, 7, "key shift+Return", Answers.File(wave));
                    Assert.Equal(wave, row["Wave"]);

                    // The click handler is called directly for column 6 of row 1, which makes that
                    // cell current and puts it in edit mode.
                    editor.Call("ProjectData_CellClick", new object[] { editor.Grid, new DataGridViewCellEventArgs(6, 1) });
                    Assert.Equal(6, editor.Grid.CurrentCell.ColumnIndex);
                    Assert.True(editor.Grid.IsCurrentCellInEditMode);
                    // CancelEdit then EndEdit close the cell without a change, so the key tests
                    // below start with no open editor.
                    editor.Grid.CancelEdit();
                    editor.Grid.EndEdit();

                    editor.Select(0, 5);
                    editor.Input(0, 5, "key Down");
                    Assert.Equal(1, editor.Grid.CurrentCell.RowIndex);
                    // Two Downs from row 1 stop at row 2, the last row, and do not wrap or add a
                    // row.
                    editor.Input(1, 5, "key Down key Down");
                    Assert.Equal(2, editor.Grid.CurrentCell.RowIndex);
                    editor.Input(2, 5, "key Up");
                    Assert.Equal(1, editor.Grid.CurrentCell.RowIndex);
                }
            });
        }

        // The time dialog's checks: an unfilled digit, a missing sign and 60 or more seconds are refused;
        // "-" negates.
        [Fact]
        public void TimeDialogChecks()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // A single row starting at 20 s is selected as a whole row, which
                    // SetTimeOffset_Click needs.
                    editor.Rows(new Line { Start = 20 });
                    editor.Grid.Rows[0].Selected = true;
                    var seen = new List<string>();
                    // Each refused entry is followed by one message, recorded in seen and answered
                    // OK, and the dialog then asks again; the last entry, −10.25 s, gives 20 −
                    // 10.25 = 9.75 s.
                    editor.Do("SetTimeOffset_Click",
                        Answers.Input(d => d.ValueT.Text = "+00:00:1"), Answers.Message("OK", seen),
                        Answers.Input(d => d.ValueT.Text = "000:00:10.000"), Answers.Message("OK", seen),
                        Answers.Input(d => d.ValueT.Text = "+00:00:75.000"), Answers.Message("OK", seen),
                        Answers.Input(d => d.ValueT.Text = "-00:00:10.250"));
                    Assert.Contains("未入力の桁", seen[0]);
                    Assert.Contains("＋あるいは－", seen[1]);
                    Assert.Contains("範囲を超えて", seen[2]);
                    Assert.Equal(TimeSpan.FromSeconds(9.75), editor.Table.Rows[0]["StartTime"]);
                }
            });
        }

        // Job 8: a commit writes a backup and sets the point that undo returns to.
        [Fact]
        public void CommitAndUndo()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Text = "before" });
                    editor.Table.Rows[0]["Text"] = "committed";
                    // The commit is made after the text becomes "committed", so the backup and the
                    // undo point hold that value, not "before".
                    editor.Do("AcceptCommit_Click");
                    // The backup path is read from the text of the BackupFile1 menu item.
                    string backup = editor.Get<ToolStripMenuItem>("BackupFile1").Text;
                    Assert.Contains("committed", File.ReadAllText(backup));

                    editor.Table.Rows[0]["Text"] = "after";
                    // Answering "No" to the undo question leaves the edit in place; "Yes" returns
                    // to the committed text, not the text first loaded.
                    editor.Do("EditUndo_Click", Answers.Message("No"));
                    Assert.Equal("after", editor.Table.Rows[0]["Text"]);
                    editor.Do("EditUndo_Click", Answers.Message("Yes"));
                    Assert.Equal("committed", editor.Table.Rows[0]["Text"]);
                }
            });
        }

        // Job 9: the offset is added to the selected rows only; with none selected a warning is shown.
        [Fact]
        public void ShiftSelectedStartTimes()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Start = 1 }, new Line { Start = 2 }, new Line { Start = 3 });
                    // With no row selected the command shows exactly one message, which Single
                    // also checks.
                    editor.Grid.ClearSelection();
                    var seen = new List<string>();
                    editor.Do("SetTimeOffset_Click", Answers.Message("OK", seen));
                    Assert.Contains("行全体を選んで", seen.Single());

                    editor.Grid.Rows[0].Selected = true;
                    editor.Grid.Rows[2].Selected = true;
                    // Only rows 0 and 2 are selected: 1 + 1.5 = 2.5 and 3 + 1.5 = 4.5, while row 1
                    // stays at 2 s.
                    editor.Do("SetTimeOffset_Click", Answers.Input(d => d.ValueT.Text = "+00:00:01.500"));
                    Assert.Equal(new[] { 2.5, 2, 4.5 }, editor.Table.Rows.Cast<DataRow>().Select(r => ((TimeSpan)r["StartTime"]).TotalSeconds));
                }
            });
        }

        // Job 10: move every wave to another folder, assign waves from a folder by either rule (a row with
        // an empty (DBNull) ID gets none by ID), clear one.
        [Fact]
        public void WavePaths()
        {
            // Three folders: one holding s1.wav, one with names that carry numbers in different
            // forms, and one with a number followed by a suffix.
            string folder = Files.Folder(), numbered = Files.Folder(), suffixed = Files.Folder();
            Files.Wave(Path.Combine(folder, "s1.wav"), 0.05);
            foreach (var name in new[] { "2.wav", "003.wav", "TTS_4.wav" })
                Files.Wave(Path.Combine(numbered, name), 0.05);
            Files.Wave(Path.Combine(suffixed, "04-take.wav"), 0.05);
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { ID = "s1", Wave = "/old/s1.wav" }, new Line { Wave = "/old/gone.wav" }, new Line(), new Line(), new Line());
                    // Each wave keeps its file name and takes the new folder, even where that file
                    // is not there (gone.wav), which turns that wave cell red; an empty wave stays
                    // "".
                    editor.Do("FolderAllChange_Click", Answers.Folder(folder));
                    Assert.Equal(Path.Combine(folder, "s1.wav"), editor.Table.Rows[0]["Wave"]);
                    Assert.Equal(Path.Combine(folder, "gone.wav"), editor.Table.Rows[1]["Wave"]);
                    Assert.Equal(Color.Red, editor.Grid.Rows[1].Cells[7].Style.BackColor);
                    Assert.Equal("", editor.Table.Rows[2]["Wave"]);

                    // The first clear runs with no wave cell selected; only the second, with row
                    // 0's wave cell current, is checked to empty it.
                    editor.Do("ClearWave_Click");
                    editor.Select(0, 7);
                    editor.Do("ClearWave_Click");
                    Assert.Equal("", editor.Table.Rows[0]["Wave"]);
                    editor.Table.Rows[2]["ID"] = DBNull.Value;
                    // Answering "Yes" assigns by ID: row 0 ("s1") gets s1.wav again, and row 1
                    // keeps gone.wav.
                    editor.Do("WaveAutoAssign_Click", Answers.Folder(folder), Answers.Message("Yes"));
                    Assert.Equal(Path.Combine(folder, "s1.wav"), editor.Table.Rows[0]["Wave"]);
                    Assert.Equal(Path.Combine(folder, "gone.wav"), editor.Table.Rows[1]["Wave"]);

                    // Answering "No" picks the other rule; after both folders the rows hold 2.wav,
                    // 003.wav, TTS_4.wav and 04-take.wav, while row 0 keeps s1.wav.
                    editor.Do("WaveAutoAssign_Click", Answers.Folder(numbered), Answers.Message("No"));
                    editor.Do("WaveAutoAssign_Click", Answers.Folder(suffixed), Answers.Message("No"));
                    Assert.Equal(new[] { "s1.wav", "2.wav", "003.wav", "TTS_4.wav", "04-take.wav" },
                        editor.Table.Rows.Cast<DataRow>().Select(r => Path.GetFileName((string)r["Wave"])));
                }
            });
        }

        // Job 11: out-of-order start times and missing (not empty) wave paths turn red, with a message.
        [Fact]
        public void ValidityCheck()
        {
            string wave = Files.Wave(Path.Combine(Files.Folder(), "ok.wav"), 0.05);
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Start times run 10, 30, 20, 40, 50, so row 2 (20 s) falls behind row 1; row
                    // 3 is disabled and also points to a missing file.
                    editor.Rows(new Line { Start = 10, Wave = wave }, new Line { Start = 30, Wave = "" }, new Line { Start = 20, Wave = "/missing.wav" },
                        new Line { Start = 40, Enabled = false, Wave = "/missing.wav" }, new Line { Start = 50 });
                    var seen = new List<string>();
                    // F9 is delivered straight to the grid's key handler, which shows a single
                    // message.
                    editor.Call("ProjectData_KeyDown", new object[] { editor.Grid, new KeyEventArgs(Keys.F9) }, Answers.Message("OK", seen));
                    Assert.Contains("整合性がとれていません", seen.Single());
                    Func<int, int, Color> color = (row, column) => editor.Grid.Rows[row].Cells[column].Style.BackColor;
                    // In the start column the out-of-order row turns red, while the disabled row
                    // shows gray instead.
                    Assert.Equal(new[] { Color.White, Color.Red, Color.Gray }, new[] { color(1, 2), color(2, 2), color(3, 2) });
                    Assert.Equal(new[] { Color.White, Color.Red, Color.Gray }, new[] { color(0, 7), color(2, 7), color(3, 7) });
                    // Row 1's empty wave path is not marked red; only a path that is set but not
                    // found counts as missing.
                    Assert.NotEqual(Color.Red, color(1, 7));

                    // A second Rows call loads a fresh, ordered set with a real file and no wave,
                    // for which the menu check shows one message.
                    editor.Rows(new Line { Start = 1, Wave = wave }, new Line { Start = 2 });
                    seen.Clear();
                    editor.Do("FileValidateCheck_Click", Answers.Message("OK", seen));
                    Assert.Contains("問題はありません", seen.Single());
                }
            });
        }

        // Job 17: F2 stamps the player's time into the row (an edit to save) and moves to the next enabled row.
        [Fact]
        public void StampMediaTime()
        {
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line(), new Line { Enabled = false }, new Line());
                    // The player's position is set to 75.4 s; the 250 ms pump gives the status
                    // label time to update, and it shows whole seconds.
                    editor.Form.MediaWindow.Ctlcontrols.currentPosition = 75.4;
                    UI.Pump(250);
                    Assert.Equal("00:01:15", editor.Get<ToolStripStatusLabel>("TimeLabel").Text);
                    editor.Select(0, 5);
                    // F2 stamps 75 s into row 0, dropping the fraction, and moves past the
                    // disabled row 1 to row 2.
                    editor.Key(Keys.F2);
                    Assert.Equal(TimeSpan.FromSeconds(75), editor.Table.Rows[0]["StartTime"]);
                    Assert.True(editor.Edited);
                    Assert.Equal(2, editor.Grid.CurrentCell.RowIndex);
                }
            });
        }
    }
}
