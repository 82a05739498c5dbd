/*
 * Builds a single 44.1 kHz, 16-bit stereo WAV by mixing the clips of all enabled grid rows at
 * their start times. It also records, edits, assigns and relocates those clips, and keeps timed
 * XML backups of the project dataset with a five-entry list of recent backup names. It edits rows
 * through merge, swap and time-shift, maps grid keyboard shortcuts, and stores user settings and
 * the .slp file association. Every handler shares the ProjectData grid, the "SSCData" table of
 * dataSet1 and the isEdited flag. Column 0 holds the enabled flag, column 1 a name used for file
 * names, column 2 the start TimeSpan, column 5 the dialogue text and column 7 the WAV path.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using NAudio.Wave;

namespace SSChanEdit
{
	public partial class sscEditMain : Form
	{
		/// <summary>
		/// Works in two passes over the rows. The first pass finds the output length. The second
		/// writes the header and a silent data block, then mixes each enabled row's clip into that
		/// block. Each clip is first resampled to a temp file, and its frames are then added one by
		/// one to the frames at the row's start offset. Any exception that escapes the passes ends
		/// the export with a message box.
		/// </summary>
		private void MakeMasterWave_Click(object sender, EventArgs e)
		{
			//Wav作成
			//書式(基本的に44100hz-16bit-2chで統一ですよー)
			//Offset	内容
			//       0	"RIFF"という文字列
			//       4	ファイルサイズから8引いた値
			//       8	"WAVE"という文字列
			//      12	 "fmt "という文字列
			//      16	チャンクのサイズ(16か音声データによっては18)
			//      20	フォーマットID 今回は"1"
			//      22	チャンネル数
			//      24	サンプリング周波数
			//      28	データ速度(Byte/sec)
			//      32	ブロックサイズ…ビット数*チャンネル数/8
			//      34	ビット数
			//      36	"data"という文字列
			//      40	波形データのバイト数
			//      44	波形データ
			
			
			try
			{
				// The header struct is filled field by field below and then turned into bytes by
				// StructToBytes; its byte length becomes the data start offset.
				WaveHeaderToc hToc;
				hToc.createHeader = new waveHeader();

				if (saveWavFile.ShowDialog() == DialogResult.OK)
				{
					// Runs a backup and accepts pending changes of dataTable1 before anything is
					// read from the grid.
					AcceptCommit_Click(sender, e);
					ProgressText.Text = "最大時間を計算中…";
					ProgressText.Invalidate();
					Application.DoEvents();
					
					System.TimeSpan SelTime = new TimeSpan(0);

					// Finds the latest end time over the enabled rows (only they are mixed below):
					// start time plus clip length, or just the start time when the clip file is
					// missing or the cell is empty (DBNull). The result sets the master file length.
					for (int i = 0; i < ProjectData.Rows.Count; i++)
                    {
                        // The bool cast of column 0 throws on a DBNull cell, and the outer catch
                        // then reports it and stops the export.
                        if (!ProjectData.Rows[i].IsNewRow && (bool)ProjectData.Rows[i].Cells[0].Value)
                        {

							//終了時間の算出
							System.TimeSpan StTime = (System.TimeSpan)ProjectData.Rows[i].Cells[2].Value;
							// Starting the end time at the start time lets a row with no clip
							// still extend the output to its start time.
							System.TimeSpan EdTime = StTime;

							// A DBNull cell turns into null through "as string", and File.Exists
							// returns false for null, so such rows add no length.
							if (File.Exists(ProjectData.Rows[i].Cells[7].Value as string))
							{
								using (var reader = new WaveFileReader((string)ProjectData.Rows[i].Cells[7].Value))
								{
									// This uses the clip's length in its own format; resampling
									// below keeps the duration, so the mixed samples fit this
									// estimate.
									EdTime += reader.TotalTime;
								}
							}

							// Keeps the largest end time. For example, rows ending at 3.2 s and
							// 7.5 s give 7.5 s.
							if (SelTime.TotalMilliseconds < EdTime.TotalMilliseconds)
                            {
								SelTime = EdTime;
                            }
					    }
					
                    }

					// Seconds is a double, so fractions of a second survive until the frame count
					// is taken below.
					hToc.createHeader.Seconds = SelTime.TotalSeconds;


					ProgressText.Text = "Waveのベースファイル書き出し中…";
					ProgressText.Invalidate();
					Application.DoEvents();

					//書き出し開始
					using (var file = new FileStream(saveWavFile.FileName,
						FileMode.Create, FileAccess.ReadWrite))
					{

						//フォーマットチャンク
						hToc.createHeader.FormatChunkSize = 16;
						hToc.createHeader.FormatID = 1;
						hToc.createHeader.Channel = 2;
						hToc.createHeader.SampleRate = 44100;
						hToc.createHeader.BitPerSample = 16;

						// With 16 bits BitSample is 2, so BlockSize is 2 × 2 = 4 bytes per stereo
						// frame and BytePerSec is 44100 × 2 × 2 = 176400.
						int BitSample = (ushort)Math.Ceiling(hToc.createHeader.BitPerSample / 8.0);
						hToc.createHeader.BlockSize = (short)(BitSample * hToc.createHeader.Channel);
						hToc.createHeader.BytePerSec = hToc.createHeader.SampleRate * hToc.createHeader.Channel * BitSample;

						// Number of stereo frames, truncated. For example, 10.5 s gives 44100 ×
						// 10.5 = 463050 frames.
						int TotalRowWidth = (int)(hToc.createHeader.SampleRate * hToc.createHeader.Seconds);

						//データチャンク
						
						hToc.createHeader.DataChunkSize = hToc.createHeader.BlockSize * TotalRowWidth; // uint(サンプリング周波数 * 秒数 * チャンネル数 * ビット数だと8で割る）
						// For 463050 frames the data chunk is 463050 × 4 = 1852200 bytes, and
						// FileSize stores 1852244.
						hToc.createHeader.FileSize = hToc.createHeader.DataChunkSize + 44;

						//Struct→Byteへ変換
						var hMerge = StructToBytes(ref hToc);
						// Hsize is the data start offset in the output, and it is also used as the
						// data start offset when reading each temp file.
						var Hsize = hMerge.Length;

						//とりあえずファイルのヘッダだけ作る
						file.Write(hMerge, 0, Hsize);

						//先に平面データを作っておく
						for (uint i = 0; i < TotalRowWidth; i++)
						{
							// Two zero 16-bit samples per frame pre-fill the whole data block with
							// silence. The mixer below can then read, add and rewrite samples in
							// place, and overlapping clips sum.
							Int16 ConvNum = 0;
							file.Write(BitConverter.GetBytes(ConvNum), 0, 2); //L
							file.Write(BitConverter.GetBytes(ConvNum), 0, 2); //R
						}


						//Part2：平面の上から書きこみ開始
						for (int j = 0; j < ProjectData.Rows.Count; j++)
						{
							// Same enabled-row filter as the length pass, so every clip mixed here
							// was counted in the output length.
							if (!ProjectData.Rows[j].IsNewRow && (bool)ProjectData.Rows[j].Cells[0].Value)
							{

                                // The progress shows j as a zero-based index against Rows.Count,
                                // which includes the grid's new-row line.
                                ProgressText.Text = string.Format("ファイルのフォーマットを合わせています…({0}/{1})", j, ProjectData.Rows.Count);
								ProgressText.Invalidate();
								Application.DoEvents();

								//開始時間の算出
								System.TimeSpan StTime = (System.TimeSpan)ProjectData.Rows[j].Cells[2].Value;

								if (File.Exists(ProjectData.Rows[j].Cells[7].Value as string))
								{
									int usBps = 44100;
									//ビットレートの変換
									try
									{
										usBps = SoundSocket.SoundBps((string)ProjectData.Rows[j].Cells[7].Value);
									}
									catch
									{
										usBps = 44100;
									}

									//対象ファイルの設定
									string UIfilepath = (string)ProjectData.Rows[j].Cells[7].Value;

									//作業ファイルの指定
									string TmpF = UIfilepath;
									// GetTempFileName creates an empty temp file; CreateWaveFile
									// below replaces its contents with the resampled clip.
									UIfilepath = System.IO.Path.GetTempFileName();

									using (WaveFileReader preader = new WaveFileReader(TmpF))
									{
										// NAudio's WaveFormat(rate, channels) describes 16-bit
										// PCM, so the temp file has the same 44100 Hz, 2-channel,
										// 16-bit layout as the output. That lets frames be added
										// byte for byte.
										WaveFormat pWF = new WaveFormat(hToc.createHeader.SampleRate, hToc.createHeader.Channel);
										using (var conversionStream = new MediaFoundationResampler(preader, pWF))
										{
											// NAudio accepts resampler quality from 1 to 60, and
											// 60 is the highest.
											conversionStream.ResamplerQuality = 60;
											WaveFileWriter.CreateWaveFile(UIfilepath, conversionStream);
										}
									}

									ProgressText.Text = string.Format("ファイルの合成中…({0}/{1})", j, ProjectData.Rows.Count);
									ProgressText.Invalidate();
									Application.DoEvents();



									// Mixing reads the temp file as raw bytes rather than through
									// a reader, so header offsets are worked out by hand below.
									using (var rd = new FileStream(UIfilepath, FileMode.Open, FileAccess.Read))
									{
										int ct = 0;

										//ヘッダ調べる
										byte[] ReadSize = new byte[2];
										rd.Seek(16, System.IO.SeekOrigin.Begin);
										rd.Read(ReadSize, 0, 2);
										// The value at offset 16 is the fmt chunk size from the
										// layout table above, and 16 is subtracted from it. A
										// 16-byte fmt chunk gives 0, and an 18-byte chunk gives 2
										// extra bytes. Those extra bytes push the temp file's
										// samples later than Hsize.
										int HadderSize = BitConverter.ToInt16(ReadSize, 0) - 16; //音声データ開始位置

										//データチャンク上書きはじめ
										try
										{


											// ct counts the bytes of clip data already mixed, one
											// frame per pass. An exception inside the loop ends
											// this clip's mixing without a message, and the temp
											// file is still deleted afterwards.
											while (Hsize + ct < rd.Length)
											{
												//相対位置
												int Relentive_posit = (int)(hToc.createHeader.BytePerSec * StTime.TotalSeconds) / hToc.createHeader.BlockSize * hToc.createHeader.BlockSize;

												//まず書き出し元から絶対位置を調べる
												byte[] Sblk = new byte[hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel];
												// The relative position on the line above is the
												// start time in bytes, truncated and then rounded
												// down to a whole frame. For example, 1.2345 s gives
												// 176400 × 1.2345 = 217765.8, which becomes 217765
												// and then 217764. That is frame 54441, so left and
												// right samples stay paired.
												file.Seek(Hsize + Relentive_posit + ct, System.IO.SeekOrigin.Begin);
												file.Read(Sblk, 0, hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel); //キューポインタ元データ

												//次に書き込み先から絶対相対位置を調べる
												byte[] Dblk = new byte[hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel];
												// Reads the matching frame of the clip, skipping any
												// extra fmt bytes found above.
												rd.Seek(Hsize + ct + HadderSize, System.IO.SeekOrigin.Begin);
												rd.Read(Dblk, 0, hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel); //キューポインタ元データ

												// The read moved the position forward one frame, so
												// the output is sought back to overwrite the frame
												// just read.
												file.Seek(Hsize + Relentive_posit + ct, System.IO.SeekOrigin.Begin);

												//波形の合成
												if (hToc.createHeader.BitPerSample == 16)
												{
													int NCk = 0;
													int NCk2 = 0;

													//L→R→L→R→ならびに(リトルエンディアンのまま各チャンネルを加算、16bitの範囲で頭打ち)
													NCk = BitConverter.ToInt16(Sblk, 0) + BitConverter.ToInt16(Dblk, 0);
													// Adding in int can't overflow, and the clamp keeps
													// the sum in 16-bit range. For example, 30000 +
													// 10000 = 40000 is written as 32767.
													file.Write(BitConverter.GetBytes((short)Math.Max(short.MinValue, Math.Min(short.MaxValue, NCk))), 0, 2); //L

													if (hToc.createHeader.Channel == 2)
													{
														// The right sample sits 2 bytes into the 4-byte
														// frame.
														NCk2 = BitConverter.ToInt16(Sblk, 2) + BitConverter.ToInt16(Dblk, 2);
														file.Write(BitConverter.GetBytes((short)Math.Max(short.MinValue, Math.Min(short.MaxValue, NCk2))), 0, 2); //R
													}

												}

												if (hToc.createHeader.BitPerSample == 8)
												{
													char NVs = (char)0;
													char NVs2 = (char)0;

													NVs = (char)(BitConverter.ToChar(Sblk, 0) + BitConverter.ToChar(Dblk, 0));
													Sblk[0] = (byte)NVs;

													if (hToc.createHeader.Channel == 2)
                                                    {
														NVs2 = (char)(BitConverter.ToChar(Sblk, 1) + BitConverter.ToChar(Dblk, 1));
														Sblk[1] = (byte)NVs2;
													}
													
													file.Write(Sblk, 0, hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel); 
												}

												// Moves both the clip and output positions forward
												// by one frame (4 bytes).
												ct += hToc.createHeader.BitPerSample / 8 * hToc.createHeader.Channel;



											}
										}
										catch
										{

										}

									}
									//作業ファイルを消す
									File.Delete(UIfilepath);
									// Status text changes only after the temp file has been
									// deleted.
									ProgressText.Text = string.Format("ファイルの合成OK…({0}/{1})", j, ProjectData.Rows.Count);
									ProgressText.Invalidate();
									Application.DoEvents();


								}
							}
						}
					}
					// Set only when the save dialog was accepted; a cancelled dialog leaves the
					// previous status.
					ProgressText.Text = "Waveの書き出しがおわりました。";
				}
			}
			catch (Exception ex)
			{
				// Shows the message of any exception from the row casts, the file I/O or the
				// resampler, and the export stops there.
				MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		//時間指定してジャンプ
		private void TimeSearch_Click(object sender, EventArgs e)
		{
			try
			{
				// A label text that doesn't parse as a TimeSpan throws, and the empty catch then
				// leaves the player position unchanged.
				System.TimeSpan pS = System.TimeSpan.Parse(TimeLabel.Text);
				System.TimeSpan pS2 = IDialog.ShowViewT(pS);
				// The player position is set in seconds, so the TimeSpan from the dialog is
				// converted with TotalSeconds.
				MediaWindow.Ctlcontrols.currentPosition = pS2.TotalSeconds;
			}
			catch
			{
				//何もしない
			}
		}

		//最後に保存した時間に戻す
		private void EditUndo_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(
				"最終保存状態まで編集内容を戻します。\r\nこの作業はやり直しができません。\r\nよろしいですか？",
				"重要な確認",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning);

			//何が選択されたか調べる
			if (result == DialogResult.Yes)
			{
				// RejectChanges reverts the table to its state at its last AcceptChanges call,
				// which MergeLine_Click makes as well as any save. Rows added since then are
				// dropped and deleted ones come back.
				dataSet1.Tables["SSCData"].RejectChanges();
			}
		}

		//行を1行をもう1行に統合する
		private void MergeLine_Click(object sender, EventArgs e)
		{
			// Rows.Count includes the grid's new-row line, so this also returns on an empty
			// project.
			if (ProjectData.Rows.Count <= 1)
			{
				return;
			}

			//先頭行では実施しない(0基点)
			if (ProjectData.CurrentRow.Index <= 0)
			{
				// Row 0 has no row above to take its text.
				return;
			}

			//開いたままのセル編集を先に確定する(その行の値のまま)
			ProjectData.EndEdit();

			//現在行の情報を保管
			int CtrlRowIndex = ProjectData.CurrentRow.Index;
			// The index and text are saved before the delete. The table row is found by the grid
			// index, which relies on the grid and table rows lining up. A DBNull text comes back
			// as null here and joins as an empty string.
			string CtrlRowText = dataSet1.Tables["SSCData"].Rows[ProjectData.CurrentRow.Index]["Text"] as string;

			//行を削除
			((DataRowView)ProjectData.CurrentRow.DataBoundItem).Delete();

			//テキストを移行
			DataRow dr4 = dataSet1.Tables["SSCData"].Rows[CtrlRowIndex - 1];
			// The row above gets a line break plus the removed text.
			dr4["Text"] = dr4["Text"]?.ToString() + "\r\n" + CtrlRowText;

			// AcceptChanges makes the removal final, as in DeleteLine_Click, so no Deleted row is
			// left in the table and its indexes match the grid rows again for swaps and inserts.
			dataSet1.Tables["SSCData"].AcceptChanges();

			//編集フラグを立てる
			isEdited = true;
		}

		//変更を反映し終了する
		private void AcceptCommit_Click(object sender, EventArgs e)
		{
			// The backup is written before AcceptChanges, so it still holds the same data that is
			// being accepted.
			BackupProcess_Tick(sender, e);
			//データの内容が最初のコミットを反映している
			dataTable1.AcceptChanges();
		}

		//選択したセルの時間を一斉に動かす
		private void SetTimeOffset_Click(object sender, EventArgs e)
		{
			// Only whole-row selections count, because the loop below checks Rows[i].Selected.
			if (ProjectData.SelectedRows.Count == 0)
			{
				MessageBox.Show("時間をシフトしたい行全体を選んでから実行してください。\r\n(一般的に、一番左のセルを押して選びます）",
					"選択方法に誤りがあります",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

			System.TimeSpan TS = new TimeSpan(0);
			try
			{
				// If the dialog throws, TS stays zero and the selected rows are rewritten with
				// their own values but still marked as edited.
				TS = IDialog.ShowViewT(TS);
			}
			catch
			{
				//何もしない
			}

			//各行について繰り返し
			int i = 0;
			while (i < ProjectData.RowCount)
			{
				System.TimeSpan TS2 = new TimeSpan(0);
				if (ProjectData.Rows[i].Selected == true)
				{
					try
					{
						// A DBNull or non-TimeSpan start cell fails the cast and leaves TS2 at
						// zero, so that row gets the offset itself as its start. For example, with
						// a 5 s offset, 00:01:10 becomes 00:01:15 and an empty cell becomes
						// 00:00:05.
						TS2 = (System.TimeSpan)ProjectData.Rows[i].Cells[2].Value;
					}
					catch
					{
						//キャスト失敗は無視する
					}
					ProjectData.Rows[i].Cells[2].Value = TS2.Add(TS);

					//編集フラグを立てる
					isEdited = true;
				}

				i++;
			}
		}

		//Waveファイルの収録窓を開く
		private void RecWave_Click(object sender, EventArgs e)
		{
			// OpN is set below to No when column 7 already names an existing file, so that path is
			// used as it is. It is set to Yes when a path has to be assigned first.
			DialogResult OpN = DialogResult.Cancel;

			// The string cast is done only after the DBNull test, so an empty cell and a DBNull
			// cell both lead to assignment.
			if (!DBNull.Value.Equals(ProjectData.CurrentRow.Cells[7].Value) && (string)ProjectData.CurrentRow.Cells[7].Value != "")
			{
				if (File.Exists((string)ProjectData.CurrentRow.Cells[7].Value))
				{
					//ファイルがすでに設定有り(上書きでもOK)
					OpN = DialogResult.No;
				}
				else
                {
					OpN = DialogResult.Yes;
				}
			}
			else
			{
				OpN = DialogResult.Yes;
			}

			
		   //何が選択されたか調べる
			if (OpN == DialogResult.Cancel)
			{
			}
			else
            {
				if (OpN == DialogResult.Yes)
				{
					if (!DBNull.Value.Equals(ProjectData.CurrentRow.Cells[1].Value) && (string)ProjectData.CurrentRow.Cells[1].Value != "")
					{
						// The fallback is UserFolder. If LastFileName has no directory,
						// Path.Combine throws on the null, the empty catch runs, and CurDir stays
						// UserFolder.
						string CurDir = UserFolder;

						try
						{
							//格納先フォルダの指定(option)
							CurDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(LastFileName), "Voice");

							if (!Directory.Exists(CurDir))
							{
								try
								{
									Directory.CreateDirectory(CurDir);
								}
								catch
								{
									// A folder that can't be created sets CurDir to an empty
									// string, which sends the user to the folder dialog below.
									CurDir = "";
								}
							}
						}
						catch
						{

						}

						if (CurDir == "")
						{
							CurDir = SelectDirectory(CurDir);
						}

						// SelectDirectory returns an empty string when no folder is chosen, and that
						// ends without a path.
						if (CurDir == "false" || CurDir == "")
						{
							return;
						}


						//Wavのパスを自動生成して代入する(ファイル名+.wav変換）
						string CustomPath = "";
						// The path is built from the column 1 name. For example, folder
						// D:\Proj\Voice and name S001 give D:\Proj\Voice\S001.wav.
						CustomPath = System.IO.Path.Combine(CurDir, (string)ProjectData.CurrentRow.Cells[1].Value) + ".wav";
						ProjectData.CurrentRow.Cells[7].Value = CustomPath;
					}
					else
					{
						// A row with no name gets its path from the save dialog instead, and
						// cancelling that dialog ends the handler.
						if (saveWave.ShowDialog() == DialogResult.OK)
						{
							ProjectData.CurrentRow.Cells[7].Value = saveWave.FileName;
						}
						else
						{
							return;
						}
					}
				}

				if (DBNull.Value.Equals(ProjectData.CurrentRow.Cells[7].Value))
				{
					return;
				}


				string CustomSavePath = (string)ProjectData.CurrentRow.Cells[7].Value;
				string TMsg = "";
				
				// The dialogue text is shown to the user while recording, and a placeholder is
				// used when the cell is DBNull.
				if (DBNull.Value.Equals(ProjectData.CurrentRow.Cells[5].Value))
				{
					TMsg = " (セリフが入力されていません）";
				}
				else
				{
					TMsg = (string)ProjectData.CurrentRow.Cells[5].Value;
				}

				//レジストリから起動の方法探そ
				if (!UseSoundEngine.Checked)
				{
					// The built-in recorder writes to the chosen path, and the row is marked as
					// edited.
					WDialog.DialogStart(CustomSavePath, TMsg);
					isEdited = true;
				//編集結果があればここで、編集しましたのフラグを変える
				}
				else
                {
					// The command under this HKCU key is read from its default value. It is
					// expected in the form path "%1", and the part " "%1"" is stripped to leave
					// the program path.
					string regMediaPath = "SOFTWARE\\Classes\\Applications\\SoundEngine.exe\\shell\\open\\command";
					string regMediaKey = null;
					

					try
					{
						try
						{
							Microsoft.Win32.RegistryKey regMediaKeyInfo = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regMediaPath);
							// A null value name reads the key's default value. A missing key makes
							// OpenSubKey return null; the NullReferenceException is passed on to the
							// outer catch, which starts the editor from its default path.
							string MediaPath = (string)regMediaKeyInfo.GetValue(regMediaKey);
							regMediaKeyInfo.Close();

							//レジストリ情報から実行ファイルを除く
							MediaPath = MediaPath.Replace(" \"%1\"", "");

							System.Diagnostics.ProcessStartInfo App01 = new System.Diagnostics.ProcessStartInfo();
							App01.FileName = MediaPath;
							App01.Arguments = "\"" + (string)ProjectData.CurrentRow.Cells[7].Value + "\"";

							// A missing target is first filled by copying base.wav from the
							// executable's folder, so the editor opens a file that exists. A
							// failed copy lands in the general catch and shows the -1 message.
							if (!File.Exists((string)ProjectData.CurrentRow.Cells[7].Value))
							{
								//ファイルが無いなら、一旦テンプレとして配置する
								string[] TopPath = System.Environment.GetCommandLineArgs();
								string BasicWave = Path.Combine(Path.GetDirectoryName(TopPath[0]), "base.wav");
								File.Copy(BasicWave, (string)ProjectData.CurrentRow.Cells[7].Value);
							}

								


							//パッケージアプリを起動する
							System.Diagnostics.Process.Start(App01);
						}
						catch (NullReferenceException)
						{
							// NullReferenceException is passed on so that the outer handler tries
							// the default install paths; every other failure only shows a message.
							throw;
						}
						catch
						{
							MessageBox.Show("SoundEngineが起動ができませんでした。",
								"起動に失敗 -1",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
						}
					}
					catch(NullReferenceException)
					{

						//レジストリがうまくいかんときは、標準パスを指定して実行する
						System.Diagnostics.ProcessStartInfo App01 = new System.Diagnostics.ProcessStartInfo();
						// The 32-bit Program Files path is tried first, and the other Program
						// Files path is used if that file doesn't exist.
						App01.FileName = "C:\\Program Files (x86)\\SoundEngine Free\\SoundEngine.exe";
						App01.Arguments = "\"" + (string)ProjectData.CurrentRow.Cells[7].Value + "\"";

						if (!File.Exists(App01.FileName))
						{
							App01.FileName = "C:\\Program Files\\SoundEngine Free\\SoundEngine.exe";
						}

						if (!File.Exists((string)ProjectData.CurrentRow.Cells[7].Value))
						{
							//ファイルが無いなら、一旦テンプレとして配置する
							string[] TopPath = System.Environment.GetCommandLineArgs();
							string BasicWave = Path.Combine(Path.GetDirectoryName(TopPath[0]), "base.wav");
							File.Copy(BasicWave, (string)ProjectData.CurrentRow.Cells[7].Value);
						}

						try
						{
							//パッケージアプリを起動する
							System.Diagnostics.Process.Start(App01);
						}
						catch
						{
							MessageBox.Show("SoundEngineが起動ができませんでした。",
								"起動に失敗 -2",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);

						}

					}
				}
			}
		}

		//フォルダを選ぶ(キャンセル時は空文字)
		private string SelectDirectory(string StartDirectory)
		{
			FolderBrowserDialog SelectFolder = new FolderBrowserDialog();
			SelectFolder.ShowNewFolderButton = true;
			// Opens the browser at the given folder; the caller passes an empty string when no
			// folder could be prepared.
			SelectFolder.SelectedPath = StartDirectory;
			if (SelectFolder.ShowDialog(this) == DialogResult.OK)
			{
				return SelectFolder.SelectedPath;
			}
			return "";
		}

		//指定Waveを削除してファイルとの関連付けを解除する 
		private void ClearWave_Click(object sender, EventArgs e)
		{
			// A DBNull path is left alone.
			if (DBNull.Value.Equals(ProjectData.CurrentRow.Cells[7].Value))
			{
				return;
			}

			// An empty string rather than DBNull is stored. RecWave_Click treats it as unset and
			// FolderAllChange_Click skips it.
			ProjectData.CurrentRow.Cells[7].Value = "";

			isEdited = true;
		}

		//wavを編集する	
		private void EditWave_Click(object sender, EventArgs e)
		{
			if (DBNull.Value.Equals(ProjectData.CurrentRow.Cells[7].Value))
			{
				return;
			}

			string CustomSavePath = (string)ProjectData.CurrentRow.Cells[7].Value;
			// A DBNull text becomes null through "as string" and is passed on as null.
			string TMsg = ProjectData.CurrentRow.Cells[5].Value as string;

			// With the external editor on, the work is passed to RecWave_Click. For a row whose
			// file exists, that handler skips path assignment and launches the editor directly.
			if (!UseSoundEngine.Checked)
			{
				WDialog.DialogStart(CustomSavePath, TMsg);
				isEdited = true;
			}
			else
			{
				//やり方はほとんどreccommandと同型
				RecWave_Click(sender,e);
			}
		}

		//フォント変更
		private void changeFont_Click(object sender, EventArgs e)
		{
			// The dialog opens with the current grid font, and the grid changes only on OK.
			fontDialog1.Font = ProjectData.Font;
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				ProjectData.Font = fontDialog1.Font;
			}

			//設定登録
			SSChanEdit.Properties.Settings pSettings = SSChanEdit.Properties.Settings.Default;
			// The grid font is copied to the in-memory settings even after a cancel; nothing here
			// calls Save.
			pSettings.MainFont = ProjectData.Font;
		}

		//CoeFontのキー設定
		private void CoefontSetting_Click(object sender, EventArgs e)
		{
			SSChanEdit.Properties.Settings pSettings = SSChanEdit.Properties.Settings.Default;
			// The dialog opens with the stored key and voice values, and they are written back
			// only when the dialog returns OK.
			cfOption.CoeFontAccessKey.Text = pSettings.CoeFontAccessKey;
			cfOption.CoeFontClientKey.Text = pSettings.CoeFontClientKey;
			cfOption.CoeFontVoiceUUID.Text = pSettings.CoeFontVoiceUUID;

			if (cfOption.ShowDialog(this) == DialogResult.OK)
			{
				pSettings.CoeFontAccessKey = cfOption.CoeFontAccessKey.Text;
				pSettings.CoeFontClientKey = cfOption.CoeFontClientKey.Text;
				pSettings.CoeFontVoiceUUID = cfOption.CoeFontVoiceUUID.Text;
			}
		}

		private void CyclicPrjSave_Click(object sender, EventArgs e)
		{
			// The backup timer follows the menu check. Turning it on runs one backup at once
			// instead of waiting for the first tick.
			BackupProcess.Enabled = CyclicPrjSave.Checked;

			if (BackupProcess.Enabled)
			{
				BackupProcess_Tick(sender, e);
			}

			//設定登録
			SSChanEdit.Properties.Settings pSettings = SSChanEdit.Properties.Settings.Default;
			pSettings.BackupMode = BackupProcess.Enabled;
		}

		//定期的に保管する
		private void BackupProcess_Tick(object sender, EventArgs e)
		{
			try
			{
				//フォルダの確認
				if (!Directory.Exists(UserFolder))
				{
					// Creates the backup folder on first use.
					Directory.CreateDirectory(UserFolder);
				}

				//バックアップの作成
				string BkPatch=Path.Combine(UserFolder, string.Format("{0}_", Path.GetFileName(LastFileName)) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".slp");
				
				// Writes the whole dataset as XML. The file name is the project file name, an
				// underscore, a 14-digit timestamp down to the second, and .slp. For example,
				// project a.slp gives a.slp_<yyyyMMddHHmmss>.slp.
				dataSet1.WriteXml(BkPatch);

				//補助テキスト更新
				BackupStatus.Text = "自動バックアップを実行しました " + DateTime.Now.ToString("(HH:mm)");

				BackupStatus.BackColor = System.Drawing.Color.Blue;
				BackupStatus.ForeColor = System.Drawing.Color.SkyBlue;

				//バックアップファイル名の更新(当然だが最初は更新しない）
				if (BackupFile1.Text != BkPatch)
				{
					// Moves each older name down one menu slot and drops the fifth. A second
					// backup within the same second has the same name, overwrites that file and
					// leaves the list unchanged.
					BackupFile5.Text = BackupFile4.Text;
					BackupFile4.Text = BackupFile3.Text;
					BackupFile3.Text = BackupFile2.Text;
					BackupFile2.Text = BackupFile1.Text;
					BackupFile1.Text = BkPatch;
				}
			}
			catch(Exception a)
			{
				// Any I/O or XML failure is reported and the status strip turns red with yellow
				// text; the timer keeps running.
				MessageBox.Show(a.Message,
								"処理中にエラーが起きました",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

				BackupStatus.Text = "自動バックアップに失敗しました。";

				BackupStatus.BackColor = System.Drawing.Color.Red;
				BackupStatus.ForeColor = System.Drawing.Color.Yellow;
			}
		}

		private void BackupFile1_Click(object sender, EventArgs e)
		{
			// The backup file named by the clicked menu item's text is opened only when isEdited
			// is false after CreateNewProject_Click has run.
			CreateNewProject_Click(sender, e);

			if (!isEdited)
			{
				Project_Procedure_Open(((ToolStripMenuItem)sender).Text, false);
			}
		}

		private void ResentFile1_Click(object sender, EventArgs e)
		{
			// Uses the same pattern as BackupFile1_Click, with the menu item's text as the project
			// path.
			CreateNewProject_Click(sender, e);

			if (!isEdited)
			{
				Project_Procedure_Open(((ToolStripMenuItem)sender).Text, false);
			}
		}

		private void InitConfig_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show("設定を初期化しますか？\r\n(消した設定は戻せません）", "最終確認",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SSChanEdit.Properties.Settings pSettings = SSChanEdit.Properties.Settings.Default;
				// Reset returns every user setting to its default, and the restart makes the form
				// load those defaults.
				pSettings.Reset();
				MessageBox.Show("初期設定を読み込むため、ソフトを再起動します。", "初期化完了",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);

				Application.Restart();
			}
		}

		private void FolderAllChange_Click(object sender, EventArgs e)
		{
			// フォルダ選択ダイアログの新規作成
			FolderBrowserDialog ListFolder = new FolderBrowserDialog();
			//「新しいフォルダーを作成する」ボタン表示の有無
			ListFolder.ShowNewFolderButton = true;
			int i = 0;

			//ダイアログの実行
			if (ListFolder.ShowDialog(this) == DialogResult.OK)
			{
				//フォルダを選択している
				ProgressText.Text = "処理中";
				// Rewrites every row's path to the chosen folder, keeping the file names.
				while (i < ProjectData.RowCount)
				{
					// Percent done; the last row gives just under 100.
					ProgressBar.Value = i * 100 / ProjectData.RowCount;
					if (!DBNull.Value.Equals(ProjectData.Rows[i].Cells[7].Value))
					{
						// Only the file name is kept. For example, D:\old\S001.wav moved to E:\new
						// becomes E:\new\S001.wav.
						string TargetNames = Path.GetFileName((string)ProjectData.Rows[i].Cells[7].Value) ?? "";

						// Empty paths, such as those cleared by ClearWave_Click, are skipped.
						if (!string.IsNullOrEmpty(TargetNames))
                        {
							ProjectData.Rows[i].Cells[7].Value = Path.Combine(ListFolder.SelectedPath, TargetNames);

							isEdited = true;

							if (!File.Exists((string)ProjectData.Rows[i].Cells[7].Value))
							{
								// Marks a rewritten path whose file isn't in the new folder.
								ProjectData.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.Red;
							}
						}
					}
					i++;
				}
				ProgressText.Text = "終了しました";
			}
		}



		private void BackupStatus_MouseDown(object sender, MouseEventArgs e)
		{
			// A left click runs a backup at once. A right click opens the backup folder through
			// the shell, and any error from that is ignored.
			if (e.Button == MouseButtons.Left)
			{
				BackupProcess_Tick(sender, e);
			}

			if (e.Button == MouseButtons.Right)
			{
				//バックアップフォルダを開く
				try
				{
					System.Diagnostics.Process.Start(UserFolder);
				}
				catch
                {
					//放置
                }
			}
		}



		//キーアサイン：ショートカット定義
		private void ProjectData_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.ProjectData.CurrentRow == null)
			{
				// Makes CurrentRow non-null before the arrow-key branches read its Index.
				this.ProjectData.CurrentCell = this.ProjectData.Rows[0].Cells[0];
			}

			//上に行を挿入
			if (
				(e.Alt == true) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.Up)
				)
			{
				// Alt+Up inserts a row above and Alt+Down inserts one below. These branches need
				// Alt, so they never also run the plain arrow branches.
				InsertLineU_Click(sender, e);

				e.Handled = true;
			}

			//下に行を挿入
			if (
				(e.Alt == true) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.Down)
				)
			{
				InsertLineD_Click(sender, e);

				e.Handled = true;
			}

			//上移動(バグ潰し用途命令)
			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.Up)
				)
			{
				//現在の選択位置(0基点)
				int pSelectPos = ProjectData.CurrentRow.Index;

				//0じゃない。一番上じゃなければ
				if (pSelectPos > 0)
				{
					// Scrolls one row along with the selection so the current row stays in view,
					// and moves to the start-time column; the grid's own arrow handling then moves
					// one row (Mono's grid does so even when e.Handled is set).
					if (ProjectData.FirstDisplayedScrollingRowIndex > 0)
					{
						ProjectData.FirstDisplayedScrollingRowIndex--;
					}
					
					// Handled is left unset here, so the grid's own Up move still happens from
					// this row.
					this.ProjectData.CurrentCell = this.ProjectData.Rows[pSelectPos].Cells[2];
				}
			}

			//下移動(バグ潰し用途命令)
			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.Down)
				)
			{
				//現在の選択位置(0基点)
				int pSelectPos = ProjectData.CurrentRow.Index;

				//→下移動ボタンは、一番下を超えない
				if (pSelectPos < ProjectData.RowCount - 1)
				{
					// Scrolling stops at the last row index, and the move itself is again left to
					// the grid.
					if (ProjectData.FirstDisplayedScrollingRowIndex < ProjectData.RowCount - 1)
					{
						ProjectData.FirstDisplayedScrollingRowIndex++;
					}

					this.ProjectData.CurrentCell = this.ProjectData.Rows[pSelectPos].Cells[2];
				}
			}

			// F1, F2, F3, F5, F6, F7, F9 and F11 with no modifiers each call one handler and set
			// Handled, so the grid does no default action for them.
			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F1)
				)
			{
				//5秒もどし
				Media_Rev5_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F2)
				)
			{
				//タイムコードの置き換え
				ReplaceTimecode_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F3)
				)
			{
				//5秒送り
				Media_Fwd5_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F5)
				)
			{
				//音声を再度鳴らす
				RePlaySound_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F6)
				)
			{
				//ファイルの収録IDE起動
				RecWave_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F7)
				)
			{
				//音声ファイルの編集
				EditWave_Click(sender, e);

				e.Handled = true;
			}

			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F9)
				)
			{
				//ファイル存在チェック
				FileValidateCheck_Click(sender, e);

				e.Handled = true;
			}

			//toggle再生モード
			if (
				(e.Alt == false) &&
				(e.Shift == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.F11)
				)
			{
				SSPlaymode_Click(sender, e);

				e.Handled = true;
			}

			//セルのダブルクリック相当(Enter, Shift+Enter)
			if (
				(e.Alt == false) &&
				(e.Control == false) &&
				(e.KeyCode == Keys.Enter)
				)
			{
				// Mono's grid moves down a row after this handler even when e.Handled is set, so
				// the edit runs once the key is processed, on the cell where Enter was pressed.
				// SuppressKeyPress keeps the '\r' KeyPress from editing a second time.
				// Passes null event args, so the double-click handler must not use e.
				DataGridViewCell EnterCell = this.ProjectData.CurrentCell;
				this.BeginInvoke((Action)(() =>
				{
					// Puts back the cell captured when Enter was pressed, because the grid has
					// moved down a row by the time this runs.
					this.ProjectData.CurrentCell = EnterCell;
					ProjectData_CellMouseDoubleClick(sender, null);
				}));

				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		//行を入れ替える(Up/Down指定の関数化)
		private void SwapDGV_Row(System.Data.DataTable Table, int NowIndex, bool isUp)
		{
			// Rebuilds the row from all its columns. Remove and insert leave the new row Added, so
			// RejectChanges treats it differently from the original. An inline edit left open is
			// ended first, so that its text stays in its own row.
			ProjectData.EndEdit();
			DataRow row = Table.Rows[NowIndex];
			DataRow newrow = Table.NewRow();
			newrow.ItemArray = row.ItemArray;

			Table.Rows.RemoveAt(NowIndex);
			// The insert index comes after the removal. For example, NowIndex 3 moving up goes to
			// 2. Moving down goes to 4, after the row that moved from 4 to 3. On the last row the
			// index is past the end, so InsertAt appends the row at the end.
			Table.Rows.InsertAt(newrow, (isUp) ? NowIndex - 1 : NowIndex + 1);
		}

		private void SwapLineU_Click(object sender, EventArgs e)
		{
			// Row 0 can't move up. isEdited is still set when nothing moved.
			if (ProjectData.CurrentRow.Index > 0)
			{
				//0のときは移動できない
				int NowIndex = ProjectData.CurrentRow.Index;
				SwapDGV_Row(dataSet1.Tables["SSCData"], NowIndex, true);
			}
			isEdited = true;
		}

		private void SwapLineD_Click(object sender, EventArgs e)
		{
			// There is no bound check here; the last row is re-added at the end by SwapDGV_Row.
			int NowIndex = ProjectData.CurrentRow.Index;
			SwapDGV_Row(dataSet1.Tables["SSCData"], NowIndex, false);
			isEdited = true;
		}

		private void ReadSRT_Click(object sender, EventArgs e)
		{
			if (LoadSRTDialog.ShowDialog() == DialogResult.OK)
			{
				// The chosen caption file is assigned to the player's closed-caption source.
				MediaWindow.closedCaption.SAMIFileName = LoadSRTDialog.FileName;
			}
		}

		private void SSPlaymode_Click(object sender, EventArgs e)
		{
			//SSCはTRUE
			if (!SSPlaymode.Checked)
			{
				StateText.Text = "確認モード";

				//色を変える
				StateText.BackColor = System.Drawing.Color.Yellow;

				SSPlaymode.Checked = true;
			}
			else
			{
				StateText.Text = "編集モード";

				//色を変える
				StateText.BackColor = System.Drawing.Color.Cyan;

				SSPlaymode.Checked = false;
			}
		}

        private void WaveAutoAssign_Click(object sender, EventArgs e)
        {
			// フォルダ選択ダイアログの新規作成
			FolderBrowserDialog WavFolder = new FolderBrowserDialog();
			//「新しいフォルダーを作成する」ボタン表示の有無
			WavFolder.ShowNewFolderButton = true;
			int i = 0;

			

			//ダイアログの実行
			if (WavFolder.ShowDialog(this) == DialogResult.OK)
			{
				// Yes matches files by the column 1 name; No tries several names built from the
				// row number.
				bool OpN = (MessageBox.Show(
					"音声の引き当てルールを選んでください。\r\n\r\n" +
					"[はい]台本通しNoと同じwaveファイル\r\n" +
					"[いいえ]行番号相当のwaveファイル",
					"引き当てルールの確認",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Information) == DialogResult.Yes);

				//フォルダを選択している
				ProgressText.Text = "処理中";
				string FormatString = "";
				string[] pST = Directory.GetFiles(WavFolder.SelectedPath, "*.wav", SearchOption.TopDirectoryOnly);
				if (pST.Length != 0)
                {
					// The first .wav returned by GetFiles supplies a suffix used by the last
					// row-number pattern. For example, 01-take-b gives "take", the text between
					// the first and second hyphen. A hyphen at position 0 leaves the whole name.
					FormatString = Path.GetFileNameWithoutExtension(pST[0]);
					
					if (FormatString.IndexOf("-") > 0)
                    {
						try
						{
							FormatString = FormatString.Split('-')[1];
						}
                        catch
                        {

						}
					}
					
                }

				while (i < ProjectData.RowCount)
				{
					ProgressBar.Value = i * 100 / ProjectData.RowCount;
					if (!DBNull.Value.Equals(ProjectData.Rows[i].Cells[7]))
					{
						//指定したフォルダに
						string TargetPath;

						if (OpN)
						{
							//セリフ番号が付いている前提
							TargetPath = Path.Combine(WavFolder.SelectedPath,
								Path.ChangeExtension(ProjectData.Rows[i].Cells[1].Value as string ?? "", "wav"));

							if(File.Exists(TargetPath))
							{
								ProjectData.Rows[i].Cells[7].Value = TargetPath;
								isEdited = true;
							}
						}
						else
						{
							//行番号仮定
							TargetPath = Path.Combine(WavFolder.SelectedPath,
								string.Format("{0}.wav", i + 1));

							// All four patterns are tried, and a later match overwrites an earlier
							// one. For the fifth row (i = 4) they are 5.wav, 005.wav, TTS_5.wav
							// and 04-<suffix>.wav. The last one uses the zero-based index.
							if (File.Exists(TargetPath))
							{
								ProjectData.Rows[i].Cells[7].Value = TargetPath;
								isEdited = true;
							}

							TargetPath = Path.Combine(WavFolder.SelectedPath,
								string.Format("{0:000}.wav", i + 1));

							if (File.Exists(TargetPath))
							{
								ProjectData.Rows[i].Cells[7].Value = TargetPath;
								isEdited = true;
							}

							TargetPath = Path.Combine(WavFolder.SelectedPath,
								string.Format("TTS_{0}.wav", i + 1));

							if (File.Exists(TargetPath))
							{
								ProjectData.Rows[i].Cells[7].Value = TargetPath;
								isEdited = true;
							}

							TargetPath = Path.Combine(WavFolder.SelectedPath,
								string.Format("{0:00}", i) +"-"+ FormatString +".wav");

							if (File.Exists(TargetPath))
							{
								ProjectData.Rows[i].Cells[7].Value = TargetPath;
								isEdited = true;
							}

						}


					}
					i++;
				}
				ProgressText.Text = "終了しました";
			}
		}

		private void UnFollowDuplicateWave_Click(object sender, EventArgs e)
        {
		}

        private void AppExecLink_Set_Click(object sender, EventArgs e)
        {
			//プログラム概要：レジストリにソフトウェア追加相当の作業を行う
			try
			{
				//定数：拡張子名
				string extensionName = ".slp";

				//定数：アプリケーションコマンド(変更する際は、実行ファイルに引数で渡ってくる様に調整してください)
				string applicationName = "\"" + System.Windows.Forms.Application.ExecutablePath + "\" \"%1\"";

				//定数：アプリケーション名
				string appID = System.Windows.Forms.Application.ProductName;

				//定数：説明文
				string DescriptionInformation = "SoundLiner Project";

				//定数：コマンド名
				string Verbs = "open";

				//定数：ユーザーが見る文言(実行ファイルアイコンの右クリック時表記の文言になる)
				string Caption = "サウンドライナーで開く(&O)";

				//ユーザーに見せるアイコン
				string appIconFile = System.Windows.Forms.Application.ExecutablePath;
				// Index 0 picks the first icon in the executable.
				int appIconNum = 0;

				// Writing under HKEY_CLASSES_ROOT usually needs admin rights; a failure is shown
				// in a message.
				Microsoft.Win32.RegistryKey fileTypeKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extensionName);
				// The extension key's default value names the ProgID key created next.
				fileTypeKey.SetValue("", appID);
				fileTypeKey.Close();

				Microsoft.Win32.RegistryKey appKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(appID);
				appKey.SetValue("", DescriptionInformation);
				// Under the ProgID, shell\open holds the caption shown in the context menu, and
				// its command subkey holds the launch command line.
				appKey = appKey.CreateSubKey(@"shell\" + Verbs);
				appKey.SetValue("", Caption);
				appKey = appKey.CreateSubKey(@"command");
				// "%1" passes the opened file path as the first argument, kept whole when it holds
				// spaces.
				appKey.SetValue("", applicationName);
				appKey.Close();

				//アイコン画像を登録
				Microsoft.Win32.RegistryKey appIconKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(appID + @"\DefaultIcon");
				// DefaultIcon takes the form "file,index".
				appIconKey.SetValue("", appIconFile + "," + appIconNum.ToString());
				appIconKey.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
    }
}
