/*
 * Handles the commands of an editor window whose grid (ProjectData) shows narration lines from the
 * SSCData table of dataSet1: editing cells, inserting and deleting rows, importing plain text or
 * Oxk XML, saving the project as XML, generating speech wave files and exporting a track list.
 * Most edits set the shared isEdited flag. CreateNewProject_Click checks that flag before it
 * clears the data, and both import commands check it again afterwards, so they stop when the user
 * cancelled or the save failed. A media player control is driven by the seek, volume and chapter
 * buttons, and its position (read from TimeLabel) feeds the start-time column. Columns are used by
 * fixed index: 0 is the enabled flag, 2 the start time and 7 the wave path.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WMPLib;

namespace SSChanEdit
{
	public partial class sscEditMain : Form
	{
		/// <summary>
		/// Opens the editor that fits the current column, writes the result into the cell and
		/// commits it. Enter in the grid also routes here through ProjectData_KeyPress, with null
		/// arguments, and e is never read.
		/// </summary>
		private void ProjectData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (this.SSPlaymode.Checked == false && this.ProjectData.CurrentCell != null)
			{
				// The first attempt works from the cell's current value. A cast that fails, for
				// example on DBNull in a freshly inserted row, throws and drops into the catch,
				// which fills the cell from a default instead.
				try
				{
					switch (this.ProjectData.CurrentCell.ColumnIndex)
					{
					case 0:
						// Flips the enabled flag. If the cell holds DBNull rather than a bool, the
						// cast throws and the fallback below sets it to false.
						this.ProjectData.CurrentCell.Value = (!(bool)(this.ProjectData.CurrentCell.Value));
						// Repaints the row so its colours match the new enabled state.
						this.CellColorValidate(this.ProjectData.CurrentRow.Index);
						break;
					case 1:
						// Columns 1 and 5 are edited inline. The grid commits the text itself when
						// editing ends, so the commit below is skipped; the project is marked
						// edited here.
						this.ProjectData.BeginEdit(false);
						this.isEdited = true;
						return;
					case 2:
						// The time dialog is seeded with the cell's TimeSpan. On an empty cell the
						// fallback seeds it with the player's current time from TimeLabel instead.
						this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewT((TimeSpan)(this.ProjectData.CurrentCell.Value));
						break;
					case 3:
						this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewT((TimeSpan)this.ProjectData.CurrentCell.Value);
						break;
					case 4:
					case 6:
						// Columns 4 and 6 are handled by the single-click handler, which sets
						// isEdited itself, so the method returns before the commit below.
						this.ProjectData_CellClick(sender, new DataGridViewCellEventArgs(this.ProjectData.CurrentCell.ColumnIndex, this.ProjectData.CurrentCell.RowIndex));
						return;
					case 5:
						this.ProjectData.BeginEdit(false);
						this.isEdited = true;
						return;
					case 7:
						// The file name is preset to a wildcard so the open dialog starts out
						// listing only .wav files.
						this.openWave.FileName = "*.wav";
						if (this.openWave.ShowDialog() == DialogResult.OK)
						{
							this.ProjectData.CurrentCell.Value = this.openWave.FileName;
						}
						break;
					}
				}
				catch
				{
					// Errors in the fallback are swallowed as well, for example when TimeLabel
					// text does not parse as a TimeSpan. In that case the cell keeps its value.
					try
					{
						switch (this.ProjectData.CurrentCell.ColumnIndex)
						{
						case 0:
							this.ProjectData.CurrentCell.Value = false;
							this.CellColorValidate(this.ProjectData.CurrentRow.Index);
							break;
						case 1:
							this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewS("");
							break;
						case 2:
							this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewT(TimeSpan.Parse(this.TimeLabel.Text));
							break;
						case 3:
							this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewT(TimeSpan.Parse(this.TimeLabel.Text));
							break;
						case 4:
						case 6:
							this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewSl("");
							break;
						case 5:
							this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewS("");
							break;
						case 7:
							this.openWave.FileName = "*.wav";
							if (this.openWave.ShowDialog() == DialogResult.OK)
							{
								this.ProjectData.CurrentCell.Value = this.openWave.FileName;
							}
							break;
						}
					}
					catch
					{
					}
				}
				// Pushes the value written above into the bound DataRow. isEdited is set even when
				// the dialog returned the old value unchanged.
				this.ProjectData.CommitEdit(DataGridViewDataErrorContexts.Commit);
				this.isEdited = true;
			}
		}

		/// <summary>
		/// A single click picks the line type (column 4) or opens the voice list (column 6); the
		/// double-click handler hands those columns here too. Nothing is edited in play mode.
		/// A click into the current ID or text cell opens Mono's inline box (columns 1 and 5).
		/// </summary>
		private void ProjectData_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative RowIndex means the column header was clicked.
			if (this.SSPlaymode.Checked || e.RowIndex < 0)
			{
				return;
			}
			switch (e.ColumnIndex)
			{
			case 1:
			case 5:
				// The box marks the project edited, as the double-click's inline edit does.
				if (this.ProjectData.IsCurrentCellInEditMode)
				{
					this.isEdited = true;
				}
				break;
			case 4:
				// The clicked cell is made current first, so the Value write below goes to the
				// clicked row and not to the one selected before.
				this.ProjectData.CurrentCell = this.ProjectData.Rows[e.RowIndex].Cells[4];
				// "as string ?? """ turns DBNull into an empty string, so the selection dialog
				// opens with no preset.
				this.ProjectData.CurrentCell.Value = this.IDialog.ShowViewSl(this.ProjectData.CurrentCell.Value as string ?? "");
				this.isEdited = true;
				break;
			case 6:
				this.ProjectData.CurrentCell = this.ProjectData.Rows[e.RowIndex].Cells[6];
				// BeginEdit(true) makes the combo-box editing control exist. Dropping its list
				// straight away saves the user a second click.
				this.ProjectData.BeginEdit(true);
				ComboBox comboBox = this.ProjectData.EditingControl as ComboBox;
				if (comboBox != null)
				{
					comboBox.DroppedDown = true;
				}
				this.isEdited = true;
				break;
			}
		}

		private void SavePrjFile_Click(object sender, EventArgs e)
		{
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// WriteXml stores the whole dataset. The chosen path is remembered so
				// OverwritePrjFile_Click can later save there without asking.
				this.dataSet1.WriteXml(this.saveFileDialog1.FileName);
				this.isEdited = false;
				this.LastFileName = this.saveFileDialog1.FileName;
			}
		}

		private void InsertLineD_Click(object sender, EventArgs e)
		{
			// An inline edit left open (Mono opens one on a click into the current cell) is ended
			// first, so that its text stays in its own row and does not land in the new one.
			this.ProjectData.EndEdit();
			// NewRow gives a row with the table's column defaults. InsertAt then places it
			// directly below the current grid row.
			DataRow dataRow = this.dataSet1.Tables["SSCData"].NewRow();
			this.dataSet1.Tables["SSCData"].Rows.InsertAt(dataRow, this.ProjectData.CurrentRow.Index + 1);
			this.isEdited = true;
		}

		private void InsertLineU_Click(object sender, EventArgs e)
		{
			this.ProjectData.EndEdit();
			DataRow dataRow = this.dataSet1.Tables["SSCData"].NewRow();
			// The same as InsertLineD_Click, except that the row goes at the current index and so
			// lands above the current row.
			this.dataSet1.Tables["SSCData"].Rows.InsertAt(dataRow, this.ProjectData.CurrentRow.Index);
			this.isEdited = true;
		}

		private void DeleteLine_Click(object sender, EventArgs e)
		{
			// Asks for confirmation first, because a deletion cannot be undone.
			if (MessageBox.Show("行を削除します。\r\nこの作業はやり直しができませんので、事前バックアップをお薦めします。\r\nよろしいですか？", "重要な確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				// Pending cell edits are committed and the inline box closed first, so the removal
				// acts on settled data and no box left open writes into the next row.
				this.ProjectData.EndEdit();
				try
				{
					// The bound row is deleted from the data (Mono's grid would only drop its own row).
					((DataRowView)this.ProjectData.CurrentRow.DataBoundItem).Delete();
				}
				catch
				{
				}
				// After the last row is removed, one empty row is added back so the grid still has
				// a current row for the insert commands.
				if (this.ProjectData.Rows.Count <= 0)
				{
					DataRow dataRow = this.dataSet1.Tables["SSCData"].NewRow();
					this.dataSet1.Tables["SSCData"].Rows.Add(dataRow);
				}
				// Delete only marks the row as Deleted. AcceptChanges removes it from the table
				// and resets every other row to Unchanged.
				this.dataSet1.Tables["SSCData"].AcceptChanges();
			}
		}

		private void Import_Txt_Click(object sender, EventArgs e)
		{
			// The new-project prompt may save, discard or cancel. If isEdited is still true
			// afterwards, the user cancelled or the save did not complete, and the import stops.
			this.CreateNewProject_Click(sender, e);
			if (this.isEdited == true)
			{
				return;
			}
			if (this.openTextFile.ShowDialog() == DialogResult.OK)
			{
				this.ProjectData.CommitEdit(DataGridViewDataErrorContexts.Commit);
				// Removes the single empty row that CreateNewProject_Click added.
				this.dataSet1.Tables["SSCData"].Clear();
				// Each UTF-8 line becomes one enabled row with start time zero, the fixed line
				// type below and no wave file.
				StreamReader streamReader = new StreamReader(this.openTextFile.FileName, Encoding.UTF8);
				int lineNumber = 0;
				while (streamReader.EndOfStream == false)
				{
					DataRow dataRow = this.dataSet1.Tables["SSCData"].NewRow();
					dataRow["Enabled"] = true;
					// IDs are assigned from 1 up in file order, so the third line of the file gets
					// the ID "3".
					dataRow["ID"] = string.Format("{0}", ++lineNumber);
					dataRow["StartTime"] = TimeSpan.Zero;
					dataRow["msgType"] = "音声ガイド";
					dataRow["Text"] = streamReader.ReadLine();
					dataRow["Wave"] = "";
					this.dataSet1.Tables["SSCData"].Rows.Add(dataRow);
					this.isEdited = true;
				}
				streamReader.Close();
			}
		}

		/// <summary>
		/// Walks every row and records a wave file for each enabled row that has no existing wave,
		/// using the engine and voice named in its VoiceType cell. Each new file's path is written
		/// back into the Wave column.
		/// </summary>
		private void MakeTTSVoice_Click(object sender, EventArgs e)
		{
			try
			{
				// Closes any open cell edit and ends the row edit, so text typed just before the
				// click is part of the data the loop reads.
				this.ProjectData.EndEdit();
				((DataRowView)this.ProjectData.CurrentRow.DataBoundItem).EndEdit();
			}
			catch
			{
			}
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.ShowNewFolderButton = true;
			folderBrowserDialog.Description = "音声データを置く場所を指定してください";
			try
			{
				this.dataSet1.AcceptChanges();
				// A stored folder that no longer exists is forgotten, so the folder dialog is
				// shown again.
				if (Directory.Exists(this.VoiceDataDirectory) == false)
				{
					this.VoiceDataDirectory = "";
				}
				// Short-circuit: the folder dialog opens only when there is no stored folder to
				// reuse.
				if (this.VoiceDataDirectory != "" || folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				{
					if (this.VoiceDataDirectory == "")
					{
						this.VoiceDataDirectory = folderBrowserDialog.SelectedPath;
					}
					else
					{
						// Copies the stored folder into SelectedPath, because every file path
						// below is built from folderBrowserDialog.SelectedPath whichever branch
						// ran.
						folderBrowserDialog.SelectedPath = this.VoiceDataDirectory;
					}
					this.ProgressText.Text = "音声の生成を実施中…";
					// lastVoice holds the engine and voice of the controller created last. Rows
					// whose VoiceType has no '/' reuse those values; before any controller exists
					// both are null.
					string[] lastVoice = new string[2];
					string coeFontName = "";
					Speech.ISpeechController speechController = null;
					for (int i = 0; i < this.dataSet1.Tables[0].Rows.Count; i++)
					{
						// Holding Shift and Ctrl together stops generation before the next row
						// starts.
						if ((ModifierKeys.HasFlag(Keys.Shift)) && (ModifierKeys.HasFlag(Keys.Control)))
						{
							break;
						}
						// Percentage of rows done: row index 5 of 20 rows gives 25.
						ProgressBar.Value = i * 100 / dataSet1.Tables["SSCData"].Rows.Count;
						ProgressText.Text = string.Format("音声の生成を実施中… {0}/{1}", i, this.dataSet1.Tables[0].Rows.Count);
						this.ProgressText.Invalidate();
						if (this.dataSet1.Tables["SSCData"].Rows[i].RowState != DataRowState.Deleted)
						{
							string[] rowVoice = ((string)this.dataSet1.Tables["SSCData"].Rows[i]["VoiceType"]).Split(new char[]
							{
								'/'
							});
							// A VoiceType of the form "name/CoeFont" is swapped so that index 0 is
							// the engine name. The voice name is kept in coeFontName, where it is
							// later matched against ParamDataList.
							if (rowVoice.Length > 1 && rowVoice[1] == "CoeFont")
							{
								coeFontName = rowVoice[0];
								rowVoice[0] = rowVoice[1];
							}
							// A VoiceType with no '/' borrows the previous controller's engine and
							// voice.
							if (rowVoice.Length < 2)
							{
								rowVoice = new string[]
								{
									lastVoice[0],
									lastVoice[1]
								};
							}
							// Files are named after the one-based row number. For row index 2 this
							// gives TTS_3.wav, or TTS_3_1.wav, TTS_3_2.wav and so on when earlier
							// names are taken, so existing files are never overwritten here.
							string waveName = string.Format("\\TTS_{0}.wav", i + 1);
							try
							{
								int j = 1;
								while (File.Exists(folderBrowserDialog.SelectedPath + waveName))
								{
									waveName = string.Format("\\TTS_{0}_{1}.wav", i + 1, j);
									j++;
								}
							}
							catch
							{
							}
							string wavePath = folderBrowserDialog.SelectedPath + waveName;
							string speechText = this.dataSet1.Tables["SSCData"].Rows[i]["Text"].ToString();
							if ((bool)this.dataSet1.Tables["SSCData"].Rows[i]["Enabled"] == true)
							{
								// MakeSoundMask -1 means all rows. Any other value limits the run
								// to that single row index, and it is reset to -1 when the run
								// ends.
								if (this.MakeSoundMask == -1 || this.MakeSoundMask == i)
								{
									// An empty Wave cell ("" or DBNull) counts as no file.
									if ((rowVoice.Length >= 2) && ((this.dataSet1.Tables["SSCData"].Rows[i]["Wave"].ToString() == "") || File.Exists((string)this.dataSet1.Tables["SSCData"].Rows[i]["Wave"] ?? "") == false))
									{
										// A controller is kept while consecutive rows share the
										// same engine and voice. It is disposed and replaced only
										// when the pair changes.
										if (speechController == null || lastVoice[0] != rowVoice[0] || lastVoice[1] != rowVoice[1])
										{
											if (speechController != null)
											{
												speechController.Dispose();
											}
											// When no controller is found for the voice name, a
											// second lookup tries the same name with "_64"
											// appended.
											speechController = Speech.SpeechController.GetInstance(rowVoice[0], rowVoice[1]);
											if (speechController == null)
											{
												speechController = Speech.SpeechController.GetInstance(rowVoice[0], rowVoice[1] + "_64");
											}
											// lastVoice is updated even when both lookups failed,
											// so the following rows with the same pair do not
											// retry.
											lastVoice[0] = rowVoice[0];
											lastVoice[1] = rowVoice[1];
										}
										if (speechController != null)
										{
											string recordedFile = "";
											// Each engine branch sets 44100 Hz where the
											// controller supports it and records the text. Record
											// returns a path to the temporary file it wrote.
											if (speechController?.GetType() == typeof(Speech.VOICEVOXController))
											{
												(speechController as Speech.VOICEVOXController)?.SetSampleRate(44100);
												recordedFile = (speechController as Speech.VOICEVOXController)?.Record(speechText);
											}
											if (speechController?.GetType() == typeof(Speech.LMROIDController))
											{
												(speechController as Speech.LMROIDController)?.SetSampleRate(44100);
												recordedFile = (speechController as Speech.LMROIDController)?.Record(speechText);
											}
											if (speechController?.GetType() == typeof(Speech.COEIROINKController))
											{
												(speechController as Speech.COEIROINKController)?.SetSampleRate(44100);
												recordedFile = (speechController as Speech.COEIROINKController)?.Record(speechText);
											}
											if (speechController?.GetType() == typeof(Speech.CoeFontController))
											{
												string accessKey = YukarinetteDist(Properties.Settings.Default.CoeFontAccessKey, "SETTINGS_KEY_PLACEHOLDER");
												string sSecretKey = YukarinetteDist(Properties.Settings.Default.CoeFontClientKey, "SETTINGS_KEY_PLACEHOLDER");
												string fontId = Properties.Settings.Default.CoeFontVoiceUUID;
												// The voice ID from settings is the default. It is
												// replaced by the ID of any ParamDataList entry
												// whose Name equals coeFontName, and when several
												// match, the last one wins.
												if (this.ParamDataList != null)
												{
													foreach (object obj in ParamDataList)
													{
														JObject jObject = (JObject)obj;
														if (coeFontName == (string)jObject["Name"])
														{
															fontId = (string)jObject["ID"];
														}
													}
												}
												(speechController as Speech.CoeFontController)?.SetAccessKey(accessKey);
												(speechController as Speech.CoeFontController)?.SetAccessSecretKey(sSecretKey);
												(speechController as Speech.CoeFontController)?.SetfontID(fontId);
												recordedFile = (speechController as Speech.CoeFontController)?.Record(speechText);
												int sampleRate = 44100;
												// CoeFont output is resampled to 44100 Hz, with the
												// channel count unchanged, and written straight to
												// wavePath. The temporary file is then deleted and
												// recordedFile cleared, so the move step below is
												// skipped.
												using (var reader = new NAudio.Wave.WaveFileReader(recordedFile))
												{
													// Only the sample rate changes; the channel count is
													// taken from the recorded file.
													NAudio.Wave.WaveFormat newFormat = new NAudio.Wave.WaveFormat(sampleRate, reader.WaveFormat.Channels); // 状況に合わせて生成
													using (var resampler = new NAudio.Wave.MediaFoundationResampler(reader, newFormat))
													{
														NAudio.Wave.WaveFileWriter.CreateWaveFile(wavePath, resampler);
													}
												}
												try
												{
													if (File.Exists(recordedFile))
													{
														File.Delete(recordedFile);
													}
													recordedFile = "";
												}
												catch
												{
												}
											}
											// The SAPI5 branch records without setting a sample
											// rate.
											if (speechController?.GetType() == typeof(Speech.SAPI5Controller))
											{
												recordedFile = (speechController as Speech.SAPI5Controller)?.Record(speechText);
											}
											// Each other engine returns a temporary file path,
											// which is moved onto wavePath, replacing any file
											// already there. If recordedFile is null, File.Move
											// throws and the catch swallows it.
											if (recordedFile != "")
											{
												try
												{
													if (File.Exists(wavePath))
													{
														File.Delete(wavePath);
													}
													File.Move(recordedFile, wavePath);
												}
												catch
												{
												}
											}
										}
										// The Wave cell is updated only when a file really exists
										// at wavePath, so a failed engine leaves the row's
										// previous value in place.
										if (File.Exists(wavePath))
										{
											this.dataSet1.Tables["SSCData"].Rows[i]["Wave"] = wavePath;
										}
									}
								}
							}
						}
					}
					// Disposes the one controller still alive after the loop.
					speechController?.Dispose();
					this.MakeSoundMask = -1;
					this.ProgressText.Text = "音声の生成を完了しました。";
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the whole run at that row. Rows finished earlier keep their
				// new Wave paths.
				MessageBox.Show("機械音声の生成に失敗しました。\r\n\r\nMicrosoft Speech To Textソフトを\r\n導入してから、再トライしてください。\r\n\r\n" + ex.Message, "生成に失敗しました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.MakeSoundMask = -1;
			}
		}

		private void RePlaySound_Click(object sender, EventArgs e)
		{
			try
			{
				// Plays the current row's wave path from column 7. A missing row, DBNull or a
				// playback error is swallowed.
				this.SoundPlay((string)this.ProjectData.CurrentRow.Cells[7].Value);
			}
			catch
			{
			}
		}

		public void SoundPlay(string FileName)
		{
			// Playback itself is delegated to the SoundSocket object.
			this.SoundSocket.SoundPlay(FileName);
		}

		/// <summary>
		/// Plays the current row's sound, stamps the player's current time into its start-time cell
		/// and then moves on to the next enabled row, ready for the next stamp.
		/// </summary>
		private void ReplaceTimecode_Click(object sender, EventArgs e)
		{
			if (this.ProjectData.CurrentCell == null)
			{
				return;
			}
			this.RePlaySound_Click(sender, e);
			// TimeLabel text is parsed, so a value such as "00:01:12.5" becomes 72.5 seconds.
			this.ProjectData.CurrentRow.Cells[2].Value = TimeSpan.Parse(this.TimeLabel.Text);
			this.isEdited = true;
			int num = this.ProjectData.CurrentRow.Index;
			// Disabled rows are skipped and the grid scrolls one row per step. From row 3, with
			// row 4 disabled and row 5 enabled, it scrolls twice and selects the start-time cell
			// of row 5.
			while (num < this.ProjectData.RowCount - 1 && this.ProjectData.CurrentCell != null)
			{
				this.ProjectData.FirstDisplayedScrollingRowIndex++;
				if ((bool)this.ProjectData.Rows[num + 1].Cells[0].Value)
				{
					this.ProjectData.CurrentCell = this.ProjectData.Rows[num + 1].Cells[2];
					break;
				}
				num++;
			}
		}

		private void TimeSelector_Scroll(object sender, EventArgs e)
		{
			try
			{
				TimeSpan timeSpan = TimeSpan.FromSeconds(this.TimeSelector.Value);
				// The slider value is in seconds and playback starts 2 seconds earlier, so 60
				// seeks to 58.
				this.MediaWindow.Ctlcontrols.currentPosition = timeSpan.TotalSeconds - 2.0;
			}
			catch
			{
			}
		}

		private void Media_Rev5_Click(object sender, EventArgs e)
		{
			// Never seeks before the start: from position 3 the jump is clamped to 0.
			if (this.MediaWindow.Ctlcontrols.currentPosition - 5.0 > 0.0)
			{
				this.MediaWindow.Ctlcontrols.currentPosition -= 5.0;
				return;
			}
			this.MediaWindow.Ctlcontrols.currentPosition = 0.0;
		}

		private void Media_Fwd5_Click(object sender, EventArgs e)
		{
			this.MediaWindow.Ctlcontrols.currentPosition += 5.0;
		}

		/// <summary>
		/// Marks start-time cells that are not strictly increasing and wave paths that do not exist
		/// in red, marks disabled rows grey, and then reports the overall result in a message box.
		/// </summary>
		private void FileValidateCheck_Click(object sender, EventArgs e)
		{
			int rowIndex = 0;
			bool timesValid = true;
			bool filesValid = true;
			// Holds the latest start time reached so far, so each row must start after every
			// earlier row and not only after its neighbour.
			TimeSpan latestStart = TimeSpan.Zero;
			this.ProgressText.Text = "整合性のチェックを実施中…";
			// The loop covers every row (the grid has no new-row placeholder). Timing checks stop
			// one row earlier, because they compare each row with the next.
			while (rowIndex < this.ProjectData.RowCount)
			{
				// Percentage progress; for example row 3 of 12 rows gives 25.
				ProgressBar.Value = rowIndex * 100 / ProjectData.RowCount;
				TimeSpan rowStart = TimeSpan.Zero;
				TimeSpan nextStart = TimeSpan.Zero;
				if (rowIndex < this.ProjectData.RowCount - 1)
				{
					try
					{
						// An unreadable start time stays at zero. If the next row's time is
						// unreadable, the check compares against zero and marks it red.
						rowStart = (TimeSpan)this.ProjectData.Rows[rowIndex].Cells[2].Value;
						nextStart = (TimeSpan)this.ProjectData.Rows[rowIndex + 1].Cells[2].Value;
					}
					catch
					{
					}
					if ((bool)this.ProjectData.Rows[rowIndex].Cells[0].Value)
					{
						// With start times 10, 30 and 20, comparing row 1 (30) with row 2 (20)
						// fails, so row 2's start-time cell turns red while latestStart stays at
						// 30.
						if (rowStart.TotalSeconds >= nextStart.TotalSeconds || latestStart.TotalSeconds >= nextStart.TotalSeconds)
						{
							timesValid = false;
							this.ProjectData.Rows[rowIndex + 1].Cells[2].Style.BackColor = Color.Red;
						}
						else
						{
							this.ProjectData.Rows[rowIndex + 1].Cells[2].Style.BackColor = Color.White;
						}
						if (latestStart < nextStart)
						{
							latestStart = nextStart;
						}
					}
					else
					{
						// A disabled row greys its own start-time cell, and its next row's time is
						// not checked or added to latestStart.
						this.ProjectData.Rows[rowIndex].Cells[2].Style.BackColor = Color.Gray;
					}
				}
				try
				{
					if ((bool)this.ProjectData.Rows[rowIndex].Cells[0].Value)
					{
						// An existing file turns the cell white and a non-empty missing path turns
						// it red. An empty path leaves the colour as it was, and DBNull makes the
						// cast throw, which is caught.
						if (File.Exists((string)this.ProjectData.Rows[rowIndex].Cells[7].Value))
						{
							this.ProjectData.Rows[rowIndex].Cells[7].Style.BackColor = Color.White;
						}
						else if ((string)this.ProjectData.Rows[rowIndex].Cells[7].Value != "")
						{
							this.ProjectData.Rows[rowIndex].Cells[7].Style.BackColor = Color.Red;
							filesValid = false;
						}
					}
					else
					{
						this.ProjectData.Rows[rowIndex].Cells[7].Style.BackColor = Color.Gray;
					}
				}
				catch
				{
				}
				rowIndex++;
			}
			if (timesValid == false || filesValid == false)
			{
				MessageBox.Show("整合性がとれていません。\n赤いセルを見直しをしてください。", "整合性チェック", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				MessageBox.Show("このデータの整合性に問題はありません。", "整合性チェック", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.ProgressText.Text = "整合性のチェックが終わりました。";
		}

		private void TimeWarp_Click(object sender, EventArgs e)
		{
			try
			{
				// Seeks the player to 1 second before the current row's start time.
				TimeSpan timeSpan = (TimeSpan)this.ProjectData.CurrentRow.Cells[2].Value;
				this.MediaWindow.Ctlcontrols.currentPosition = timeSpan.TotalSeconds - 1.0;
			}
			catch
			{
			}
		}

		private void ReadMovie_Click(object sender, EventArgs e)
		{
			if (this.openMovieFile.ShowDialog() == DialogResult.OK)
			{
				string url = "file://" + this.openMovieFile.FileName;
				this.MediaWindow.URL = url;
				this.VideoStop_Click(sender, e);
			}
		}

		private void Import_Oxk_Click(object sender, EventArgs e)
		{
			this.CreateNewProject_Click(sender, e);
			if (this.isEdited == true)
			{
				return;
			}
			// Uses the same unsaved-changes and cancel check as Import_Txt_Click.
			if (this.openOxkFile.ShowDialog() == DialogResult.OK)
			{
				this.dataSet1.Tables[0].Clear();
				this.dataSet_Oxk.Clear();
				// InferSchema builds the tables from the XML itself. Each row of the GuideLineData
				// table becomes one project row.
				this.dataSet_Oxk.ReadXml(this.openOxkFile.FileName, XmlReadMode.InferSchema);
				for (int i = 0; i < this.dataSet_Oxk.Tables["GuideLineData"].Rows.Count; i++)
				{
					DataRow dataRow = this.dataSet1.Tables["SSCData"].NewRow();
					TimeSpan startTime = TimeSpan.Zero;
					// Start is read in milliseconds, so 12500 gives 00:00:12.5. A NaN or infinite
					// value leaves the start time at zero, which avoids the exception
					// TimeSpan.FromMilliseconds would throw.
					if (!Double.IsNaN((double)this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Start"]) && !Double.IsInfinity((double)this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Start"]))
					{
						startTime = TimeSpan.FromMilliseconds((double)this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Start"]);
					}
					string text = (string)this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Text"];
					// Drops every brace-enclosed run, matched non-greedily, so "Hello{b}world{/b}"
					// becomes "Helloworld".
					text = Regex.Replace(text, "{.*?}", "");
					dataRow["ID"] = this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Id"];
					// The Oxk Memo field becomes the line type.
					dataRow["msgType"] = this.dataSet_Oxk.Tables["GuideLineData"].Rows[i]["Memo"];
					dataRow["StartTime"] = startTime;
					dataRow["Text"] = text;
					dataRow["Enabled"] = true;
					dataRow["Wave"] = "";
					this.dataSet1.Tables["SSCData"].Rows.Add(dataRow);
					this.isEdited = true;
				}
			}
		}

		private void ProjectData_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter is marked handled so the grid does not move to the next row, and it opens
				// the current cell's editor just as a double-click does.
				e.Handled = true;
				this.ProjectData_CellMouseDoubleClick(sender, null);
			}
		}

		private void CreateNewProject_Click(object sender, EventArgs e)
		{
			if (this.isEdited == true)
			{
				// Yes saves under a new name, No discards the changes and Cancel aborts the
				// operation.
				DialogResult dialogResult = MessageBox.Show("プロジェクトが保存されていません。\r\n保存しますか？\r\n\r\n[はい] 名前を付けて保存\r\n[いいえ] 保存せずに続行\r\n[キャンセル]この操作を取り消す", "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.Yes)
				{
					this.SavePrjFile_Click(sender, null);
					// Still true after the save means the save dialog was cancelled, so the
					// project is not cleared.
					if (this.isEdited == true)
					{
						return;
					}
				}
				if (dialogResult == DialogResult.Cancel)
				{
					return;
				}
			}
			// Clear empties the data and one empty row is added, so the grid (which has no new-row
			// placeholder) keeps a current row for the insert commands. AcceptChanges resets row
			// states so the next change starts from a clean state.
			this.dataSet1.Clear();
			this.dataTable1.Rows.Add(this.dataTable1.NewRow());
			this.isEdited = false;
			this.LastFileName = "";
			this.dataTable1.AcceptChanges();
		}

		private void SoundVol_Scroll(object sender, EventArgs e)
		{
			// Hands the slider value straight to the player's volume setting, which runs from 0 to
			// 100.
			this.MediaWindow.settings.volume = this.SoundVol.Value;
		}

		private void Menu_DVD_Root_Click(object sender, EventArgs e)
		{
			// Jumps to the DVD's top menu.
			this.MediaWindow.dvd.topMenu();
		}

		private void Menu_DVD_Title_Click(object sender, EventArgs e)
		{
			this.MediaWindow.dvd.titleMenu();
		}

		private void Menu_DVD_Caption_Click(object sender, EventArgs e)
		{
		}

		private void OverwritePrjFile_Click(object sender, EventArgs e)
		{
			try
			{
				// With no remembered file name, this falls back to the save-as dialog. Write
				// errors from either path are shown in the message box below.
				if (this.LastFileName != "")
				{
					this.dataSet1.WriteXml(this.LastFileName);
					this.isEdited = false;
				}
				else
				{
					this.SavePrjFile_Click(sender, null);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void RevCapter_Click(object sender, EventArgs e)
		{
			// Steps to the previous chapter only when the player reports that the action is
			// available.
			if (this.MediaWindow.Ctlcontrols.get_isAvailable("previous"))
			{
				this.MediaWindow.Ctlcontrols.previous();
			}
		}

		private void FwdCapter_Click(object sender, EventArgs e)
		{
			if (this.MediaWindow.Ctlcontrols.get_isAvailable("next"))
			{
				this.MediaWindow.Ctlcontrols.next();
			}
		}

		private void sVersionDialog_Click(object sender, EventArgs e)
		{
			// The version shown is the file version of the running assembly.
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			string text = string.Format("サウンドライナー v{0}\r\n＜副音声編集・製作システム＞\r\n\r\nCopyright © Taro,Yamada 2013- \r\nAll rights reserved.", versionInfo.FileVersion);
			text += "\r\n・本ソフトは NAudio ライブラリを使用しています。\r\n" + "NAudio is an open source .NET audio library \r\n" + "written by Alex Sample (alex.sample@mail.example) http://naudio.codeplex.com";
			MessageBox.Show(text, "このソフトについて", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Writes an INI-style track list in Shift_JIS. The enabled rows with a wave file are split
		/// over two audio tracks, each element placed at its row's start time, followed by two
		/// empty back tracks and an echo effect.
		/// </summary>
		private void MakeTrackList_Click(object sender, EventArgs e)
		{
			if (this.saveRLDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// AcceptCommit_Click runs before the grid is read.
			this.AcceptCommit_Click(sender, e);
			StreamWriter streamWriter = null;
			try
			{
				streamWriter = new StreamWriter(this.saveRLDialog.FileName, false, Encoding.GetEncoding("Shift_JIS"));
				int rowIndex = 0;
				this.ProgressText.Text = "音声の生成を完了しました。";
				List<int> exportRows = new List<int>();
				// Collects the indexes of enabled rows with a non-empty wave path; the rest of the
				// export uses only these rows.
				while (rowIndex < this.ProjectData.RowCount)
				{
					ProgressBar.Value = rowIndex * 100 / ProjectData.RowCount;
					string wavePath = this.ProjectData.Rows[rowIndex].Cells[7].Value as string ?? "";
					if (wavePath != "" && (bool)this.ProjectData.Rows[rowIndex].Cells[0].Value)
					{
						exportRows.Add(rowIndex);
					}
					rowIndex++;
				}
				// The header rate comes from the first exported file, and stays at 44100 when
				// there is none or it cannot be read.
				int sampleRate = 44100;
				try
				{
					if (exportRows.Count > 0)
					{
						sampleRate = this.SoundSocket.SoundBps((string)this.ProjectData.Rows[exportRows[0]].Cells[7].Value);
					}
				}
				catch
				{
					sampleRate = 44100;
				}
				streamWriter.WriteLine("[Format]");
				streamWriter.WriteLine(string.Format("SamplesPerSec={0}", sampleRate));
				streamWriter.WriteLine("Channels=2");
				streamWriter.WriteLine("BitsPerSample=16");
				streamWriter.WriteLine("");
				streamWriter.WriteLine("[Track]");
				streamWriter.WriteLine("Index=-1");
				// The loop writes the two audio tracks, with indexes 0 and 1.
				for (int i = 0; i < 2; i++)
				{
					streamWriter.WriteLine("");
					streamWriter.WriteLine("[Track]");
					streamWriter.WriteLine("Name=音声トラック{0}", i);
					streamWriter.WriteLine("Index={0}", i);
					// Elements alternate between audio tracks 0 and 1: even positions in exportRows go
					// to track 0 and odd ones to track 1, so neighbouring clips do not overlap on the
					// same track.
					int j = i;
					while (j < exportRows.Count)
					{
						try
						{
							// Each element's Position is computed with that element's own sample
							// rate.
							sampleRate = this.SoundSocket.SoundBps((string)this.ProjectData.Rows[exportRows[j]].Cells[7].Value);
						}
						catch
						{
							sampleRate = 44100;
						}
						int sampleLength;
						try
						{
							// The file's length feeds the Range end. When it cannot be read, the
							// range is written as 0,0.
							sampleLength = this.SoundSocket.SoundBitLength((string)this.ProjectData.Rows[exportRows[j]].Cells[7].Value);
						}
						catch
						{
							sampleLength = 0;
						}
						streamWriter.WriteLine("");
						streamWriter.WriteLine("[Element]");
						streamWriter.WriteLine("Track={0}", i);
						streamWriter.WriteLine("Path={0}", this.ProjectData.Rows[exportRows[j]].Cells[7].Value);
						if (this.ProjectData.Rows[exportRows[j]].Cells[2].Value != null)
						{
							// Position is in samples: 12.7 seconds at 44100 gives 560070.
							streamWriter.WriteLine("Position={0}", (int)(((TimeSpan)this.ProjectData.Rows[exportRows[j]].Cells[2].Value).TotalSeconds * sampleRate));
						}
						else
						{
							streamWriter.WriteLine("Position={0}", 0);
						}
						streamWriter.WriteLine("Range=0,{0}", sampleLength);
						// Steps by two, so track 0 takes list positions 0, 2, 4 and track 1 takes
						// positions 1, 3, 5.
						j += 2;
					}
				}
				// The two back tracks, indexes 2 and 3, are written with no elements.
				streamWriter.WriteLine("");
				streamWriter.WriteLine("[Track]");
				streamWriter.WriteLine("Name=バックトラック1");
				streamWriter.WriteLine("Index=2");
				streamWriter.WriteLine("");
				streamWriter.WriteLine("[Track]");
				streamWriter.WriteLine("Name=バックトラック2");
				streamWriter.WriteLine("Index=3");
				streamWriter.WriteLine("");
				streamWriter.WriteLine("[Effect]");
				// The doubled backslashes write a literal backslash and letter pair into the file,
				// so the effect stays on one line.
				streamWriter.WriteLine("Echo=[Delay]\\r\\nName=Echo\\r\\nDelayMs=300.000000\\r\\nFeedBackPercent=50.000000\\r\\nStereoOffsetMs=0.000000\\r\\nCrossFeedBackPercent=0.000000\\r\\nHighDamp=10.000000\\r\\nLowDamp=10.000000\\r\\nWetDryPercent=100.000000\\r\\nSurroundPercent=0.000000\\r\\nGaindB=0.000000");
				streamWriter.Close();
				this.ProgressText.Text = "プロジェクトのエクスポートを完了しました。";
			}
			catch (Exception ex)
			{
				// Closes the partly written file before the error is shown.
				streamWriter?.Close();
				MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
