using System;
using System.IO;
using System.Linq;
using System.Text;
using NAudio.Wave;
using Xunit;

namespace SSChanEdit.Tests
{
    public class ExportTests
    {
        private static readonly string NL = Environment.NewLine;

        // Job 18: the track list puts enabled rows with a wave on tracks 0 and 1 in turn, at the sample
        // position of their start time (12.7 s at 44100 Hz is 560070) and with their length; a wave cell
        // left empty (DBNull, as a project file without the element gives) has none.
        [Fact]
        public void TrackList()
        {
            string folder = Files.Folder();
            string first = Files.Wave(Path.Combine(folder, "a.wav"), 1.0);
            string second = Files.Wave(Path.Combine(folder, "b.wav"), 0.5, 22050);
            string list = Path.Combine(folder, "list.txt");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Start = 12.7, Wave = first }, new Line { Start = 20, Wave = second }, new Line { Start = 25, Wave = first, Enabled = false },
                        new Line { Start = 26 }, new Line { Start = 30, Wave = first });
                    editor.Table.Rows[3]["Wave"] = DBNull.Value;
                    editor.Menu("MakeTrackList", Answers.File(list));
                }
            });
            string text = File.ReadAllText(list, Encoding.GetEncoding("Shift_JIS"));
            Assert.StartsWith("[Format]" + NL + "SamplesPerSec=44100" + NL, text);
            Func<int, string, int, int, string> element = (track, path, position, range) =>
                "[Element]" + NL + "Track=" + track + NL + "Path=" + path + NL + "Position=" + position + NL + "Range=0," + range + NL;
            string[] tracks = text.Split(new[] { "[Track]" }, StringSplitOptions.None);
            Assert.Equal(6, tracks.Length);
            Assert.Equal(NL + "Name=音声トラック0" + NL + "Index=0" + NL + NL + element(0, first, 560070, 44100) + NL + element(0, first, 1323000, 44100) + NL, tracks[2]);
            Assert.Equal(NL + "Name=音声トラック1" + NL + "Index=1" + NL + NL + element(1, second, 441000, 11025) + NL, tracks[3]);
        }

        // Job 18: the master WAV (44.1 kHz 16-bit stereo) lasts until the latest row ends (a clip's end,
        // or a start without a clip), silent but where each row's clip lands at its start time, and
        // overlapping clips add up, held at the 16-bit limit; a disabled row is neither heard nor
        // counted, an empty (DBNull) wave cell has no clip, and an empty start time is reported.
        [Fact]
        public void MasterWave()
        {
            string folder = Files.Folder();
            string first = Files.Wave(Path.Combine(folder, "a.wav"), 0.25, 22050, 1, 1000);
            string second = Files.Wave(Path.Combine(folder, "b.wav"), 0.5, 44100, 2, 2000);
            string loud = Files.Wave(Path.Combine(folder, "c.wav"), 0.2, 44100, 2, 30000);
            string master = Path.Combine(folder, "master.wav");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Start = 0.5, Wave = first }, new Line { Start = 1.0, Wave = second }, new Line { Start = 1.1, Wave = second }, new Line { Start = 2.0 },
                        new Line { Start = 1.8, Wave = second, Enabled = false }, new Line { Start = 0, Wave = loud }, new Line { Start = 0.05, Wave = loud },
                        new Line { Start = 1.95 });
                    editor.Table.Rows[7]["Wave"] = DBNull.Value;
                    editor.Menu("MakeMasterWave", Answers.File(master));
                    editor.Table.Rows[7]["StartTime"] = DBNull.Value;
                    editor.Menu("MakeMasterWave", Answers.File(Path.Combine(folder, "none.wav")), Answers.Message("OK"));
                }
            });
            using (var reader = new WaveFileReader(master))
            {
                Assert.Equal(new WaveFormat(44100, 16, 2), reader.WaveFormat);
                Assert.Equal(88200, reader.SampleCount);
                Assert.Equal(44 + 88200 * 4, new FileInfo(master).Length);
                var frames = new short[reader.SampleCount * 2];
                var bytes = new byte[reader.Length];
                reader.Read(bytes, 0, bytes.Length);
                Buffer.BlockCopy(bytes, 0, frames, 0, bytes.Length);
                Action<double, int> near = (seconds, value) =>
                {
                    int frame = (int)(seconds * 44100) * 2;
                    Assert.InRange(frames[frame], value - 10, value + 10);
                    Assert.InRange(frames[frame + 1], value - 10, value + 10);
                };
                near(0.1, 32767);
                near(0.4, 0);
                near(0.6, 1000);
                near(0.9, 0);
                near(1.05, 2000);
                near(1.2, 4000);
                near(1.7, 0);
                near(1.9, 0);
            }
        }

        // Job 18: the .exo file has a text clip per caption row and a sound clip per row with a wave, on
        // the chosen layer and the one below; a start is pushed past the previous clip, a zero-length
        // clip is widened to one frame, and the text is UTF-16LE in hex padded to 4096 digits; empty
        // (DBNull) text and wave cells are taken as empty, and an empty start time is reported.
        [Fact]
        public void AviUtlExo()
        {
            string folder = Files.Folder();
            string wave = Files.Wave(Path.Combine(folder, "g.wav"), 0.2);
            string exo = Path.Combine(folder, "out.exo");
            UI.Run(() =>
            {
                using (var editor = new Editor())
                {
                    editor.Rows(new Line { Start = 1, End = 2, Type = "字幕", Text = "あ" }, new Line { Start = 1.5, End = 1.5, Text = "g", Wave = wave },
                        new Line { Start = 3, End = 4, Type = "字幕", Enabled = false });
                    editor.Table.Rows[0]["Wave"] = DBNull.Value;
                    editor.Table.Rows[1]["Text"] = DBNull.Value;
                    editor.Menu("MakeMasterAviUtil", Answers.File(Path.Combine(folder, "out.txt")), Answers.Input(d => d.ValueI.Text = "3"));
                    editor.Table.Rows[0]["StartTime"] = DBNull.Value;
                    editor.Menu("MakeMasterAviUtil", Answers.File(Path.Combine(folder, "bad.txt")), Answers.Input(d => d.ValueI.Text = "3"), Answers.Message("OK"));
                }
            });
            string text = File.ReadAllText(exo, Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains("[0]" + NL + "start=31" + NL + "end=61" + NL + "layer=3" + NL, text);
            Assert.Contains(NL + "text=" + "4230".PadRight(4096, '0') + NL, text);
            Assert.Contains("[1]" + NL + "start=46" + NL + "end=47" + NL + "layer=4" + NL + "overlay=1" + NL + "audio=1" + NL, text);
            Assert.Contains("file=" + wave + NL, text);
            Assert.DoesNotContain("[2]", text);
        }
    }
}
