using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc {
	/// <summary>
	/// Summary description for NLabel.
	/// </summary>
	public class NLabel : NControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public NLabel() {InitializeComponent();}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if(disposing)
				if (components != null) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Draws the border first, then the text over it, inside the border space.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe){
			base.OnPaint(pe);
			DrawText(pe.Graphics);
		}

		/// <summary>
		/// Does not call the base, so TextChanged subscribers are not notified; it only repaints.
		/// </summary>
		protected override void OnTextChanged(EventArgs e){ Invalidate(); }
	}
}
