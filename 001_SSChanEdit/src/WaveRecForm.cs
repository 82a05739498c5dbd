/*
 * A modal recording window. DialogStart sets the target WAV path and the prompt text, then shows
 * the form. The record, play and stop buttons drive one NAudioLib using the path shown in the
 * Filename label. A timer that is enabled from construction polls NAudioLib.GetTime() into the
 * time display. The prompt font is read from application settings when the form is built and
 * stored back when the user changes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSChanEdit
{
	/// <summary>
	/// WaveRecForm の概要の説明です。
	/// </summary>
	public class WaveRecForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button WaveRecStart;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.RichTextBox MessageText;
		private System.Windows.Forms.Button WaveStop;
		private System.Windows.Forms.Button WavePlay;
		private System.Windows.Forms.Button CloseWindow;
		public System.Windows.Forms.Label Filename;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem changeFont;
		private MaskedTextBox TimeScreen;
		private Timer UpdateTimeCode;
		/// <summary>
		/// Owns every recording and playback started from this window, so the stop calls here reach
		/// all of them.
		/// </summary>
		private NAudioLib RecSocket = new NAudioLib();

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WaveRecForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Reapplies the font last stored by changeFont_Click.
			Properties.Settings settings = Properties.Settings.Default;
			MessageText.Font = settings.RecFont;
		}

		/// <summary>
		/// The file name becomes the path used for both recording and playback. The result is
		/// whatever ShowDialog returns, which is OK when the window is closed with the 閉じる button.
		/// </summary>
		public DialogResult DialogStart(string tFilename,string MText)
		{
			Filename.Text = tFilename;
			MessageText.Text = MText;
			return (this.ShowDialog());
		}

		private void WaveRecStart_Click(object sender, EventArgs e)
		{
			RecSocket.RecStart(Filename.Text);
		}

		private void WaveStop_Click(object sender, EventArgs e)
		{
			// Stops every entry, playing or recording, and clears the display until the next timer
			// tick.
			RecSocket.SoundStopALL();
			TimeScreen.Text = "00000000000000";
		}

		private void WavePlay_Click(object sender, EventArgs e)
		{
			RecSocket.SoundPlay(Filename.Text);
		}

		private void CloseWindow_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close(); 
		}

		private void WaveRecForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// However the window is closed (this button or the title bar), a recording still
			// running is stopped, so its file is closed with its lengths written.
			RecSocket.SoundStopALL();
		}

		private void changeFont_Click(object sender, EventArgs e)
		{
			fontDialog1.Font = MessageText.Font;
			if(fontDialog1.ShowDialog() == DialogResult.OK)
			{
				MessageText.Font = fontDialog1.Font;
			}
			// Stores the current font even when the dialog was cancelled, in which case it is
			// unchanged.
			Properties.Settings settings = Properties.Settings.Default;
			settings.RecFont = MessageText.Font;

		}

		private void UpdateTimeCode_Tick(object sender, EventArgs e)
		{
			// Runs at the timer's default interval and shows the first playing or recording
			// position.
			TimeScreen.Text = RecSocket.GetTime();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveRecForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.TimeScreen = new System.Windows.Forms.MaskedTextBox();
			this.CloseWindow = new System.Windows.Forms.Button();
			this.Filename = new System.Windows.Forms.Label();
			this.WaveStop = new System.Windows.Forms.Button();
			this.WavePlay = new System.Windows.Forms.Button();
			this.WaveRecStart = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.MessageText = new System.Windows.Forms.RichTextBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.changeFont = new System.Windows.Forms.ToolStripMenuItem();
			this.UpdateTimeCode = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.TimeScreen);
			this.panel1.Controls.Add(this.CloseWindow);
			this.panel1.Controls.Add(this.Filename);
			this.panel1.Controls.Add(this.WaveStop);
			this.panel1.Controls.Add(this.WavePlay);
			this.panel1.Controls.Add(this.WaveRecStart);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 238);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(615, 66);
			this.panel1.TabIndex = 0;
			// 
			// TimeScreen
			// 
			this.TimeScreen.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TimeScreen.Location = new System.Drawing.Point(261, 21);
			this.TimeScreen.Mask = "00：00：00.000";
			this.TimeScreen.Name = "TimeScreen";
			this.TimeScreen.ReadOnly = true;
			this.TimeScreen.Size = new System.Drawing.Size(188, 28);
			this.TimeScreen.TabIndex = 5;
			this.TimeScreen.Text = "000000000";
			this.TimeScreen.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
			// 
			// CloseWindow
			// 
			this.CloseWindow.Location = new System.Drawing.Point(478, 28);
			this.CloseWindow.Name = "CloseWindow";
			this.CloseWindow.Size = new System.Drawing.Size(119, 25);
			this.CloseWindow.TabIndex = 4;
			this.CloseWindow.Text = "閉じる";
			this.CloseWindow.UseVisualStyleBackColor = true;
			this.CloseWindow.Click += new System.EventHandler(this.CloseWindow_Click);
			// 
			// Filename
			// 
			this.Filename.AutoSize = true;
			this.Filename.Dock = System.Windows.Forms.DockStyle.Right;
			this.Filename.Location = new System.Drawing.Point(528, 0);
			this.Filename.Name = "Filename";
			this.Filename.Size = new System.Drawing.Size(87, 12);
			this.Filename.TabIndex = 3;
			this.Filename.Text = "名称未設定.wav";
			// 
			// WaveStop
			// 
			this.WaveStop.Location = new System.Drawing.Point(169, 12);
			this.WaveStop.Name = "WaveStop";
			this.WaveStop.Size = new System.Drawing.Size(55, 42);
			this.WaveStop.TabIndex = 2;
			this.WaveStop.Text = "■";
			this.WaveStop.UseVisualStyleBackColor = true;
			this.WaveStop.Click += new System.EventHandler(this.WaveStop_Click);
			// 
			// WavePlay
			// 
			this.WavePlay.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.WavePlay.Location = new System.Drawing.Point(96, 12);
			this.WavePlay.Name = "WavePlay";
			this.WavePlay.Size = new System.Drawing.Size(55, 42);
			this.WavePlay.TabIndex = 1;
			this.WavePlay.Text = "▶";
			this.WavePlay.UseVisualStyleBackColor = true;
			this.WavePlay.Click += new System.EventHandler(this.WavePlay_Click);
			// 
			// WaveRecStart
			// 
			this.WaveRecStart.Location = new System.Drawing.Point(26, 12);
			this.WaveRecStart.Name = "WaveRecStart";
			this.WaveRecStart.Size = new System.Drawing.Size(55, 42);
			this.WaveRecStart.TabIndex = 0;
			this.WaveRecStart.Text = "●";
			this.WaveRecStart.UseVisualStyleBackColor = true;
			this.WaveRecStart.Click += new System.EventHandler(this.WaveRecStart_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 230);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(615, 8);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// MessageText
			// 
			this.MessageText.ContextMenuStrip = this.contextMenuStrip1;
			this.MessageText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MessageText.Font = new System.Drawing.Font("ＭＳ ゴシック", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.MessageText.Location = new System.Drawing.Point(0, 0);
			this.MessageText.Name = "MessageText";
			this.MessageText.ReadOnly = true;
			this.MessageText.Size = new System.Drawing.Size(615, 230);
			this.MessageText.TabIndex = 2;
			this.MessageText.Text = "";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeFont});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(146, 26);
			// 
			// changeFont
			// 
			this.changeFont.Name = "changeFont";
			this.changeFont.Size = new System.Drawing.Size(145, 22);
			this.changeFont.Text = "フォント変更(&F)";
			this.changeFont.Click += new System.EventHandler(this.changeFont_Click);
			// 
			// UpdateTimeCode
			// 
			this.UpdateTimeCode.Enabled = true;
			this.UpdateTimeCode.Tick += new System.EventHandler(this.UpdateTimeCode_Tick);
			// 
			// WaveRecForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(615, 304);
			this.Controls.Add(this.MessageText);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "WaveRecForm";
			this.Text = "録音ウィンドウ";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaveRecForm_FormClosed);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
