/*
 * A settings dialog that collects an access key, a secret key and a voice ID. The first two are
 * typed masked. The caller reads the three public text boxes after the dialog returns. OK and
 * Cancel end the modal dialog through DialogResult. Closing from the title bar leaves DialogResult
 * at None, so the form is only hidden and can be shown again with its entries kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSChanEdit
{
	public class CoefontOption : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Public so the caller can read the entered values directly once the dialog returns.
		/// </summary>
		public System.Windows.Forms.TextBox CoeFontVoiceUUID;
		public System.Windows.Forms.TextBox CoeFontAccessKey;
		/// <summary>
		/// Despite its name, this box sits under the SecretKey label.
		/// </summary>
		public System.Windows.Forms.TextBox CoeFontClientKey;
		/// <summary>
		/// Besides its Click handler, this button carries DialogResult.Cancel and is the form's
		/// CancelButton, so Escape also ends the dialog with Cancel.
		/// </summary>
		private System.Windows.Forms.Button CncelButton;
		private System.Windows.Forms.Button bAcceptButton;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CoefontOption()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();
		}

		private void AcceptButton_Click(object sender, EventArgs e)
		{
			// Any value other than None ends a modal ShowDialog and becomes its return value.
			this.DialogResult = DialogResult.OK;
		}

		private void CncelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			return;
		}

		/// <summary>
		/// User closing via the title bar only hides the form, so the same instance and its typed
		/// keys survive for the next ShowDialog. A close by the OK or Cancel button (a DialogResult,
		/// which Mono also reports as UserClosing) goes through.
		/// </summary>
		private void CoefontOption_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason.Equals(CloseReason.UserClosing) && this.DialogResult == DialogResult.None)
			{
				e.Cancel = true;
				Hide();
			}
		}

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
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CoeFontVoiceUUID = new System.Windows.Forms.TextBox();
			this.CoeFontAccessKey = new System.Windows.Forms.TextBox();
			this.CoeFontClientKey = new System.Windows.Forms.TextBox();
			this.CncelButton = new System.Windows.Forms.Button();
			this.bAcceptButton = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.CoeFontVoiceUUID);
			this.groupBox2.Controls.Add(this.CoeFontAccessKey);
			this.groupBox2.Controls.Add(this.CoeFontClientKey);
			this.groupBox2.ForeColor = System.Drawing.Color.White;
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(323, 191);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "CoeFontの設定";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(19, 127);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(157, 12);
			this.label7.TabIndex = 42;
			this.label7.Text = "追加コエフォントID   Coefont ID";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(137, 12);
			this.label5.TabIndex = 40;
			this.label5.Text = "シークレットキー  SecretKey";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(122, 12);
			this.label4.TabIndex = 39;
			this.label4.Text = "アクセスキー AccessKey";
			// 
			// CoeFontVoiceUUID
			// 
			this.CoeFontVoiceUUID.Location = new System.Drawing.Point(22, 151);
			this.CoeFontVoiceUUID.Name = "CoeFontVoiceUUID";
			this.CoeFontVoiceUUID.Size = new System.Drawing.Size(267, 19);
			this.CoeFontVoiceUUID.TabIndex = 38;
			// 
			// CoeFontAccessKey
			// 
			this.CoeFontAccessKey.Location = new System.Drawing.Point(22, 45);
			this.CoeFontAccessKey.Name = "CoeFontAccessKey";
			this.CoeFontAccessKey.PasswordChar = '*';
			this.CoeFontAccessKey.Size = new System.Drawing.Size(267, 19);
			this.CoeFontAccessKey.TabIndex = 37;
			// 
			// CoeFontClientKey
			// 
			this.CoeFontClientKey.Location = new System.Drawing.Point(22, 93);
			this.CoeFontClientKey.Name = "CoeFontClientKey";
			this.CoeFontClientKey.PasswordChar = '*';
			this.CoeFontClientKey.Size = new System.Drawing.Size(267, 19);
			this.CoeFontClientKey.TabIndex = 36;
			// 
			// CncelButton
			// 
			this.CncelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CncelButton.ForeColor = System.Drawing.Color.Black;
			this.CncelButton.Location = new System.Drawing.Point(171, 223);
			this.CncelButton.Name = "CncelButton";
			this.CncelButton.Size = new System.Drawing.Size(130, 36);
			this.CncelButton.TabIndex = 40;
			this.CncelButton.Text = "Cancel";
			this.CncelButton.UseVisualStyleBackColor = true;
			this.CncelButton.Click += new System.EventHandler(this.CncelButton_Click);
			// 
			// bAcceptButton
			// 
			this.bAcceptButton.ForeColor = System.Drawing.Color.Black;
			this.bAcceptButton.Location = new System.Drawing.Point(23, 223);
			this.bAcceptButton.Name = "bAcceptButton";
			this.bAcceptButton.Size = new System.Drawing.Size(130, 36);
			this.bAcceptButton.TabIndex = 39;
			this.bAcceptButton.Text = "OK";
			this.bAcceptButton.UseVisualStyleBackColor = true;
			this.bAcceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
			// 
			// CoefontOption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
			this.CancelButton = this.CncelButton;
			this.ClientSize = new System.Drawing.Size(346, 277);
			this.Controls.Add(this.CncelButton);
			this.Controls.Add(this.bAcceptButton);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CoefontOption";
			this.Text = "CoeFontのリスト";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CoefontOption_FormClosing);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
