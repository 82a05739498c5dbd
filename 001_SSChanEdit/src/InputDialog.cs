/*
 * A modal editor for one value that shows a single tab page at a time: number, time, text or
 * choice. Each ShowView method removes every page, adds its own page, fills in the control and
 * calls ShowDialog. After the dialog closes, the method reads DialogRet and returns the edited
 * value, or the value it was given. Dialog_Shown resets DialogRet to Cancel, and only
 * InputOK_Click sets it to OK, after the time page passes its checks. Pages are matched by their
 * tab text, so renaming a caption breaks both focus and validation.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SSChanEdit {

	public partial class InputDialog : Form
	{

		/// <summary>
		/// Read by the ShowView methods after ShowDialog returns. Closing by Cancel or Esc leaves
		/// it at Cancel, because Dialog_Shown resets it whenever the form is shown or activated.
		/// </summary>
		public DialogResult DialogRet;

		public InputDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		private void InputOK_Click( object sender, EventArgs e ) {

			if ( tabControl1.TabPages[tabControl1.SelectedIndex].Text == "時間" ) {
				// The mask prompt character '_' is still present wherever a digit was not typed.
				if ( ValueT.Text.IndexOf( "_" ) >= 0 ) {
					MessageBox.Show(
						"未入力の桁があります。\r\n入力を見直してください。",
						"入力に誤りがあります",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
					return;
				}
				// The mask's leading '#' also accepts a digit or a space, so anything other than a
				// sign there is rejected here.
				if ( ValueT.Text.Length > 1 && ValueT.Text.Substring( 0, 1 ) != "+" && ValueT.Text.Substring( 0, 1 ) != "-" ) {
					MessageBox.Show(
						"一番先頭は＋あるいは－になっている必要があります。",
						"入力に誤りがあります",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
					return;
				}
				// Minutes and seconds above 59 (or hours above 23) are not a time of day, which
				// ShowViewT parses.
				DateTime time;
				// Substring(1) drops the sign, so "+01:02:03.004" parses, while "+00:75:00.000"
				// fails.
				if ( !DateTime.TryParseExact( ValueT.Text.Substring( 1 ), "HH:mm:ss.fff", null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowInnerWhite, out time ) ) {
					MessageBox.Show(
						"時・分・秒の値が範囲を超えています。\r\n入力を見直してください。",
						"入力に誤りがあります",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
					return;
				}
			}

			this.Text = "値の入力";
			// Must be set before Close, because ShowView reads it as soon as ShowDialog returns.
			DialogRet = DialogResult.OK;
			this.Close();
		}

		private void Dialog_Shown( object sender, EventArgs e ) {

			DialogRet = DialogResult.Cancel;
			if ( tabControl1.TabPages[tabControl1.SelectedIndex].Text == "数値" ) {
				ValueI.Focus();
			}
			if ( tabControl1.TabPages[tabControl1.SelectedIndex].Text == "時間" ) {
				ValueT.Focus();
			}
			if ( tabControl1.TabPages[tabControl1.SelectedIndex].Text == "文字" ) {
				ValueS.Focus();
			}
			if ( tabControl1.TabPages[tabControl1.SelectedIndex].Text == "選択" ) {
				ValueSl.Focus();
			}
		}

		private void InputCancel_Click( object sender, EventArgs e ) {
			Close();
		}

		public void TabAllClear() {
			tabControl1.TabPages.Remove( InputInt );
			tabControl1.TabPages.Remove( InputTime );
			tabControl1.TabPages.Remove( InputStr );
			tabControl1.TabPages.Remove( InputSelector );
		}

		/// <summary>
		/// Returns the typed integer, or t_i if the dialog was cancelled or the text is not an int.
		/// </summary>
		public int ShowViewI( int t_i) {

			TabAllClear();
			tabControl1.TabPages.Add( InputInt );
			ValueI.Text = string.Format( "{0}", t_i );
			ShowDialog();

			int value;
			if ( DialogRet == DialogResult.OK && int.TryParse( ValueI.Text, out value ) ) {
				return value; 
			} else {
				return t_i;
			}
		}

		public TimeSpan ShowViewT( TimeSpan t_t ) {
			TabAllClear();
			string ts;
			if ( t_t.TotalMilliseconds >= 0 ) {
				// Only Hours through Milliseconds are written, so whole days are dropped. For
				// example, 01:02:03.004 becomes "+010203004", which the mask shows as
				// +01:02:03.004.
				ts = string.Format( "+{0:00}{1:00}{2:00}{3:000}", t_t.Hours, t_t.Minutes, t_t.Seconds, t_t.Milliseconds );
			} else {
				// Duration takes the absolute value, so the sign appears only in the leading
				// character.
				TimeSpan abs = t_t.Duration();
				ts = string.Format( "-{0:00}{1:00}{2:00}{3:000}", abs.Hours, abs.Minutes, abs.Seconds, abs.Milliseconds );
			}
			ValueT.Text = ts;
			tabControl1.TabPages.Add( InputTime );
			ShowDialog();
			if ( DialogRet == DialogResult.OK ) {
				DateTime tmp;
				if ( ValueT.Text.Substring( 0, 1 ) == "+" || ValueT.Text.Substring( 0, 1 ) == "-" ) {
					string timestr = ValueT.Text.Substring( 1, ValueT.Text.Length-1);
					// InputOK_Click has checked that the text parses, so tmp holds the typed time.
					DateTime.TryParseExact( timestr, "HH:mm:ss.fff", null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowInnerWhite, out tmp );
					if ( ValueT.Text.Substring( 0, 1 ) == "-" ) {
						// The parsed time of day is always positive, so Negate puts back the minus
						// sign that was typed.
						t_t = tmp.TimeOfDay.Negate();
					} else {
						t_t = tmp.TimeOfDay;
					}
				} else {
					DateTime.TryParseExact( ValueT.Text, "HH:mm:ss.fff", null, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowInnerWhite, out tmp );
					t_t = tmp.TimeOfDay;
				}
				return t_t;
			} else {
				return t_t;
			}
		}

		public string ShowViewS( string t_s ) {
			TabAllClear();
			tabControl1.TabPages.Add( InputStr );
			ValueS.Text = t_s;
			ShowDialog();

			// Any OK result returns the edited text, even when it is empty.
			if ( DialogRet == DialogResult.OK ) {
				return ValueS.Text;
			} else {
				return t_s;
			}
		}

		public string ShowViewSl( string t_s ) {
			TabAllClear();
			tabControl1.TabPages.Add( InputSelector );
			ValueSl.Text = t_s;
			ShowDialog();

			if ( DialogRet == DialogResult.OK ) {
				return ValueSl.Text;
			} else {
				return t_s;
			}
		}

		private void EditMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e ) {

		}

		/// <summary>
		/// The context-menu items act only on ValueS, the control that owns this menu.
		/// </summary>
		private void EditCopy_Click( object sender, EventArgs e ) {
			ValueS.Copy();
		}

		private void EditCut_Click( object sender, EventArgs e ) {
			ValueS.Cut();
		}

		private void EditPaste_Click( object sender, EventArgs e ) {
			ValueS.Paste();
		}

		private void EditDel_Click( object sender, EventArgs e ) {
			// Clear empties the whole box, not just the selection.
			ValueS.Clear();
		}
	}
}
