/*
 * Shows a fixed, always-on-top "please wait" window with an animated marquee bar. It has no
 * control box and no taskbar entry, so the code that shows it must also close it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SSChanEdit
{
	/// <summary>
	/// ProgressDialog の概要の説明です。
	/// </summary>
	public class ProgressDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so callers can change the bar; in Marquee style Value shows no progress.
		/// </summary>
		public System.Windows.Forms.ProgressBar Progress;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ProgressDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.Progress = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Progress
			// 
			this.Progress.Location = new System.Drawing.Point(39, 68);
			this.Progress.Name = "Progress";
			this.Progress.Size = new System.Drawing.Size(522, 34);
			this.Progress.Step = 1;
			this.Progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.Progress.TabIndex = 0;
			this.Progress.Value = 100;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(45, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(299, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "処理をしています。しばらくお待ちください。";
			// 
			// ProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(595, 137);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Progress);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.Text = "処理中";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
