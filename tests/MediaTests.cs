/*
 * Drives the editor's media controls and check mode, then checks the Windows Media Player control,
 * the play list and the status texts that result. Each test first builds its files in the folder
 * from Files.Folder, then opens one Editor inside UI.Run and disposes it at the end. Every step
 * starts from the state the step before it left. Seeks assume the player is playing or paused at
 * the earlier position, and the second check-mode run reuses the first run's rows and loaded
 * movie.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WMPLib;
using Xunit;

namespace SSChanEdit.Tests
{
    public class MediaTests
    {
        // Job 15: open a movie, play/pause/stop, back and forward 5 s, the seek bar, a typed time, the
        // row's time, volume, a caption file; chapters and DVD menus; the time label and status follow.
        [Fact]
        public void MediaControls()
        {
            string folder = Files.Folder();
            // The movie is a 20 s wave, so the seek bar's Maximum of 20 checked below means one
            // bar step per second.
            string movie = Files.Wave(Path.Combine(folder, "movie.wav"), 20, 8000);
            string caption = Path.Combine(folder, "caption.smi");
            // The caption file only has to exist with a minimal SAMI body, because the test checks
            // only that its path reaches the player.
            File.WriteAllText(caption, "<SAMI></SAMI>");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    var player = editor.Form.MediaWindow;
                    Func<string, Button> button = name => editor.Get<Button>(name);
                    editor.Run("open", () => button("Video_Open").PerformClick(), Answers.File(movie));
                    Assert.Equal("file://" + movie, player.URL);
                    UI.Pump(200);
                    Assert.Equal(20, editor.Get<TrackBar>("TimeSelector").Maximum);

                    button("VideoPlay").PerformClick();
                    UI.Pump(400);
                    Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                    // The mode label is expected to copy the player's own status string exactly.
                    Assert.Equal(player.status, editor.Get<ToolStripStatusLabel>("modeStatus").Text);
                    // F3 skips forward 5 s. After about 0.4 s of play the position is near 5.4,
                    // and the range leaves room for playback between the key press and the read.
                    editor.Key(Keys.F3);
                    Assert.InRange(player.Ctlcontrols.currentPosition, 5.2, 7);
                    // Two F1 presses each step back 5 s from about 5.4. The 0 to 1 range shows
                    // that stepping past the start stops at or near 0.
                    editor.Key(Keys.F1);
                    editor.Key(Keys.F1);
                    Assert.InRange(player.Ctlcontrols.currentPosition, 0, 1);
                    // The time-search dialog gets +00:00:12.000 typed in and should seek to 12 s.
                    // The range allows for play during the call.
                    editor.Menu("TimeSearch", Answers.Input(d => d.ValueT.Text = "+00:00:12.000"));
                    Assert.InRange(player.Ctlcontrols.currentPosition, 12, 13);
                    UI.Pump(1100);
                    // After about 1.1 s more of play from 12 s, the time label should read about
                    // 13 s. Because it goes through TimeSpan.Parse, its text must be in a form
                    // TimeSpan accepts.
                    Assert.InRange(TimeSpan.Parse(editor.Get<ToolStripStatusLabel>("TimeLabel").Text).TotalSeconds, 13, 15);

                    button("VideoPause").PerformClick();
                    Assert.Equal(WMPPlayState.wmppsPaused, player.playState);
                    // Row 0 starts at 8 s, and time warp from the selected cell is expected to
                    // seek to exactly 7 s. An exact match is possible because playback is paused.
                    editor.Rows(new Line { Start = 8 });
                    editor.Select(0, 5);
                    editor.Menu("TimeWarp");
                    Assert.Equal(7, player.Ctlcontrols.currentPosition);
                    // Setting Value by code does not raise the TrackBar's Scroll event, so the
                    // handler is run by name. Bar value 10 is expected to give position 8.
                    editor.Get<TrackBar>("TimeSelector").Value = 10;
                    editor.Do("TimeSelector_Scroll");
                    Assert.Equal(8, player.Ctlcontrols.currentPosition);
                    button("Video_Stop").PerformClick();
                    Assert.Equal(WMPPlayState.wmppsStopped, player.playState);
                    // The Media menu's play and stop act like the buttons, and stop also sets the
                    // position back to 0.
                    editor.Menu("Media_Play");
                    Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                    editor.Menu("Media_Stop");
                    Assert.Equal(0, player.Ctlcontrols.currentPosition);

                    editor.Get<TrackBar>("SoundVol").Value = 30;
                    // As with the seek bar, the Scroll handler is run by name. The bar value 30
                    // goes to the player's volume unchanged.
                    editor.Do("SoundVol_Scroll");
                    Assert.Equal(30, player.settings.volume);
                    editor.Menu("ReadSRT", Answers.File(caption));
                    Assert.Equal(caption, player.closedCaption.SAMIFileName);
                    // The chapter and DVD commands run against a plain wave file, and the next
                    // assertion requires that they leave the loaded URL as it was.
                    foreach (var item in new[] { "RevCapter", "FwdCapter", "Menu_DVD_Root", "Menu_DVD_Title", "ReadDisk" }) editor.Menu(item);
                    Assert.Equal("file://" + movie, player.URL);
                    // ReadMovie is given the caption file, and the player's URL follows whatever
                    // path was chosen.
                    editor.Menu("ReadMovie", Answers.File(caption));
                    Assert.Equal("file://" + caption, player.URL);
                }
            });
        }

        // Job 16: in check mode each enabled row fires at its start time: captions and guide texts are
        // shown and guide waves played; with "stop earlier clips" only the latest keeps playing. Empty
        // (DBNull) text and wave cells do not stop it at their row.
        [Fact]
        public void CheckModeFiresRowsAtTheirTimes()
        {
            string folder = Files.Folder();
            string movie = Files.Wave(Path.Combine(folder, "movie.wav"), 10, 8000);
            string clip = Files.Wave(Path.Combine(folder, "clip.wav"), 3, 8000);
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Row 2 at 0.35 s is disabled, so its text must never reach the guide box. Row
                    // 3 at 0.4 s fires last, so its text is the one left in GuideText.
                    editor.Rows(new Line { Type = "字幕", Text = "cap" }, new Line { Start = 0.3, Text = "guide", Wave = clip },
                        new Line { Start = 0.35, Text = "off", Enabled = false }, new Line { Start = 0.4, Text = "second", Wave = clip });
                    // The cells are set to DBNull after Rows, so playback meets raw DBNull values
                    // instead of empty strings.
                    editor.Table.Rows[0]["Wave"] = DBNull.Value;
                    editor.Table.Rows[1]["Text"] = DBNull.Value;
                    // The PlayList object is taken once, and its Count is read after each run to
                    // see how many waves are still playing.
                    var playing = (System.Collections.IList)editor.Socket("PlayList");
                    editor.Do("ReadMovie_Click", Answers.File(movie));
                    editor.Select(0, 2);
                    editor.Key(Keys.F11);
                    // F11 with a selection switches to check mode. The state box text is compared
                    // literally.
                    Assert.Equal("確認モード", editor.Get<TextBox>("StateText").Text);
                    editor.Do("VideoPlay_Click");
                    // After 1.2 s every row up to 0.4 s has fired. The caption box holds row 0's
                    // text, and both clip waves, from rows 1 and 3, are counted in the play list.
                    UI.Pump(1200);
                    Assert.Equal("cap", editor.Get<TextBox>("CaptionText").Text);
                    Assert.Equal("second", editor.Get<TextBox>("GuideText").Text);
                    Assert.Equal(2, playing.Count);

                    editor.Do("VideoStop_Click");
                    // Toggling this item turns on stopping earlier clips, so the same selection
                    // and run now leave a single wave playing.
                    editor.Menu("UnFollowDuplicateWave");
                    editor.Select(0, 2);
                    editor.Do("VideoPlay_Click");
                    UI.Pump(1200);
                    Assert.Equal(1, playing.Count);
                    // A second F11 returns to edit mode.
                    editor.Key(Keys.F11);
                    Assert.Equal("編集モード", editor.Get<TextBox>("StateText").Text);
                }
            });
        }
    }
}
