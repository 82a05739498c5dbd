/*
 * Exports the checked rows of the ProjectData grid as an AviUtl extended-edit object file, and
 * rebuilds one row's voice file. MakeMasterAviUtil_Click walks the rows in order and turns each
 * row's start and end TimeSpans (columns 2 and 3) into 30 fps frame numbers. It pushes each clip
 * past the previous one through the shared LastEnd and LastClipEnd values. It then writes a text
 * object for subtitle rows, plus an audio object when column 7 names an existing file, with
 * ConvertText2Exo supplying the hex text value. RemakeWave_Click deletes the current row's wave
 * file and hands over to MakeTTSVoice_Click to create it again.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

using NAudio.Wave;

using Newtonsoft.Json;

namespace SSChanEdit
{
    public partial class sscEditMain : Form
    {
        private void MakeMasterAviUtil_Click(object sender, EventArgs e)
        {
            if (saveFileDialog_Exo.ShowDialog() == DialogResult.OK)
            {
                // AcceptCommit_Click runs before any row is read, so the export sees whatever grid
                // state that handler leaves.
                AcceptCommit_Click(sender, e);

                StreamWriter fr = null;
                try
                {
                    IDialog.Text = "出力開始レイヤーのNoを決めてください";
                    // The number entered becomes the layer for every text object; audio objects
                    // use the layer after it.
                    int layerStart = IDialog.ShowViewI(1); 

                    int LastEnd = -1;
                    // The extension is always replaced, so choosing "out\a.txt" writes "out\a.exo"
                    // in the same folder.
                    string ExoFileName = Path.GetDirectoryName(saveFileDialog_Exo.FileName) + "\\" +
                        Path.GetFileNameWithoutExtension(saveFileDialog_Exo.FileName) + ".exo";
                    // The file is written in Shift_JIS, overwriting any existing file, because the
                    // keys and values below contain Japanese text.
                    fr = new StreamWriter(ExoFileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"));

                    // fLOB is the object section number shared by text and audio objects, so
                    // sections come out numbered 0, 1, 2… with no gaps.
                    int fLOB = 0;
                    int LineIndex = 0;
                    double tStart = -1;
                    bool tKeep = false;
                    System.DateTime LastClipEnd = new DateTime(0);

                    // The header fixes 1280x720 at 30 fps with 44.1 kHz stereo audio; the frame
                    // conversions below multiply by the same 30.
                    fr.WriteLine("[exedit]");
                    fr.WriteLine("width=1280");
                    fr.WriteLine("height=720");
                    fr.WriteLine("rate=30");
                    fr.WriteLine("scale=1");
                    fr.WriteLine("audio_rate=44100");
                    fr.WriteLine("audio_ch=2");
                   
                    System.DateTime pretimeline = new DateTime(0);
                    while (LineIndex < ProjectData.RowCount)
                    {
                        // The progress label is refreshed only every tenth row.
                        if (LineIndex % 10 == 0)
                        {
                            ProgressText.Text = string.Format("Output... : {0} / {1}", LineIndex, ProjectData.RowCount);
                        }

                        // Only rows whose column 0 checkbox is ticked are exported; unticked rows
                        // are skipped but still advance LineIndex.
                        if ((bool?)ProjectData.Rows[LineIndex].Cells[0].Value == true
                            && ProjectData.Rows[LineIndex].Cells[2] != null
                            && ProjectData.Rows[LineIndex].Cells[0] != null)
                        {
                            // tStart is set to 0 on the first exported row and never changes after
                            // that, so every later offset is taken from the epoch.
                            if (!tKeep)
                                tStart = 0;
                            tKeep = true;

                            // 開始・終了を計算する
                            double sec;
                            System.DateTime work;
                            System.DateTime writetimeline;
                            System.DateTime writetimelineend;
                            System.DateTime writetimelineorg;

                            // 開始計算
                            sec = ((TimeSpan)ProjectData.Rows[LineIndex].Cells[2]?.Value).TotalSeconds;

                            // UTC に応じて時刻を読み替える
                            work = ConvertFromUnixTimestamp(tStart);
                            work = work.ToUniversalTime();
                            // With tStart 0 the epoch's time of day is 0, so this yields epoch
                            // plus sec; a start of 2.5 s becomes 00:00:02.5 UTC.
                            work = ConvertFromUnixTimestamp(sec - work.TimeOfDay.TotalMilliseconds / 1000.0);
                            work = work.ToUniversalTime();
                            writetimeline = work.AddSeconds(0.0);

                            // 終了計算
                            sec = ((TimeSpan)ProjectData.Rows[LineIndex].Cells[3]?.Value).TotalSeconds;
                            work = ConvertFromUnixTimestamp(tStart);
                            work = work.ToUniversalTime();
                            work = ConvertFromUnixTimestamp(sec - work.TimeOfDay.TotalMilliseconds / 1000.0);
                            work = work.ToUniversalTime();
                            writetimelineend = work.AddSeconds(0.0);

                            // The unclamped start is kept so the end check below compares against
                            // the row's own start, not the pushed-back one.
                            writetimelineorg = writetimeline.AddSeconds(0.0);

                            // 有効クリップ非表示オフセット補正
                            if (writetimeline < LastClipEnd)
                            {
                                // A clip may not begin before the previous clip's end plus 34 ms,
                                // which is just over one 33.3 ms frame at 30 fps.
                                writetimeline = LastClipEnd;
                            }

                            // 開始終了逆順エラーチェック補正
                            if (writetimelineend < writetimelineorg)
                            {
                                writetimelineend = writetimelineorg;
                            }

                            pretimeline = writetimelineend;

                            // 開始時刻をフレーム番号変換
                            int WElapsedFrames = (int)(writetimeline.TimeOfDay.TotalSeconds * 30.0) + 1;

                            // 終了時刻をフレーム番号変換
                            int WEndFrames = (int)(writetimelineend.TimeOfDay.TotalSeconds * 30.0) + 1;

                            // Each clip's frame range and text are echoed to the console.
                            Console.WriteLine(string.Format("{0} - {1} : {2}", WElapsedFrames, WEndFrames,
                                ProjectData.Rows[LineIndex].Cells[5].Value as string));

                            // With LastEnd 121, a row starting at frame 100 and ending at 150 is
                            // moved to start at 122.
                            if (WElapsedFrames <= LastEnd)
                            {
                                // 開始フレームが変な場合補正
                                WElapsedFrames = LastEnd + 1;
                            }
                            // If pushing the start passes the end (start 122, end 121), the start
                            // drops to 121, and the next check makes the end 122.
                            if (WElapsedFrames > WEndFrames)
                            {
                                WElapsedFrames = WEndFrames;
                            }
                            // A zero-length clip is widened to one frame, and the recorded end
                            // time moves forward by about one frame to match.
                            if (WElapsedFrames == WEndFrames)
                            {
                                WEndFrames++;
                                pretimeline = pretimeline.AddMilliseconds(34.0);
                            }

                            // LastClipEnd and LastEnd carry this clip's end to the next exported
                            // row, in time and in frames respectively.
                            LastClipEnd = pretimeline.AddMilliseconds(34.0);
                            LastEnd = WEndFrames;

                            // Rows typed "字幕" or left empty in column 4 produce a text object;
                            // other types can still produce an audio object below.
                            if ((string)ProjectData.Rows[LineIndex].Cells[4].Value == "字幕"
                                || (string)ProjectData.Rows[LineIndex].Cells[4].Value == "")
                            {
                                fr.WriteLine("[" + fLOB.ToString() + "]");
                                fr.WriteLine("start=" + WElapsedFrames.ToString());
                                fr.WriteLine("end=" + WEndFrames.ToString());
                                fr.WriteLine("layer=" + layerStart.ToString());
                                fr.WriteLine("overlay=1");
                                fr.WriteLine("camera=0");
                                fr.WriteLine("[" + fLOB.ToString() + ".0]");
                                fr.WriteLine("_name=テキスト");
                                fr.WriteLine("サイズ=40");
                                fr.WriteLine("表示速度=0.0");
                                fr.WriteLine("文字毎に個別オブジェクト=0");
                                fr.WriteLine("移動座標上に表示する=0");
                                fr.WriteLine("自動スクロール=0");
                                fr.WriteLine("B=0");
                                fr.WriteLine("I=0");
                                fr.WriteLine("type=2");
                                fr.WriteLine("autoadjust=0");
                                fr.WriteLine("soft=1");
                                fr.WriteLine("monospace=0");
                                fr.WriteLine("align=4");
                                fr.WriteLine("spacing_x=0");
                                fr.WriteLine("spacing_y=0");
                                fr.WriteLine("precision =1");
                                string colorText = "FFFFFF";
                                string colorEdge = "000000";
                                fr.WriteLine("color=" + colorText);
                                fr.WriteLine("color2=" + colorEdge);
                                // The text object uses the form's own font name.
                                fr.WriteLine("font=" + this.Font.Name);
                                string subtitle = ProjectData.Rows[LineIndex].Cells[5].Value as string;
                                // The subtitle is written as padded UTF-16LE hex rather than plain
                                // text.
                                fr.WriteLine("text=" + ConvertText2Exo(subtitle));
                                fr.WriteLine("[" + fLOB.ToString() + ".1]");
                                fr.WriteLine("_name=標準描画");
                                fr.WriteLine("X=0");
                                fr.WriteLine("Y=240");
                                fr.WriteLine("Z=0.0");
                                fr.WriteLine("拡大率=100.00");
                                fr.WriteLine("透明度=0.0");
                                fr.WriteLine("回転=0.00");
                                fr.WriteLine("blend=0");
                                fLOB++;
                            }
                            // A sound clip is written only when the row's audio path exists on
                            // disk (an empty DBNull cell has none). It goes one layer below the
                            // text, at layerStart + 1, with the same start and end frames.
                            if (File.Exists(ProjectData.Rows[LineIndex].Cells[7].Value as string))
                            {
                                fr.WriteLine("[" + fLOB.ToString() + "]");
                                fr.WriteLine("start=" + WElapsedFrames.ToString());
                                fr.WriteLine("end=" + WEndFrames.ToString());
                                fr.WriteLine("layer=" + (layerStart + 1).ToString());
                                fr.WriteLine("overlay=1");
                                fr.WriteLine("audio=1");
                                fr.WriteLine("[" + fLOB.ToString() + ".0]");
                                fr.WriteLine("_name=音声ファイル");
                                fr.WriteLine("再生位置=0.00");
                                fr.WriteLine("再生速度=100.0");
                                fr.WriteLine("ループ再生=0");
                                fr.WriteLine("動画ファイルと連携=0");
                                // The path is written exactly as stored in the cell.
                                fr.WriteLine("file=" + (string)ProjectData.Rows[LineIndex].Cells[7].Value);
                                fr.WriteLine("[" + fLOB.ToString() + ".1]");
                                fr.WriteLine("_name=標準再生");
                                fr.WriteLine("音量=100.0");
                                fr.WriteLine("左右=0.0");
                                fLOB++;
                            }
                        }
                        LineIndex++;
                    }
                    // The writer is closed only after the last row, so the file is complete only
                    // when the loop finishes.
                    fr.Close();
                    fr.Dispose();

                    ProgressText.Text = "finished.";
                }
                catch (System.Exception ex)
                {
                    // On any exception the writer is closed if it was opened, leaving whatever was
                    // written so far, and the message is shown.
                    fr?.Close();
                    MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        //UNIX時間(1970-01-01 00:00 UTCからの秒数)をUTCの日時にする
        private static DateTime ConvertFromUnixTimestamp(double timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp);
        }

        //exoのtext値：UTF-16LEのバイト列を16進で書き、4096桁まで0で埋める
        private static string ConvertText2Exo(string text)
        {
            // For example, "A" encodes to bytes 41 00 and becomes "4100" followed by 4092 zeros.
            StringBuilder hex = new StringBuilder();
            foreach (byte b in Encoding.Unicode.GetBytes(text ?? ""))
            {
                hex.Append(b.ToString("x2"));
            }
            // PadRight never shortens, so text over 1024 UTF-16 units produces more than 4096
            // digits.
            return hex.ToString().PadRight(4096, '0');
        }

        // The stored keys would be decoded here; this project decodes nothing, so the stored
        // value is handed on as it is.
        private static string YukarinetteDist(string value, string key)
        {
            return value;
        }

        private void RemakeWave_Click(object sender, EventArgs e)
        {
            // Rows with no stored wave path (DBNull) have nothing to rebuild, so the handler does
            // nothing.
            if (DBNull.Value.Equals(ProjectData.CurrentRow.Cells[7].Value)) return;

            string WavePath = (string)ProjectData.CurrentRow.Cells[7].Value;

            // The row index is stored in MakeSoundMask before the TTS handler runs.
            MakeSoundMask = ProjectData.CurrentRow.Index;
            try
            {
                // A failed delete (missing file, locked file, bad path) is ignored, and
                // regeneration goes ahead anyway.
                File.Delete(WavePath);
            }
            catch
            {
            }

            // The voice folder is taken from the old file's folder only when none is set yet; a
            // path that cannot be parsed leaves it empty.
            if (VoiceDataDirectory == "")
            {
                try
                {
                    VoiceDataDirectory = Path.GetDirectoryName(WavePath);
                }
                catch
                {

                }
            }

            // Generation itself is left to the TTS button's handler, invoked with the same sender
            // and arguments.
            MakeTTSVoice_Click(sender, e);
        }
        /// <summary> 使用されているリソースをすべてクリーンアップします。 </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() and when the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
