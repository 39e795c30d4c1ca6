/*
 * Main form of the program. The constructor builds the controls, a set of regulation message
 * strings and two lookup grids parsed from '|'-separated text. The Load handler then sets the
 * title from a registry value, reads the embedded table into HMTableList and opens a load file
 * named on the command line. Toolbar buttons are reached by index, so their order in
 * InitializeComponent is tied to the Load code. GetHMFile must run before OnSelectedIDNumber,
 * which searches HMTableList and passes a single match on to AddToSelectedHMList.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace PritaVia
{
    public partial class ZalbeRo : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only when disposing is true, which also disposes the
            // image lists created with it; on the finalizer path only the base class runs.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

		//Declare Variables
		private ArrayList HMTableList = new ArrayList();
		/// <summary>
		/// Starts null; OnSelectedIDNumber rejects only the empty string.
		/// </summary>
		private string  SelectedIdentificationNumber;
		public ArrayList WarningsList = new ArrayList();
		private ArrayList ExplosiveOneContainer = new ArrayList();
		private ArrayList ExplosiveTwoContainer = new ArrayList();
		private ArrayList ExplosiveThreeContainer = new ArrayList();
		private ArrayList ExplosiveFourContainer = new ArrayList();
		private ArrayList ExplosiveFiveContainer = new ArrayList();
		private ArrayList ExplosiveSixContainer = new ArrayList();
		private ArrayList FlammableContainer = new ArrayList();
		private ArrayList FlammableSolidContainer = new ArrayList();
		private ArrayList CombustibleContainer = new ArrayList();
		private ArrayList SpontaneouslyCombustibleContainer = new ArrayList();
		private ArrayList DangerousWhenWetContainer = new ArrayList();
		private ArrayList FlammableGasContainer = new ArrayList();
		private ArrayList NonFlammableGasContainer = new ArrayList();
		private ArrayList OxygenContainer = new ArrayList();
		private ArrayList PoisonGasContainer = new ArrayList();
		private ArrayList OxidizerContainer = new ArrayList();
		private ArrayList OrganicPeroxideContainer = new ArrayList();
		private ArrayList OrganicPeroxideTableIContainer = new ArrayList();
		private ArrayList PIHContainer = new ArrayList();
		private ArrayList PoisonContainer = new ArrayList();
		private ArrayList PoisonPGIIIContainer = new ArrayList();
		private ArrayList RadioActiveContainer = new ArrayList();
		private ArrayList CorrosiveContainer = new ArrayList();
        private ArrayList Class_9_Container = new ArrayList();
		private ArrayList SubsidiaryContainer = new ArrayList();
		private ArrayList SubAndTableIWithSubContainer = new ArrayList();
		private ArrayList SubAndTableIContainer = new ArrayList();
		private ArrayList DangerousContainer = new ArrayList();
		public ArrayList ClassList = new ArrayList();
		public ArrayList PGList = new ArrayList();
		public ArrayList PoisonZoneList = new ArrayList();
		public ArrayList ProperNameList = new ArrayList();
		public ArrayList SelectedHMList = new ArrayList();
		ArrayList g_HMList = new ArrayList();
		ArrayList g_PlacardList = new ArrayList();
		ArrayList g_PlacardPosList = new ArrayList();
		Point g_PNextPlacardPos;
		Rectangle IDRect;
		int g_NumOfPlacardsAccross;
		int g_scrollPos;
		bool IsSelectedRectDrawn = false;
		Point SelectedRect;
		string FileFullPath;
		int PrintPlacardIndex;
		int PrintHMListIndex;
		int PrintWarningsIndex;
		bool done = false;
		ArrayList TableIIOver = new ArrayList();
		ArrayList ZoneB2Over = new ArrayList();
		ArrayList ZoneA2Over = new ArrayList();
		ArrayList AlternatePlcrdList = new ArrayList();
		ArrayList MirrorAltrntImageList = new ArrayList();
		ArrayList Zone2Array = new ArrayList();
		string ZoneOverID;
		string ZoneOverClass;
		bool ZoneOverSameFacilityAsked;
		bool ZoneOverSameFacility;

		private System.Windows.Forms.TreeView PlacardTreeView;
		private System.Windows.Forms.VScrollBar PlacardingvScrollBar;
		private System.Windows.Forms.Label NoPlcrdngRqrdMsg;
		private System.Windows.Forms.TreeView HMTreeView;
		private System.Windows.Forms.ImageList ButtonImageList;
		private System.Windows.Forms.ToolBar ZalbeRoToolBar;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.ToolBarButton info;
		private System.Windows.Forms.ToolBarButton LoadHM;
		private System.Windows.Forms.ToolBarButton Edit;
		private System.Windows.Forms.TextBox WarningsTextBox;
		private System.Windows.Forms.TreeView AlternatePlacardTreeView;
		private System.Windows.Forms.ImageList AlternatePlacardImageList;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label AlternatePlacardLabel;
	    
        string _172_203_i;
		string _173_150_f;
		string _172_504_f_3;
        string _172_202_a_2_ii;
        string _172_500_b_6;
        string _177_848_c;
        string _173_150_f_2;
        string _173_320_a;
        string _172_322_b_1_2;
        ArrayList MSGAndWARNINGLIST;
		private System.Windows.Forms.ToolBarButton HMTable;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolBarButton NewLoad;
		private System.Windows.Forms.ToolBarButton DeleteLoad;
		private System.Windows.Forms.ToolBarButton SaveLoad;
		private System.Windows.Forms.ToolBarButton OpenLoad;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.ToolBarButton PrintLoad;
		private System.Windows.Forms.ToolBarButton ClipBoard;
		private System.Windows.Forms.Label LoadName;
	    
        /// <summary>
        /// Both fields are overwritten by each GetArgumentLoadFileName call: args holds the whole
        /// command line, and eachArg holds the backslash-split pieces of the argument being
        /// checked.
        /// </summary>
        string [] args;
		string [] eachArg;
		DateTime TrialDate;
		TimeSpan TrialSpan;
		bool good;
		/// <summary>
		/// Filled in the constructor; cell [i, j] is the j-th '|'-separated piece of segregation
		/// row i, and it is "" where nothing stands between two bars.
		/// </summary>
		private string [,] SegregationTable = new string [20,20];
		private System.Windows.Forms.ToolBarButton Help;
		private System.Windows.Forms.ToolBarButton BillOfLading;
		private System.Windows.Forms.ToolBarButton Internet;
		private System.Windows.Forms.ToolBarButton Glossary;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ToolBarButton Buy;
		/// <summary>
		/// A 13 by 13 grid filled the same way from the explosive rows; every cell stays a string
		/// such as "X", "4", "4.5" or "".
		/// </summary>
		private string [,] ExplosiveSegTable = new string[13,13];
		
		/// <summary>
		/// Builds the form, the regulation messages and the 177.848 segregation tables. Table
		/// rows are in the index order of ClassToIndex (0..19) and ClassToIndexX (groups A..S).
		/// </summary>
		public ZalbeRo()
		{
			// Sets the title "zalbero 2008 trial version", which is still shown if the registry
			// read in the Load handler throws.
			InitializeComponent();
			MSGAndWARNINGLIST = new ArrayList();
			// Only the size is set; because IDRect is a Rectangle field, its location stays at 0,0
			// until it is assigned.
			IDRect.Size = new Size(48, 25);

			_172_203_i = "172.203(i)...for transportation by water, the shipping paper must also show the type and number of packages, the gross weight of each type of package and, for a Class 3 material, its flash point.";
			_173_150_f = "173.150(f)(1)...a flammable liquid with a flash point at or above 38 C (100 F) may be reclassed as a combustible liquid. This does not apply to transportation by vessel or aircraft.";
			_173_150_f_2 = "173.150(f)(2)...the requirements of this subchapter do not apply to a combustible liquid in a non-bulk packaging unless it is a hazardous substance, a hazardous waste or a marine pollutant.";
			_172_504_f_3 = "172.504(f)(3)...a NON-FLAMMABLE GAS placard is not required on a transport vehicle that contains non-flammable gas if it also contains flammable gas or oxygen and is placarded FLAMMABLE GAS or OXYGEN.";
			_172_202_a_2_ii = "172.202...the hazard class need not be included in the shipping description of a combustible liquid.";
			_172_500_b_6 = "172.500(b)(6)...placarding does not apply to a combustible liquid in a non-bulk packaging.";
			_177_848_c = "177.848(c)...cyanides, cyanide mixtures or solutions may not be stored, loaded and transported with acids if a mixture of the materials would generate hydrogen cyanide.";
			_173_320_a = "173.320(a)...atmospheric gases and helium as cryogenic liquids in Dewar flasks, insulated cylinders or insulated packagings that keep the pressure at or below 25.3 psig are excepted, apart from the listed conditions.";
			_172_322_b_1_2 = "172.322(b)(1)-(2)...a bulk packaging containing a marine pollutant must be marked MARINE POLLUTANT on two opposing sides if under 3,785 L (1,000 gallons), or on each end and each side if 3,785 L or more.";

			// 177.848(d): one row per ClassToIndex index, cells separated by '|'.
			string [] segregation = {
				"|||||||||||||||||||",
				"|*|*|*|*|*|X|X|X|X|X|X|X|X|X|X|X|X|X|",
				"|*|*|*|*|*|X||X|X|X||X|X|X|X|X||X|",
				"|*|*|*|*|*|O||O|O|O||O||||O||O|",
				"|*|*|*|*|*|X|X|X|X|X|X|X|X|X|X|X|X|X|",
				"|*|*|*|*|*||||||||||||||",
				"|X|X|O|X||||X|O|||||||O|O||",
				"|X|||X|||||||||||||||",
				"|X|X|O|X||X||||X|X|X|X|X|X|||X|",
				"|X|X|O|X||O||||O|O|O|O|O|O|||O|",
				"|X|X|O|X||||X|O|||||O||X|||",
				"|X|||X||||X|O|||||||X||O|",
				"|X|X|O|X||||X|O|||||||X||X|",
				"|X|X||X||||X|O|||||||X||O|",
				"|X|X||X||||X|O|O||||||X||O|",
				"|X|X||X||||X|O|||||||X||O|",
				"|X|X|O|X||O||||X|X|X|X|X|X|||X|",
				"|X|||X||O|||||||||||||",
				"|X|X|O|X||||X|O||O|X|O|O|O|X|||",
				"|||||||||||||||||||"};
			// 177.848(f) compatibility table, groups A B C D E F G H J K L N S.
			string [] explosive = {
				"|X|X|X|X|X|X|X|X|X|X|X|X",
				"X||X|4|X|X|X|X|X|X|X|X|4.5",
				"X|X||2|2|X|6|X|X|X|X|3|4.5",
				"X|4|2||2|X|6|X|X|X|X|3|4.5",
				"X|X|2|2||X|6|X|X|X|X|3|4.5",
				"X|X|X|X|X||X|X|X|X|X|X|4.5",
				"X|X|6|6|6|X||X|X|X|X|X|4.5",
				"X|X|X|X|X|X|X||X|X|X|X|4.5",
				"X|X|X|X|X|X|X|X||X|X|X|4.5",
				"X|X|X|X|X|X|X|X|X||X|X|4.5",
				"X|X|X|X|X|X|X|X|X|X|1|X|X",
				"X|X|3|3|3|X|X|X|X|X|X||4.5",
				"X|4.5|4.5|4.5|4.5|4.5|4.5|4.5|4.5|4.5|X|4.5|"};
			// Each row must split into at least 20 pieces, or cells[j] throws. The leading bar
			// makes piece 0 empty, so row 1 gives [1,0] = "" and [1,1] = "*", and row 6 gives
			// [6,3] = "O".
			for (int i = 0; i < 20; i++)
			{
				string [] cells = segregation[i].Split('|');
				for (int j = 0; j < 20; j++)
					SegregationTable[i, j] = cells[j];
			}
			// Explosive rows 1 to 12 have no leading bar, so piece 0 is a real cell. Row 1
			// "X||X|4|..." gives [1,0] = "X", [1,1] = "" and [1,3] = "4". Each row needs at least
			// 13 pieces.
			for (int i = 0; i < 13; i++)
			{
				string [] cells = explosive[i].Split('|');
				for (int j = 0; j < 13; j++)
					ExplosiveSegTable[i, j] = cells[j];
			}
		}

		/// <summary>
		/// The AddRange order of the toolbar buttons fixes the indexes the Load handler uses: 0
		/// LoadHM, 1 Delete, 2 Edit, 3 info, 6 OpenLoad, 8 DeleteLoad, 10 ClipBoard, 15 Buy.
		/// Inserting a button shifts those indexes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZalbeRo));
			this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
			this.HMTreeView = new System.Windows.Forms.TreeView();
			this.PlacardingvScrollBar = new System.Windows.Forms.VScrollBar();
			this.PlacardTreeView = new System.Windows.Forms.TreeView();
			this.NoPlcrdngRqrdMsg = new System.Windows.Forms.Label();
			this.ZalbeRoToolBar = new System.Windows.Forms.ToolBar();
			this.LoadHM = new System.Windows.Forms.ToolBarButton();
			this.Delete = new System.Windows.Forms.ToolBarButton();
			this.Edit = new System.Windows.Forms.ToolBarButton();
			this.info = new System.Windows.Forms.ToolBarButton();
			this.HMTable = new System.Windows.Forms.ToolBarButton();
			this.SaveLoad = new System.Windows.Forms.ToolBarButton();
			this.OpenLoad = new System.Windows.Forms.ToolBarButton();
			this.NewLoad = new System.Windows.Forms.ToolBarButton();
			this.DeleteLoad = new System.Windows.Forms.ToolBarButton();
			this.PrintLoad = new System.Windows.Forms.ToolBarButton();
			this.ClipBoard = new System.Windows.Forms.ToolBarButton();
			this.Help = new System.Windows.Forms.ToolBarButton();
			this.BillOfLading = new System.Windows.Forms.ToolBarButton();
			this.Internet = new System.Windows.Forms.ToolBarButton();
			this.Glossary = new System.Windows.Forms.ToolBarButton();
			this.Buy = new System.Windows.Forms.ToolBarButton();
			this.WarningsTextBox = new System.Windows.Forms.TextBox();
			this.AlternatePlacardTreeView = new System.Windows.Forms.TreeView();
			this.AlternatePlacardImageList = new System.Windows.Forms.ImageList(this.components);
			this.AlternatePlacardLabel = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.LoadName = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// ButtonImageList
			// 
			this.ButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ButtonImageList.ImageSize = new System.Drawing.Size(48, 48);
			this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
			this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HMTreeView
			// 
			this.HMTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.HMTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.HMTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMTreeView.ForeColor = System.Drawing.Color.SlateBlue;
			this.HMTreeView.HotTracking = true;
			this.HMTreeView.ImageIndex = -1;
			this.HMTreeView.Location = new System.Drawing.Point(8, 88);
			this.HMTreeView.Name = "HMTreeView";
			this.HMTreeView.SelectedImageIndex = -1;
			this.HMTreeView.Size = new System.Drawing.Size(792, 112);
			this.HMTreeView.TabIndex = 2;
			this.HMTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HMTreeView_AfterSelect);
			this.HMTreeView.Leave += new System.EventHandler(this.HMTreeView_Leave);
			this.HMTreeView.Enter += new System.EventHandler(this.HMTreeView_Enter);
			// 
			// PlacardingvScrollBar
			// 
			this.PlacardingvScrollBar.BackColor = System.Drawing.Color.White;
			this.PlacardingvScrollBar.LargeChange = 1;
			this.PlacardingvScrollBar.Location = new System.Drawing.Point(232, 200);
			this.PlacardingvScrollBar.Maximum = 0;
			this.PlacardingvScrollBar.Name = "PlacardingvScrollBar";
			this.PlacardingvScrollBar.Size = new System.Drawing.Size(16, 200);
			this.PlacardingvScrollBar.TabIndex = 4;
			this.PlacardingvScrollBar.Visible = false;
			this.PlacardingvScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PlacardingvScrollBar_Scroll);
			// 
			// PlacardTreeView
			// 
			this.PlacardTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.PlacardTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.PlacardTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PlacardTreeView.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.PlacardTreeView.HotTracking = true;
			this.PlacardTreeView.ImageIndex = -1;
			this.PlacardTreeView.Location = new System.Drawing.Point(256, 208);
			this.PlacardTreeView.Name = "PlacardTreeView";
			this.PlacardTreeView.SelectedImageIndex = -1;
			this.PlacardTreeView.Size = new System.Drawing.Size(368, 192);
			this.PlacardTreeView.TabIndex = 6;
			// 
			// NoPlcrdngRqrdMsg
			// 
			this.NoPlcrdngRqrdMsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.NoPlcrdngRqrdMsg.ForeColor = System.Drawing.Color.Red;
			this.NoPlcrdngRqrdMsg.Location = new System.Drawing.Point(40, 416);
			this.NoPlcrdngRqrdMsg.Name = "NoPlcrdngRqrdMsg";
			this.NoPlcrdngRqrdMsg.Size = new System.Drawing.Size(176, 24);
			this.NoPlcrdngRqrdMsg.TabIndex = 8;
			this.NoPlcrdngRqrdMsg.Text = "No Placarding Required";
			// 
			// ZalbeRoToolBar
			// 
			this.ZalbeRoToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ZalbeRoToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.LoadHM,
																								this.Delete,
																								this.Edit,
																								this.info,
																								this.HMTable,
																								this.SaveLoad,
																								this.OpenLoad,
																								this.NewLoad,
																								this.DeleteLoad,
																								this.PrintLoad,
																								this.ClipBoard,
																								this.Help,
																								this.BillOfLading,
																								this.Internet,
																								this.Glossary,
																								this.Buy});
			this.ZalbeRoToolBar.Divider = false;
			this.ZalbeRoToolBar.DropDownArrows = true;
			this.ZalbeRoToolBar.ImageList = this.ButtonImageList;
			this.ZalbeRoToolBar.Location = new System.Drawing.Point(0, 0);
			this.ZalbeRoToolBar.Name = "ZalbeRoToolBar";
			this.ZalbeRoToolBar.ShowToolTips = true;
			this.ZalbeRoToolBar.Size = new System.Drawing.Size(804, 58);
			this.ZalbeRoToolBar.TabIndex = 9;
			this.ZalbeRoToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ZalbeRoToolBar_ButtonClick);
			// 
			// LoadHM
			// 
			this.LoadHM.ImageIndex = 1;
			this.LoadHM.ToolTipText = "Load HM";
			this.LoadHM.Visible = false;
			// 
			// Delete
			// 
			this.Delete.ImageIndex = 0;
			this.Delete.ToolTipText = "Delete Selected HM";
			this.Delete.Visible = false;
			// 
			// Edit
			// 
			this.Edit.ImageIndex = 5;
			this.Edit.ToolTipText = "Edit Weight";
			this.Edit.Visible = false;
			// 
			// info
			// 
			this.info.ImageIndex = 4;
			this.info.ToolTipText = "CFR Information";
			this.info.Visible = false;
			// 
			// HMTable
			// 
			this.HMTable.ImageIndex = 9;
			this.HMTable.ToolTipText = "Haz Mat Table";
			// 
			// SaveLoad
			// 
			this.SaveLoad.ImageIndex = 8;
			this.SaveLoad.ToolTipText = "Save Load";
			// 
			// OpenLoad
			// 
			this.OpenLoad.ImageIndex = 10;
			this.OpenLoad.ToolTipText = "Open Load";
			// 
			// NewLoad
			// 
			this.NewLoad.ImageIndex = 7;
			this.NewLoad.ToolTipText = "New Load";
			// 
			// DeleteLoad
			// 
			this.DeleteLoad.ImageIndex = 6;
			this.DeleteLoad.ToolTipText = "Delete Load";
			this.DeleteLoad.Visible = false;
			// 
			// PrintLoad
			// 
			this.PrintLoad.ImageIndex = 17;
			this.PrintLoad.ToolTipText = "Print Load";
			// 
			// ClipBoard
			// 
			this.ClipBoard.ImageIndex = 12;
			this.ClipBoard.ToolTipText = "Paste HM description onto the Clipboard";
			this.ClipBoard.Visible = false;
			// 
			// Help
			// 
			this.Help.ImageIndex = 13;
			this.Help.ToolTipText = "How to use zalbero";
			// 
			// BillOfLading
			// 
			this.BillOfLading.ImageIndex = 15;
			this.BillOfLading.ToolTipText = "Create BOL";
			// 
			// Internet
			// 
			this.Internet.ImageIndex = 14;
			this.Internet.ToolTipText = "Check for updates and new version";
			// 
			// Glossary
			// 
			this.Glossary.ImageIndex = 16;
			this.Glossary.ToolTipText = "Glossary of terms";
			// 
			// Buy
			// 
			this.Buy.ImageIndex = 18;
			this.Buy.ToolTipText = "Purchase a key to unlock program";
			// 
			// WarningsTextBox
			// 
			this.WarningsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.WarningsTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.WarningsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.WarningsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WarningsTextBox.ForeColor = System.Drawing.Color.Red;
			this.WarningsTextBox.Location = new System.Drawing.Point(8, 448);
			this.WarningsTextBox.Multiline = true;
			this.WarningsTextBox.Name = "WarningsTextBox";
			this.WarningsTextBox.ReadOnly = true;
			this.WarningsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.WarningsTextBox.Size = new System.Drawing.Size(624, 78);
			this.WarningsTextBox.TabIndex = 11;
			this.WarningsTextBox.Text = "";
			// 
			// AlternatePlacardTreeView
			// 
			this.AlternatePlacardTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.AlternatePlacardTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.AlternatePlacardTreeView.ImageList = this.AlternatePlacardImageList;
			this.AlternatePlacardTreeView.Location = new System.Drawing.Point(632, 224);
			this.AlternatePlacardTreeView.Name = "AlternatePlacardTreeView";
			this.AlternatePlacardTreeView.ShowLines = false;
			this.AlternatePlacardTreeView.ShowPlusMinus = false;
			this.AlternatePlacardTreeView.ShowRootLines = false;
			this.AlternatePlacardTreeView.Size = new System.Drawing.Size(168, 302);
			this.AlternatePlacardTreeView.TabIndex = 12;
			this.AlternatePlacardTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AlternatePlacardTreeView_AfterSelect);
			// 
			// AlternatePlacardImageList
			// 
			this.AlternatePlacardImageList.ImageSize = new System.Drawing.Size(80, 80);
			this.AlternatePlacardImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// AlternatePlacardLabel
			// 
			this.AlternatePlacardLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AlternatePlacardLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AlternatePlacardLabel.ForeColor = System.Drawing.Color.Red;
			this.AlternatePlacardLabel.Location = new System.Drawing.Point(632, 208);
			this.AlternatePlacardLabel.Name = "AlternatePlacardLabel";
			this.AlternatePlacardLabel.Size = new System.Drawing.Size(168, 16);
			this.AlternatePlacardLabel.TabIndex = 13;
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Location = new System.Drawing.Point(812, 17);
			this.printPreviewDialog.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog.Visible = false;
			this.printPreviewDialog.Load += new System.EventHandler(this.printPreviewDialog_Load);
			// 
			// LoadName
			// 
			this.LoadName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LoadName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.LoadName.Location = new System.Drawing.Point(8, 64);
			this.LoadName.Name = "LoadName";
			this.LoadName.Size = new System.Drawing.Size(640, 23);
			this.LoadName.TabIndex = 14;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem1,
																					   this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Registration key";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "49 CFR search";
			this.menuItem2.Click += new System.EventHandler(this.cfr_Click);
			// 
			// ZalbeRo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(804, 536);
			this.Controls.Add(this.LoadName);
			this.Controls.Add(this.AlternatePlacardLabel);
			this.Controls.Add(this.AlternatePlacardTreeView);
			this.Controls.Add(this.WarningsTextBox);
			this.Controls.Add(this.ZalbeRoToolBar);
			this.Controls.Add(this.NoPlcrdngRqrdMsg);
			this.Controls.Add(this.PlacardTreeView);
			this.Controls.Add(this.PlacardingvScrollBar);
			this.Controls.Add(this.HMTreeView);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "ZalbeRo";
			this.Text = "zalbero 2008 trial version    ";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZalbeRo_MouseDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ZalbeRo_Closing);
			this.Load += new System.EventHandler(this.ZalbeRo_Load_1);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZalbeRo_Paint);
			this.ResumeLayout(false);

		}
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for common dialogs such
        /// as the open and save file dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new ZalbeRo());
        }

		private void ZalbeRo_Load_1(object sender, System.EventArgs e)
		{
		    
			string loadFilePath = null;
			string Version;
			RegistryKey KeyKey;

			Version = Application.ProductVersion;
			// A missing subkey returns null, and the title then shows locked; OpenSubKey opens the
			// key read-only.
			KeyKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\H4Z3DDHGSDA");
			if (KeyKey == null)
			{
				this.Text = "zalbero 2008 (locked)";
			}
			else
			{
				// The (int) cast throws if "key" is absent (unboxing null) or is not a 32-bit
				// integer. The catch then shows "error", and the title keeps the trial text.
				try
				{
					int b;
					b = 0;
					b = (int)KeyKey.GetValue("key");
				
					// Only the value 1 unlocks; 0, 2 or any other integer shows the locked title.
					if (b != 1)
					{
						Text = "zalbero 2008 (locked)";
						
					}
					else if (b == 1)
					{
						Text = "zalbero 2008 Version " + Application.ProductVersion;
						// Index 15 is Buy; it and the registration menu item are hidden only when
						// the value is 1.
						ZalbeRoToolBar.Buttons[15].Visible = false;
						menuItem1.Visible = false;
							
					}
				
				}
				catch
				{
					MessageBox.Show("error");
				}
				
			}
			
			// GetHMFile appends to HMTableList without clearing it, so calling it a second time
			// would duplicate every row.
			if (! GetHMFile())
			{
				MessageBox.Show(" Error opening file ");
			}
			// Hides Delete, Edit, info and ClipBoard whatever the registry result.
			ZalbeRoToolBar.Buttons[1].Visible = false;
			ZalbeRoToolBar.Buttons[2].Visible = false;
			ZalbeRoToolBar.Buttons[3].Visible = false;
			ZalbeRoToolBar.Buttons[10].Visible = false;
			ZalbeRoToolBar.Focus();
			// Null when no argument names an .ezh file; buttons 0, 6 and 8 then keep their
			// designer visibility.
			loadFilePath = GetArgumentLoadFileName();
			if (loadFilePath != null)
			{
				OpenLoadFileArgument(loadFilePath);
				LoadPlacards();
				GetMessages();
				ZalbeRoToolBar.Buttons[0].Visible = true;
				ZalbeRoToolBar.Buttons[6].Visible = true;
				ZalbeRoToolBar.Buttons[8].Visible = true;
			}
			
		}
		/// <summary>
		/// Returns the first command-line argument, args[0] included, that has any
		/// backslash-separated piece ending in ".ezh", minus trailing backslashes. It returns null
		/// if none matches or the scan throws. The match is case-sensitive, and the piece need not
		/// be last, so C:\x.ezh\y returns C:\x.ezh\y.
		/// </summary>
		public string GetArgumentLoadFileName()
		{
			
			string loadFilePath = null;
			string pathPart;

			
			try
			{

				args = Environment.GetCommandLineArgs();
				for(int i = 0; i < args.Length; i++)
				{
					eachArg = args[i].Split('\\');
					for (int j = 0; j < eachArg.Length; j++)
					{
						pathPart = eachArg[j];
						if (pathPart.EndsWith(".ezh") == true)
						{
							// For example, C:\loads\a.ezh is rebuilt here as "C:\loads\a.ezh\" and
							// the trim below drops the trailing backslash. Leading backslashes, as
							// in \\server\share\a.ezh, are kept.
							for (int k = 0; k < eachArg.Length; k++)
							{
								
								loadFilePath = loadFilePath + eachArg[k] + '\\';
														
							}
							loadFilePath = loadFilePath.TrimEnd('\\');
							return loadFilePath;
						}
					}
				}
		                                             
			}
			catch
			{
				return null;
			}
			
			return null;
		
		}
		/// <summary>
		/// Reads each line of the embedded resource into one HM appended to HMTableList, and
		/// returns true when it finishes. A missing resource gives a null stream, and the
		/// StreamReader constructor then throws ArgumentNullException.
		/// </summary>
		public bool GetHMFile()
		{
			string Line;
			
			
			System.Reflection.Assembly myAssembly = this.GetType().Assembly;
			System.IO.Stream myStream = myAssembly.GetManifestResourceStream("PritaVia.cfr.dat");
			StreamReader input = new StreamReader(myStream);
			
			while ((Line = input.ReadLine()) != null)
			{
				// Fixed-width columns, in the order of the HM constructor: 0-7 symbols, 8-457
				// shipping name, 458-472 class, 473-482 ID, 483-487 packing group, 488-517 labels,
				// 518-607 special provisions. A line shorter than 608 characters makes Substring throw.
				string Symbols = Line.Substring(0, 8);
				string ShippingName = Line.Substring(8, 450);
				string ClassID = Line.Substring(458, 15);
				string ID = Line.Substring(473, 10);
				string PG = Line.Substring(483, 5);
				string Label = Line.Substring(488, 30);
				string Provisions = Line.Substring(518, 90);
				// Trimming removes the column padding, so a class column holding "3" padded to 15
				// characters is stored as "3"; an all-space column becomes "", not null.
				Symbols = Symbols.Trim();
				ShippingName = ShippingName.Trim();
				ClassID = ClassID.Trim();
				ID = ID.Trim();
				PG = PG.Trim();
				Label = Label.Trim();
                Provisions = Provisions.Trim();
				//Add hazmat data to ArrayList
				HMTableList.Add(new HM(Symbols, ShippingName, ClassID, ID, PG, Label, Provisions));
              
			}
			input.Close();
			myStream.Close();
		
			return true;
		}
      
        
		private void OnSelectedIDNumber()
		{
			/*	OnSelectedIDNumber looks through the HMTableList to see if the ID number that is selected
				(SelectedIdentificationNumber) is valid. Once it finds this ID it checks to see if there is more
				than one entry that has the same ID number.  If so it calls function Filter;
				if Filter returns an AL with more than 1 index then the user is directed to the haz mat table to highlight the desired hazmat
				unless it only has one index.  If this is the case then AddToSelectedHMList is called. 
			*/
			ArrayList sameIDList = new ArrayList();
			ArrayList GoodList = new ArrayList();
						
			// Only "" is rejected here; a null ID matches no row, because GetHMFile stores
			// trimmed, non-null strings, and the "Invalid ID number" message follows.
			if (SelectedIdentificationNumber == "")
			{
				MessageBox.Show(" You did not select an ID","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			
			
			// A linear scan of the whole table with exact, case-sensitive matching; matches are
			// kept in table order, so sameIDList[0] is the first row found.
			for (int i = 0; HMTableList.Count > i; i++)
			{
				
				HM hm  = (HM)HMTableList[i];
				if (hm.ID == SelectedIdentificationNumber)
				{
					sameIDList.Add(hm);
					
				}
				
			}
			
			if (sameIDList.Count > 0)
			{
	
				if (sameIDList.Count > 1)
				{
					GoodList = Filter(sameIDList);
					// If Filter returns an empty list, neither branch runs, and the method ends
					// with no message and nothing added.
					if (GoodList.Count > 1)
					{
						MessageBox.Show(@"Please go to the haz mat table to select your ID","zalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					else if (GoodList.Count == 1)
					{
						AddToSelectedHMList((HM)GoodList[0]);
						return;
					}
				}
				else if (sameIDList.Count == 1)
				{
					AddToSelectedHMList((HM)sameIDList[0]);
					return;
				}
			}
			else if (sameIDList.Count == 0)
			{
				MessageBox.Show("Invalid ID number","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			
			
		
		}

    }
}
