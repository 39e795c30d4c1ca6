using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CFRInfoForm.
	/// </summary>
	public class CFRInfoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.Label xOfyLabel;
		private System.Windows.Forms.Button ShowButton;
		private System.Windows.Forms.Button NextHighlightButton;
		private System.Windows.Forms.Button PreviousButton;
		private System.Windows.Forms.Button NextButton;
		private System.Windows.Forms.TextBox CFRTextBox;
		private System.Windows.Forms.RadioButton ShippingPaperRadioButton;
		private System.Windows.Forms.RadioButton MarkingRadioButton;
		private System.Windows.Forms.RadioButton LabelingRadioButton;
		/// <summary>
		/// Set through SetProperShipName and copied into ShipName once in Load; ShipName is what
		/// the "S" code draws and what the Show button replaces with an alternative.
		/// </summary>
		private string ProperName;
		/// <summary>
		/// One PartStruct per drawn group, in drawing order. It is rebuilt on every paint of the
		/// word views, indexed by HighlightIndex and searched by mouse clicks.
		/// </summary>
		private ArrayList HighlightsArray = new ArrayList();
		/// <summary>
		/// Pen position for DrawPart, in pixels. Paint sets both to 0, each drawn word moves x to
		/// the right, and a wrapped word puts x back to 0 and moves y down 22.
		/// </summary>
		private float x = 0;
		private float y = 0;
		private SelectedHM hm;
		/// <summary>
		/// Taken once in the constructor; its width is the right edge at which DrawPart wraps.
		/// </summary>
		private Rectangle rect;
		private Rectangle TipRect;
		/// <summary>
		/// Replaced before each part and each highlighted word, with the old font disposed first,
		/// so it always holds the style of the last thing drawn.
		/// </summary>
		private Font font;
		/// <summary>
		/// Position in CFRArray of the entry shown in the text box. Previous and Next move it, and
		/// each redraw of the word view sets it back to 0.
		/// </summary>
		private int index = 0;
		/// <summary>
		/// Copy of CFRArray.Count taken when the entries are loaded; NextButton compares index with
		/// it to stop at the last entry.
		/// </summary>
		private int numOfEntries = 0;
		/// <summary>
		/// Index into HighlightsArray of the highlighted part. It must lie inside the list whenever
		/// Highlight or the button handlers read it, which is why every reorder sets it back to 0
		/// before the list is rebuilt.
		/// </summary>
		private int HighlightIndex = 0;
		/// <summary>
		/// Which alternative in ListOfShippingNames is shown; the Show button advances it and wraps
		/// it to 0.
		/// </summary>
		private int IndexOfShippingNamesArray = 0;
		private bool IsTipDrawn = false;
		private string ShipName;
		private string PartOrder = null;
		/// <summary>
		/// Name of the part to move the highlight back to after a redraw. The Show button and the
		/// radio handlers set it, and the next DrawHMDescription uses it and clears it.
		/// </summary>
		private string HilightedPart = null;
		private string SelectedFilter = null;
		/// <summary>
		/// Manifest resource name read by GetCFRPart; the Shipping Papers and Markings radio
		/// buttons switch it between two files.
		/// </summary>
		private string CFRFileName = null;
		private ArrayList ShippingName;
		/// <summary>
		/// Result of SplitShippingName. Each element is an ArrayList of Part objects forming one
		/// alternative name, and only the first Part of an alternative is drawn.
		/// </summary>
		private ArrayList ListOfShippingNames = new ArrayList();
		/// <summary>
		/// Regulation texts for the current view, shown one at a time. GetCFRPart fills it for a
		/// highlighted part and DisplayLabel fills it in the labeling view.
		/// </summary>
		private ArrayList CFRArray = new ArrayList();
		/// <summary>
		/// Sequence of one-letter codes that DrawHMDescription draws in turn. The Show button moves
		/// single codes within it and Reset restores the default sequence.
		/// </summary>
		private ArrayList orderList = new ArrayList();
		/// <summary>
		/// Left edge for the next bitmap in DisplayLabel; each label slot adds 100.
		/// </summary>
		private int LabelXPos = 0;

		/// <summary>
		/// Each flag records which of two places one movable code currently holds in orderList, so
		/// the next Show click knows where to move it. Load and Reset give them the same starting
		/// values.
		/// </summary>
		private bool isIDFirstPos = false;
		private bool isTechNameLast = true;
		private bool isRQFirstPos = false;
		private bool isSubNameLast = true;
		private bool isTypeFirstPos = true;
		private bool isNumberFirst  = true;

		/// <summary>
		/// Fixed regulation texts that DisplayLabel adds to CFRArray for particular labels; they
		/// are not read from the resource files.
		/// </summary>
		private string _172_313_b =
			"172.313(b)Each non-bulk plastic outer packaging used as a single or composite packaging for materials meeting the definition of Division 6.1 (in §173.132 of this subchapter) shall be permanently marked, by embossment or other durable means, with the word “POISON” in letters at least 6.3 mm (0.25 inch) in height. Additional text or symbols related to hazard warning may be included in the marking. The marking shall be located within 150 mm (6 inches) of the closure of the packaging.";
		private string _172_400a_a_1 =
			"172.400a(a)(1)Notwithstanding the provisions of §172.400, a label is not required on [a] Dewar flask meeting the requirements in §173.320... or a cylinder containing a Division 2.1, 2.2, or 2.3 material";
		private string _172_402_g_1 =
			"172.402(g)(1)Division 2.1, must be labeled Flammable Gas";
		private string _172_405_a =
			"172.405(a) For Classes 1, 2, 3, 4, 5, 6, and 8, text indicating a hazard (for example FLAMMABLE LIQUID) is not required on a primary or subsidiary label.";
		private string _172_312_a =
			"172.312(a)...[E]ach non-bulk combination package having inner packagings containing liquid hazardous materials, single packaging fitted with vents, or open cryogenic receptacle intended for the transport of refrigerated liquefied gases must be:(1) Packed with closures upward, and(2) Legibly marked with package orientation markings...on two opposite vertical sides of the package with the arrows pointing in the correct upright direction. The arrows must be either black or red on white or other suitable contrasting background and commensurate with the size of the package. Depicting a rectangular border around the arrows is optional.";
		private string _172_406_c =
			"172.406(c)Placement of multiple labels. When primary and subsidiary hazard labels are required, they must be displayed next to each other. Placement conforms to this requirement if labels are within 150 mm (6 inches) of one another.";
		private string _172_430_b =
			"172.430(b)In addition to complying with §172.407, the background on the POISON label must be white. The word \"TOXIC\" may be used in lieu of the word \"POISON.\"";

		/// <summary>
		/// Top edge for the next bitmap. Only the organic peroxide case changes it, to 120 for the
		/// second image, and it sets it back to 0 right after.
		/// </summary>
		private int LabelYPos = 0;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CFRInfoForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			font = new Font("tahoma", 15, System.Drawing.FontStyle.Bold);
			// InitializeComponent has already set ClientSize to 776 by 744, so DrawPart wraps at
			// 776 pixels.
			rect = this.ClientRectangle;

			// Paging and Reset stay off until a part's entries are loaded or the order changes;
			// Load turns ShowButton back on.
			PreviousButton.Enabled = false;
			NextButton.Enabled = false;
			ShowButton.Enabled = false;
			ResetButton.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFRInfoForm));
			this.ResetButton = new System.Windows.Forms.Button();
			this.xOfyLabel = new System.Windows.Forms.Label();
			this.ShowButton = new System.Windows.Forms.Button();
			this.NextHighlightButton = new System.Windows.Forms.Button();
			this.PreviousButton = new System.Windows.Forms.Button();
			this.NextButton = new System.Windows.Forms.Button();
			this.CFRTextBox = new System.Windows.Forms.TextBox();
			this.ShippingPaperRadioButton = new System.Windows.Forms.RadioButton();
			this.MarkingRadioButton = new System.Windows.Forms.RadioButton();
			this.LabelingRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// ResetButton
			// 
			this.ResetButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ResetButton.BackColor = System.Drawing.SystemColors.Control;
			this.ResetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetButton.ForeColor = System.Drawing.Color.Black;
			this.ResetButton.Location = new System.Drawing.Point(520, 397);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(160, 40);
			this.ResetButton.TabIndex = 11;
			this.ResetButton.Text = "Reset";
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click_1);
			// 
			// xOfyLabel
			// 
			this.xOfyLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.xOfyLabel.BackColor = System.Drawing.Color.White;
			this.xOfyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.xOfyLabel.ForeColor = System.Drawing.Color.Black;
			this.xOfyLabel.Location = new System.Drawing.Point(112, 628);
			this.xOfyLabel.Name = "xOfyLabel";
			this.xOfyLabel.Size = new System.Drawing.Size(80, 16);
			this.xOfyLabel.TabIndex = 12;
			// 
			// ShowButton
			// 
			this.ShowButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ShowButton.BackColor = System.Drawing.SystemColors.Control;
			this.ShowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShowButton.ForeColor = System.Drawing.Color.Black;
			this.ShowButton.Location = new System.Drawing.Point(16, 397);
			this.ShowButton.Name = "ShowButton";
			this.ShowButton.Size = new System.Drawing.Size(264, 40);
			this.ShowButton.TabIndex = 15;
			this.ShowButton.Text = "Alt. Placement";
			this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click_1);
			// 
			// NextHighlightButton
			// 
			this.NextHighlightButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.NextHighlightButton.BackColor = System.Drawing.SystemColors.Control;
			this.NextHighlightButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NextHighlightButton.ForeColor = System.Drawing.Color.Black;
			this.NextHighlightButton.Location = new System.Drawing.Point(688, 397);
			this.NextHighlightButton.Name = "NextHighlightButton";
			this.NextHighlightButton.Size = new System.Drawing.Size(64, 40);
			this.NextHighlightButton.TabIndex = 16;
			this.NextHighlightButton.Text = ">>";
			this.NextHighlightButton.Click += new System.EventHandler(this.NextHighlightButton_Click_1);
			// 
			// PreviousButton
			// 
			this.PreviousButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreviousButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PreviousButton.ForeColor = System.Drawing.Color.Black;
			this.PreviousButton.Location = new System.Drawing.Point(16, 622);
			this.PreviousButton.Name = "PreviousButton";
			this.PreviousButton.Size = new System.Drawing.Size(72, 40);
			this.PreviousButton.TabIndex = 17;
			this.PreviousButton.Text = "<<";
			this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click_1);
			// 
			// NextButton
			// 
			this.NextButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.NextButton.BackColor = System.Drawing.SystemColors.Control;
			this.NextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NextButton.ForeColor = System.Drawing.Color.Black;
			this.NextButton.Location = new System.Drawing.Point(680, 620);
			this.NextButton.Name = "NextButton";
			this.NextButton.Size = new System.Drawing.Size(72, 40);
			this.NextButton.TabIndex = 18;
			this.NextButton.Text = ">>";
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click_1);
			// 
			// CFRTextBox
			// 
			this.CFRTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.CFRTextBox.BackColor = System.Drawing.Color.White;
			this.CFRTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CFRTextBox.Location = new System.Drawing.Point(0, 439);
			this.CFRTextBox.Multiline = true;
			this.CFRTextBox.Name = "CFRTextBox";
			this.CFRTextBox.ReadOnly = true;
			this.CFRTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.CFRTextBox.Size = new System.Drawing.Size(736, 160);
			this.CFRTextBox.TabIndex = 19;
			this.CFRTextBox.Text = "";
			// 
			// ShippingPaperRadioButton
			// 
			this.ShippingPaperRadioButton.BackColor = System.Drawing.Color.White;
			this.ShippingPaperRadioButton.Checked = true;
			this.ShippingPaperRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShippingPaperRadioButton.ForeColor = System.Drawing.Color.Black;
			this.ShippingPaperRadioButton.Location = new System.Drawing.Point(296, 624);
			this.ShippingPaperRadioButton.Name = "ShippingPaperRadioButton";
			this.ShippingPaperRadioButton.Size = new System.Drawing.Size(160, 24);
			this.ShippingPaperRadioButton.TabIndex = 20;
			this.ShippingPaperRadioButton.TabStop = true;
			this.ShippingPaperRadioButton.Text = "Shipping Papers";
			this.ShippingPaperRadioButton.CheckedChanged += new System.EventHandler(this.ShippingPaperRadioButton_CheckedChanged);
			// 
			// MarkingRadioButton
			// 
			this.MarkingRadioButton.BackColor = System.Drawing.Color.White;
			this.MarkingRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MarkingRadioButton.ForeColor = System.Drawing.Color.Black;
			this.MarkingRadioButton.Location = new System.Drawing.Point(472, 624);
			this.MarkingRadioButton.Name = "MarkingRadioButton";
			this.MarkingRadioButton.TabIndex = 21;
			this.MarkingRadioButton.Text = "Markings";
			this.MarkingRadioButton.CheckedChanged += new System.EventHandler(this.MarkingRadioButton_CheckedChanged);
			// 
			// LabelingRadioButton
			// 
			this.LabelingRadioButton.BackColor = System.Drawing.Color.White;
			this.LabelingRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelingRadioButton.ForeColor = System.Drawing.Color.Black;
			this.LabelingRadioButton.Location = new System.Drawing.Point(584, 624);
			this.LabelingRadioButton.Name = "LabelingRadioButton";
			this.LabelingRadioButton.Size = new System.Drawing.Size(96, 24);
			this.LabelingRadioButton.TabIndex = 22;
			this.LabelingRadioButton.Text = "Labeling";
			this.LabelingRadioButton.CheckedChanged += new System.EventHandler(this.LabelingRadioButton_CheckedChanged);
			// 
			// CFRInfoForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(776, 744);
			this.Controls.Add(this.LabelingRadioButton);
			this.Controls.Add(this.MarkingRadioButton);
			this.Controls.Add(this.ShippingPaperRadioButton);
			this.Controls.Add(this.ResetButton);
			this.Controls.Add(this.xOfyLabel);
			this.Controls.Add(this.ShowButton);
			this.Controls.Add(this.NextHighlightButton);
			this.Controls.Add(this.PreviousButton);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.CFRTextBox);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFRInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Shipping paper, marking and labeling information";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFRInfoForm_MouseDown_1);
			this.Load += new System.EventHandler(this.CFRInfoForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CFRInfoForm_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		private void CFRInfoForm_Load(object sender, System.EventArgs e)
		{
			// A true flag means "I" sits right after "L", which is where the default order below
			// places it.
			isIDFirstPos = true;

			// default shippning paper appearance
			orderList.Add("#");
			// Default order is #, T, L, I, S, H, K, P, C, O, Z, R, G, M, Q, N, X, W. Codes whose
			// condition fails draw nothing, so the order only fixes the relative position of what
			// is drawn.
			orderList.Add("T");
			orderList.Add("L");
			orderList.Add("I");
			orderList.Add("S");
			orderList.Add("H");
			orderList.Add("K");
			orderList.Add("P");
			orderList.Add("C");
			orderList.Add("O");
			orderList.Add("Z");
			orderList.Add("R");
			orderList.Add("G");
			orderList.Add("M");
			orderList.Add("Q");
			orderList.Add("N");
			orderList.Add("X"); // added 4/12/07
			orderList.Add("W"); // added 4/12/07

			// default marking appearance
			PartOrder =
				"LSHIPTOZGRMQX";

			// The Show button acts on the highlighted part, and HighlightIndex starts at 0, so the
			// first part drawn is the one it acts on.
			ShowButton.Enabled = true;
			// ShipName comes from SetProperShipName. If that was never set, a null name reaches
			// DrawPart, which reports the error in message boxes.
			ShipName = this.ProperName;
			ShippingPaperRadioButton.Checked = true;
			MarkingRadioButton.Checked = false;
			// This needs hm to be set through SetHM before the form loads, since the alternatives
			// are split from its shipping name.
			ListOfShippingNames = SplitShippingName();
			// Set before the first paint, so the first Highlight call reads the shipping-paper
			// file.
			CFRFileName = "PritaVia.CFRPartShippingPapers.dat";
		}
		private void CFRInfoForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Each paint redraws the whole description from the top-left corner, so the pen has to
			// start at 0,0; DrawPart moves it on from there.
			x = 0;
			y = 0;
			this.DrawHMDescription(
				e.Graphics, 
				this.PartOrder);
		}


		/// <summary>
		/// Write-only. The record must be set before Load, which splits its shipping name, and
		/// before the first paint reads it.
		/// </summary>
		public SelectedHM SetHM
		{
			set
			{
				hm = value;
			}
		}

		/// <summary>
		/// Write-only and read only once, in Load, so setting it after the form has loaded does not
		/// change what is drawn.
		/// </summary>
		public string SetProperShipName
		{
			set
			{
				ProperName = value;
			}
		}

		/// <summary>
		/// Split with no argument breaks at whitespace, so each word becomes its own entry, and two
		/// spaces in a row give an empty entry that DrawPart still records. On a null Part, the
		/// exception message is shown in a box and null is returned.
		/// </summary>
		public string[] GetPartArray(string Part)
		{
			try
			{
				string[] strArray = null;
				strArray = Part.Split();
				return strArray;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);		
				return null;
			}
			
		}
		
		/// <summary>
		/// Draws Part word by word from the shared pen position and returns a PartStruct that holds
		/// one rectangle and one word per entry, plus the color, style and name used later for
		/// highlighting and hit tests. The brush is chosen from red, blue, orange or black, and the
		/// font from roman or italic.
		/// </summary>
		public PartStruct DrawPart(Graphics g, string Part, string color, string type, string PartName)
		{
			ArrayList recArray = new ArrayList();
			ArrayList wordArray = new ArrayList();
			SolidBrush c = null; 
			if (color == "red")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (color == "blue")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (color == "orange")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}
			else if (color == "black")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			}
			// The previous font is disposed before its replacement is created, because the field
			// is replaced on every call.
			font.Dispose();
			if (type == "roman")
			{
				font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Bold);
			}
			else if (type == "italic")
			{
				font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Italic);
			}
			// sizeValue is where the current word would end; it is compared with the form width
			// before the word is drawn.
			float sizeValue = x;
			string[] strArray = null;
			strArray = GetPartArray(Part);
			try
			{
				for (int i = 0; i < strArray.Length;i++)
				{
					SizeF size = g.MeasureString(strArray[i], font);
					sizeValue = sizeValue + size.Width;
					if (sizeValue > rect.Width)
					{
						x = 0;
						y += 22;
						g.DrawString(strArray[i], font, c, x, y);
						wordArray.Add(strArray[i]);
						recArray.Add(new Rectangle((int)x, (int)y, (int)size.Width, (int)size.Height));
						x += size.Width;
						sizeValue = x;
					}
					else
					{
						g.DrawString(strArray[i], font, c, x, y);
						wordArray.Add(strArray[i]);
						recArray.Add(new Rectangle((int)x, (int)y, (int)size.Width, (int)size.Height));
						// x is not reset when the part ends, so the next part continues on the
						// same line right after this one.
						x += size.Width;
						sizeValue = x;
					}
				}
			}
			catch(Exception e)
			{
				// A null word array from GetPartArray ends up here, and the part is still returned
				// with whatever was recorded.
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
			c.Dispose();
			PartStruct part = new PartStruct(recArray, wordArray, Part, color, type, PartName);
			return part;
		}

		/// <summary>
		/// In the word views, rebuilds HighlightsArray from orderList, highlights the current part
		/// and loads its texts. In the labeling view it calls DisplayLabel instead and leaves
		/// HighlightsArray unchanged. The parts must be rebuilt before Highlight indexes into them.
		/// </summary>
		public void DrawHMDescription(Graphics g, string partOrder)
		{
			if (LabelingRadioButton.Checked)
			{
				DisplayLabel(g);
				index = 0;
			}
			else
			{
			// Set by the "C" code when the word Poison is drawn and read by the "N" code to skip
			// the class name. This works only when "N" comes after "C" in orderList, as it does in
			// the default order.
			bool doesNeedSubLine = false;
			// Cleared on every paint so the list matches exactly what was just drawn; the text
			// paging also restarts at the first entry.
			HighlightsArray.Clear();
			index = 0;
			
				string partCode = null;
				// continue moves on to the next code without drawing, and break ends the switch
				// after drawing. Both lead to the next code, and a code with no case draws
				// nothing.
				for (int i = 0; i < orderList.Count; i++)
				{
					partCode = (string)orderList[i];
					switch (partCode)
					{
						case "#":
							// The package number and package type are drawn only in the
							// shipping-paper view.
							if (!this.ShippingPaperRadioButton.Checked) continue;
							HighlightsArray.Add(DrawPart(g, "#", "red", "italic", "Number"));
							break;
						case "T":
							if (!ShippingPaperRadioButton.Checked) continue;
							HighlightsArray.Add(DrawPart(g, "type of package", "red", "italic", "Type"));
							break;
						case "S":
							HighlightsArray.Add(DrawPart(g,ShipName, "red", "roman", "Shipping Name"));
							break;
						case "H":
							// A ClassID of "Comb liq" draws neither the word nor the class.
							if (hm.Hm.ClassID == "Comb liq") continue;
							if (ShippingPaperRadioButton.Checked)
							{
								// A ClassID longer than one character is introduced as a Division
								// and a single character as a Class: "6.1" gets Division, "3" gets
								// Class.
								if (hm.Hm.ClassID.Length > 1)
								{

									HighlightsArray.Add(DrawPart(g,"Division", "blue", "roman" , "Division Name"));
								}
								else
								{
									HighlightsArray.Add(DrawPart(g,"Class", "blue", "roman", "Class Name"));
								}
								HighlightsArray.Add(DrawPart(g,hm.Hm.ClassID, "red", "roman", "Hazard Class"));
							}
							else if (MarkingRadioButton.Checked)
							{
								if (hm.Hm.ClassID.Length > 1)
								{

									HighlightsArray.Add(DrawPart(g,"Division", "blue", "roman", "Division Name"));
								}
								else
								{
									HighlightsArray.Add(DrawPart(g,"Class", "blue", "roman", "Class Name"));
								}
								HighlightsArray.Add(DrawPart(g,hm.Hm.ClassID, "blue", "roman", "Hazard Class"));
							
							}
							break;
						case "K":
						{
							if (hm.Hm.Label != "")
							{
								string[] labelArray = GetLabelList(hm);
								// With a single label the list holds only the primary class, so
								// there is nothing to show in parentheses.
								if (labelArray.Length <= 1) continue;
								string labelStr = "(";
								for (int j=0; j < labelArray.Length; j++)
								{
									if (labelArray[j] != hm.Hm.ClassID)
									{
										labelStr += labelArray[j];
										// The separator is chosen by position in the full list, so
										// a skipped primary can leave a trailing ", ". That is why
										// the space and comma are trimmed before ")" is added.
										if (labelArray.Length > j+1)
											labelStr += ", ";
									}
								}
								// Example: Label "3, 6.1, 8" with ClassID "8" builds "(3, 6.1, ",
								// which trims to "(3, 6.1" and closes as "(3, 6.1)". Label "6.1,
								// 3" with ClassID "6.1" gives "(3)".
								labelStr = labelStr.Trim().TrimEnd(',');
								labelStr += ")";
								if (ShippingPaperRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,labelStr, "red", "roman", "Sub Numeric"));
								}
								else if (MarkingRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,labelStr, "blue", "roman", "Sub Numeric"));
								}
								labelStr = null;
							}
							break;
						}
						case "I":
								if (ShippingPaperRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,hm.Hm.ID, "red", "roman", "ID"));
								}
								else if (MarkingRadioButton.Checked)
								{
							
									// In the marking view the ID is blue for a limited quantity
									// and red otherwise.
									if (hm.LimitedQuantity)
									{
										HighlightsArray.Add(DrawPart(g,hm.Hm.ID, "blue", "roman", "ID"));
									}
									else if (!hm.LimitedQuantity)
									{
										HighlightsArray.Add(DrawPart(g,hm.Hm.ID, "red", "roman", "ID"));
									}
								}
							break;
						case "P":
							// An empty PG skips both the word PG and its value, in both views.
							if (hm.Hm.PG != "")
							{
								if (ShippingPaperRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,"PG", "blue", "roman", "PG Name"));
									HighlightsArray.Add(DrawPart(g,hm.Hm.PG, "red", "roman", "PG Number"));
								}
								else if (MarkingRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,"PG", "blue", "roman", "PG Name"));
									HighlightsArray.Add(DrawPart(g,hm.Hm.PG, "blue", "roman", "PG Number"));
								}
							}
							break;
						case "C":
						{
							// Poison is added when there is no PIH value and either
							// SecondaryPoison is set or ClassID is "6.1", and in both cases only
							// when neither Toxic nor Poison is set. The break in the first branch
							// leaves the switch so the word cannot be drawn twice.
							if (hm.PIH == null || hm.PIH == "")
							{
								if ((hm.SecondaryPoison) && 
									(!(hm.Toxic)) &&
									(!(hm.Poison)))
								{
									HighlightsArray.Add(DrawPart(g,"Poison", "red", "roman", "Poison"));
									doesNeedSubLine = true;
									break;
								}
							}
							if ((hm.PIH == null || hm.PIH == "") && 
							   ((hm.Hm.ClassID == "6.1") && (!(hm.Toxic)) && (!(hm.Poison))))
							{
								HighlightsArray.Add(DrawPart(g,"Poison", "red", "roman", "Poison"));
								doesNeedSubLine = true;
							}
							break; 
						}
						case "O":
							// The wording depends on the shipping name. If it contains "toxic" or
							// "poison" in lower case, the shorter "Inhalation Hazard" is used;
							// otherwise "Poison Inhalation Hazard" is used. The match is
							// case-sensitive, so "Toxic" alone does not count.
							if (hm.PIH != null && hm.PIH != "")
							{
								if (ShippingPaperRadioButton.Checked)
								{
									// A PIH of "5" draws text only when IsFivePIH is set, "13"
									// always gives "Inhalation Hazard", and any other value
									// follows the shipping-name rule.
									if (hm.PIH == "5")
									{
										if (hm.PIH == "5" && hm.IsFivePIH)
										{
											if (hm.Hm.ShippingName.IndexOf("toxic") != -1 ||
												hm.Hm.ShippingName.IndexOf("poison") != -1)
											{
												HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
											}
											else
											{
												HighlightsArray.Add(DrawPart(g,"Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
											}
										}
									}
									else if (hm.PIH == "13")
									{
										HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
									}
									else
									{
										if (hm.Hm.ShippingName.IndexOf("toxic") != -1 ||
											hm.Hm.ShippingName.IndexOf("poison") != -1)
										{
											HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
										}
										else
										{
											HighlightsArray.Add(DrawPart(g,"Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
										}
									}
								}
								else if (MarkingRadioButton.Checked)
								{
									// Same rules as the shipping-paper branch, except that values
									// other than "5" and "13" are drawn orange instead of red.
									if (hm.PIH == "5")
									{
										if (hm.PIH == "5" && hm.IsFivePIH)
										{
											if (hm.Hm.ShippingName.IndexOf("toxic") != -1 ||
												hm.Hm.ShippingName.IndexOf("poison") != -1)
											{
												HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
											}
											else
											{
												HighlightsArray.Add(DrawPart(g,"Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
											}
										}
									}
									else if (hm.PIH == "13")
									{
										HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
									}
									else
									{
										if (hm.Hm.ShippingName.IndexOf("toxic") != -1 ||
											hm.Hm.ShippingName.IndexOf("poison") != -1)
										{
											HighlightsArray.Add(DrawPart(g,"Inhalation Hazard", "orange", "roman", "Inhalation Hazard"));
										}
										else
										{
											HighlightsArray.Add(DrawPart(g,"Poison Inhalation Hazard", "orange", "roman", "Poison Inhalation"));
										}
									}
								}
							}
							break;
						case "Z":
						{
							// PIH zone rules, added 5/15/07
							if (hm.PIH != null && hm.PIH != "")
							{
								// Only PIH values "1" to "4" give a zone part; values such as "5"
								// or "13" draw no zone.
								switch(hm.PIH)
								{
									case "1": // A
										if (ShippingPaperRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone A", "red", "roman", "Zone"));
										}
										else if (MarkingRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone A", "blue", "roman", "Zone"));
										}
										break;
									case "2": // B
										if (ShippingPaperRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone B", "red", "roman", "Zone"));
										}
										else if (MarkingRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone B", "blue", "roman", "Zone"));
										}
										break;
									case "3":// C
										if (ShippingPaperRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone C", "red", "roman", "Zone"));
										}
										else if (MarkingRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone C", "blue", "roman", "Zone"));
										}
										break;
									case "4":// D
										if (ShippingPaperRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone D", "red", "roman", "Zone"));
										}
										else if (MarkingRadioButton.Checked)
										{
											HighlightsArray.Add(DrawPart(g,"Zone D", "blue", "roman", "Zone"));
										}
										break;
								}
							}
							
							
							break;
						}
						case "G":
							// Drawn only when the Symbols string holds a G in either case; see
							// HasSymbol.
							if (!HasSymbol("G", hm.Hm.Symbols))
								continue;
							// The opening parenthesis, "contains", the percentage and the
							// technical name are separate parts so each can be highlighted on its
							// own. In the marking view a bulk entry draws all of them blue.
							if (ShippingPaperRadioButton.Checked)
							{
								HighlightsArray.Add(DrawPart(g,"(", "red", "roman", "("));
                                HighlightsArray.Add(DrawPart(g, "contains", "blue", "roman", "Contains"));
								HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
								HighlightsArray.Add(DrawPart(g,"technical name", "red", "italic", "Technical Name"));
							}
							else if (MarkingRadioButton.Checked)
							{
								if (hm.Bulk)
								{
									HighlightsArray.Add(DrawPart(g,"(", "blue", "roman", "("));
									HighlightsArray.Add(DrawPart(g,"contains", "blue", "roman", "Contains"));
									HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
									HighlightsArray.Add(DrawPart(g,"technical name", "blue", "italic", "Technical Name"));
								}
								else
								{
									HighlightsArray.Add(DrawPart(g,"(", "red", "roman", "("));
                                    HighlightsArray.Add(DrawPart(g, "contains", "blue", "roman", "Contains"));
									HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
									HighlightsArray.Add(DrawPart(g,"technical name", "red", "italic", "Technical Name"));
								}
							}
							// A mixture or solution adds a second percentage and technical name,
							// with a comma part before them that the highlight stepping skips.
							if (hm.MixtureOrSolution)
							{
								if (ShippingPaperRadioButton.Checked)
								{
									HighlightsArray.Add(DrawPart(g,",", "blue", "roman", ","));
									HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
									HighlightsArray.Add(DrawPart(g,"technical name", "red", "italic", "Sec Technical Name"));
								}
								else if (MarkingRadioButton.Checked)
								{
									if (hm.Bulk)
									{
										HighlightsArray.Add(DrawPart(g,",", "blue", "roman", ","));
										HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
										HighlightsArray.Add(DrawPart(g,"technical name", "blue", "italic", "Sec Technical Name"));
									}
									else
									{
										HighlightsArray.Add(DrawPart(g,",", "blue", "roman", ","));
										HighlightsArray.Add(DrawPart(g,"%", "blue", "italic", "Percentage"));
										HighlightsArray.Add(DrawPart(g,"technical name", "red", "italic", "Sec Technical Name"));
									}
								}
							}
							// Class 5.2 adds a concentration part before the closing parenthesis.
							if (hm.Hm.ClassID == "5.2")
							{
								HighlightsArray.Add(DrawPart(g,"concentration", "orange", "italic", "Concentration"));
							}
							if (ShippingPaperRadioButton.Checked)
							{
								HighlightsArray.Add(DrawPart(g,")", "red", "roman",")"));
							}
							else if (MarkingRadioButton.Checked)
							{
								if (hm.Bulk)
								{
									HighlightsArray.Add(DrawPart(g,")", "blue", "roman",")"));
								}
								else
								{
									HighlightsArray.Add(DrawPart(g,")", "red", "roman",")"));
								}
							}
							break;
						case "R":
							if (!hm.RQ)
								continue;
							HighlightsArray.Add(DrawPart(g,"RQ", "red", "roman", "RQ"));
							break;
						case "M":
							if (!hm.MarinePollutant)
								continue;
							HighlightsArray.Add(DrawPart(g,"Marine Pollutant", "red", "roman", "Marine Pollutant"));
							break;
						case "L":
							if (!hm.LastContained)
								continue;
							HighlightsArray.Add(DrawPart(g,"RESIDUE: Last Contained", "blue", "roman", "Last Contained"));
							break;
						case "Q":
							// Limited Quantity is drawn only when the flag is set, in red on
							// shipping papers and in blue on markings.
							if ((hm.LimitedQuantity) && ShippingPaperRadioButton.Checked)
							{
								HighlightsArray.Add(DrawPart(g,"Limited Quantity", "red", "roman", "Limited Quantity"));
							}
							else if ((hm.LimitedQuantity) && MarkingRadioButton.Checked)
							{
								HighlightsArray.Add(DrawPart(g,"Limited Quantity", "blue", "roman", "Limited Quantity"));
							}
							break;
						case "N":
							// Skipped when Poison was drawn earlier in this same pass.
							if (doesNeedSubLine)
							{
								continue;
							}
							HighlightsArray.Add(DrawPart(g,hm.ClassName, "blue", "roman", "Sub Name"));
							break;
						case "W":
							if (ShippingPaperRadioButton.Checked)
							{
								if(hm.Bulk)
								{
									HighlightsArray.Add(DrawPart(g,"Mass/Volume", "blue" ,"italic", "MassVolume"));
								}
								else
								{
									HighlightsArray.Add(DrawPart(g,"Mass/Volume", "red" ,"italic", "MassVolume"));
								}
							}
							else if (MarkingRadioButton.Checked)
							{
								HighlightsArray.Add(DrawPart(g,"Mass/Volume", "blue" ,"italic", "MassVolume"));
							}
							break;
						case "X":
							
							// Additional Info is drawn in both views, ahead of the items added
							// below.
							HighlightsArray.Add(DrawPart(g,"Additional Info", "blue", "italic", "Additional Info"));
							if (ShippingPaperRadioButton.Checked)
							{
								if (hm.Water)
								{
									// fix flash point marking
									string sub = null;
									// look at all subs to see if 3 (flam liq) is there
									ArrayList subsList = GetListOfAllSubs(hm.Hm);
									// GetListOfAllSubs splits the whole Label, primary included,
									// so a "3" anywhere in it adds Flash Point once; the loop
									// stops at the first match.
									if (subsList.Count > 0)
									{
										for (int n = 0; n < subsList.Count; n++)
										{
											sub = (string)subsList[n];
											sub = sub.Trim();
											if (sub == "3")
											{
												HighlightsArray.Add(DrawPart(g,"Flash Point", "orange", "italic", "Flash Point"));
												break;
											}
										}
									}
									HighlightsArray.Add(DrawPart(g,"gross weight of each type of package, or the individual gross weight of each package", "red", "italic", "Water"));
								}
								if (hm.Hm.ClassID == "7") // radioactive
								{
									HighlightsArray.Add(DrawPart(g,"radioactive information", "red", "italic", "Radioactive"));
								}
							}
							else if (MarkingRadioButton.Checked)
							{
								if (hm.Hm.ClassID == "7") // radioactive
								{
									HighlightsArray.Add(DrawPart(g,"radioactive information", "red", "italic", "Radioactive"));
								}
							}
							break;
					}	
				}
				
				// Requires at least one part in HighlightsArray and HighlightIndex inside it; it
				// also reloads CFRArray for the highlighted part.
				Highlight(g);
				// After a reorder or a view switch, the highlight is moved forward from index 0 by
				// calling the next-part handler until it reaches the first part with the
				// remembered name. If no part has that name, ndx stays 0 and the loop does not
				// run.
				if (HilightedPart != null)
				{
					int ndx = 0;
					for (int j =0; j < HighlightsArray.Count; j ++)
					{
						PartStruct ps = (PartStruct)HighlightsArray[j];
						if (ps.PartName == HilightedPart)
						{
							ndx = j;
							break;
						}
					}
					while(ndx != HighlightIndex)
					{
						// increment the highlight
						NextHighlightButton_Click_1(null,null);
					}
					// Cleared so that later paints, including those the stepping itself triggers,
					// leave the highlight where it is.
					HilightedPart = null;
				}
			}
		}

		/// <summary>
		/// Splits Label at commas and trims each entry; a null Label gives an empty list. Example:
		/// "3, 8" gives "3" and "8".
		/// </summary>
		public ArrayList GetListOfAllSubs(HM hm)
		{
			ArrayList list = new ArrayList();
			string[] subsList = null;
			if (hm.Label != null)
			{
				subsList = hm.Label.Split(',');
				for (int j=0; j < subsList.Length; j++)
				{
					subsList[j] = subsList[j].Trim();
					list.Add(subsList[j]);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns true when symbol equals any character of hmSymbol after that is trimmed and
		/// upper-cased, so a "g" in the symbols matches "G". Only a one-character, upper-case
		/// symbol can match.
		/// </summary>
		private bool HasSymbol(string symbol, string hmSymbol)
		{
			string sym = null;
			hmSymbol = hmSymbol.Trim();
			hmSymbol = hmSymbol.ToUpper();
			char[] symArray = null;
			symArray = hmSymbol.ToCharArray();
			for (int i = 0; i < symArray.Length; i++)
			{
				sym = symArray[i].ToString();
				if (symbol == sym)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Paints over the part at HighlightIndex: a silver box behind each word, then the word
		/// again in the part's own color and style. After that it loads that part's regulation
		/// texts.
		/// </summary>
		public void Highlight(Graphics g)
		{
			// Cleared here because GetCFRPart only appends.
			CFRArray.Clear();
			SolidBrush c = null; 
			Rectangle rec;
			ArrayList recArray;
			PartStruct part = (PartStruct)HighlightsArray[HighlightIndex];
			recArray = part.RecArray;
			SolidBrush s = new SolidBrush(Color.Silver);
			if (part.Color == "blue")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (part.Color == "red")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (part.Color == "orange")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}
			else if (part.Color == "black")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			}
			// Widen rectangle when drawing. This is done
			// because the shipping name has visible gaps
			// each first letter of the words unless we
			// increment the width when we draw the rectangle.
			for (int i = 0; i < recArray.Count; i++)
			{
				rec = (Rectangle)recArray[i];
				// The last word's box is not widened before filling, so the silver stops at the
				// end of the part.
				if (i < recArray.Count - 1)
					rec.Width = rec.Width + 5;
				g.FillRectangle(s, rec);
				// Widened for the text as well, so DrawString gets a little more room than the
				// measured width.
				rec.Width = rec.Width + 5;
				font.Dispose();
				if (part.Type == "roman")
				{
					font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Bold);
				}
				else if (part.Type == "italic")
				{
					font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Italic);
				}
				g.DrawString(part.Words[i].ToString(), font, c, rec);
			}

			s.Dispose();
			c.Dispose();

			GetCFR(part, part.PartName);
		}
		/// <summary>
		/// Loads the entries for the part's name into CFRArray, shows the one at index and resets
		/// paging: Previous is off, and Next is on only when there is more than one entry. Callers
		/// clear CFRArray and set index first, since entries are appended and index is used as it
		/// stands.
		/// </summary>
		private void GetCFR(PartStruct part, string partName)
		{
				GetCFRPart(part.PartName);
			if (CFRArray.Count > 0)
			{
				this.CFRTextBox.Text = CFRArray[index].ToString();
			}
			else if (CFRArray.Count == 0)
			{
				this.CFRTextBox.Text = "";
			}
			this.numOfEntries = CFRArray.Count;
			this.xOfyLabel.Text = (index + 1).ToString() + " of " + CFRArray.Count.ToString();
			this.PreviousButton.Enabled =  false;
			if (CFRArray.Count > 1)
			{
				this.NextButton.Enabled = true;
			}
			else if (CFRArray.Count == 1)
			{
				this.NextButton.Enabled = false;
			}

		}
		/// <summary>
		/// Each non-empty line of the resource holds a key in its first 20 characters, padded with
		/// spaces, followed by the text. Example: a line whose first 20 characters trim to "ID"
		/// adds everything from character 20 on when part is "ID". Every non-empty line must be at
		/// least 20 characters long or Substring throws. Matching lines are appended in file order,
		/// so one part can have several entries.
		/// </summary>
		private void GetCFRPart(string part)
		{
			// opens shipping paper file stream and saves all the shipping papers
			Assembly assy = this.GetType().Assembly;
			// CFRFileName must name a resource embedded in this assembly.
			Stream stream = assy.GetManifestResourceStream(this.CFRFileName);
			string val, line;
			StreamReader sr =  new StreamReader(stream);

			while ((line = sr.ReadLine()) != null)
			{
				if (line != "")
				{
					val = line.Substring(0,20);
					val = val.Trim();
					if (val == part)
					{
						line = line.Substring(20);
						this.CFRArray.Add(line);
					}
				}
			}
			stream.Close();
			sr.Close();
		}
		/// <summary>
		/// Maps a part name to a text file name. "Packaging Group" and "PG" share one file and the
		/// four zone names share another; any other name gives null.
		/// </summary>
		private string GetFileName(PartStruct part)
		{
			string val = part.PartName;
			switch(val)
			{
				case "Shipping Name":
					return "CFRShippingPaperShippingName.txt";
				case "Hazard Class":
					return "CFRShippingPaperHazardClass.txt";
				case "Class":
					return "CFRShippingPaperClass.txt";
				case "Division":
					return "CFRShippingPaperDivision.txt";
				case "ID":
					return "CFRShippingPaperID.txt";
				case "Packaging Group":
				case "PG":
					return "CFRShippingPaperPG.txt";
				case "Technical Name":
					return "CFRShippingPaperTechnical.txt";
				default:
						if 
						(
							(val == "Zone A") ||
							(val == "Zone B") ||
							(val == "Zone C") ||
							(val == "Zone D")
						)
						return "CFRShippingPaperPIH.txt";
					break;
			}
			return null;
		}

		/// <summary>
		/// Splits hm.Hm.ShippingName at square brackets into alternatives, each an ArrayList of
		/// Part objects whose first entry is drawn as the name. Example: "Alpha [or Beta]" splits
		/// into "Alpha ", "or Beta" and "", giving one alternative that holds "Alpha " and "or
		/// Beta". A name with no brackets gives one alternative with the whole name, and a name
		/// that starts with "[" gives an empty list.
		/// </summary>
		private ArrayList SplitShippingName()
		{
			int lastIndex = 0;
			string shipName = null;
			ArrayList shippingNamesAL = new ArrayList();
			ArrayList aNameArrayList = new ArrayList();
			string[] strArray = null;
			strArray = hm.Hm.ShippingName.Split(new Char[]{'[',']'});
			if (strArray.Length > 1)
			{	// if length is 1 then the name was not split not containing  [] or []
				if (!(hm.Hm.ShippingName.StartsWith("[")) && strArray[0] != "")
				{
					// starts with a name
					aNameArrayList.Add(new Part(strArray[0], true));
					for (int i = 1; i < strArray.Length; i++)
					{
						if (strArray[i] != "" && strArray[i] != "or")
						{
							// When the previous piece does not end in "or", this piece qualifies
							// the current name and closes that alternative. Otherwise it starts a
							// new one: "Alpha or[Beta]" gives two alternatives, the first led by
							// "Alpha or" and the second by "Beta".
							if (strArray[i-1] != "or" && !(strArray[i-1].EndsWith("or")))
							{
								if (strArray[i].EndsWith("or"))
								{
									lastIndex = strArray[i].LastIndexOf("or");
										// Removes the last "or" from a piece that ends with it, so
										// "dry or" becomes "dry " before trimming.
										shipName += strArray[i].Remove(lastIndex, 2);
								}
								else
								{
									shipName = strArray[i];
								}
								shipName = shipName.Trim();
								aNameArrayList.Add(new Part(shipName, false));
								shippingNamesAL.Add(aNameArrayList);
								aNameArrayList = new ArrayList();
								shipName = "";
							}
							else if (strArray[i-1] == "or" || strArray[i-1].EndsWith("or"))
							{
								// if there are starting chars with or before the name then add the name to a new array list
								if (aNameArrayList.Count > 0)
								{
									shippingNamesAL.Add(aNameArrayList);
									aNameArrayList = new ArrayList();
								}
								shipName = strArray[i];
								shipName = shipName.Trim();
								aNameArrayList.Add(new Part(shipName, true));
								shipName = "";
								// The last piece closes its alternative at once; the check after
								// the loop catches any alternative still left open.
								if (i+1 == strArray.Length && strArray[i] != "")
								{
									shippingNamesAL.Add(aNameArrayList);
									aNameArrayList = new ArrayList();
								}
							}
						}
					}	// finish for loop
					if (aNameArrayList.Count > 0)
					{
						shippingNamesAL.Add(aNameArrayList);
						aNameArrayList = new ArrayList();
					}
				}
			}	// finished finding parts
			else if (strArray.Length == 1)
			{
				// No brackets: the whole name is the single alternative.
				aNameArrayList.Add(new Part(strArray[0], true));
				shippingNamesAL.Add(aNameArrayList);
			}
			
			return shippingNamesAL;
		}
		/// <summary>
		/// Returns the part that owns a word rectangle containing the point. The loop does not stop
		/// at a hit, so if rectangles overlap the later part wins; with no hit it returns a fresh
		/// PartStruct.
		/// </summary>
		private PartStruct GetPartSelectedByTap(int x, int y)
		{
			PartStruct part = new PartStruct();
			PartStruct selectedPart = new PartStruct();
			for (int i=0; i < this.HighlightsArray.Count; i++)
			{
				part = (PartStruct)HighlightsArray[i];
				for (int j=0; j < part.RecArray.Count; j++)
				{
					// determine which part description is selected by the user
					Rectangle rec = (Rectangle)part.RecArray[j];
					if (rec.Contains(x,y))
					{
						selectedPart = part;
					}
				}
			}
			return selectedPart;
		}
		/// <summary>
		/// Same split as GetListOfAllSubs, but returns an array and reads Label without a null
		/// check. Example: "2.1,6.1" gives "2.1" and "6.1".
		/// </summary>
		private string[] GetLabelList(SelectedHM hm)
		{
			string[] strArray = null;
			string labels = hm.Hm.Label;
			strArray = labels.Split(',');
			for (int i=0; i < strArray.Length; i++)
			{
				strArray[i] = strArray[i].Trim();
			}
			return strArray;
		}
		/// <summary>
		/// str is the text shown, point is in form coordinates, and rect is the first word box of
		/// the clicked part.
		/// </summary>
		private void ShowToolTip(ToolTip tip, string str, Point point, Rectangle rect)
		{
			// The tip is a form of its own, so it takes screen coordinates: it is placed below the
			// part's first word rectangle and kept inside the form's right client edge.
			tip.SetRectYPos = this.PointToScreen(new Point(0, rect.Bottom)).Y;
			tip.SetShipDescPart = str;
			tip.SetPoint = this.PointToScreen(point);
			tip.SetParentRectWidth = this.PointToScreen(new Point(this.ClientSize.Width, 0)).X;
			tip.Show();
		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Moves the highlight to the next part. It clears the text and paging, invalidates the old
		/// part's boxes so the next paint redraws them plainly, and draws the new highlight at once
		/// through CreateGraphics. The new part's texts arrive with that paint, because
		/// DrawHMDescription calls Highlight at the new HighlightIndex. DrawHMDescription also
		/// calls this method with null arguments to step the highlight forward.
		/// </summary>
		private void NextHighlightButton_Click_1(object sender, System.EventArgs e)
		{
			this.numOfEntries = 0;
			this.index = 0;
			this.CFRTextBox.Text = "";
			this.CFRArray.Clear();
			this.xOfyLabel.Text = "";
			this.NextButton.Enabled = false;
			this.PreviousButton.Enabled = false;
			this.ShowButton.Enabled = false;
			SolidBrush c = null; 
			Graphics g = this.CreateGraphics();

			ArrayList recArray;
			PartStruct part;
			Rectangle r;
			int partCount = this.HighlightsArray.Count;
			// A drawn tip area is repainted and forgotten before the highlight moves.
			if (IsTipDrawn)
			{				
				this.Invalidate(this.TipRect);
				IsTipDrawn = false;
			}
			part = (PartStruct)HighlightsArray[this.HighlightIndex];
			SolidBrush s = new SolidBrush(Color.Silver);
			if (part.Color == "blue")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (part.Color == "red")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (part.Color == "orange")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}
			else if (part.Color == "black")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			}
			recArray = part.RecArray;

			for (int i = 0; i < recArray.Count; i++)
			{
				r = (Rectangle)recArray[i];
				// Invalidated with the same 5-pixel widening used for highlighting, so the silver
				// is fully covered.
				r.Width = r.Width + 5;
				this.Invalidate(r);
			}

			// HighlightIndex wraps to 0 after the last part. partCount is the count taken before
			// any change.
			this.HighlightIndex++;
			if (this.HighlightIndex == partCount)
				this.HighlightIndex = 0;
			part = (PartStruct)this.HighlightsArray[this.HighlightIndex];
			// skip the next ( and the next )
			if (part.PartName == "(" || part.PartName == ")")
			{
				this.HighlightIndex = this.HighlightIndex + 1;
				if (this.HighlightIndex == partCount)
					this.HighlightIndex = 0;
				part = (PartStruct)this.HighlightsArray[this.HighlightIndex];
			}
			// skip the next more chemical name
			if (part.PartName == ",")
			{
				this.HighlightIndex = this.HighlightIndex + 1;
				if (HighlightIndex == partCount)
					HighlightIndex = 0;
				part = (PartStruct)this.HighlightsArray[this.HighlightIndex];
			}
			recArray = part.RecArray;
			c.Dispose();
			if (part.Color == "blue")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (part.Color == "red")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (part.Color == "orange")
			{
				c = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}

			for (int i = 0; i < recArray.Count; i++)
			{
				r = (Rectangle)recArray[i];
				if (i < recArray.Count - 1)
				{
					r.Width = r.Width + 5;
				}
				g.FillRectangle(s, r);
				r.Width = r.Width + 5;
				font.Dispose();
				if (part.Type == "roman")
				{
					font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Bold);
				}
				else if (part.Type == "italic")
				{
					font = new System.Drawing.Font("tahoma", 15, System.Drawing.FontStyle.Italic);
				}
				g.DrawString(part.Words[i].ToString(), font, c, r);
			}
			
			g.Dispose();
			c.Dispose();
			s.Dispose();
			// reveal interactive buttons to user
			if (part.PartName == "ID")
			{
				this.ShowButton.Enabled = true;
			}
			else
			{
				this.ShowButton.Enabled = false;
			}
			if (part.PartName == "Shipping Name" && this.ListOfShippingNames.Count > 1)
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "Technical Name")
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "Sec Technical Name")
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "RQ")
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "Sub Name")
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "Type")
			{
				this.ShowButton.Enabled = true;
			}
			if (part.PartName == "Number")
			{
				this.ShowButton.Enabled = true;
			}
		}

		/// <summary>
		/// This puts every part back in its default position and sets every position flag back to
		/// its value when the form opens.
		/// </summary>
		private void ResetButton_Click_1(object sender, System.EventArgs e)
		{
			// Same default sequence as Load, so positions after a reset match a freshly opened
			// form.
			this.orderList.Clear();
			orderList.Add("#");
			orderList.Add("T");
			orderList.Add("L");
			orderList.Add("I");
			orderList.Add("S");
			orderList.Add("H");
			orderList.Add("K");
			orderList.Add("P");
			orderList.Add("C");
			orderList.Add("O");
			orderList.Add("Z");
			orderList.Add("R");
			orderList.Add("G");
			orderList.Add("M");
			orderList.Add("Q");
			orderList.Add("N");
			orderList.Add("X");
			orderList.Add("W");
			// Setting HighlightIndex to 0 keeps it inside the list that the next paint rebuilds.
			HighlightIndex = 0;
			HighlightsArray.Clear();
			Invalidate();
			this.ResetButton.Enabled = false;
			isIDFirstPos = true;
			isTechNameLast = true;
			isRQFirstPos = false;
			isSubNameLast = true;
			isTypeFirstPos = true;
			isNumberFirst = true;
		}

		/// <summary>
		/// Steps back one entry. Previous is enabled only after Next has moved index past 0 and
		/// turns itself off on reaching 0, so the buttons keep index within the entries.
		/// </summary>
		private void PreviousButton_Click_1(object sender, System.EventArgs e)
		{
			index--;
			this.CFRTextBox.Text = CFRArray[index].ToString();
			if (index <= 0)
			{
				this.PreviousButton.Enabled = false;
				this.NextButton.Enabled = true;
			}
			else if (index < CFRArray.Count)
			{
				this.NextButton.Enabled = true;
			}
			
			this.xOfyLabel.Text = (index + 1).ToString() + " of " + CFRArray.Count.ToString();
		}

		/// <summary>
		/// Steps forward one entry and turns itself off at the last one. Example: with 3 entries,
		/// two clicks take index from 0 to 2 and Next is disabled.
		/// </summary>
		private void NextButton_Click_1(object sender, System.EventArgs e)
		{
			index++;
			this.CFRTextBox.Text = CFRArray[index].ToString();
			if (index == this.numOfEntries - 1)
			{
				this.NextButton.Enabled = false;
			}
			if (index > 0)
			{
				this.PreviousButton.Enabled = true;
			}
			this.xOfyLabel.Text = (index + 1).ToString() + " of " + CFRArray.Count.ToString();
		}

		/// <summary>
		/// In the word views, a click outside a drawn tip area first repaints that area. The part
		/// under the pointer is then looked up, and a tip is shown only for the part names listed
		/// in the switch.
		/// </summary>
		private void CFRInfoForm_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!LabelingRadioButton.Checked)
			{
				if (IsTipDrawn)
				{
					if (!(this.TipRect.Contains(e.X, e.Y)))
					{
						this.Invalidate(this.TipRect);
						// Update repaints the invalidated area now, before a new tip is shown.
						this.Update();
						IsTipDrawn = false;
					}
				}
				if (!IsTipDrawn)
				{
					PartStruct part = GetPartSelectedByTap(e.X, e.Y);
					if (part.PartName != null || part.PartName != "")
					{
						string[] strArray = null;
						string str = null;
						ToolTip tip;
						switch(part.PartName)
						{
							// The shipping-name tip receives the whole list of alternatives
							// instead of a text, placed at the click's x and the form's top.
							case "Shipping Name":
								tip = new ToolTip();
								tip.SetPoint = new Point(e.X, this.Location.Y);
								tip.SetListOfShippingNames = this.ListOfShippingNames;
								tip.Show();
								break;
							case "Hazard Class":
								str = "Hazard Class: " + hm.Hm.ClassID;
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "ID":
								str = "Identification Number: " + hm.Hm.ID;
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, this.Location.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "Class Name":
								str = "The word Class is optional";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "Division Name":
								str = "The word Division is optional";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "PG Number":
								str = "Packaging Group: " + hm.Hm.PG;
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "PG Name":
								str = "The word PG is optional";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "Sub Numeric":
								// Lists every label except the primary class. Example: Label "3,
								// 6.1, 8" with ClassID "8" gives "Subsidiary: 3,6.1".
								strArray = GetLabelList(hm);
								str = "Subsidiary: ";
								for (int i=0; i < strArray.Length; i++)
								{
									if (strArray[i] != hm.Hm.ClassID)
									{
										str += strArray[i];
										str += ",";
									}
								}
								str = str.TrimEnd(',');
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "RQ":
								str = "Reportable Quantity";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "Marine Pollutant":
								str = "Marine Pollutant";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
							case "Limited Quantity":
								str = "Limited Quantity";
								ShowToolTip(
									tip = new ToolTip(),
									str,
									new Point(e.X, e.Y),
									(Rectangle)part.RecArray[0]);
								break;
						}
					}
				}
			}
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Acts on the highlighted part. For the shipping name it switches to the next alternative;
		/// for ID, the technical names, Sub Name, RQ, Type and Number it moves that part's code
		/// between two places in orderList. Each branch sets HighlightIndex to 0 and invalidates,
		/// so the next paint rebuilds HighlightsArray; all except the shipping-name branch set
		/// HilightedPart so the repaint moves the highlight back to the moved part.
		/// </summary>
		private void ShowButton_Click_1(object sender, System.EventArgs e)
		{
			string strTemp = null;

				PartStruct part = (PartStruct) HighlightsArray[HighlightIndex];
				if (part.PartName == "Shipping Name")
				{
					// Cycles through the alternatives and wraps: with 3 alternatives the index
					// goes 1, 2, 0. Only the first Part of the chosen alternative becomes
					// ShipName.
					IndexOfShippingNamesArray++;
					if (IndexOfShippingNamesArray > ListOfShippingNames.Count - 1)
					{
						IndexOfShippingNamesArray = 0;
					}
					ShippingName = (ArrayList)ListOfShippingNames[IndexOfShippingNamesArray];
					Part p = (Part)ShippingName[0];
					ShipName = p.ShippingName;
					// orderList is rebuilt in full, with "W" before "X", so earlier moves are
					// undone.
					orderList.Clear();
					orderList.Add("#");
					orderList.Add("T");
					orderList.Add("L");
					orderList.Add("I");
					orderList.Add("S");
					orderList.Add("H");
					orderList.Add("K");
					orderList.Add("P");
					orderList.Add("C");
					orderList.Add("O");
					orderList.Add("Z");
					orderList.Add("R");
					orderList.Add("G");
					orderList.Add("M");
					orderList.Add("Q");
					orderList.Add("N");
					orderList.Add("W");
					orderList.Add("X");
					HighlightIndex = 0;
					HighlightsArray.Clear();
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "ID")
				{
					// With the flag set, "I" is removed and placed after "K": # T L I S H K P
					// becomes # T L S H K I P. The flag is then cleared, and the next click puts
					// "I" back after "L".
					if (isIDFirstPos)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "I")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "K")
							{
								// If the anchor is the last code, Add appends; otherwise Insert
								// places the code right after the anchor. If the anchor is not
								// found, the removed code is not put back.
								if (i + 1 == orderList.Count)
								{
									orderList.Add("I");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "I");
									break;
								}
							}
						}
						isIDFirstPos = false;
					}
					else if (!isIDFirstPos)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "I")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "L")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("I");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "I");
									break;
								}
							}
						}
						isIDFirstPos = true;
					}

					HighlightIndex = 0;
					HilightedPart = "ID";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "Technical Name" ||
					part.PartName == "Sec Technical Name")
				{
					// While the flag is set, "G" is taken out and placed right after "S". The next
					// click puts it right after "Z", so it then comes before "R".
					if (isTechNameLast)
					{
						// remove technical name from list when user wants to
						// reposition it
						// remove it
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "G")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						// re-insert it next to shipping name
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "S")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("G");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "G");
									break;
								}
							}
						}
						isTechNameLast = false;
					}
					else if (!isTechNameLast)
					{
						// remove technical name from list when user wants to
						// reposition it
						// remove it
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "G")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						// re-insert it after the zone
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "Z")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("G");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "G");
									break;
								}
							}
						}
						isTechNameLast = true;
					}
					HighlightIndex = 0;
					// Both technical name parts come from the same code, so the highlight returns
					// to the first technical name.
					HilightedPart = "Technical Name";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "Sub Name")
				{
					// Sub Name moves between right after "H" and right after "Q". Placed after
					// "H", it is drawn before the "C" code, so the Poison check no longer skips
					// it.
					if (isSubNameLast)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "N")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "H")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("N");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "N");
									break;
								}
							}
						}
						isSubNameLast = false;
					}
					else if (!isSubNameLast)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "N")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "Q")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("N");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "N");
									break;
								}
							}
						}
						isSubNameLast = true;
					}

					HighlightIndex = 0;
					HilightedPart = "Sub Name";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "RQ")
				{
					// RQ starts right after "Z" and the first click moves it right after "T". The
					// next click puts it after whichever of "G" or "Z" comes first: in the default
					// order that is "Z", but after the technical name has been moved next to the
					// shipping name it is "G".
					if (isRQFirstPos)
					{
						// remove RQ from list when user wants to
						// reposition it
						// remove it
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "R")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						// re-insert it after the technical name or zone
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "G" || strTemp == "Z")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("R");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "R");
									break;
								}
							}
						}
						isRQFirstPos = false;
					}
					else if (!isRQFirstPos)
					{
						// remove RQ from list when user wants to
						// reposition it
						// remove it
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "R")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						// re-insert it after the type of package
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "T")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("R");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "R");
									break;
								}
							}
						}
						isRQFirstPos = true;
					}

					HighlightIndex = 0;
					HilightedPart = "RQ";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "Type")
				{
					// With the flag set, "T" moves right after "N", or right after "#" when the
					// number has itself been moved after "N". With the flag clear, "T" goes back
					// right after "#", or right after "L" when the number is not first.
					if (isTypeFirstPos)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "T")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						if (!isNumberFirst)
						{
							for (int i = 0; i < orderList.Count; i++)
							{
								strTemp = (string)orderList[i];
								if (strTemp == "#")
								{
									if (i + 1 == orderList.Count)
									{
										orderList.Add("T");
										break;
									}
									else
									{
										orderList.Insert(i + 1, "T");
										break;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < orderList.Count; i++)
							{
								strTemp = (string)orderList[i];
								if (strTemp == "N")
								{
									if (i + 1 == orderList.Count)
									{
										orderList.Add("T");
										break;
									}
									else
									{
										orderList.Insert(i + 1, "T");
										break;
									}
								}
							}
						}
						isTypeFirstPos = false;
					}
					else if (!isTypeFirstPos)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "T")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						if (isNumberFirst)
						{
							for (int i = 0; i < orderList.Count; i++)
							{
								strTemp = (string)orderList[i];
								if (strTemp == "#")
								{
									if (i + 1 == orderList.Count)
									{
										orderList.Add("T");
										break;
									}
									else
									{
										orderList.Insert(i + 1, "T");
										break;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < orderList.Count; i++)
							{
								strTemp = (string)orderList[i];
								if (strTemp == "L")
								{
									if (i + 1 == orderList.Count)
									{
										orderList.Add("T");
										break;
									}
									else
									{
										orderList.Insert(i + 1, "T");
										break;
									}
								}
							}
						}
						isTypeFirstPos = true;
					}

					HighlightIndex = 0;
					HilightedPart = "Type";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
				else if (part.PartName == "Number")
				{
					// With the flag set, "#" moves right after "N"; the next click puts it back at
					// the very front.
					if (isNumberFirst)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "#")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "N")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("#");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "#");
									break;
								}
							}
						}
						isNumberFirst = false;
					}
					else if (!isNumberFirst)
					{
						for (int i = 0; i < orderList.Count; i++)
						{
							strTemp = (string)orderList[i];
							if (strTemp == "#")
							{
								orderList.RemoveAt(i);
								break;
							}
						}
						orderList.Insert(0, "#");
						isNumberFirst = true;
					}

					HighlightIndex = 0;
					HilightedPart = "Number";
					Invalidate();
					this.ResetButton.Enabled = true;
				}
		}

		/// <summary>
		/// CheckedChanged fires for both buttons of the group when the choice changes, and only the
		/// newly checked one does any work. Nothing happens before the first parts have been drawn.
		/// The handler loads the current part's entries from the shipping-paper file, records its
		/// name in HilightedPart and sets HighlightIndex to 0, so the repaint returns the highlight
		/// to the same part.
		/// </summary>
		private void ShippingPaperRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.HighlightsArray.Count > 0)
			{
				PartStruct part = (PartStruct)HighlightsArray[this.HighlightIndex];
				if (ShippingPaperRadioButton.Checked)
				{
					this.index = 0;
					this.CFRFileName = "PritaVia.CFRPartShippingPapers.dat";
					this.CFRArray.Clear();
					this.GetCFR(part, part.PartName);
					this.HilightedPart = part.PartName;
					this.ShowButton.Visible = true;
					HighlightIndex = 0;
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Same as the shipping-paper handler but with the marking file; ShowButton is hidden, so
		/// parts cannot be moved in this view.
		/// </summary>
		private void MarkingRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.HighlightsArray.Count > 0)
			{
				PartStruct part = (PartStruct)HighlightsArray[this.HighlightIndex];
				if (MarkingRadioButton.Checked)
				{
					this.index = 0;
					this.CFRFileName = "PritaVia.CFRPartContainer.dat";
					this.CFRArray.Clear();
					this.GetCFR(part, part.PartName);
					this.HilightedPart = part.PartName;
					this.ShowButton.Visible = false;
					HighlightIndex = 0;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Entering the label view clears the text and paging and turns off the buttons that act on
		/// word parts; the repaint then goes through DisplayLabel. Leaving it turns them back on,
		/// and the newly checked button's handler does the redraw.
		/// </summary>
		private void LabelingRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LabelingRadioButton.Checked)
			{
				this.index = 0;
				this.CFRArray.Clear();
				this.xOfyLabel.Text = "";
				this.NextButton.Enabled = false;
				this.PreviousButton.Enabled = false;
				this.CFRTextBox.Text = "";
				this.LabelXPos = 0;
				this.Invalidate();
				this.NextHighlightButton.Enabled = false;
				this.ShowButton.Enabled = false;
				this.ResetButton.Enabled = false;
			}
			else if (!LabelingRadioButton.Checked)
			{
				this.NextHighlightButton.Enabled = true;
				this.ShowButton.Enabled = true;
				this.ResetButton.Enabled = true;
			}
		}

		/// <summary>
		/// Draws one bitmap per label from GetLabelList, left to right in 100-pixel slots, then
		/// extra images for liquids and marine pollutants. It also fills CFRArray with fixed texts
		/// that belong to the drawn labels. Bulk entries use the wide images with an ID box when
		/// the label is the primary class, and limited quantities take a separate path.
		/// </summary>
		private void DisplayLabel(Graphics g)
		{
			this.CFRArray.Clear();
			this.LabelXPos = 0; // for Placement: POISON_GAS
			string placardID = null;
			string label = null;
			string str = null;
			string[] labelArray = GetLabelList(hm);
			// Non-limited-quantity path. The loop header adds 100 to LabelXPos after every label,
			// whether or not a bitmap was drawn for it.
			if (labelArray.Length > 0 && !hm.LimitedQuantity)
			{
				for (int j=0; j < labelArray.Length; this.LabelXPos += 100, j++)
				{
					label = labelArray[j];
					// Explosive labels are matched on their first three characters or on a bare
					// "1", so "1.4" and "1.4S" both give the 1.4 image. ClassID is passed so
					// DrawLabel can add its fourth character.
					if (label.StartsWith("1"))
					{
						if (label.Length >= 3)
						{
							str = label.Substring(0, 3);
						}
						else if (label.Length == 1)
						{
							str = label.Trim().ToUpper();
						}
						switch(str.ToUpper())
						{
							case "1.1":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.2":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.3":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.4":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_1.4_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.5":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_1.5_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.6":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_1.6_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1":
								this.DrawLabel(g, "PritaVia.EXPLOSIVE_LABEL.bmp", false, hm.Hm.ClassID);
								break;
						}
					}
					else
					{
						switch(label.ToUpper())
						{
							case "2.1":
								// The wide image with the ID box is used only for a bulk entry and
								// only for the primary label; subsidiary labels keep the normal
								// image.
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_GAS_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_GAS_LABEL.bmp", false, null);
								}
								// Labels of this kind also add two fixed texts to the paging list.
								this.CFRArray.Add(this._172_400a_a_1);
								this.CFRArray.Add(this._172_402_g_1);
								break;
							case "2.2":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.NON_FLAMMABLE_GAS_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.NON_FLAMMABLE_GAS_LABEL.bmp", false, null);
								}
								break;
							case "2.3":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.POISON_GAS_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.POISON_GAS_2_LABEL.bmp", false, null);
								}
								break;
							case "3":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_LABEL.bmp", false, null);
								}
								break;
							case "4.1":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_SOLID_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_SOLID_LABEL.bmp", false, null);
								}
								break;
							case "4.2":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.SPONTANEOUSLY_COMBUSTIBLE_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.SPONTANEOUSLY_COMBUSTIBLE_LABEL.bmp", false, null);
								}
								break;
							case "4.3":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.DANGEROUS_WHEN_WET_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.DANGEROUS_WHEN_WET_LABEL.bmp", false, null);
								}
								break;
							case "5.1":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.OXIDIZER_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.OXIDIZER_LABEL.bmp", false, null);
								}
								break;
							case "5.2":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									placardID = null;
									this.DrawLabel(g, "PritaVia.ORGANIC_PEROXIDE_WID.bmp", true, null);
									Font myFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
									SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
									// Two organic peroxide images are drawn, one 120 pixels below
									// the other with "OR" between them. LabelYPos is set back to 0 so
									// later labels stay on the top row.
									g.DrawString("OR", myFont,b, this.LabelXPos + 35, this.LabelYPos + 100);
									this.LabelYPos = 120;
									this.DrawLabel(g, "PritaVia.ORGANIC_PEROXIDE_NEW_WID.bmp", false, null);
									// A six-character ID has its last four characters drawn on the
									// second image, at a fixed x of 30.
									if (hm.Hm.ID.Length == 6)
									{
										placardID = hm.Hm.ID.Substring(2,4);
										g.DrawString(placardID, myFont,b, 30, this.LabelYPos + 40);
									}
									this.LabelYPos = 0;
									myFont.Dispose();
									b.Dispose();
								}
								else
								{
									this.DrawLabel(g, "PritaVia.ORGANIC_PEROXIDE_LABEL.bmp", false, null);
									Font myFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
									SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
									g.DrawString("OR", myFont,b, this.LabelXPos + 35, this.LabelYPos + 100);
									myFont.Dispose();
									b.Dispose();
									this.LabelYPos = 120;
									this.DrawLabel(g, "PritaVia.ORGANIC_PEROXIDE_LABEL_NEW.bmp", false, null);
									// this seems needed inside this switch statement
									this.LabelYPos = 0;
								}
								break;
							case "6.1":
								// With no PIH value, or with "5" when IsFivePIH is not set, the
								// poison label and its two texts are used. PIH "1" to "4", or "5"
								// with IsFivePIH, use the PIH images instead, and any other PIH
								// value draws nothing in this slot.
								if (hm.PIH == "" || hm.PIH == null || (hm.PIH == "5" && !hm.IsFivePIH))
								{
									if(this.hm.Bulk && label == hm.Hm.ClassID)
									{
										this.DrawLabel(g, "PritaVia.POISON_WID.bmp", true, null);
									}
									else
									{
										this.DrawLabel(g, "PritaVia.POISON_LABEL.bmp", false, null);
									}
									this.CFRArray.Add(_172_430_b);
									this.CFRArray.Add(this._172_313_b);
								}
								else if (
									((hm.PIH == "1")) ||
									((hm.PIH == "2")) ||
									((hm.PIH == "3")) ||
									((hm.PIH == "4")) ||
									((hm.PIH == "5") && hm.IsFivePIH))
								{
									if(this.hm.Bulk && label == hm.Hm.ClassID)
									{
										this.DrawLabel(g, "PritaVia.PIH_WID.bmp", true, null);
									}
									else
									{
										this.DrawLabel(g, "PritaVia.POISON_GAS_6_LABEL.bmp", false, null);
									}
								}
								break;
							case "7":
								
								// All three radioactive images are drawn 100 pixels apart, which
								// leaves LabelXPos 300 further on before the loop adds its own
								// 100.
								this.DrawLabel(g, "PritaVia.RADIOACTIVE_1_LABEL.bmp", false, null);
								this.LabelXPos += 100;
								this.DrawLabel(g, "PritaVia.RADIOACTIVE_2_LABEL.bmp", false, null);
								this.LabelXPos += 100;
								this.DrawLabel(g, "PritaVia.RADIOACTIVE_3_LABEL.bmp", false, null);
								this.LabelXPos += 100;
								Font myFont2 = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
								SolidBrush b2 = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
								// The note is drawn at a fixed spot below the first row.
								g.DrawString("Package should display one of these labels", myFont2,b2, 0, 120);
								myFont2.Dispose();
								b2.Dispose();
								break;
							case "EMPTY":
								this.DrawLabel(g, "PritaVia.EMPTY_LABEL.bmp", false, null);
								break;
							case "8":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.CORROSIVE_WID.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.CORROSIVE_LABEL.bmp", false, null);
								}
								break;
							// For "COMB LIQ" only the bulk primary case draws an image.
							case "COMB LIQ":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.FLAMMABLE_WID.bmp", true, null);
								}
								break;
							case "9":
								if(this.hm.Bulk && label == hm.Hm.ClassID)
								{
									this.DrawLabel(g, "PritaVia.CLASS_9.bmp", true, null);
								}
								else
								{
									this.DrawLabel(g, "PritaVia.CLASS_9_LABEL.bmp", false, null);
								}
								break;
							// Any unmatched label, an empty one included, draws this note at the
							// top-left corner.
							default:
							{
								Font myFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
								SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
								g.DrawString("No label required", myFont,b, 0, 0);
								myFont.Dispose();
								b.Dispose();
								break;
							}
						}
					}
				}
				// The extra images take the next free slot and advance LabelXPos by 100
				// themselves.
				if (this.hm.Liquid && !this.hm.Bulk)
				{
					this.DrawLabel(g, "PritaVia.Arrow.bmp", false, null);
					this.LabelXPos += 100;
					this.CFRArray.Add(this._172_312_a);
				}
				if (this.hm.Water && !this.hm.Bulk && this.hm.MarinePollutant)
				{
					this.DrawLabel(g, "PritaVia.MARINE_POLLUTANT_LABEL.bmp", false, null);
					this.LabelXPos += 100;
				}
				else if (this.hm.Bulk && this.hm.MarinePollutant)
				{
					this.DrawLabel(g, "PritaVia.MARINE_POLLUTANT_LABEL.bmp", false, null);
					this.LabelXPos += 100;
				}
				// A bulk entry with a six-character ID gets a note built from ClassName and the
				// last four characters of the ID.
				if (this.hm.Bulk) 
				{
					placardID = null;
					if (hm.Hm.ID.Length == 6)
					{
						placardID = hm.Hm.ID.Substring(2,4);
						string tempStr = null;
						tempStr = "A normal ";
						tempStr += hm.ClassName;
						tempStr += " placard ";
						tempStr += " and an orange panel with the ID ";
						tempStr += placardID;
						tempStr += " may be used in place of the placard with ID.";
						this.CFRArray.Add(tempStr);
					}
				}
			} // end regular label
			else if (labelArray.Length > 0 && this.hm.LimitedQuantity)
			{
				// Limited quantities get a label only for 6.1 with PG "III". wasDrawn stays true
				// until that label is drawn, and while it is true the note is written instead.
				bool wasDrawn = true;
				for (int i = 0; i < labelArray.Length; i++)
				{
					label = labelArray[i];
					if (label == "6.1" && hm.Hm.PG == "III")
					{
						this.DrawLabel (g, "PritaVia.POISON_LABEL.bmp", false, null);
						wasDrawn = false;
						break;
					}
				}
				if (wasDrawn)
				{
					Font myFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
					SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					g.DrawString("No label required", myFont,b, 0, 0);
					myFont.Dispose();
					b.Dispose();
				}
			}
			// Shows the first collected text and sets up paging the same way GetCFR does.
			if (this.CFRArray.Count > 0)
			{
				this.CFRTextBox.Text = CFRArray[index].ToString();
			}
			else if (this.CFRArray.Count == 0)
			{
				this.CFRTextBox.Text = "";
			}
			this.numOfEntries = CFRArray.Count;
			this.xOfyLabel.Text = (index + 1).ToString() + " of " + CFRArray.Count.ToString();
			this.PreviousButton.Enabled =  false;
			if (CFRArray.Count > 1)
			{
				this.NextButton.Enabled = true;
			}
			else if (CFRArray.Count == 1)
			{
				this.NextButton.Enabled = false;
			}
		}

		/// <summary>
		/// blk draws the ID in a white box on bulk images. classID carries the explosive class ID
		/// used for the compatibility letter.
		/// </summary>
		private void DrawLabel(Graphics g, string labelFile, bool blk, string classID)
		{
			Bitmap image;
			Assembly asmb = this.GetType().Assembly;
			// labelFile must name a bitmap embedded in this assembly.
			Stream stream = asmb.GetManifestResourceStream(labelFile);
			image = new Bitmap(stream);
			// The image's top-left corner is placed at the current LabelXPos and LabelYPos.
			g.DrawImage(image, this.LabelXPos, this.LabelYPos);
			if (blk)
			{
				SolidBrush whiteB = new SolidBrush(Color.White);
				// The white box and the ID use fixed form coordinates, not offsets from LabelXPos.
				// The first two characters of the ID are dropped, so "AB1234" is shown as "1234".
				g.FillRectangle(whiteB, 26, 42, 48, 25);
				whiteB.Dispose();
				string placardID = hm.Hm.ID;
				placardID = placardID.Remove(0, 2);
				Font myFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold);
				SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				g.DrawString(placardID, myFont,b, 30, 46);
				myFont.Dispose();
				b.Dispose();
			}
			// Only a four-character classID adds a letter, its fourth character: "1.1D" draws "D"
			// 40 pixels right of the image's left edge.
			if (classID != null && classID.Length == 4)
			{
				string groupLetter = classID.Substring(3,1);
				Font myFont = new System.Drawing.Font("Arial", 15, System.Drawing.FontStyle.Bold);
				SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				g.DrawString(groupLetter, myFont,b, this.LabelXPos + 40, 56);
				myFont.Dispose();
				b.Dispose();
			}
			
			// The stream and the bitmap are released once the image has been drawn.
			stream.Close();
			image.Dispose();
		}
	}
}
