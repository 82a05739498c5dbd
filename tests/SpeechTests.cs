/*
 * Checks speech and wave features: text-to-speech per row, recording and external editing of row
 * waves, playing a row's wave, and the command-line TTS writer. Rate reads a WAV's sample rate
 * with NAudio, which lets assertions tell apart outputs at 44100 and 22050 Hz. CoeFontKeys builds
 * a dialog answer for the CoeFont settings. The recording test drives the recording window with
 * callbacks that return false until they are done, and they keep their progress in a Stopwatch and
 * a size counter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace SSChanEdit.Tests
{
    public class SpeechTests
    {
        /// <summary>
        /// Reads only the header's sample rate. A file that is not a valid WAV makes WaveFileReader
        /// throw, which the regeneration check relies on.
        /// </summary>
        private static int Rate(string wave)
        {
            using (var reader = new WaveFileReader(wave)) return reader.WaveFormat.SampleRate;
        }

        /// <summary>
        /// Returns an Answer that fills the access key, client key and voice UUID boxes, presses
        /// accept, and returns true to mark the dialog as handled.
        /// </summary>
        private static Answer CoeFontKeys(string access, string secret, string font)
        {
            return dialog =>
            {
                Answers.Control<TextBox>(dialog, "CoeFontAccessKey").Text = access;
                Answers.Control<TextBox>(dialog, "CoeFontClientKey").Text = secret;
                Answers.Control<TextBox>(dialog, "CoeFontVoiceUUID").Text = font;
                Answers.Press(dialog, "bAcceptButton");
                return true;
            };
        }

        // Job 12: a WAV per enabled row without one, named TTS_n.wav (TTS_n_1.wav when taken), with the
        // row's voice; CoeFont speaks once its keys are stored, "name/CoeFont" taking the preset's font ID;
        // a row's wave can be made again. Empty (DBNull) wave and text cells are taken as empty.
        [Fact]
        public void GenerateSpeech()
        {
            string folder = Files.Folder();
            // TTS_1.wav already exists, so row 0's output has to take TTS_1_1.wav instead.
            Files.Wave(Path.Combine(folder, "TTS_1.wav"), 0.05);
            string kept = Files.Wave(Path.Combine(folder, "kept.wav"), 0.05);
            string preset = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoeFontPreset.json");
            File.WriteAllText(preset, "[{\"Name\":\"Preset1\",\"ID\":\"font-9\"}]");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    // Row indexes used below: 0 VOICEVOX, 1 SAPI5, 2 disabled, 3 already holding
                    // kept.wav, 4 the CoeFont preset, 5 the user CoeFont voice, 6 LMROID, 7
                    // COEIROINK.
                    editor.Rows(new Line { Text = "こんにちは", Voice = "Japanese/VOICEVOX" }, new Line { Text = "hello", Voice = "English_(America)/SAPI5" },
                        new Line { Text = "off", Voice = "Japanese/LMROID", Enabled = false }, new Line { Text = "kept", Voice = "Japanese/COEIROINK", Wave = kept },
                        new Line { Text = "preset", Voice = "Preset1/CoeFont" }, new Line { Text = "user", Voice = "ユーザ設定音声/CoeFont" },
                        new Line { Text = "エル", Voice = "Japanese/LMROID" }, new Line { Text = "コエ", Voice = "Japanese/COEIROINK" });
                    // DBNull in row 1's wave and row 7's text checks that these cells are read as
                    // empty.
                    editor.Table.Rows[1]["Wave"] = DBNull.Value;
                    editor.Table.Rows[7]["Text"] = DBNull.Value;
                    Func<int, string> wave = i => (string)editor.Table.Rows[i]["Wave"];
                    var seen = new List<string>();
                    // The folder answer picks where waves go. With no CoeFont keys stored yet, the
                    // run shows exactly one failure message.
                    editor.Menu("MakeTTSVoice", Answers.Folder(folder), Answers.Message("OK", seen));
                    Assert.Contains("機械音声の生成に失敗", seen.Single());
                    // Names number from the row index plus one. Row 0 gets TTS_1, which is taken,
                    // so it becomes TTS_1_1, while row 1 gets TTS_2. The 44100 and 22050 rates
                    // tell the two engines' files apart.
                    Assert.Equal(folder + "\\TTS_1_1.wav", wave(0));
                    Assert.Equal(44100, Rate(wave(0)));
                    Assert.Equal(folder + "\\TTS_2.wav", wave(1));
                    Assert.Equal(22050, Rate(wave(1)));
                    // After the first run only row 3 has a wave, the kept.wav it started with.
                    // Rows 2, 4, 6 and 7 are still empty.
                    Assert.Equal(new[] { "", kept, "", "", "" }, new[] { wave(2), wave(3), wave(4), wave(6), wave(7) });

                    // The keys are stored with an empty font ID. The preset row then speaks with
                    // its own ID as TTS_5, while the user-voice row stays empty.
                    editor.Menu("CoefontSetting", CoeFontKeys("access", "secret", ""));
                    Assert.Equal("secret", Editor.Settings["CoeFontClientKey"]);
                    editor.Menu("MakeTTSVoice", Answers.Message("OK"));
                    Assert.Equal(folder + "\\TTS_5.wav", wave(4));
                    Assert.Equal("", wave(5));
                    // The dialog must show the access key stored before, then font-1 is saved as
                    // the font ID.
                    editor.Menu("CoefontSetting", dialog => { Assert.Equal("access", Answers.Control<TextBox>(dialog, "CoeFontAccessKey").Text); return CoeFontKeys("access", "secret", "font-1")(dialog); });
                    editor.Menu("MakeTTSVoice");
                    // The third run fills rows 5, 6 and 7, all at 44100 Hz.
                    Assert.Equal(new[] { 44100, 44100, 44100 }, new[] { Rate(wave(5)), Rate(wave(6)), Rate(wave(7)) });

                    // Row 1's file is overwritten with text, so only a regenerated file passes
                    // Rate. RemakeWave writes it again under the same name at the SAPI5 rate.
                    File.WriteAllText(wave(1), "broken");
                    editor.Select(1, 5);
                    editor.Menu("RemakeWave");
                    Assert.Equal(folder + "\\TTS_2.wav", wave(1));
                    Assert.Equal(22050, Rate(wave(1)));
                }
            });
            File.Delete(preset);
        }

        // Job 13: F6 opens the recording window on the row's new file (named after its ID, in the
        // project's Voice folder); the recording grows while it runs and is a valid WAV when stopped,
        // or when the window is closed while it runs; the text's menu (right-click) holds the window's
        // font command; F7 opens the window on a row with empty (DBNull) text too.
        // With the external editor chosen, the file is seeded from base.wav and handed to the editor
        // named in the registry, or started from its default path when the registry names none.
        [Fact]
        public void RecordAndEditWaves()
        {
            string folder = Files.Folder();
            string project = Files.Project(Path.Combine(folder, "p.slp"), "読む", "編集", "既定");
            string editorScript = Path.Combine(folder, "editor.sh");
            // The script set as the external editor copies the file it receives to a .seen file,
            // so the test can see what it was handed. chmod makes it executable.
            File.WriteAllText(editorScript, "#!/bin/sh\ncp \"$1\" \"$1.seen\"\n");
            Process.Start("chmod", "+x " + editorScript).WaitForExit();
            // base.wav is placed beside the program only when it is missing. placed records this,
            // so finally deletes only a copy made here.
            string baseWave = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "base.wav");
            bool placed = !File.Exists(baseWave);
            if (placed) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "base.wav"), baseWave);
            var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Classes\\Applications\\SoundEngine.exe\\shell\\open\\command");
            key.SetValue("", editorScript + " \"%1\"");
            // Row 0 has ID 1, so its recording goes to Voice/1.wav in the project's folder.
            string recorded = Path.Combine(folder, "Voice", "1.wav");
            try
            {
                UI.Run(() =>
                {
                    using (var editor = new Editor())
                    {
                        editor.Do("OpenPrjFile_Click", Answers.File(project));
                        editor.Select(0, 5);
                        var clock = new Stopwatch();
                        long growing = 0;
                        // The callback runs while the window is open. At first it checks the file
                        // name and starts recording. After 700 ms it reads the size and stops, and
                        // after 1 s it checks the font menu and closes the window.
                        editor.Call("ProjectData_KeyDown", new object[] { editor.Grid, new KeyEventArgs(Keys.F6) }, dialog =>
                        {
                            if (!clock.IsRunning)
                            {
                                Assert.Equal(recorded, ((WaveRecForm)dialog).Filename.Text);
                                Answers.Press(dialog, "WaveRecStart");
                                clock.Start();
                            }
                            else if (growing == 0 && clock.ElapsedMilliseconds > 700)
                            {
                                // The size is read before stopping, so growing above 44100 bytes
                                // shows data was written while recording ran.
                                growing = new FileInfo(recorded).Length;
                                Answers.Press(dialog, "WaveStop");
                            }
                            else if (growing > 0 && clock.ElapsedMilliseconds > 1000)
                            {
                                // The text box's right-click menu must hold the very same
                                // changeFont item, as its first entry.
                                Assert.Same(Answers.Control<ToolStripMenuItem>(dialog, "changeFont"), Answers.Control<RichTextBox>(dialog, "MessageText").ContextMenuStrip.Items[0]);
                                Answers.Press(dialog, "CloseWindow");
                                return true;
                            }
                            return false;
                        });
                        Assert.Equal(recorded, editor.Table.Rows[0]["Wave"]);
                        Assert.True(growing > 44100);
                        using (var reader = new WaveFileReader(recorded))
                        {
                            // The stopped file reads as a 44.1 kHz stereo WAV whose length covers
                            // the roughly 0.7 s recorded.
                            Assert.Equal(new WaveFormat(44100, 2), reader.WaveFormat);
                            Assert.InRange(reader.TotalTime.TotalSeconds, 0.5, 2.0);
                        }

                        editor.Table.Rows[0]["Text"] = DBNull.Value;
                        clock.Reset();
                        editor.Call("ProjectData_KeyDown", new object[] { editor.Grid, new KeyEventArgs(Keys.F7) }, dialog =>
                        {
                            if (!clock.IsRunning)
                            {
                                Answers.Press(dialog, "WaveRecStart");
                                clock.Start();
                            }
                            else if (clock.ElapsedMilliseconds > 600)
                            {
                                // Closing during recording must leave a finished file, so its size
                                // is unchanged 500 ms later and it parses as a WAV of 0.3 to 2 s.
                                dialog.Close();
                                return true;
                            }
                            return false;
                        });
                        long closed = new FileInfo(recorded).Length;
                        UI.Pump(500);
                        Assert.Equal(closed, new FileInfo(recorded).Length);
                        using (var reader = new WaveFileReader(recorded))
                        {
                            Assert.InRange(reader.TotalTime.TotalSeconds, 0.3, 2.0);
                        }

                        editor.Get<ToolStripMenuItem>("UseSoundEngine").PerformClick();
                        editor.Select(1, 5);
                        editor.Key(Keys.F7);
                        string seeded = Path.Combine(folder, "Voice", "2.wav");
                        Assert.Equal(seeded, editor.Table.Rows[1]["Wave"]);
                        // Waits up to 50 × 100 ms for the script's copy, which must match base.wav
                        // byte for byte.
                        for (int i = 0; i < 50 && !File.Exists(seeded + ".seen"); i++) UI.Pump(100);
                        Assert.Equal(File.ReadAllBytes(baseWave), File.ReadAllBytes(seeded + ".seen"));

                        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Classes\\Applications\\SoundEngine.exe");
                        editor.Select(2, 5);
                        // The OK answer handles the message shown on this path, and Voice/3.wav is
                        // still seeded from base.wav.
                        editor.Call("ProjectData_KeyDown", new object[] { editor.Grid, new KeyEventArgs(Keys.F7) }, Answers.Message("OK"));
                        Assert.Equal(File.ReadAllBytes(baseWave), File.ReadAllBytes(Path.Combine(folder, "Voice", "3.wav")));
                    }
                });
            }
            finally
            {
                if (placed) File.Delete(baseWave);
                // The false argument stops DeleteSubKeyTree from throwing when the key was already
                // removed inside the test.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Classes\\Applications\\SoundEngine.exe", false);
            }
        }

        // Job 14: F5 plays the row's wave, the play position advances, and the player ends by itself.
        [Fact]
        public void PlayRowWave()
        {
            string wave = Files.Wave(Path.Combine(Files.Folder(), "w.wav"), 0.5);
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Wave = wave });
                    editor.Select(0, 5);
                    // F5 adds the row's 0.5 s wave to the play list at once.
                    editor.Key(Keys.F5);
                    var playing = (System.Collections.IList)editor.Socket("PlayList");
                    Assert.Equal(1, playing.Count);
                    UI.Pump(200);
                    // After 200 ms the reported time no longer reads as the zero string.
                    Assert.NotEqual("+000000000", editor.Socket("GetTime"));
                    // By about 900 ms the 0.5 s wave has ended and taken itself off the list.
                    UI.Pump(700);
                    Assert.Equal(0, playing.Count);
                    // The PlaySound menu command plays the same wave again.
                    editor.Menu("PlaySound");
                    Assert.Equal(1, playing.Count);
                }
            });
        }

        // Job 21: the command-line writer speaks the text with the Japanese voice into the WAV file;
        // with one argument it prints its notice and writes nothing.
        [Fact]
        public void VoiceWriteWritesSpokenText()
        {
            string folder = Files.Folder();
            string output = Path.Combine(folder, "out.wav"), reference = Path.Combine(folder, "ref.wav");
            // Runs a program with UTF-8 output redirected, requires exit code 0 and returns what
            // it printed. Reading to the end before waiting keeps a full pipe from blocking the
            // child.
            Func<string, string, string> run = (program, arguments) =>
            {
                var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
                using (var process = Process.Start(info))
                {
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    Assert.Equal(0, process.ExitCode);
                    return text;
                }
            };
            string exe = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TTS_VoiceWrite.exe") + "\"";
            // The writer runs under mono, and its file must equal espeak-ng's Japanese rendering
            // of the same text byte for byte.
            run("mono", exe + " \"" + output + "\" こんにちは");
            run("espeak-ng", "-v ja -w \"" + reference + "\" こんにちは");
            Assert.Equal(File.ReadAllBytes(reference), File.ReadAllBytes(output));

            // With only the output path, it still exits with 0, prints its notice and creates no
            // file.
            string notice = run("mono", exe + " \"" + Path.Combine(folder, "none.wav") + "\"");
            Assert.Contains("単体では実行できません", notice);
            Assert.False(File.Exists(Path.Combine(folder, "none.wav")));
        }
    }
}
