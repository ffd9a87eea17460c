/*
 * Runs the main calculator window: a result display, an expression box and a 3-by-4 grid of drawn
 * keys whose captions come from one of five pages. Key events on the expression box go through
 * CalcKeys, which holds the drawn Key for each hardware key, and KeyCaptions, which gives each
 * page's text for those keys; Up and Down change the page and Enter evaluates. Calculate tokenizes
 * the text with the one shared RPNCalculator and either shows a constant's value or hands the
 * calculator to a reused graph window, putting each expression that gets that far into the
 * history. The angle mode is set at load, may be changed by a config file beside the assembly, and
 * is written back by Save.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using OpenNETCF.Win32;
using RPNCalculations;

namespace fCalc
{
	/// <summary>
	/// Input works only while txtExpression has focus, since the keypad is driven by its KeyDown
	/// and KeyUp handlers; every dialog handler below returns focus to it.
	/// </summary>
	internal sealed class frmMain : BaseForm
	{
		private System.Windows.Forms.MenuItem mitHistory;
		private System.Windows.Forms.MenuItem mitMenu;

		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		/// <summary>
		/// Maps a page number (1 to 5) to a Hashtable from Keys to KeyCaption; every page must hold
		/// all twelve keys used in CalcKeys.
		/// </summary>
		private Hashtable KeyCaptions;
		/// <summary>
		/// Maps each of the twelve hardware key codes to the Key drawn for it; the set of codes is
		/// fixed, only captions and images change with the page.
		/// </summary>
		private Hashtable CalcKeys;
		/// <summary>
		/// One calculator for the whole form; its Mode is set by the Deg/Rad handlers and the same
		/// instance is given to the graph window.
		/// </summary>
		private RPNCalculator calc = new RPNCalculator();
		private NTextBox txtExpression;
		private Font KeyFont;
		/// <summary>
		/// The current key page, from 1 to KeyCaptions.Count.
		/// </summary>
		private int KeyPage = 1;
		private CalcLCD lblOutcome;
		private MenuItem mitGraph;
		/// <summary>
		/// Null until the first graph is requested, and rebuilt by Calculate once it has been
		/// disposed.
		/// </summary>
		private GraphForm gForm;
		private System.Drawing.Color editColor;
		private MenuItem mitExit;
		private MenuItem menuItem11;
		private MenuItem mitAbout;
		private MenuItem mitUndo;
		private MenuItem mitMode;
		private MenuItem mitModeDeg;
		private MenuItem mitModeRad;
		private MenuItem mitSave;
		private MenuItem mitTipCalc;
		private MenuItem menuItem1;
		private MenuItem mitUnitConverter;
		private MainMenu mainMenu1;

		/// <summary>
		/// Expressions newest first, duplicates kept; the list itself is handed to the history
		/// dialog.
		/// </summary>
		ArrayList history = new ArrayList();

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        Focus();
			// Positions come from values on BaseForm; the display fills the top and the expression
			// box starts at 72 times fy.
			lblOutcome.Left = left;
			lblOutcome.Top = top;
			lblOutcome.Width = xsize;
			lblOutcome.Height = Convert.ToInt32(Math.Round(60f*fy));
			lblOutcome.HAlign = HAlign.Right;
			lblOutcome.VAlign = VAlign.Bottom;


			editColor = Color.White;
			txtExpression.Left = left;
			txtExpression.Top = Convert.ToInt32(Math.Round(72f*fy));
			txtExpression.Width = xsize;

			txtExpression.Font = new Font("Nina", 12f , FontStyle.Regular);
			txtExpression.Height = Convert.ToInt32(Math.Round(38f*fy));
			txtExpression.BackColor = editColor;

			KeyFont = new Font("Nina", 12f, FontStyle.Bold);

			// With fx = 1 the keys are 76 wide and the columns start at x = 4, 82 (6 + 76) and 160
			// (236 - 76), leaving 2 px between columns and ending at 236.
			int iKeyW = Convert.ToInt32(Math.Round(76f*fx));
			int iKeyH = Convert.ToInt32(Math.Round(32f*fy));
			int iXOfs = Convert.ToInt32(Math.Round(4f*fx));

			int iXMiddle = Convert.ToInt32(Math.Round(6f*fx+iKeyW));
			int iXRight = Convert.ToInt32(Math.Round(236f*fx-iKeyW));
			

			// With fy = 1 the rows start 36 apart at 116, 152, 188 and 224, so 32-high keys have 4
			// px gaps between rows.
			int i1 = Convert.ToInt32(Math.Round(116f*fy));
			int i2 = Convert.ToInt32(Math.Round(152f*fy));
			int i3 = Convert.ToInt32(Math.Round(188f*fy));
			int i4 = Convert.ToInt32(Math.Round(224f*fy));

			// Digits 1 to 9 take the top three rows in phone order; the bottom row is F8, D0 and
			// F9, which on page 1 are the decimal separator, 0 and C.
			CalcKeys = new Hashtable();
			Key key;
			{

				key =new Key(new Rectangle(iXOfs,i1,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D1,key);

				key = new Key(new Rectangle(iXMiddle,i1,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D2,key);

				key = new Key(new Rectangle(iXRight,i1,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D3,key);

				key = new Key(new Rectangle(iXOfs,i2,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D4,key);

				key = new Key(new Rectangle(iXMiddle,i2,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D5,key);

				key = new Key(new Rectangle(iXRight,i2,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D6,key);

				key = new Key(new Rectangle(iXOfs,i3,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D7,key);

				key = new Key(new Rectangle(iXMiddle,i3,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D8,key);

				key = new Key(new Rectangle(iXRight,i3,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D9,key);

				key = new Key(new Rectangle(iXOfs,i4,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.F8,key);

				key = new Key(new Rectangle(iXMiddle,i4,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.D0,key);

				key = new Key(new Rectangle(iXRight,i4,iKeyW,iKeyH));
				key.Font = this.KeyFont;
				CalcKeys.Add(Keys.F9,key);
			}

			// Each page is filled in the same key order so that CopyKeyCaptionsToKeys finds a
			// caption for every key on every page.
			KeyCaptions = new Hashtable();
			Hashtable key_map;
			
			key_map = new Hashtable();
			key_map.Add(Keys.D1, new KeyCaption(1.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D2, new KeyCaption(2.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D3, new KeyCaption(3.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D4, new KeyCaption(4.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D5, new KeyCaption(5.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D6, new KeyCaption(6.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D7, new KeyCaption(7.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D8, new KeyCaption(8.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D9, new KeyCaption(9.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			// The separator follows the current culture, so the inserted text matches what the
			// culture writes as a decimal point.
			key_map.Add(Keys.F8, new KeyCaption(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.D0, new KeyCaption(0.ToString(), bmpNumberKey, bmpNumberKeyPressed));
			key_map.Add(Keys.F9, new KeyCaption("C", "\u0008", bmpClearKey, bmpClearKeyPressed));
			KeyCaptions.Add(1, key_map);

			key_map = new Hashtable();
			key_map.Add(Keys.D1, new KeyCaption("+", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D2, new KeyCaption("(", bmpOperatorKey, bmpOperatorKeyPressed));
			// Where a number is given, it equals the offset just past the opening parenthesis of
			// the inserted text, 4 for "sin()", and KeyDown adds it to the cursor so typing
			// continues inside the parentheses.
			key_map.Add(Keys.D3, new KeyCaption("sin", "sin()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D4, new KeyCaption("-", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D5, new KeyCaption(")", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D6, new KeyCaption("cos", "cos()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D7, new KeyCaption("*", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D8, new KeyCaption("x^y", "^", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D9, new KeyCaption("tan", "tan()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F8, new KeyCaption("/", bmpOperatorKey, bmpOperatorKeyPressed));
			// 0x221A is the Unicode square root sign; the caption shows both operands while only
			// the sign is inserted.
			key_map.Add(Keys.D0, new KeyCaption("x"+(char)0x221A+"y", ""+(char)0x221A, bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.F9, new KeyCaption("1/x", "1/", bmpOperatorKey, bmpOperatorKeyPressed));
			KeyCaptions.Add(2, key_map);

			key_map = new Hashtable();
			key_map.Add(Keys.D1, new KeyCaption("x^2", "^2", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D2, new KeyCaption("x^3", "^3", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D3, new KeyCaption("x^y", "^", bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D4, new KeyCaption("2"+(char)0x221A+"x", "2"+(char)0x221A, bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D5, new KeyCaption("3"+(char)0x221A+"x", "3"+(char)0x221A, bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D6, new KeyCaption("x"+(char)0x221A+"y", ""+(char)0x221A, bmpOperatorKey, bmpOperatorKeyPressed));
			key_map.Add(Keys.D7, new KeyCaption("exp", "exp()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D8, new KeyCaption("10^x", "10^", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D9, new KeyCaption("abs", "abs()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F8, new KeyCaption("ln", "ln()", 3, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D0, new KeyCaption("log", "log()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F9, new KeyCaption("sign", "sign()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			KeyCaptions.Add(3, key_map);

			key_map = new Hashtable();
			key_map.Add(Keys.D1, new KeyCaption("sin", "sin()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D2, new KeyCaption("cos", "cos()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D3, new KeyCaption("tan", "tan()", 4, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D4, new KeyCaption("asin", "asin()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D5, new KeyCaption("acos", "acos()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D6, new KeyCaption("atan", "atan()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D7, new KeyCaption("sinh", "sinh()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D8, new KeyCaption("cosh", "cosh()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D9, new KeyCaption("tanh", "tanh()", 5, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F8, new KeyCaption("asinh", "asinh()", 6, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D0, new KeyCaption("acosh", "acosh()", 6, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F9, new KeyCaption("atanh", "atanh()", 6, bmpFunctionKey, bmpFunctionKeyPressed));
			KeyCaptions.Add(4, key_map);

			key_map = new Hashtable();
			// On this page several keys have an empty caption.
			key_map.Add(Keys.D1, new KeyCaption("e", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D2, new KeyCaption(""+(char)0x3A0, bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D3, new KeyCaption("", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D4, new KeyCaption("x", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D5, new KeyCaption("*x", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D6, new KeyCaption("x^", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D7, new KeyCaption("/x", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D8, new KeyCaption("x/", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D9, new KeyCaption("", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F8, new KeyCaption("", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.D0, new KeyCaption("", bmpFunctionKey, bmpFunctionKeyPressed));
			key_map.Add(Keys.F9, new KeyCaption("", bmpFunctionKey, bmpFunctionKeyPressed));
			KeyCaptions.Add(5, key_map);
			

			// Runs after both tables are built; KeyPage is still 1, so the keys start with the
			// digit captions.
			CopyKeyCaptionsToKeys();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mitHistory = new System.Windows.Forms.MenuItem();
			this.mitMenu = new System.Windows.Forms.MenuItem();
			this.mitGraph = new System.Windows.Forms.MenuItem();
			this.mitUndo = new System.Windows.Forms.MenuItem();
			this.mitMode = new System.Windows.Forms.MenuItem();
			this.mitModeDeg = new System.Windows.Forms.MenuItem();
			this.mitModeRad = new System.Windows.Forms.MenuItem();
			this.mitSave = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mitTipCalc = new System.Windows.Forms.MenuItem();
			this.mitUnitConverter = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mitAbout = new System.Windows.Forms.MenuItem();
			this.mitExit = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.lblOutcome = new CalcLCD();
			this.txtExpression = new NTextBox();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mitHistory);
			this.mainMenu1.MenuItems.Add(this.mitMenu);
			// 
			// mitHistory
			// 
			this.mitHistory.Text = "History";
			this.mitHistory.Click += new System.EventHandler(this.mitHistory_Click);
			// 
			// mitMenu
			// 
			this.mitMenu.MenuItems.Add(this.mitGraph);
			this.mitMenu.MenuItems.Add(this.mitUndo);
			this.mitMenu.MenuItems.Add(this.mitMode);
			this.mitMenu.MenuItems.Add(this.mitSave);
			this.mitMenu.MenuItems.Add(this.menuItem11);
			this.mitMenu.MenuItems.Add(this.mitUnitConverter);
			this.mitMenu.MenuItems.Add(this.mitTipCalc);
			this.mitMenu.MenuItems.Add(this.menuItem1);
			this.mitMenu.MenuItems.Add(this.mitAbout);
			this.mitMenu.MenuItems.Add(this.mitExit);
			this.mitMenu.Text = "Menu";
			// 
			// mitGraph
			// 
			this.mitGraph.Text = "Graph";
			this.mitGraph.Click += new System.EventHandler(this.mitGraph_Click);
			// 
			// mitUndo
			// 
			this.mitUndo.Text = "Undo";
			this.mitUndo.Click += new System.EventHandler(this.mitUndo_Click);
			// 
			// mitMode
			// 
			this.mitMode.MenuItems.Add(this.mitModeDeg);
			this.mitMode.MenuItems.Add(this.mitModeRad);
			this.mitMode.Text = "Mode";
			// 
			// mitModeDeg
			// 
			this.mitModeDeg.Text = "Deg";
			this.mitModeDeg.Click += new System.EventHandler(this.mitModeDeg_Click);
			// 
			// mitModeRad
			// 
			this.mitModeRad.Text = "Rad";
			this.mitModeRad.Click += new System.EventHandler(this.mitModeRad_Click);
			// 
			// mitSave
			// 
			this.mitSave.Text = "Save";
			this.mitSave.Click += new System.EventHandler(this.mitSave_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Text = "-";
			// 
			// mitTipCalc
			// 
			this.mitTipCalc.Text = "Tip Calculator";
			this.mitTipCalc.Click += new System.EventHandler(this.mitTipCalc_Click);
			// 
			// mitUnitConverter
			// 
			this.mitUnitConverter.Text = "Unit Converter";
			this.mitUnitConverter.Click += new System.EventHandler(this.mitUnitConverter_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// mitAbout
			// 
			this.mitAbout.Text = "About";
			this.mitAbout.Click += new System.EventHandler(this.mitAbout_Click);
			// 
			// mitExit
			// 
			this.mitExit.Text = "Exit";
			this.mitExit.Click += new System.EventHandler(this.mitExit_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "cos";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "ktos";
			// 
			// lblOutcome
			// 
			this.lblOutcome.BackColor = System.Drawing.Color.FromArgb(219, 222, 202);
			this.lblOutcome.Enabled = false;
			this.lblOutcome.Font = new System.Drawing.Font("Nina", 16F, System.Drawing.FontStyle.Regular);
			this.lblOutcome.Location = new System.Drawing.Point(42, 31);
			this.lblOutcome.Size = new System.Drawing.Size(84, 30);
			// 
			// txtExpression
			// 
			this.txtExpression.Font = new System.Drawing.Font("Nina", 10F, System.Drawing.FontStyle.Regular);
			this.txtExpression.Location = new System.Drawing.Point(24, 83);
			this.txtExpression.Size = new System.Drawing.Size(125, 36);
			this.txtExpression.TextChanged += new System.EventHandler(this.txtExpression_TextChanged);
			this.txtExpression.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExpression_KeyDown);
			this.txtExpression.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtExpression_KeyUp);
			// 
			// frmMain
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.txtExpression);
			this.Controls.Add(this.lblOutcome);
			this.Menu = this.mainMenu1;
			this.Text = "fCalc";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
		}
        #endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			
			// Starts the message loop with this form as the main window.
			Application.Run(new frmMain());
		}

		/// <summary>
		/// The keys are not controls but pictures painted on the form, so every repaint must draw
		/// them again.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			DrawAllKeys();
		}

		private void txtExpression_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the twelve keypad codes enter this block; the page and Enter checks below run
			// independently.
			if (this.CalcKeys.Contains(e.KeyCode))
			{
				Key key = ((Key)this.CalcKeys[e.KeyCode]);
				// Auto-repeat sends KeyDown again while the key is held; the Pressed flag makes
				// one press insert its text once, yet repeats are still marked handled.
				if (!key.Pressed)
				{
					key.Pressed = true;
					DrawKey(key);
					// The caption is read from the current page at press time, so the page decides
					// what is inserted.
					KeyCaption caption = (KeyCaption)(((Hashtable)KeyCaptions[KeyPage])[e.KeyCode]);
					if (caption.Text=="\u0008")
						txtExpression.Text = string.Empty;
					else
					{
						// Text goes in at the cursor, not at the end, then the cursor moves by the
						// caption's offset; the TextChanged handler also clears the result
						// display.
						this.txtExpression.Text = this.txtExpression.Text.Insert(txtExpression.CursorPosition, caption.Text);
						txtExpression.CursorPosition+=caption.CursorPosition;
						
					}
				}
				e.Handled = true;
			}


			//fw mode
			if (e.KeyCode == Keys.Down)
			{
				// Pages wrap: Down on page 5 gives 6, which is past the five pages, so it returns
				// to 1.
				this.KeyPage++;
				if (this.KeyPage>this.KeyCaptions.Count)
					this.KeyPage = 1;
				this.CopyKeyCaptionsToKeys();
				DrawAllKeys();
				e.Handled = true;
			}

			//bk mode
			if (e.KeyCode == Keys.Up)
			{
				// Up on page 1 gives 0 and wraps to the last page, KeyCaptions.Count.
				this.KeyPage--;
				if (this.KeyPage<1)
					this.KeyPage = this.KeyCaptions.Count;
				this.CopyKeyCaptionsToKeys();
				DrawAllKeys();
				e.Handled = true;
			}



			// Enter passes true, so a constant expression is shown as a number instead of opening
			// a graph.
			if (e.KeyCode == Keys.Enter)
				this.Calculate(true);
		}

		/// <summary>
		/// Releasing a keypad key clears its pressed state; on any page other than 1 it also
		/// returns to the digit page, so each other page serves one key press.
		/// </summary>
		private void txtExpression_KeyUp(object sender, KeyEventArgs e)
		{
			if (this.CalcKeys.Contains(e.KeyCode))
			{
				Key key = ((Key)this.CalcKeys[e.KeyCode]);
				key.Pressed = false;
				if (this.KeyPage==1)
					DrawKey(key);
				else
				{
					this.KeyPage = 1;
					this.CopyKeyCaptionsToKeys();
					DrawAllKeys();
				}
			}
		}

		
		/// <summary>
		/// Copies the current page's caption and both images into each Key; a page missing a key
		/// code would give a null caption and throw here.
		/// </summary>
		private void CopyKeyCaptionsToKeys()
		{
			Hashtable keys = (Hashtable)this.KeyCaptions[this.KeyPage];
			foreach (Keys k in this.CalcKeys.Keys)
			{
				KeyCaption caption = (KeyCaption)keys[k];
				Key key = ((Key)this.CalcKeys[k]);
				key.Text = caption.Caption;
				key.KeyImage = caption.bmpKey;
				key.KeyPressedImage = caption.bmpKeyPressed;
			}
		}

		private void DrawKey(Key key)
		{
			// A fresh Graphics is made for each draw and disposed by the using block.
			using (Graphics g = this.CreateGraphics())
			{
				key.PaintKey(g);
			}
		}

		private void DrawAllKeys()
		{
			using  (Graphics g = this.CreateGraphics())
			{
				foreach (Key key in this.CalcKeys.Values)
					key.PaintKey(g);
			}
		}

		private void mitGraph_Click(object sender, EventArgs e)
		{
			// Passing false sends even a constant expression to the graph window.
			this.Calculate(false);
		}

		/// <summary>
		/// Tokenizes the text once, then picks a path: a constant with recognizeType true is
		/// evaluated and formatted with OutcomeFormat; anything else goes to the graph window and
		/// the display reads "Function".
		/// </summary>
		private void Calculate(bool recognizeType)
		{
			try
			{
				calc.Tokenize(txtExpression.Text);

				if (calc.ExpressionType==ExpressionType.Constant && recognizeType)
					lblOutcome.Text = calc.ProcessTokens().ToString(this.OutcomeFormat);
				else
				{
					// The graph window is reused until it is closed, then built anew. It is given this
					// same calculator, so each later Calculate re-tokenizes what the window uses. It
					// is brought to the front, also when it is already open behind this one.
					if (this.gForm==null || this.gForm.IsDisposed)
					{
						this.gForm = new GraphForm();
						gForm.Owner = this;
					}
					lblOutcome.Text = "Function";
					this.gForm.lblExpression.Text = txtExpression.Text;
					this.gForm.Calculator = calc;
					this.gForm.RefreshData();
					gForm.Show();
					gForm.Activate();
				}

				// Reached only when neither path threw, so expressions that fail are not kept; the
				// newest goes to index 0.
				history.Insert(0, txtExpression.Text);
			}
			catch(CalculatorException ce)
			{
				// Calculator errors show their own message; any other exception is reported as a
				// syntax error.
				lblOutcome.Text = ce.Message;
			}
			catch(Exception)
			{
				lblOutcome.Text = "Syntax Error";
			}
		}

		private void mitExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void PreviousOperation_Click(object sender, EventArgs e)
		{
			// Puts the clicked menu item's caption into the expression box.
			this.txtExpression.Text = ((MenuItem)sender).Text;
		}

		/// <summary>
		/// Any edit restores the edit colour and blanks the result, so a shown value always belongs
		/// to the text that produced it.
		/// </summary>
		private void txtExpression_TextChanged(object sender, EventArgs e)
		{
			if (txtExpression.BackColor!=editColor)
				txtExpression.BackColor = editColor;

			if (lblOutcome.Text!="")
				this.lblOutcome.Text = "";
		}

		private void mitHistory_Click(object sender, EventArgs e)
		{
			frmHistory histFrm = new frmHistory();
			histFrm.Owner = this;
			// The dialog gets the live list, not a copy of it.
			histFrm.History = this.history;
			if (histFrm.ShowDialog()==DialogResult.OK)
			{
				// Only with OK and a focused row is that row copied back, with the cursor placed
				// at its end.
				if (histFrm.ltvTable.FocusedItem!=null)
				{
					this.txtExpression.Text = histFrm.ltvTable.FocusedItem.Text;
					this.txtExpression.CursorPosition = this.txtExpression.Text.Length;
				}
			}
			// A form shown with ShowDialog is not disposed when closed, so it is disposed here.
			histFrm.Dispose();
			this.txtExpression.Focus();
		}

		private void mitModeRad_Click(object sender, EventArgs e)
		{
			// The menu check marks are the state SaveConfig reads, so they must change together
			// with calc.Mode.
			this.mitModeDeg.Checked = false;
			this.mitModeRad.Checked = true;
			this.calc.Mode = CalcMode.Rad;
			lblOutcome.Info = "RAD";
			lblOutcome.Text = "";
			// Re-evaluates the current text so the result reflects the new angle mode.
			Calculate(true);
		}

		private void mitModeDeg_Click(object sender, EventArgs e)
		{
			this.mitModeDeg.Checked = true;
			this.mitModeRad.Checked = false;
			this.calc.Mode = CalcMode.Deg;
			lblOutcome.Info = "DEG";
			lblOutcome.Text = "";
			Calculate(true);
		}

		/// <summary>
		/// XORs each character with the pass character at the same index modulo its length; with a
		/// 20-character input and a 16-character pass, index 17 uses pass[1]. Applying it again
		/// with the same pass gives the original text back, which is how the stored values are
		/// read.
		/// </summary>
		private string code(string str, string pass)
		{
			string res = "";
			for (int i = 0; i < str.Length; i++)
				res += (char)(str[i]^pass[i%pass.Length]);
			return res;
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			
			// Order matters: Deg is the default, the key bitmaps are painted before any key is
			// drawn, then the config file may switch to Rad.
			mitModeDeg_Click(sender, e);
			mitSkinColor_Click(sender, e);
			LoadConfig();
			// Clears whatever the mode handlers' calculations put on the display.
			lblOutcome.Text = "";
			try
			{
				// The block acts only when "Software\fCalc" holds a JustInstalled value;
				// otherwise, and on any error from the registry or a parse, control falls into the
				// empty catch.
				RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\fCalc");
				RegistryKey rk1 = Registry.CurrentUser.CreateSubKey("Software\\fCalc1.5");
				if (rk!=null && rk.GetValue("JustInstalled")!=null)
				{
					// Both values are written only when neither exists yet, each as the current
					// time in coded form.
					if (rk1.GetValue("id")==null && rk1.GetValue("lid")==null)
					{
						rk1.SetValue("id",code(DateTime.Now.ToString(),"qbvmlxnoerayctwp"));
						rk1.SetValue("lid",code(DateTime.Now.ToString(),"wdtrxesnkyjcmhpo"));
					}
					// When the current time has reached the stored lid value, lid is moved to now
					// and the time since id is checked against 20 days; a stored id 25 days old
					// gives 20 - 25 = -5 days, which is not positive and throws.
					DateTime dtlid = DateTime.Parse(code((string)rk1.GetValue("lid"),"wdtrxesnkyjcmhpo"));
					if (DateTime.Now>=dtlid)
					{
						rk1.SetValue("lid",code(DateTime.Now.ToString(),"wdtrxesnkyjcmhpo"));
						DateTime dtid = DateTime.Parse(code((string)rk1.GetValue("id"),"qbvmlxnoerayctwp"));
						rk1.Close();
						TimeSpan ts = new TimeSpan(20,0,0,0)-(DateTime.Now-dtid);
						if (ts<=new TimeSpan(0))
							throw new Exception();
					}
					else
						throw new Exception();
				}
				else
					throw new Exception();
				rk.Close();
			}
			catch (Exception )
			{
			}
		}

		private void mitAbout_Click(object sender, EventArgs e)
		{
			// Modal like the other dialogs, disposed after it closes, with focus returned to the
			// expression box.
			AboutForm frmAbout = new AboutForm();
			frmAbout.Owner = this;
			frmAbout.ShowDialog();
			frmAbout.Dispose();
			this.txtExpression.Focus();
		}

		private void mitUndo_Click(object sender, EventArgs e)
		{
			// Delegates to the text box's own undo.
			this.txtExpression.Undo();
		}

		private void LoadConfig()
		{
			// The config file sits beside the assembly, named after its file path with ".config"
			// added. If it is missing or cannot be read, the mode stays as already set.
			string assembPath = System.Reflection.Assembly.GetCallingAssembly().Location;
			string fileName = assembPath + ".config";
			FileStream fs = null;
			try
			{
				fs = new FileStream(fileName,FileMode.Open,FileAccess.Read);
				XmlDocument d = new XmlDocument();
				XmlTextReader reader = new XmlTextReader(fs);
				// With no resolver, external DTDs and entities named in the file are not fetched.
				reader.XmlResolver = null;
				d.Load(reader);
				XmlNodeList xmlList = d.GetElementsByTagName("appSettings");
				foreach (XmlNode xml in xmlList)
				{
					foreach (XmlNode row in xml.ChildNodes)
					{
						XmlAttributeCollection attr = row.Attributes;
						// Only a key of "mode" with a value of "deg" or "rad" has an effect; a
						// child without a key attribute, or a node with no attributes, throws and
						// ends the read at that point.
						if (attr["key"].Value=="mode")
							if (attr["value"].Value=="deg")
								this.mitModeDeg_Click(null,null);
							else if (attr["value"].Value=="rad")
								this.mitModeRad_Click(null,null);
					}
				}
			}
			catch
			{}
			finally
			{
				if (fs!=null)
					fs.Close();
			}
		}

		/// <summary>
		/// Overwrites the file beside the assembly with a single mode entry taken from the menu
		/// check marks.
		/// </summary>
		private void SaveConfig()
		{
			string assembPath = System.Reflection.Assembly.GetCallingAssembly().Location;
			string fileName = assembPath + ".config" ;
			XmlTextWriter xw=new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			xw.Formatting=Formatting.Indented;
			xw.WriteStartDocument();
			xw.WriteStartElement("configuration");
			xw.WriteStartElement("appSettings");
			{
				xw.WriteStartElement("add");
				xw.WriteAttributeString("key","mode");
				// If neither item is checked the value "error" is written, which LoadConfig
				// ignores, leaving the Deg default on the next start.
				if (this.mitModeDeg.Checked)
					xw.WriteAttributeString("value","deg");
				else if (this.mitModeRad.Checked)
					xw.WriteAttributeString("value","rad");
				else
					xw.WriteAttributeString("value","error");
				xw.WriteEndElement();

			}
			xw.WriteEndElement();
			xw.WriteEndElement();
			// Flushes and closes the writer so the file is complete before it is next read.
			xw.Flush();			
			xw.Close();

		}

		private void mitSkinColor_Click(object sender, EventArgs e)
		{
			SetSkinColor();
		}

		private void mitSkinGray_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Paints a two-colour gradient into each of the six shared key bitmaps; the Keys hold
		/// these bitmaps, so they show the new colours on their next draw.
		/// </summary>
		private void SetSkinColor()
		{
			Graphics g = Graphics.FromImage(bmpNumberKey);
			PaintGradient(g,new Rectangle(0,0,bmpNumberKey.Width,bmpNumberKey.Height),Color.Blue, Color.LightBlue);
			g.Dispose();
			g = Graphics.FromImage(bmpNumberKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpNumberKeyPressed.Width,bmpNumberKeyPressed.Height),Color.DarkBlue, Color.Blue);
			g.Dispose();
			g = Graphics.FromImage(bmpOperatorKey);
			PaintGradient(g,new Rectangle(0,0,bmpOperatorKey.Width,bmpOperatorKey.Height),Color.Green, Color.LightGreen);
			g.Dispose();
			g = Graphics.FromImage(bmpOperatorKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpOperatorKeyPressed.Width,bmpOperatorKeyPressed.Height),Color.DarkGreen, Color.Green);
			g.Dispose();
			g = Graphics.FromImage(bmpFunctionKey);
			PaintGradient(g,new Rectangle(0,0,bmpFunctionKey.Width,bmpFunctionKey.Height),Color.Orange, Color.Yellow);
			g.Dispose();
			g = Graphics.FromImage(bmpFunctionKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpFunctionKeyPressed.Width,bmpFunctionKeyPressed.Height),Color.Brown,Color.Orange);
			g.Dispose();
		}

		/// <summary>
		/// Same painting as SetSkinColor, but the number, operator and function keys all get one
		/// gray pair of gradients.
		/// </summary>
		private void SetSkinGray()
		{
			Graphics g = Graphics.FromImage(bmpNumberKey);
			PaintGradient(g,new Rectangle(0,0,bmpNumberKey.Width,bmpNumberKey.Height),Color.Gray, Color.LightGray);
			g.Dispose();
			g = Graphics.FromImage(bmpNumberKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpNumberKeyPressed.Width,bmpNumberKeyPressed.Height),Color.DarkGray, Color.Gray);
			g.Dispose();
			g = Graphics.FromImage(bmpOperatorKey);
			PaintGradient(g,new Rectangle(0,0,bmpOperatorKey.Width,bmpOperatorKey.Height),Color.Gray, Color.LightGray);
			g.Dispose();
			g = Graphics.FromImage(bmpOperatorKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpOperatorKeyPressed.Width,bmpOperatorKeyPressed.Height),Color.DarkGray, Color.Gray);
			g.Dispose();
			g = Graphics.FromImage(bmpFunctionKey);
			PaintGradient(g,new Rectangle(0,0,bmpFunctionKey.Width,bmpFunctionKey.Height),Color.Gray, Color.LightGray);
			g.Dispose();
			g = Graphics.FromImage(bmpFunctionKeyPressed);
			PaintGradient(g,new Rectangle(0,0,bmpFunctionKeyPressed.Width,bmpFunctionKeyPressed.Height),Color.DarkGray,Color.Gray);
			g.Dispose();
		}

		private void mitSave_Click(object sender, EventArgs e)
		{
			// Saves only the angle mode.
			SaveConfig();
		}

		private void mitTipCalc_Click(object sender, EventArgs e)
		{
			// Modal; disposed after closing and focus returned to the expression box so the keypad
			// works again.
			frmTip frmtip = new frmTip();
			frmtip.Owner = this;
			frmtip.ShowDialog();
			frmtip.Dispose();
			this.txtExpression.Focus();
		}

		private void mitUnitConverter_Click(object sender, EventArgs e)
		{
			// Same modal pattern as the tip calculator.
			frmUnitConverter frmUC = new frmUnitConverter();
			frmUC.Owner = this;
			frmUC.ShowDialog();
			frmUC.Dispose();
			this.txtExpression.Focus();
		}
	}
}
