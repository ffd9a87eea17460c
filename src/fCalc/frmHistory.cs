using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc {
	/// <summary>
	/// A dialog that lists History as rows. The caller sets History before showing the dialog and
	/// reads DialogResult afterwards.
	/// </summary>
	public class frmHistory : BaseForm {
		// Table for viewing and selecting a previous expression
		public ListView ltvTable;

		// History Array; holds all the previously entered expressions; maybe duplicate items
		public ArrayList History = new ArrayList();

		private MenuItem mitOK;
		private MenuItem mitCancel;
		private MainMenu mainMenu1;


		public frmHistory() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The list is resized to fill the client area before the column is added, so that the
			// column width below uses the final size.
			ltvTable.Size = this.ClientSize;
			// setup the lisview
			ColumnHeader ch = new ColumnHeader();
			ch.Text = "Expressions";
			ch.TextAlign = HorizontalAlignment.Center;
			// A single column spans the whole list width.
			ch.Width = ltvTable.ClientSize.Width;
			ltvTable.Columns.Add(ch);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new MainMenu();
			this.mitOK = new MenuItem();
			this.mitCancel = new MenuItem();
			this.ltvTable = new ListView();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mitOK);
			this.mainMenu1.MenuItems.Add(this.mitCancel);
			// 
			// mitOK
			// 
			this.mitOK.Text = "OK";
			this.mitOK.Click += new EventHandler(this.mitOK_Click);
			// 
			// mitCancel
			// 
			this.mitCancel.Text = "Cancel";
			this.mitCancel.Click += new EventHandler(this.mitCancel_Click);
			//
			// ltvTable
			//
			this.ltvTable.FullRowSelect = true;
			this.ltvTable.Location = new Point(0, 0);
			this.ltvTable.Size = new Size(146,110);
			this.ltvTable.View = View.Details;
			this.ltvTable.KeyPress += new KeyPressEventHandler(this.ltvTable_KeyPress);
			// 
			// frmHistory
			// 
			this.ClientSize = new Size(176, 180);
			this.Controls.Add(this.ltvTable);
			this.Menu = this.mainMenu1;
			this.Text = "History";
			this.Load += new EventHandler(this.frmHistory_Load);
		}
		#endregion

		private void mitOK_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}
		private void mitCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}


		private void frmHistory_Load(object sender, EventArgs e) {
			PopulateList();
		}

		/// <summary>
		/// Each entry is shown with ToString. Duplicate entries each get their own row. BeginUpdate
		/// and EndUpdate wrap the adds so the list redraws only once.
		/// </summary>
		private void PopulateList() {
			Cursor.Current = Cursors.WaitCursor;
			ltvTable.Items.Clear();
			if (this.History != null) {
				ltvTable.BeginUpdate();
				foreach (Object o in this.History){
					ListViewItem item = new ListViewItem(o.ToString());
					ltvTable.Items.Add(item);
				}
				ltvTable.EndUpdate();
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Pressing Enter in the list closes the dialog with OK, the same result as the OK menu
		/// item.
		/// </summary>
		private void ltvTable_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r')
				this.DialogResult = DialogResult.OK;
		}

	}
}
