/*
 * Main editor window for a list of timed rows (enabled flag, start and end time, type, text,
 * voice, wave file) shown in the ProjectData grid over dataSet1, with a Windows Media Player
 * control for the video. The constructor starts a new project, restores the font, backup mode and
 * recent and backup file lists from the application settings, and fills the voice column from the
 * installed speech engines and a preset file. While the video plays in play mode, timer1 moves the
 * current grid row forward as the playback position passes each row's start time, showing caption
 * or guide text and starting the row's wave once. Opening reads an XML project into dataSet1,
 * fills in missing enabled flags and recolours every row. Closing asks about unsaved work and
 * writes the recent and backup lists back to the settings. Most handlers share isEdited,
 * LastFileName and PlayedNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Dynamic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Speech;
using WMPLib;
using NAudio;
using NAudio.Wave;

namespace SSChanEdit {
    public partial class sscEditMain : Form {
        private Panel panel1;
        private Splitter splitter1;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private Splitter splitter2;
        private Panel panel3;
        private System.Windows.Forms.Timer timer1;
        private StatusStrip StatusBar;
        private ToolStripStatusLabel modeStatus;
        private ToolStripStatusLabel TimeLabel;
        private DataSet dataSet1;
        private MenuStrip MainMenuBar;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip EditMenu;
        private ToolStripMenuItem InsertLineU;
        private ToolStripMenuItem InsertLineD;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem DeleteLine;
        private ToolStripMenuItem dVDDToolStripMenuItem;
        private ToolStripMenuItem ReadDisk;
        private TrackBar TimeSelector;
        private Button Video_Stop;
        private Button VideoPlay;
        private Button VideoPause;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private ToolStripMenuItem sVersionDialog;
        private OpenFileDialog openWave;
        private OpenFileDialog openTextFile;
        private ToolStripMenuItem ReadMovie;
        private ToolStripMenuItem 音声SToolStripMenuItem;
        private ToolStripMenuItem RePlaySound;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 編集EToolStripMenuItem;
        private ToolStripMenuItem ReplaceTimecode;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem Media_Play;
        private ToolStripMenuItem Media_Stop;
        private ToolStripMenuItem Media_Fwd5;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem FileValidateCheck;
        private ToolStripMenuItem SSPlaymode;
        private ToolStripMenuItem TimeWarp;
        private ToolStripMenuItem MakeTTSVoice;
        private OpenFileDialog openMovieFile;
        private DataSet dataSet_Oxk;
        private DataTable TimeCode;
        private DataTable SubLineData;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataTable GuideLineData;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private OpenFileDialog openOxkFile;
        private DataGridView ProjectData;
        private TrackBar SoundVol;
        private Label label1;
        private Label label2;
        private ToolStripMenuItem dVDメニューToolStripMenuItem;
        private ToolStripMenuItem Menu_DVD_Root;
        private ToolStripMenuItem Menu_DVD_Title;
        private ToolStripMenuItem TimeSearch;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem Media_Rev5;
        private ToolStripMenuItem RevCapter;
        private ToolStripMenuItem FwdCapter;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem PlaySound;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem EditUndo;
        private ToolStripMenuItem MergeLine;
        private ToolStripMenuItem AcceptCommit;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem CreateNewProject;
        private ToolStripMenuItem OpenPrjFile;
        private ToolStripMenuItem SavePrjFile;
        private ToolStripMenuItem OverwritePrjFile;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem インポートIToolStripMenuItem;
        private ToolStripMenuItem Import_Oxk;
        private ToolStripMenuItem Import_Txt;
        private ToolStripMenuItem エクスポートEToolStripMenuItem;
        private ToolStripMenuItem MakeTrackList;
        private ToolStripMenuItem MakeMasterWave;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem AppTerm;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem CyclicPrjSave;
        private System.Windows.Forms.Timer timer2;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem SetTimeOffset;
        private ToolStripMenuItem RecWave;
        private ToolStripMenuItem EditWave;
        private SaveFileDialog saveWave;
        private ToolStripMenuItem ClearWave;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem changeFont;
        private FontDialog fontDialog1;
        private System.Windows.Forms.Timer BackupProcess;
        private StatusStrip ApplicationStatus;
        private ToolStripStatusLabel BackupStatus;
        private ToolStripMenuItem ResentProject;
        private ToolStripMenuItem BackupProject;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem ResentFile1;
        private ToolStripMenuItem ResentFile2;
        private ToolStripMenuItem ResentFile3;
        private ToolStripMenuItem ResentFile4;
        private ToolStripMenuItem ResentFile5;
        private ToolStripMenuItem BackupFile1;
        private ToolStripMenuItem BackupFile2;
        private ToolStripMenuItem BackupFile3;
        private ToolStripMenuItem BackupFile4;
        private ToolStripMenuItem BackupFile5;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem InitConfig;
        private ToolStripMenuItem FolderAllChange;
        private ToolStripProgressBar ProgressBar;
        private ToolStripStatusLabel ProgressText;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem SwapLineU;
        private ToolStripMenuItem SwapLineD;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem ReadSRT;
        private OpenFileDialog LoadSRTDialog;
        private SaveFileDialog saveRLDialog;
        private GroupBox State;
        private TextBox StateText;
        private ToolStripMenuItem WaveAutoAssign;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripMenuItem UnFollowDuplicateWave;
        private DataColumn dataColumn23;
        private ToolStripSeparator toolStripMenuItem21;
        private ToolStripMenuItem 設定SToolStripMenuItem;
        private ToolStripMenuItem AppExecLink_Set;
        private ToolStripMenuItem AppExecLink_Unset;
        private ToolStripMenuItem OpenManual;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem UseSoundEngine;
        private StatusStrip statusStrip1;
        private ToolStripButton toolStripStatusLabel1;
        private ToolStripButton toolStripStatusLabel3;
        private ToolStripButton toolStripStatusLabel4;
        private ToolStripButton toolStripStatusLabel6;
        private ToolStripButton toolStripStatusLabel5;
        private ToolStripButton toolStripStatusLabel7;
        private DataColumn dataColumn24;
        private ToolStripMenuItem Import_CSV;
        private OpenFileDialog openCsvFile;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private DataTable dataTable2;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private ToolStripMenuItem mnu_Import_CSV_f1;
        private ToolStripMenuItem mnu_Import_CSV_f2;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripMenuItem mnu_Export_SRT;
        private SaveFileDialog saveSRTDialog;
        private ToolStripMenuItem mnu_ProjectAppend;
        private ContextMenuStrip RecFileMenu;
        private ToolStripMenuItem mnu_NewWave;
        private ToolStripMenuItem mnu_AlreadyWave;
        private ToolStripSeparator toolStripMenuItem25;
        private ToolStripMenuItem mnu_WavePlay;
        private ToolStripSeparator toolStripMenuItem26;
        private ToolStripMenuItem mnu_StatusText1;
        private ToolStripMenuItem mnu_StatusText2;
        private ToolStripMenuItem mnu_StatusText3;
        private ToolStripMenuItem mnu_EditTextInsert;
        public TextBox inputEditText;
        private Panel TextPanel;
        private Panel panel2;
        private Button endEdit;
        private TextBox CaptionText;
        private Button CancelEdtText;
        private Panel EditPanel;
        private Label label3;
        private BackgroundWorker backgroundWorker1;
        public AxWMPLib.AxWindowsMediaPlayer MediaWindow;
        private Panel panel4;
        private TextBox GuideText;
        private TextBox textBox3;
        private Panel panel5;
        private TextBox textBox2;
        private ToolStripMenuItem mnu_Export_SAMI;
        private ToolStripSeparator toolStripMenuItem27;
        private SaveFileDialog saveSAMIDialog;
        private ToolStripMenuItem mnu_MoveToEditWindow;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ContextMenuStrip SelectMsgType;
        private ToolStripMenuItem mnu_Edit_Caption;
        private ToolStripMenuItem mnu_Edit_VoiceGuide;
        private ToolStripMenuItem mnu_EditSubMenu;
        private ToolStripMenuItem mnu_RemoveFile;
        private ToolStripMenuItem Import_STL;
        private OpenFileDialog openStlFile;
        private ToolStripSeparator toolStripMenuItem28;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private ToolStripMenuItem Import_SRT;
        private OpenFileDialog openSrtFile;
        private Button Video_Open;
        private ToolStripMenuItem CoefontSetting;
        /// <summary>
        /// Code in this window reads grid cells by index: 0 is the enabled flag, 2 the start time,
        /// 4 the row type, 5 the text, 6 the voice combo (Columns[6] is cast to a combo column) and
        /// 7 the wave file path.
        /// </summary>
        private DataGridViewCheckBoxColumn itemEnabled;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn EndTime;
        private DataGridViewTextBoxColumn msgType;
        private DataGridViewTextBoxColumn cText;
        private DataGridViewComboBoxColumn VoiceType;
        private DataGridViewTextBoxColumn cWave;
        private ToolStripMenuItem MakeMasterAviUtil;
        private SaveFileDialog saveFileDialog_Exo;
        private SaveFileDialog saveWavFile;
        private ToolStripSeparator toolStripMenuItem29;
        private ToolStripMenuItem RemakeWave;

        /// <summary>
        /// These helpers are created once with the form and reused; SoundSocket is the one the
        /// playback handlers use to stop every sound.
        /// </summary>
        InputDialog IDialog = new InputDialog();
        WaveRecForm WDialog = new WaveRecForm();
        NAudioLib SoundSocket = new NAudioLib();
        ProgressDialog pDialog = new ProgressDialog();
        CoefontOption cfOption = new CoefontOption();

        /// <summary>
        /// Filled from CoeFontPreset.json by VoiceListUpdate, and each entry is read as a JSON
        /// object with a "Name" field.
        /// </summary>
        List<object> ParamDataList = new List<object>();

        private string UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @".\SoundLiner");

        /// <summary>
        /// Drives the " (変更)" title suffix and the save prompt on close; Project_Procedure_Open
        /// sets it to true only when appending.
        /// </summary>
        private bool isEdited = false;                              //編集状態フラグ
        /// <summary>
        /// An empty string means the project has no file yet, and the title then shows "(名称未設定)".
        /// </summary>
        private string LastFileName = "";                           //プロジェクトファイル名
        /// <summary>
        /// Set to -1 when playback starts so that the row reached first can play its sound again;
        /// the timer compares it with the current row so that one row's wave starts only once.
        /// </summary>
        private int PlayedNo = -1;                                  //音声再生中の行番号
        private string VoiceDataDirectory = "";                     //生成した音声データの保存フォルダ
        private int MakeSoundMask = -1;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first, because everything below uses the grid, the player
        /// and the menu items it creates.
        /// </summary>
        public sscEditMain() {
            InitializeComponent();

            // DoubleBuffered is not public on DataGridView, so it is set through reflection; this
            // reduces flicker while the timer keeps moving the current cell.
            typeof(DataGridView).GetProperty("DoubleBuffered",
                               System.Reflection.BindingFlags.Instance |
                               System.Reflection.BindingFlags.NonPublic)
                               .SetValue(ProjectData, true, null);

            // The new-project handler runs before the settings are applied, so the grid starts
            // from its new-project state.
            CreateNewProject_Click(null, null);

            //音量設定
            SoundVol.Value = MediaWindow.settings.volume;

            //設定情報
            var settings = Properties.Settings.Default;

            //フォント情報
            ProjectData.Font = settings.MainFont;

            //バックアップ
            BackupProcess.Enabled = settings.BackupMode;
            // The menu check mirrors whether the periodic backup timer runs.
            CyclicPrjSave.Checked = settings.BackupMode;

            // The recent and backup menu items keep their file paths in Text; they are restored
            // here and written back to the settings in Form1_FormClosing.
            BackupFile1.Text = settings.BackupFile1;
            BackupFile2.Text = settings.BackupFile2;
            BackupFile3.Text = settings.BackupFile3;
            BackupFile4.Text = settings.BackupFile4;
            BackupFile5.Text = settings.BackupFile5;
            ResentFile1.Text = settings.ResentFile1;
            ResentFile2.Text = settings.ResentFile2;
            ResentFile3.Text = settings.ResentFile3;
            ResentFile4.Text = settings.ResentFile4;
            ResentFile5.Text = settings.ResentFile5;

            // This needs the grid columns to exist, since it casts Columns[6] to a combo column.
            VoiceListUpdate();  //音声ライブラリ参照
        }

        //音声ライブラリ情報を取得
        string[] GetLibraryName() {
            SpeechEngineInfo[] elist = SpeechController.GetAllSpeechEngine(false);
            IEnumerable<string> NameList = elist.Select(c => c.LibraryName + "/" + c.EngineName);
            return NameList.ToArray();
        }

        //音声ライブラリをリストに項目追加
        private void VoiceListUpdate(){
            try {
                var dgvc = (DataGridViewComboBoxColumn)ProjectData.Columns[6];
                dgvc.Items.Clear();
                ParamDataList.Clear();

                try {
                    string CoeParamFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"CoeFontPreset.json");
                    if (File.Exists(CoeParamFile)) {
                        using (StreamReader sr = new StreamReader(CoeParamFile, Encoding.UTF8)) {
                            ParamDataList = JsonConvert.DeserializeObject<List<object>>(sr.ReadToEnd());
                        }
                    }

                } catch {
                }

                string[] optName = GetLibraryName();

                foreach (var vc in optName) {
                    // The filter lower-cases the name, so any casing of these library names
                    // passes. The CoeFont check below is case-sensitive, so only an exact
                    // "CoeFont" is replaced by the user-voice label.
                    if (vc.ToLower().IndexOf("voicevox") >= 0 || vc.ToLower().IndexOf("coeiroink") >= 0 || vc.ToLower().IndexOf("coefont") >= 0 || vc.ToLower().IndexOf("lmroid") >= 0 || vc.ToLower().IndexOf("sapi5") >= 0) {
                        if (vc.IndexOf("CoeFont") >= 0) {
                            dgvc.Items.Add("ユーザ設定音声/CoeFont");
                        } else if (vc.IndexOf("Tsurumaki Maki (EN)") >= 0) {
                            // Only the English voice name is swapped for its Japanese label and
                            // the rest of the string is kept: "X/Tsurumaki Maki (EN)" becomes
                            // "X/弦巻マキ (英)".
                            string replaceStr = vc.Replace("Tsurumaki Maki (EN)", "弦巻マキ (英)");
                            dgvc.Items.Add(replaceStr);
                        } else {
                            dgvc.Items.Add(vc);
                        }
                    }
                }
                foreach (var pc in ParamDataList) {
                    // Every preset must be a JSON object; one preset named "A" adds the item
                    // "A/CoeFont", and a non-object entry throws into the outer catch, which ends
                    // the list there.
                    JObject voiceParam = (JObject)pc;
                    dgvc.Items.Add(string.Format("{0}/CoeFont", voiceParam["Name"]));
                }

            } catch {

            }
        }


        /// <summary>
        /// The status time is split into hours, minutes and seconds. For a position of 3725.4 s, t1
        /// = 1, t2 = (int)125.4 / 60 = 2 and t3 = (int)(3725.4 - 3600 - 120) = 5, which gives
        /// "01:02:05".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e){
            //時間情報を取得
            var t = MediaWindow.Ctlcontrols.currentPosition;
            int t1 = (int)(t / 60 / 60);
            int t2 = (int)(t - t1 * 60 * 60) / 60;
            int t3 = (int)(t - t1 * 60 * 60 - t2 * 60);
            string ts = string.Format("{0:00}:{1:00}:{2:00}", t1, t2, t3);
            TimeLabel.Text = ts;
            modeStatus.Text = MediaWindow.status;

            try{
                if(MediaWindow.currentMedia != null){
                    // The track bar maximum is reset from the media duration on each tick, with
                    // the fractional seconds dropped; if reading the media fails, the error is
                    // ignored.
                    TimeSelector.Maximum = (int)MediaWindow.currentMedia.duration;
                }
            }
            catch{ }

            //再生モード
            if (MediaWindow.playState == WMPPlayState.wmppsPlaying && SSPlaymode.Checked){
                try{
                    //現在時間の行を走査
                    TimeSpan prTime = (TimeSpan)ProjectData.CurrentRow.Cells[2].Value;
                    // An enabled row waits until the position reaches its start time. A disabled
                    // row is passed over, one row per tick, until the last row.
                    if ((bool)ProjectData.CurrentRow.Cells[0].Value){
                        if (MediaWindow.Ctlcontrols.currentPosition >= prTime.TotalSeconds){
                            //許容量10sec未満ならタイミング修正
                            if (MediaWindow.Ctlcontrols.currentPosition - prTime.TotalSeconds < 10) {
                                //カラム内容に応じて音声再生 or キャプションに表示を更新
                                if ((string)ProjectData.CurrentRow.Cells[4].Value == "字幕")
                                {
                                    CaptionText.Text = ProjectData.CurrentRow.Cells[5].Value as string;
                                }
                                // Sound plays for a guide row or for any row that names a wave
                                // file; an empty file cell ("" or DBNull) names none.
                                if ((string)ProjectData.CurrentRow.Cells[4].Value == "音声ガイド" || ((ProjectData.CurrentRow.Cells[7].Value as string ?? "") != "")) {
                                    if ((string)ProjectData.CurrentRow.Cells[4].Value == "音声ガイド"){
                                        GuideText.Text = ProjectData.CurrentRow.Cells[5].Value as string;
                                    }
                                    try{
                                        // The row being played is remembered so its sound starts
                                        // only once; this matters when the current row cannot
                                        // advance, such as the last row, where the timer returns
                                        // to the same row on every tick.
                                        if (PlayedNo != ProjectData.CurrentRow.Index){
                                            // With this option checked, sounds already playing are
                                            // stopped before the new one starts, so waves never
                                            // overlap.
                                            if (UnFollowDuplicateWave.Checked) {
                                                SoundSocket.SoundStopALL();
                                            }
                                            // The wave cell is cast to string, so a guide row
                                            // whose file cell is DBNull throws here, and the inner
                                            // catch skips playback for it.
                                            SoundPlay((string)ProjectData.CurrentRow.Cells[7].Value);
                                            PlayedNo = ProjectData.CurrentRow.Index;
                                        }
                                    }
                                    catch{ }
                                }
                                //次行にダウン
                            }
                            // The next row is chosen without checking the bounds. On the last row,
                            // Rows[cl + 1] throws into the outer catch and the row stays current.
                            int cl = ProjectData.CurrentRow.Index;
                            ProjectData.CurrentCell = ProjectData.Rows[cl + 1].Cells[ProjectData.CurrentCell.ColumnIndex];
                        }
                    }else{
                        //次行にダウン
                        int cl = ProjectData.CurrentRow.Index;
                        // Disabled rows stop advancing at the last row.
                        if (cl < ProjectData.Rows.Count - 1){
                            ProjectData.CurrentCell = ProjectData.Rows[cl + 1].Cells[ProjectData.CurrentCell.ColumnIndex];
                        }
                    }

                }catch{ }
            }
            
            // The title is rebuilt on every tick. If LastFileName ends in "p.xml" and the project
            // is edited, it becomes "p.xml (変更) - サウンドライナー"; it is assigned only when it differs,
            // so the window is not retitled on each tick.
            string tS = "(名称未設定)";
            if (LastFileName != ""){ tS = Path.GetFileName(LastFileName); }
            if (isEdited) { tS += " (変更)"; }
            tS += " - サウンドライナー";
            if (Text != tS){ Text = tS; }
        }

        //フォーム初期化
        private void Form1_Shown(object sender, EventArgs e){
            //ドロップされたファイルを初期化する
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1){
                Project_Procedure_Open(args[1],false);
            }
            MediaWindow.uiMode = "none";
        }


        //終了時に保存せずに終了するのを防ぐ
        private void Form1_FormClosing(object sender, FormClosingEventArgs e){
            if (isEdited){
                    DialogResult v = MessageBox.Show("プロジェクトが保存されていません。\r\n"+
                                                    "保存しますか？\r\n\r\n"+
                                                    "[はい] 上書き保存\r\n"+
                                                    "[いいえ] 保存せずに終了\r\n"+
                                                    "[キャンセル] 終了をやめる", "終了前の確認",
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    if (v == DialogResult.Yes){
                        OverwritePrjFile_Click(sender, null);
                        if (isEdited == false){
                            e.Cancel = false;
                        }
                    }
                    if (v == DialogResult.No){ e.Cancel = false; }
            }else{
                DialogResult v = MessageBox.Show("サウンドライナーを終了しますか？", "終了前の確認",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Asterisk);
                if (v == DialogResult.No){
                    e.Cancel = true;
                }
            }
            // The player's child controls are cleared, followed by a 100 ms pause, only when the
            // close goes ahead.
            if (!e.Cancel){
                MediaWindow.Controls.Clear();
                Thread.Sleep(100);
            }

            // The lists are saved to the settings even when the close was cancelled, so the stored
            // lists always match the menus as they were at the last close attempt.
            var settings = Properties.Settings.Default;
            settings.BackupFile1 = BackupFile1.Text;
            settings.BackupFile2 = BackupFile2.Text;
            settings.BackupFile3 = BackupFile3.Text;
            settings.BackupFile4 = BackupFile4.Text;
            settings.BackupFile5 = BackupFile5.Text;
            settings.ResentFile1 = ResentFile1.Text;
            settings.ResentFile2 = ResentFile2.Text;
            settings.ResentFile3 = ResentFile3.Text;
            settings.ResentFile4 = ResentFile4.Text;
            settings.ResentFile5 = ResentFile5.Text;

            settings.Save();
        }

        //アプリケーション終了
        private void AppTerm_Click(object sender, EventArgs e){
            // Application.Exit raises FormClosing with its prompt; the process is ended only when
            // no form cancelled the exit (キャンセル, or いいえ to 終了しますか？).
            CancelEventArgs ExitCancel = new CancelEventArgs();
            Application.Exit(ExitCancel);
            if (!ExitCancel.Cancel){
                // Environment.Exit ends the process with exit code 0 after the forms have agreed
                // to close.
                Environment.Exit(0);
            }
        }

        //処理中ダイアログの進捗(0-100)
        private void ProgressDialog_Set(int Value){
            pDialog.Progress.Value = Value;
        }

        //プロジェクトを開く
        private void Project_Procedure_Open(string filename, bool AppendMode){
            
            ProgressDialog_Set(0);
            pDialog.Show();
            try{
                if (!AppendMode) {
                    // Clear empties every table in dataSet1; in append mode the existing rows
                    // stay, and ReadXml adds the file's rows to them.
                    dataSet1.Clear();
                }
                dataSet1.ReadXml(filename);
                ProgressDialog_Set(50);

                // An appended file is merged into the open project, which keeps its own file name
                // and counts as edited.
                isEdited = AppendMode;
                if (!AppendMode){
                    LastFileName = filename;
                }

                //空の場合空欄を追加する
                if (dataSet1.Tables[0].Rows.Count == 0){
                    DataRow dr = dataSet1.Tables["SSCData"].NewRow();
                    dataSet1.Tables["SSCData"].Rows.Add(dr);
                }

                int c = 0;
                // Rows whose Enabled value is DBNull become enabled. The progress runs from 50 to
                // 100: with 4 rows it shows 62, 75, 87 and 100. The division only runs inside the
                // loop, where the row count is at least one.
                while (c < dataSet1.Tables["SSCData"].Rows.Count) {
                    if (DBNull.Value.Equals(dataSet1.Tables["SSCData"].Rows[c]["Enabled"])) {
                        dataSet1.Tables["SSCData"].Rows[c]["Enabled"] = true;
                    }
                    c++;
                    ProgressDialog_Set(((c * 50) / dataSet1.Tables["SSCData"].Rows.Count) + 50);
                }
                
                // Marks every loaded row, including the Enabled fill-ins, as unchanged, so the
                // dataset does not count them as pending changes.
                dataSet1.AcceptChanges();
                // Colours are applied after the data is final, so disabled rows turn grey and
                // missing wave files show in blue.
                CellColorValidateAll();
            }catch(Exception ex){
                // Every caller that replaces the project has cleared LastFileName first (through
                // CreateNewProject_Click, or at start-up), so after a failed read an overwrite save
                // asks for a name instead of writing over the previous project.
                MessageBox.Show(ex.Message, "処理中にエラーが起きました", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            pDialog.Hide();
        }

        //プロジェクト->開くメニュー
        private void OpenPrjFile_Click(object sender, EventArgs e)
        {
            //開くダイアログを表示する
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // As with the recent and backup lists, unsaved work is saved or dropped first and
                // the file name cleared; a cancelled prompt keeps the open project.
                CreateNewProject_Click(sender, e);
                // If the project is still marked edited after the new-project step, the open is
                // abandoned and the current project is kept.
                if (isEdited)
                {
                    return;
                }
                Project_Procedure_Open(openFileDialog1.FileName, false);
                // The opened file moves to the top of the recent list, the other entries shift
                // down one place and the fifth entry is dropped. The shift is skipped only when
                // the file is already first, so a file listed lower down also keeps its older
                // entry.
                if (ResentFile1.Text != openFileDialog1.FileName)
                {
                    ResentFile5.Text = ResentFile4.Text;
                    ResentFile4.Text = ResentFile3.Text;
                    ResentFile3.Text = ResentFile2.Text;
                    ResentFile2.Text = ResentFile1.Text;
                    ResentFile1.Text = openFileDialog1.FileName;
                }
            }
        }

        //プロジェクト->追加メニュー
        private void mnu_ProjectAppend_Click(object sender, EventArgs e)
        {
            // Appending neither prompts nor updates the recent list, and the project it produces
            // counts as edited.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Project_Procedure_Open(openFileDialog1.FileName, true);
            }
        }

        //メディアディスクから再生
        private void ReadDisk_Click(object sender, EventArgs e){
            foreach (System.IO.DriveInfo di in System.IO.DriveInfo.GetDrives()){
                if (di.IsReady){
                    if (di.DriveType.ToString().Equals("CDRom")){
                        string URL = "wmpdvd://" + di.Name.Substring(0, 1) + "/1?contentdir="+di.Name.Substring(0, 1)+@":\VIDEO_TS";
                        MediaWindow.URL = URL;
                        VideoStop_Click(sender, e);
                        break;
                    }
                }
            }
        }

        //一時停止ボタン
        private void VideoPause_Click(object sender, EventArgs e){
            // The pause happens only when the player allows it, but row sounds are always stopped
            // so voices do not keep playing over a paused video.
            if (MediaWindow.Ctlcontrols.isAvailable["pause"]){
                MediaWindow.Ctlcontrols.pause();
            }
            SoundSocket.SoundStopALL();
        }

        //再生/停止ボタン
        private void VideoPlay_Click(object sender, EventArgs e){
            // Sounds are stopped before the toggle. Starting play resets PlayedNo, so the current
            // row's sound can play again after a pause or a stop.
            SoundSocket.SoundStopALL();
            if (MediaWindow.playState == WMPLib.WMPPlayState.wmppsPlaying){
                VideoPause_Click(sender, e);
            }else{
                if (MediaWindow.Ctlcontrols.isAvailable["play"]){
                    PlayedNo = -1;
                    MediaWindow.Ctlcontrols.play();
                }
            }
        }

        //最初から再生
        private void VideoStop_Click(object sender, EventArgs e){
            // Row sounds are stopped whether or not the player could stop.
            if (MediaWindow.Ctlcontrols.isAvailable["stop"]){
                MediaWindow.Ctlcontrols.stop();
            }
            SoundSocket.SoundStopALL();
        }


        //有効状態に応じてバックカラーを変える
        private void CellColorValidate(int tRow) {
            try {
                if (tRow >= 0 && tRow < ProjectData.Rows.Count) {
                    for (int i = 0; i < ProjectData.Columns.Count; i++) {
                        if (!((bool?)ProjectData.Rows[tRow].Cells[0].Value).HasValue) {
                            ProjectData.Rows[tRow].Cells[0].Value = true;
                        }
                        if (((bool?)ProjectData.Rows[tRow].Cells[0].Value).Value) {
                            ProjectData.Rows[tRow].Cells[i].Style.BackColor = Color.White;
                        } else {
                            ProjectData.Rows[tRow].Cells[i].Style.BackColor = Color.Gray;
                        }
                        //対象ファイルがない場合文字色を青にかえる
                        if (!File.Exists((string)ProjectData.Rows[tRow].Cells[7].Value)) {
                            ProjectData.Rows[tRow].Cells[7].Style.ForeColor = Color.Blue;
                        } else {
                            ProjectData.Rows[tRow].Cells[7].Style.ForeColor = Color.Black;
                        }
                    }
                }
            } catch {
            }
        }

        //全行を対象にして色チェック
        private void CellColorValidateAll(){
            for (int i = 0; i < ProjectData.Rows.Count; i++){
                CellColorValidate(i);
            }
        }
    }
}
