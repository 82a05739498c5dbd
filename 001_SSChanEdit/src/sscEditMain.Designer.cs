namespace SSChanEdit
{
    partial class sscEditMain
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MainMenuBar = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CreateNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenPrjFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ProjectAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.SavePrjFile = new System.Windows.Forms.ToolStripMenuItem();
            this.OverwritePrjFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.ResentProject = new System.Windows.Forms.ToolStripMenuItem();
            this.ResentFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ResentFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ResentFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ResentFile4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ResentFile5 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupProject = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupFile4 = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupFile5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.インポートIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Import_Txt = new System.Windows.Forms.ToolStripMenuItem();
            this.Import_Oxk = new System.Windows.Forms.ToolStripMenuItem();
            this.エクスポートEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MakeTrackList = new System.Windows.Forms.ToolStripMenuItem();
            this.MakeMasterWave = new System.Windows.Forms.ToolStripMenuItem();
            this.MakeMasterAviUtil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.AppTerm = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AcceptCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.EditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.ReplaceTimecode = new System.Windows.Forms.ToolStripMenuItem();
            this.SetTimeOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.FolderAllChange = new System.Windows.Forms.ToolStripMenuItem();
            this.WaveAutoAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.FileValidateCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.音声SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MakeTTSVoice = new System.Windows.Forms.ToolStripMenuItem();
            this.RemakeWave = new System.Windows.Forms.ToolStripMenuItem();
            this.CoefontSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.RePlaySound = new System.Windows.Forms.ToolStripMenuItem();
            this.RecWave = new System.Windows.Forms.ToolStripMenuItem();
            this.EditWave = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearWave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.UseSoundEngine = new System.Windows.Forms.ToolStripMenuItem();
            this.UnFollowDuplicateWave = new System.Windows.Forms.ToolStripMenuItem();
            this.dVDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadMovie = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadDisk = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadSRT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.Media_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.Media_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.Media_Rev5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Media_Fwd5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.TimeSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeWarp = new System.Windows.Forms.ToolStripMenuItem();
            this.RevCapter = new System.Windows.Forms.ToolStripMenuItem();
            this.FwdCapter = new System.Windows.Forms.ToolStripMenuItem();
            this.dVDメニューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DVD_Root = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DVD_Title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.SSPlaymode = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFont = new System.Windows.Forms.ToolStripMenuItem();
            this.CyclicPrjSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.InitConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.AppExecLink_Set = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sVersionDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertLineU = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertLineD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteLine = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.SwapLineU = new System.Windows.Forms.ToolStripMenuItem();
            this.SwapLineD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.PlaySound = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProjectData = new System.Windows.Forms.DataGridView();
            this.itemEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoiceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cWave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataSet_Oxk = new System.Data.DataSet();
            this.GuideLineData = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.MediaWindow = new AxWMPLib.AxWindowsMediaPlayer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.VideoPlay = new System.Windows.Forms.Button();
            this.VideoPause = new System.Windows.Forms.Button();
            this.Video_Stop = new System.Windows.Forms.Button();
            this.Video_Open = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TimeSelector = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.SoundVol = new System.Windows.Forms.TrackBar();
            this.State = new System.Windows.Forms.GroupBox();
            this.StateText = new System.Windows.Forms.TextBox();
            this.CaptionText = new System.Windows.Forms.TextBox();
            this.GuideText = new System.Windows.Forms.TextBox();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.modeStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.TimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ProgressText = new System.Windows.Forms.ToolStripStatusLabel();
            this.ApplicationStatus = new System.Windows.Forms.StatusStrip();
            this.BackupStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BackupProcess = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openTextFile = new System.Windows.Forms.OpenFileDialog();
            this.openOxkFile = new System.Windows.Forms.OpenFileDialog();
            this.openWave = new System.Windows.Forms.OpenFileDialog();
            this.saveWave = new System.Windows.Forms.SaveFileDialog();
            this.openMovieFile = new System.Windows.Forms.OpenFileDialog();
            this.LoadSRTDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveRLDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveWavFile = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog_Exo = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.MainMenuBar.SuspendLayout();
            this.EditMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Oxk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideLineData)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoundVol)).BeginInit();
            this.State.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.ApplicationStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.編集EToolStripMenuItem,
            this.音声SToolStripMenuItem,
            this.dVDDToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.MainMenuBar.Location = new System.Drawing.Point(0, 0);
            this.MainMenuBar.Name = "MainMenuBar";
            this.MainMenuBar.Size = new System.Drawing.Size(1184, 24);
            this.MainMenuBar.TabIndex = 0;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateNewProject,
            this.OpenPrjFile,
            this.mnu_ProjectAppend,
            this.SavePrjFile,
            this.OverwritePrjFile,
            this.toolStripMenuItem1,
            this.ResentProject,
            this.BackupProject,
            this.toolStripMenuItem12,
            this.インポートIToolStripMenuItem,
            this.エクスポートEToolStripMenuItem,
            this.toolStripMenuItem3,
            this.AppTerm});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(220, 22);
            this.FileMenu.Text = "ファイル(&F)";
            // 
            // CreateNewProject
            // 
            this.CreateNewProject.Name = "CreateNewProject";
            this.CreateNewProject.Size = new System.Drawing.Size(220, 22);
            this.CreateNewProject.Text = "新規作成(&N)";
            this.CreateNewProject.Click += new System.EventHandler(this.CreateNewProject_Click);
            // 
            // OpenPrjFile
            // 
            this.OpenPrjFile.Name = "OpenPrjFile";
            this.OpenPrjFile.Size = new System.Drawing.Size(220, 22);
            this.OpenPrjFile.Text = "開く(&O)...";
            this.OpenPrjFile.Click += new System.EventHandler(this.OpenPrjFile_Click);
            // 
            // mnu_ProjectAppend
            // 
            this.mnu_ProjectAppend.Name = "mnu_ProjectAppend";
            this.mnu_ProjectAppend.Size = new System.Drawing.Size(220, 22);
            this.mnu_ProjectAppend.Text = "プロジェクトを追加(&A)...";
            this.mnu_ProjectAppend.Click += new System.EventHandler(this.mnu_ProjectAppend_Click);
            // 
            // SavePrjFile
            // 
            this.SavePrjFile.Name = "SavePrjFile";
            this.SavePrjFile.Size = new System.Drawing.Size(220, 22);
            this.SavePrjFile.Text = "名前を付けて保存(&A)...";
            this.SavePrjFile.Click += new System.EventHandler(this.SavePrjFile_Click);
            // 
            // OverwritePrjFile
            // 
            this.OverwritePrjFile.Name = "OverwritePrjFile";
            this.OverwritePrjFile.Size = new System.Drawing.Size(220, 22);
            this.OverwritePrjFile.Text = "上書き保存(&S)";
            this.OverwritePrjFile.Click += new System.EventHandler(this.OverwritePrjFile_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
            // 
            // ResentProject
            // 
            this.ResentProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResentFile1,
            this.ResentFile2,
            this.ResentFile3,
            this.ResentFile4,
            this.ResentFile5});
            this.ResentProject.Name = "ResentProject";
            this.ResentProject.Size = new System.Drawing.Size(220, 22);
            this.ResentProject.Text = "最近使ったファイル(&R)";
            // 
            // ResentFile1
            // 
            this.ResentFile1.Name = "ResentFile1";
            this.ResentFile1.Size = new System.Drawing.Size(220, 22);
            this.ResentFile1.Text = "";
            this.ResentFile1.Click += new System.EventHandler(this.ResentFile1_Click);
            // 
            // ResentFile2
            // 
            this.ResentFile2.Name = "ResentFile2";
            this.ResentFile2.Size = new System.Drawing.Size(220, 22);
            this.ResentFile2.Text = "";
            this.ResentFile2.Click += new System.EventHandler(this.ResentFile1_Click);
            // 
            // ResentFile3
            // 
            this.ResentFile3.Name = "ResentFile3";
            this.ResentFile3.Size = new System.Drawing.Size(220, 22);
            this.ResentFile3.Text = "";
            this.ResentFile3.Click += new System.EventHandler(this.ResentFile1_Click);
            // 
            // ResentFile4
            // 
            this.ResentFile4.Name = "ResentFile4";
            this.ResentFile4.Size = new System.Drawing.Size(220, 22);
            this.ResentFile4.Text = "";
            this.ResentFile4.Click += new System.EventHandler(this.ResentFile1_Click);
            // 
            // ResentFile5
            // 
            this.ResentFile5.Name = "ResentFile5";
            this.ResentFile5.Size = new System.Drawing.Size(220, 22);
            this.ResentFile5.Text = "";
            this.ResentFile5.Click += new System.EventHandler(this.ResentFile1_Click);
            // 
            // BackupProject
            // 
            this.BackupProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackupFile1,
            this.BackupFile2,
            this.BackupFile3,
            this.BackupFile4,
            this.BackupFile5});
            this.BackupProject.Name = "BackupProject";
            this.BackupProject.Size = new System.Drawing.Size(220, 22);
            this.BackupProject.Text = "バックアップから開く(&B)";
            // 
            // BackupFile1
            // 
            this.BackupFile1.Name = "BackupFile1";
            this.BackupFile1.Size = new System.Drawing.Size(220, 22);
            this.BackupFile1.Text = "";
            this.BackupFile1.Click += new System.EventHandler(this.BackupFile1_Click);
            // 
            // BackupFile2
            // 
            this.BackupFile2.Name = "BackupFile2";
            this.BackupFile2.Size = new System.Drawing.Size(220, 22);
            this.BackupFile2.Text = "";
            this.BackupFile2.Click += new System.EventHandler(this.BackupFile1_Click);
            // 
            // BackupFile3
            // 
            this.BackupFile3.Name = "BackupFile3";
            this.BackupFile3.Size = new System.Drawing.Size(220, 22);
            this.BackupFile3.Text = "";
            this.BackupFile3.Click += new System.EventHandler(this.BackupFile1_Click);
            // 
            // BackupFile4
            // 
            this.BackupFile4.Name = "BackupFile4";
            this.BackupFile4.Size = new System.Drawing.Size(220, 22);
            this.BackupFile4.Text = "";
            this.BackupFile4.Click += new System.EventHandler(this.BackupFile1_Click);
            // 
            // BackupFile5
            // 
            this.BackupFile5.Name = "BackupFile5";
            this.BackupFile5.Size = new System.Drawing.Size(220, 22);
            this.BackupFile5.Text = "";
            this.BackupFile5.Click += new System.EventHandler(this.BackupFile1_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(217, 6);
            // 
            // インポートIToolStripMenuItem
            // 
            this.インポートIToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Import_Txt,
            this.Import_Oxk});
            this.インポートIToolStripMenuItem.Name = "インポートIToolStripMenuItem";
            this.インポートIToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.インポートIToolStripMenuItem.Text = "インポート(&I)";
            // 
            // Import_Txt
            // 
            this.Import_Txt.Name = "Import_Txt";
            this.Import_Txt.Size = new System.Drawing.Size(220, 22);
            this.Import_Txt.Text = "テキストファイル(&T)...";
            this.Import_Txt.Click += new System.EventHandler(this.Import_Txt_Click);
            // 
            // Import_Oxk
            // 
            this.Import_Oxk.Name = "Import_Oxk";
            this.Import_Oxk.Size = new System.Drawing.Size(220, 22);
            this.Import_Oxk.Text = "oxkファイル(&O)...";
            this.Import_Oxk.Click += new System.EventHandler(this.Import_Oxk_Click);
            // 
            // エクスポートEToolStripMenuItem
            // 
            this.エクスポートEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MakeTrackList,
            this.MakeMasterWave,
            this.MakeMasterAviUtil});
            this.エクスポートEToolStripMenuItem.Name = "エクスポートEToolStripMenuItem";
            this.エクスポートEToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.エクスポートEToolStripMenuItem.Text = "エクスポート(&E)";
            // 
            // MakeTrackList
            // 
            this.MakeTrackList.Name = "MakeTrackList";
            this.MakeTrackList.Size = new System.Drawing.Size(220, 22);
            this.MakeTrackList.Text = "トラックリスト(&T)...";
            this.MakeTrackList.Click += new System.EventHandler(this.MakeTrackList_Click);
            // 
            // MakeMasterWave
            // 
            this.MakeMasterWave.Name = "MakeMasterWave";
            this.MakeMasterWave.Size = new System.Drawing.Size(220, 22);
            this.MakeMasterWave.Text = "マスターWave(&W)...";
            this.MakeMasterWave.Click += new System.EventHandler(this.MakeMasterWave_Click);
            // 
            // MakeMasterAviUtil
            // 
            this.MakeMasterAviUtil.Name = "MakeMasterAviUtil";
            this.MakeMasterAviUtil.Size = new System.Drawing.Size(220, 22);
            this.MakeMasterAviUtil.Text = "AviUtl exoファイル(&A)...";
            this.MakeMasterAviUtil.Click += new System.EventHandler(this.MakeMasterAviUtil_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 6);
            // 
            // AppTerm
            // 
            this.AppTerm.Name = "AppTerm";
            this.AppTerm.Size = new System.Drawing.Size(220, 22);
            this.AppTerm.Text = "終了(&X)";
            this.AppTerm.Click += new System.EventHandler(this.AppTerm_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AcceptCommit,
            this.EditUndo,
            this.toolStripMenuItem13,
            this.ReplaceTimecode,
            this.SetTimeOffset,
            this.toolStripMenuItem14,
            this.FolderAllChange,
            this.WaveAutoAssign,
            this.toolStripMenuItem16,
            this.FileValidateCheck});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            // 
            // AcceptCommit
            // 
            this.AcceptCommit.Name = "AcceptCommit";
            this.AcceptCommit.Size = new System.Drawing.Size(220, 22);
            this.AcceptCommit.Text = "変更を確定(&C)";
            this.AcceptCommit.Click += new System.EventHandler(this.AcceptCommit_Click);
            // 
            // EditUndo
            // 
            this.EditUndo.Name = "EditUndo";
            this.EditUndo.Size = new System.Drawing.Size(220, 22);
            this.EditUndo.Text = "確定した状態に戻す(&U)";
            this.EditUndo.Click += new System.EventHandler(this.EditUndo_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(217, 6);
            // 
            // ReplaceTimecode
            // 
            this.ReplaceTimecode.Name = "ReplaceTimecode";
            this.ReplaceTimecode.ShortcutKeyDisplayString = "F2";
            this.ReplaceTimecode.Size = new System.Drawing.Size(220, 22);
            this.ReplaceTimecode.Text = "現在の時間を記録(&T)";
            this.ReplaceTimecode.Click += new System.EventHandler(this.ReplaceTimecode_Click);
            // 
            // SetTimeOffset
            // 
            this.SetTimeOffset.Name = "SetTimeOffset";
            this.SetTimeOffset.Size = new System.Drawing.Size(220, 22);
            this.SetTimeOffset.Text = "選択行の時間をずらす(&O)...";
            this.SetTimeOffset.Click += new System.EventHandler(this.SetTimeOffset_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(217, 6);
            // 
            // FolderAllChange
            // 
            this.FolderAllChange.Name = "FolderAllChange";
            this.FolderAllChange.Size = new System.Drawing.Size(220, 22);
            this.FolderAllChange.Text = "Waveのフォルダを一括変更(&F)...";
            this.FolderAllChange.Click += new System.EventHandler(this.FolderAllChange_Click);
            // 
            // WaveAutoAssign
            // 
            this.WaveAutoAssign.Name = "WaveAutoAssign";
            this.WaveAutoAssign.Size = new System.Drawing.Size(220, 22);
            this.WaveAutoAssign.Text = "Waveを自動で割り当て(&A)...";
            this.WaveAutoAssign.Click += new System.EventHandler(this.WaveAutoAssign_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(217, 6);
            // 
            // FileValidateCheck
            // 
            this.FileValidateCheck.Name = "FileValidateCheck";
            this.FileValidateCheck.ShortcutKeyDisplayString = "F9";
            this.FileValidateCheck.Size = new System.Drawing.Size(220, 22);
            this.FileValidateCheck.Text = "整合性チェック(&V)";
            this.FileValidateCheck.Click += new System.EventHandler(this.FileValidateCheck_Click);
            // 
            // 音声SToolStripMenuItem
            // 
            this.音声SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MakeTTSVoice,
            this.RemakeWave,
            this.CoefontSetting,
            this.toolStripMenuItem5,
            this.RePlaySound,
            this.RecWave,
            this.EditWave,
            this.ClearWave,
            this.toolStripMenuItem15,
            this.UseSoundEngine,
            this.UnFollowDuplicateWave});
            this.音声SToolStripMenuItem.Name = "音声SToolStripMenuItem";
            this.音声SToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.音声SToolStripMenuItem.Text = "音声(&S)";
            // 
            // MakeTTSVoice
            // 
            this.MakeTTSVoice.Name = "MakeTTSVoice";
            this.MakeTTSVoice.Size = new System.Drawing.Size(220, 22);
            this.MakeTTSVoice.Text = "音声を生成(&G)";
            this.MakeTTSVoice.Click += new System.EventHandler(this.MakeTTSVoice_Click);
            // 
            // RemakeWave
            // 
            this.RemakeWave.Name = "RemakeWave";
            this.RemakeWave.Size = new System.Drawing.Size(220, 22);
            this.RemakeWave.Text = "この行の音声を作り直す(&M)";
            this.RemakeWave.Click += new System.EventHandler(this.RemakeWave_Click);
            // 
            // CoefontSetting
            // 
            this.CoefontSetting.Name = "CoefontSetting";
            this.CoefontSetting.Size = new System.Drawing.Size(220, 22);
            this.CoefontSetting.Text = "CoeFontの設定(&C)...";
            this.CoefontSetting.Click += new System.EventHandler(this.CoefontSetting_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(217, 6);
            // 
            // RePlaySound
            // 
            this.RePlaySound.Name = "RePlaySound";
            this.RePlaySound.ShortcutKeyDisplayString = "F5";
            this.RePlaySound.Size = new System.Drawing.Size(220, 22);
            this.RePlaySound.Text = "音声を再生(&P)";
            this.RePlaySound.Click += new System.EventHandler(this.RePlaySound_Click);
            // 
            // RecWave
            // 
            this.RecWave.Name = "RecWave";
            this.RecWave.ShortcutKeyDisplayString = "F6";
            this.RecWave.Size = new System.Drawing.Size(220, 22);
            this.RecWave.Text = "録音(&R)...";
            this.RecWave.Click += new System.EventHandler(this.RecWave_Click);
            // 
            // EditWave
            // 
            this.EditWave.Name = "EditWave";
            this.EditWave.ShortcutKeyDisplayString = "F7";
            this.EditWave.Size = new System.Drawing.Size(220, 22);
            this.EditWave.Text = "Waveを編集(&E)...";
            this.EditWave.Click += new System.EventHandler(this.EditWave_Click);
            // 
            // ClearWave
            // 
            this.ClearWave.Name = "ClearWave";
            this.ClearWave.Size = new System.Drawing.Size(220, 22);
            this.ClearWave.Text = "Waveの割り当てを外す(&D)";
            this.ClearWave.Click += new System.EventHandler(this.ClearWave_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(217, 6);
            // 
            // UseSoundEngine
            // 
            this.UseSoundEngine.Name = "UseSoundEngine";
            this.UseSoundEngine.CheckOnClick = true;
            this.UseSoundEngine.Size = new System.Drawing.Size(220, 22);
            this.UseSoundEngine.Text = "外部の波形エディタを使う(&S)";
            // 
            // UnFollowDuplicateWave
            // 
            this.UnFollowDuplicateWave.Name = "UnFollowDuplicateWave";
            this.UnFollowDuplicateWave.CheckOnClick = true;
            this.UnFollowDuplicateWave.Size = new System.Drawing.Size(220, 22);
            this.UnFollowDuplicateWave.Text = "前の音声を止めて再生(&U)";
            // 
            // dVDDToolStripMenuItem
            // 
            this.dVDDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadMovie,
            this.ReadDisk,
            this.ReadSRT,
            this.toolStripMenuItem4,
            this.Media_Play,
            this.Media_Stop,
            this.Media_Rev5,
            this.Media_Fwd5,
            this.toolStripMenuItem6,
            this.TimeSearch,
            this.TimeWarp,
            this.RevCapter,
            this.FwdCapter,
            this.dVDメニューToolStripMenuItem,
            this.toolStripMenuItem7,
            this.SSPlaymode});
            this.dVDDToolStripMenuItem.Name = "dVDDToolStripMenuItem";
            this.dVDDToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dVDDToolStripMenuItem.Text = "ビデオ(&V)";
            // 
            // ReadMovie
            // 
            this.ReadMovie.Name = "ReadMovie";
            this.ReadMovie.Size = new System.Drawing.Size(220, 22);
            this.ReadMovie.Text = "動画を開く(&O)...";
            this.ReadMovie.Click += new System.EventHandler(this.ReadMovie_Click);
            // 
            // ReadDisk
            // 
            this.ReadDisk.Name = "ReadDisk";
            this.ReadDisk.Size = new System.Drawing.Size(220, 22);
            this.ReadDisk.Text = "ディスクを開く(&D)";
            this.ReadDisk.Click += new System.EventHandler(this.ReadDisk_Click);
            // 
            // ReadSRT
            // 
            this.ReadSRT.Name = "ReadSRT";
            this.ReadSRT.Size = new System.Drawing.Size(220, 22);
            this.ReadSRT.Text = "字幕ファイル(SAMI)を読む(&C)...";
            this.ReadSRT.Click += new System.EventHandler(this.ReadSRT_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(217, 6);
            // 
            // Media_Play
            // 
            this.Media_Play.Name = "Media_Play";
            this.Media_Play.Size = new System.Drawing.Size(220, 22);
            this.Media_Play.Text = "再生/一時停止(&P)";
            this.Media_Play.Click += new System.EventHandler(this.VideoPlay_Click);
            // 
            // Media_Stop
            // 
            this.Media_Stop.Name = "Media_Stop";
            this.Media_Stop.Size = new System.Drawing.Size(220, 22);
            this.Media_Stop.Text = "停止(&S)";
            this.Media_Stop.Click += new System.EventHandler(this.VideoStop_Click);
            // 
            // Media_Rev5
            // 
            this.Media_Rev5.Name = "Media_Rev5";
            this.Media_Rev5.ShortcutKeyDisplayString = "F1";
            this.Media_Rev5.Size = new System.Drawing.Size(220, 22);
            this.Media_Rev5.Text = "5秒戻す(&B)";
            this.Media_Rev5.Click += new System.EventHandler(this.Media_Rev5_Click);
            // 
            // Media_Fwd5
            // 
            this.Media_Fwd5.Name = "Media_Fwd5";
            this.Media_Fwd5.ShortcutKeyDisplayString = "F3";
            this.Media_Fwd5.Size = new System.Drawing.Size(220, 22);
            this.Media_Fwd5.Text = "5秒進める(&F)";
            this.Media_Fwd5.Click += new System.EventHandler(this.Media_Fwd5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(217, 6);
            // 
            // TimeSearch
            // 
            this.TimeSearch.Name = "TimeSearch";
            this.TimeSearch.Size = new System.Drawing.Size(220, 22);
            this.TimeSearch.Text = "時間を指定して移動(&J)...";
            this.TimeSearch.Click += new System.EventHandler(this.TimeSearch_Click);
            // 
            // TimeWarp
            // 
            this.TimeWarp.Name = "TimeWarp";
            this.TimeWarp.Size = new System.Drawing.Size(220, 22);
            this.TimeWarp.Text = "行の時間へ移動(&W)";
            this.TimeWarp.Click += new System.EventHandler(this.TimeWarp_Click);
            // 
            // RevCapter
            // 
            this.RevCapter.Name = "RevCapter";
            this.RevCapter.Size = new System.Drawing.Size(220, 22);
            this.RevCapter.Text = "前のチャプター(&<)";
            this.RevCapter.Click += new System.EventHandler(this.RevCapter_Click);
            // 
            // FwdCapter
            // 
            this.FwdCapter.Name = "FwdCapter";
            this.FwdCapter.Size = new System.Drawing.Size(220, 22);
            this.FwdCapter.Text = "次のチャプター(&>)";
            this.FwdCapter.Click += new System.EventHandler(this.FwdCapter_Click);
            // 
            // dVDメニューToolStripMenuItem
            // 
            this.dVDメニューToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_DVD_Root,
            this.Menu_DVD_Title});
            this.dVDメニューToolStripMenuItem.Name = "dVDメニューToolStripMenuItem";
            this.dVDメニューToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dVDメニューToolStripMenuItem.Text = "DVDメニュー(&M)";
            // 
            // Menu_DVD_Root
            // 
            this.Menu_DVD_Root.Name = "Menu_DVD_Root";
            this.Menu_DVD_Root.Size = new System.Drawing.Size(220, 22);
            this.Menu_DVD_Root.Text = "ルートメニュー(&R)";
            this.Menu_DVD_Root.Click += new System.EventHandler(this.Menu_DVD_Root_Click);
            // 
            // Menu_DVD_Title
            // 
            this.Menu_DVD_Title.Name = "Menu_DVD_Title";
            this.Menu_DVD_Title.Size = new System.Drawing.Size(220, 22);
            this.Menu_DVD_Title.Text = "タイトルメニュー(&T)";
            this.Menu_DVD_Title.Click += new System.EventHandler(this.Menu_DVD_Title_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(217, 6);
            // 
            // SSPlaymode
            // 
            this.SSPlaymode.Name = "SSPlaymode";
            this.SSPlaymode.ShortcutKeyDisplayString = "F11";
            this.SSPlaymode.Size = new System.Drawing.Size(220, 22);
            this.SSPlaymode.Text = "確認モード(&K)";
            this.SSPlaymode.Click += new System.EventHandler(this.SSPlaymode_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeFont,
            this.CyclicPrjSave,
            this.toolStripMenuItem17,
            this.InitConfig,
            this.AppExecLink_Set});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.設定SToolStripMenuItem.Text = "設定(&O)";
            // 
            // changeFont
            // 
            this.changeFont.Name = "changeFont";
            this.changeFont.Size = new System.Drawing.Size(220, 22);
            this.changeFont.Text = "表のフォント(&F)...";
            this.changeFont.Click += new System.EventHandler(this.changeFont_Click);
            // 
            // CyclicPrjSave
            // 
            this.CyclicPrjSave.Name = "CyclicPrjSave";
            this.CyclicPrjSave.CheckOnClick = true;
            this.CyclicPrjSave.Size = new System.Drawing.Size(220, 22);
            this.CyclicPrjSave.Text = "定期的にバックアップ(&B)";
            this.CyclicPrjSave.Click += new System.EventHandler(this.CyclicPrjSave_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(217, 6);
            // 
            // InitConfig
            // 
            this.InitConfig.Name = "InitConfig";
            this.InitConfig.Size = new System.Drawing.Size(220, 22);
            this.InitConfig.Text = "設定を初期化(&R)";
            this.InitConfig.Click += new System.EventHandler(this.InitConfig_Click);
            // 
            // AppExecLink_Set
            // 
            this.AppExecLink_Set.Name = "AppExecLink_Set";
            this.AppExecLink_Set.Size = new System.Drawing.Size(220, 22);
            this.AppExecLink_Set.Text = ".slpファイルを関連付け(&L)";
            this.AppExecLink_Set.Click += new System.EventHandler(this.AppExecLink_Set_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sVersionDialog});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // sVersionDialog
            // 
            this.sVersionDialog.Name = "sVersionDialog";
            this.sVersionDialog.Size = new System.Drawing.Size(220, 22);
            this.sVersionDialog.Text = "バージョン情報(&A)";
            this.sVersionDialog.Click += new System.EventHandler(this.sVersionDialog_Click);
            // 
            // InsertLineU
            // 
            this.InsertLineU.Name = "InsertLineU";
            this.InsertLineU.ShortcutKeyDisplayString = "Alt+Up";
            this.InsertLineU.Size = new System.Drawing.Size(220, 22);
            this.InsertLineU.Text = "上に行を挿入(&U)";
            this.InsertLineU.Click += new System.EventHandler(this.InsertLineU_Click);
            // 
            // InsertLineD
            // 
            this.InsertLineD.Name = "InsertLineD";
            this.InsertLineD.ShortcutKeyDisplayString = "Alt+Down";
            this.InsertLineD.Size = new System.Drawing.Size(220, 22);
            this.InsertLineD.Text = "下に行を挿入(&D)";
            this.InsertLineD.Click += new System.EventHandler(this.InsertLineD_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // DeleteLine
            // 
            this.DeleteLine.Name = "DeleteLine";
            this.DeleteLine.Size = new System.Drawing.Size(220, 22);
            this.DeleteLine.Text = "行を削除(&X)";
            this.DeleteLine.Click += new System.EventHandler(this.DeleteLine_Click);
            // 
            // MergeLine
            // 
            this.MergeLine.Name = "MergeLine";
            this.MergeLine.Size = new System.Drawing.Size(220, 22);
            this.MergeLine.Text = "上の行に統合(&M)";
            this.MergeLine.Click += new System.EventHandler(this.MergeLine_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(217, 6);
            // 
            // SwapLineU
            // 
            this.SwapLineU.Name = "SwapLineU";
            this.SwapLineU.Size = new System.Drawing.Size(220, 22);
            this.SwapLineU.Text = "上の行と入れ替え(&P)";
            this.SwapLineU.Click += new System.EventHandler(this.SwapLineU_Click);
            // 
            // SwapLineD
            // 
            this.SwapLineD.Name = "SwapLineD";
            this.SwapLineD.Size = new System.Drawing.Size(220, 22);
            this.SwapLineD.Text = "下の行と入れ替え(&N)";
            this.SwapLineD.Click += new System.EventHandler(this.SwapLineD_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(217, 6);
            // 
            // PlaySound
            // 
            this.PlaySound.Name = "PlaySound";
            this.PlaySound.ShortcutKeyDisplayString = "F5";
            this.PlaySound.Size = new System.Drawing.Size(220, 22);
            this.PlaySound.Text = "音声を再生(&S)";
            this.PlaySound.Click += new System.EventHandler(this.RePlaySound_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertLineU,
            this.InsertLineD,
            this.toolStripMenuItem2,
            this.DeleteLine,
            this.MergeLine,
            this.toolStripMenuItem18,
            this.SwapLineU,
            this.SwapLineD,
            this.toolStripMenuItem10,
            this.PlaySound});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Size = new System.Drawing.Size(221, 198);
            // 
            // ProjectData
            // 
            this.ProjectData.AllowUserToAddRows = false;
            this.ProjectData.AutoGenerateColumns = false;
            this.ProjectData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProjectData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemEnabled,
            this.iDDataGridViewTextBoxColumn,
            this.StartTime,
            this.EndTime,
            this.msgType,
            this.cText,
            this.VoiceType,
            this.cWave});
            this.ProjectData.ContextMenuStrip = this.EditMenu;
            this.ProjectData.DataMember = "SSCData";
            this.ProjectData.DataSource = this.dataSet1;
            this.ProjectData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ProjectData.Location = new System.Drawing.Point(0, 24);
            this.ProjectData.Name = "ProjectData";
            this.ProjectData.RowTemplate.Height = 21;
            this.ProjectData.Size = new System.Drawing.Size(741, 570);
            this.ProjectData.TabIndex = 1;
            this.ProjectData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProjectData_CellClick);
            this.ProjectData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ProjectData_CellMouseDoubleClick);
            this.ProjectData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjectData_KeyDown);
            this.ProjectData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ProjectData_KeyPress);
            // 
            // itemEnabled
            // 
            this.itemEnabled.DataPropertyName = "Enabled";
            this.itemEnabled.HeaderText = "有効";
            this.itemEnabled.Name = "itemEnabled";
            this.itemEnabled.ReadOnly = true;
            this.itemEnabled.Width = 40;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.Width = 60;
            // 
            // StartTime
            // 
            this.StartTime.DataPropertyName = "StartTime";
            dataGridViewCellStyle1.Format = "hh\\:mm\\:ss\\.fff";
            this.StartTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.StartTime.HeaderText = "開始";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.Width = 90;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            dataGridViewCellStyle2.Format = "hh\\:mm\\:ss\\.fff";
            this.EndTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.EndTime.HeaderText = "終了";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 90;
            // 
            // msgType
            // 
            this.msgType.DataPropertyName = "msgType";
            this.msgType.HeaderText = "種別";
            this.msgType.Name = "msgType";
            this.msgType.ReadOnly = true;
            this.msgType.Width = 80;
            // 
            // cText
            // 
            this.cText.DataPropertyName = "Text";
            this.cText.HeaderText = "セリフ";
            this.cText.Name = "cText";
            this.cText.Width = 260;
            // 
            // VoiceType
            // 
            this.VoiceType.DataPropertyName = "VoiceType";
            this.VoiceType.HeaderText = "音声";
            this.VoiceType.Name = "VoiceType";
            this.VoiceType.Width = 160;
            // 
            // cWave
            // 
            this.cWave.DataPropertyName = "Wave";
            this.cWave.HeaderText = "Wave";
            this.cWave.Name = "cWave";
            this.cWave.ReadOnly = true;
            this.cWave.Width = 200;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn23,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn24,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn27,
            this.dataColumn28});
            this.dataTable1.TableName = "SSCData";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Enabled";
            this.dataColumn23.DataType = typeof(bool);
            this.dataColumn23.DefaultValue = true;
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ID";
            this.dataColumn1.DefaultValue = "";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "StartTime";
            this.dataColumn2.DataType = typeof(System.TimeSpan);
            this.dataColumn2.DefaultValue = System.TimeSpan.Parse("00:00:00");
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "EndTime";
            this.dataColumn24.DataType = typeof(System.TimeSpan);
            this.dataColumn24.DefaultValue = System.TimeSpan.Parse("00:00:00");
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "msgType";
            this.dataColumn3.DefaultValue = "";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Text";
            this.dataColumn4.DefaultValue = "";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "VoiceType";
            this.dataColumn27.DefaultValue = "";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "Wave";
            this.dataColumn28.DefaultValue = "";
            // 
            // dataSet_Oxk
            // 
            this.dataSet_Oxk.DataSetName = "NewDataSet";
            this.dataSet_Oxk.Tables.AddRange(new System.Data.DataTable[] {
            this.GuideLineData});
            // 
            // GuideLineData
            // 
            this.GuideLineData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15});
            this.GuideLineData.TableName = "GuideLineData";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Id";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Start";
            this.dataColumn13.DataType = typeof(double);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Text";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Memo";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(741, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 570);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.MediaWindow);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(744, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 570);
            this.panel3.TabIndex = 3;
            // 
            // MediaWindow
            // 
            this.MediaWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MediaWindow.Location = new System.Drawing.Point(0, 0);
            this.MediaWindow.Name = "MediaWindow";
            this.MediaWindow.Size = new System.Drawing.Size(440, 300);
            this.MediaWindow.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.VideoPlay);
            this.panel2.Controls.Add(this.VideoPause);
            this.panel2.Controls.Add(this.Video_Stop);
            this.panel2.Controls.Add(this.Video_Open);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.TimeSelector);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.SoundVol);
            this.panel2.Controls.Add(this.State);
            this.panel2.Controls.Add(this.CaptionText);
            this.panel2.Controls.Add(this.GuideText);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 300);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 270);
            this.panel2.TabIndex = 1;
            // 
            // VideoPlay
            // 
            this.VideoPlay.Location = new System.Drawing.Point(8, 8);
            this.VideoPlay.Name = "VideoPlay";
            this.VideoPlay.Size = new System.Drawing.Size(48, 32);
            this.VideoPlay.TabIndex = 0;
            this.VideoPlay.Text = "▶";
            this.toolTip1.SetToolTip(this.VideoPlay, "再生/一時停止");
            this.VideoPlay.UseVisualStyleBackColor = true;
            this.VideoPlay.Click += new System.EventHandler(this.VideoPlay_Click);
            // 
            // VideoPause
            // 
            this.VideoPause.Location = new System.Drawing.Point(60, 8);
            this.VideoPause.Name = "VideoPause";
            this.VideoPause.Size = new System.Drawing.Size(48, 32);
            this.VideoPause.TabIndex = 1;
            this.VideoPause.Text = "||";
            this.toolTip1.SetToolTip(this.VideoPause, "一時停止");
            this.VideoPause.UseVisualStyleBackColor = true;
            this.VideoPause.Click += new System.EventHandler(this.VideoPause_Click);
            // 
            // Video_Stop
            // 
            this.Video_Stop.Location = new System.Drawing.Point(112, 8);
            this.Video_Stop.Name = "Video_Stop";
            this.Video_Stop.Size = new System.Drawing.Size(48, 32);
            this.Video_Stop.TabIndex = 2;
            this.Video_Stop.Text = "■";
            this.toolTip1.SetToolTip(this.Video_Stop, "停止");
            this.Video_Stop.UseVisualStyleBackColor = true;
            this.Video_Stop.Click += new System.EventHandler(this.VideoStop_Click);
            // 
            // Video_Open
            // 
            this.Video_Open.Location = new System.Drawing.Point(164, 8);
            this.Video_Open.Name = "Video_Open";
            this.Video_Open.Size = new System.Drawing.Size(72, 32);
            this.Video_Open.TabIndex = 3;
            this.Video_Open.Text = "動画を開く";
            this.Video_Open.UseVisualStyleBackColor = true;
            this.Video_Open.Click += new System.EventHandler(this.ReadMovie_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "位置";
            // 
            // TimeSelector
            // 
            this.TimeSelector.Location = new System.Drawing.Point(44, 46);
            this.TimeSelector.Maximum = 100;
            this.TimeSelector.Name = "TimeSelector";
            this.TimeSelector.Size = new System.Drawing.Size(388, 45);
            this.TimeSelector.TabIndex = 5;
            this.TimeSelector.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TimeSelector.Scroll += new System.EventHandler(this.TimeSelector_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "音量";
            // 
            // SoundVol
            // 
            this.SoundVol.Location = new System.Drawing.Point(276, 8);
            this.SoundVol.Maximum = 100;
            this.SoundVol.Name = "SoundVol";
            this.SoundVol.Size = new System.Drawing.Size(156, 45);
            this.SoundVol.TabIndex = 7;
            this.SoundVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SoundVol.Scroll += new System.EventHandler(this.SoundVol_Scroll);
            // 
            // State
            // 
            this.State.Controls.Add(this.StateText);
            this.State.Location = new System.Drawing.Point(8, 88);
            this.State.Name = "State";
            this.State.Size = new System.Drawing.Size(424, 44);
            this.State.TabIndex = 8;
            this.State.TabStop = false;
            this.State.Text = "状態";
            // 
            // StateText
            // 
            this.StateText.BackColor = System.Drawing.Color.Cyan;
            this.StateText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StateText.Location = new System.Drawing.Point(3, 15);
            this.StateText.Name = "StateText";
            this.StateText.ReadOnly = true;
            this.StateText.Size = new System.Drawing.Size(418, 19);
            this.StateText.TabIndex = 0;
            this.StateText.Text = "編集モード";
            this.StateText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CaptionText
            // 
            this.CaptionText.Location = new System.Drawing.Point(8, 138);
            this.CaptionText.Multiline = true;
            this.CaptionText.Name = "CaptionText";
            this.CaptionText.ReadOnly = true;
            this.CaptionText.Size = new System.Drawing.Size(424, 60);
            this.CaptionText.TabIndex = 9;
            this.toolTip1.SetToolTip(this.CaptionText, "字幕");
            // 
            // GuideText
            // 
            this.GuideText.Location = new System.Drawing.Point(8, 204);
            this.GuideText.Multiline = true;
            this.GuideText.Name = "GuideText";
            this.GuideText.ReadOnly = true;
            this.GuideText.Size = new System.Drawing.Size(424, 60);
            this.GuideText.TabIndex = 10;
            this.toolTip1.SetToolTip(this.GuideText, "音声ガイド");
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeStatus,
            this.TimeLabel,
            this.ProgressBar,
            this.ProgressText});
            this.StatusBar.Location = new System.Drawing.Point(0, 594);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(1184, 23);
            this.StatusBar.TabIndex = 4;
            // 
            // modeStatus
            // 
            this.modeStatus.AutoSize = false;
            this.modeStatus.Name = "modeStatus";
            this.modeStatus.Size = new System.Drawing.Size(80, 18);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(55, 18);
            this.TimeLabel.Text = "00:00:00";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(150, 17);
            // 
            // ProgressText
            // 
            this.ProgressText.Name = "ProgressText";
            this.ProgressText.Size = new System.Drawing.Size(0, 18);
            // 
            // ApplicationStatus
            // 
            this.ApplicationStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackupStatus});
            this.ApplicationStatus.Location = new System.Drawing.Point(0, 617);
            this.ApplicationStatus.Name = "ApplicationStatus";
            this.ApplicationStatus.Size = new System.Drawing.Size(1184, 23);
            this.ApplicationStatus.TabIndex = 5;
            // 
            // BackupStatus
            // 
            this.BackupStatus.Name = "BackupStatus";
            this.BackupStatus.Size = new System.Drawing.Size(200, 18);
            this.BackupStatus.Text = "自動バックアップ (クリックで今すぐ保存)";
            this.BackupStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackupStatus_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BackupProcess
            // 
            this.BackupProcess.Interval = 300000;
            this.BackupProcess.Tick += new System.EventHandler(this.BackupProcess_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "プロジェクトファイル (*.slp)|*.slp|すべてのファイル (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "slp";
            this.saveFileDialog1.Filter = "プロジェクトファイル (*.slp)|*.slp";
            // 
            // openTextFile
            // 
            this.openTextFile.Filter = "テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
            // 
            // openOxkFile
            // 
            this.openOxkFile.Filter = "oxkファイル (*.oxk)|*.oxk";
            // 
            // openWave
            // 
            this.openWave.Filter = "Waveファイル (*.wav)|*.wav";
            // 
            // saveWave
            // 
            this.saveWave.DefaultExt = "wav";
            this.saveWave.Filter = "Waveファイル (*.wav)|*.wav";
            // 
            // openMovieFile
            // 
            this.openMovieFile.Filter = "動画ファイル (*.mp4;*.wmv;*.avi;*.mpg;*.mov)|*.mp4;*.wmv;*.avi;*.mpg;*.mov|すべてのファイル (*.*)|*.*";
            // 
            // LoadSRTDialog
            // 
            this.LoadSRTDialog.Filter = "SAMI字幕ファイル (*.smi;*.sami)|*.smi;*.sami";
            // 
            // saveRLDialog
            // 
            this.saveRLDialog.DefaultExt = "txt";
            this.saveRLDialog.Filter = "トラックリスト (*.txt)|*.txt";
            // 
            // saveWavFile
            // 
            this.saveWavFile.DefaultExt = "wav";
            this.saveWavFile.Filter = "Waveファイル (*.wav)|*.wav";
            // 
            // saveFileDialog_Exo
            // 
            this.saveFileDialog_Exo.DefaultExt = "exo";
            this.saveFileDialog_Exo.Filter = "AviUtlオブジェクトファイル (*.exo)|*.exo";
            // 
            // sscEditMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 640);
            this.Controls.Add(this.ProjectData);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.MainMenuBar);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.ApplicationStatus);
            this.MainMenuStrip = this.MainMenuBar;
            this.Name = "sscEditMain";
            this.Text = "サウンドライナー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.MainMenuBar.ResumeLayout(false);
            this.MainMenuBar.PerformLayout();
            this.EditMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Oxk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuideLineData)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoundVol)).EndInit();
            this.State.ResumeLayout(false);
            this.State.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ApplicationStatus.ResumeLayout(false);
            this.ApplicationStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
