using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using Microsoft.Win32;

namespace PritaVia
{
	/// <summary>
	/// Form to create, save, open and print a bill of lading.
	/// </summary>
	public class bol : System.Windows.Forms.Form
	{
        //Main datagrid to show commodities
		private System.Windows.Forms.DataGrid bolDataGrid;
        //datetimepicker to automatically get current date
        private System.Windows.Forms.DateTimePicker bolDateTimePicker;
        /// <summary>
        /// Holds SelectedHM items supplied through SetList. It has no initializer, so SetList must
        /// be called before the form loads; bol_Load and the import button read Count without a
        /// null check.
        /// </summary>
        private System.Collections.ArrayList HMList;
        private System.Windows.Forms.Label ShipLabel;
        private System.Windows.Forms.Label ConsigneeLabel;
        private System.Windows.Forms.Label ShipNameLabel;
        private System.Windows.Forms.Label ConsNameLabel;
        private System.Windows.Forms.Label ShipAddressLabel;
        private System.Windows.Forms.Label ConsAddressLabel;
        private System.Windows.Forms.Label ShipCityStateZipLabel;
        private System.Windows.Forms.Label ConCityStateZipLabel;
        private System.Windows.Forms.TextBox ShipNameTextBox;
        private System.Windows.Forms.TextBox ConsNameTextBox;
        private System.Windows.Forms.TextBox ShipAddressTextBox;
        private System.Windows.Forms.TextBox ConsAddressTextBox;
        private System.Windows.Forms.TextBox ShipCityStateZipTextBox;
        private System.Windows.Forms.TextBox ConsCityStateZipTextBox;
        private System.Windows.Forms.Label ThirdPartyBillingLabel;
        private System.Windows.Forms.TextBox ThirdPartyBillingCityTextBox;
        private System.Windows.Forms.TextBox ThirdPartyBillingAddressTextBox;
        private System.Windows.Forms.TextBox ThirdPartyBillingNameTextBox;
        private System.Windows.Forms.Label ThirdPartyBillingCityStateZipLabel;
        private System.Windows.Forms.Label ThirdPartyBillingAddressLabel;
        private System.Windows.Forms.Label ThirdPartyBillingNameLabel;
        private System.Windows.Forms.Label SpecialInstructionsLabel;
        private System.Windows.Forms.Label FreightChargesLabel;
        private System.Windows.Forms.RadioButton PrepaidRadioButton;
        private System.Windows.Forms.RadioButton CollectRadioButton;
        private System.Windows.Forms.RadioButton ThirdPartyRadioButton;
        /// <summary>
        /// Holds BolCommodity items. The list is bound to the grid and walked by both print loops.
        /// OpenConsTemplateFile replaces the list object, so the grid has to be rebound after that.
        /// </summary>
        private System.Collections.ArrayList ListOfCommodities = new ArrayList();
        private System.Windows.Forms.Button AddCommodityButton;
        private System.Windows.Forms.Button DeleteCommodity;
        private System.Windows.Forms.Label ERNumberLabel;
        private System.Windows.Forms.TextBox ERNumberTextBox;
        private System.Windows.Forms.Button PreviewPrintBOL;
        private System.Drawing.Printing.PrintDocument printBOL;
        private System.Windows.Forms.PrintPreviewDialog PrintPreviewBOLDialog;

        /// <summary>
        /// Shared by PrintBol and GetNumOfPages. Each call replaces them, so their values between
        /// calls carry no meaning.
        /// </summary>
        private Pen pen;
        private Font font;
        private SolidBrush brush;
        //indicates inhalation hazard material
        private int TechText = 0;
        //indicates water reactive and flammable
        private bool WaterFlammableText = false;
        //indicates water
        private bool WaterText = false;
        //indicates radioactivity
        private bool RadioactiveText = false;
        private System.Windows.Forms.TextBox SpecialInstructionsTextBox;

        //more page is true if there is an overflow of information
        private bool morePage = false;
        //shows how many commodities left to print, 
        private int numOfCommoditiesLeftToPrint = 0;
        //index is the index which commodity to start from
        private int index = 0;
        //number of pages to print (starting at one and increasing if there is an over flow of information)
        private int numOfPage = 0;
        /// <summary>
        /// The 1-based page number printed in the header. It is raised each time another page is
        /// requested and reset to 1 before each run.
        /// </summary>
        private int pageIndex = 1;

        //total pieces. allows us to count the total number of pieces loaded
        private int PcTotal = 0;
        //total weight (in lbs)
        private float WeightTotal = 0;
        
        //max number of commodities per page (this can be adjusted to fit the whole bill of lading)
        private int MaxCommodities = 7;
        //stores the technical name for an inhalation hazard
        private string technicalName = null;
        System.Windows.Forms.Label CodLabel;
        private System.Windows.Forms.TextBox CodTextBox;
        //path to a file
        private string FileFullPath = null;
        private System.Windows.Forms.Button ConsAddressesButton;
		
        // Required designer variable.
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Both dialogs serve consignee (.ezc) and template (.ezt) files. Filter is set again
        /// before each use so the previous caller's filter does not carry over.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenConsngAddrssDialog;
        private System.Windows.Forms.SaveFileDialog SaveConsngAddrssDialog;
        private System.Windows.Forms.Button SaveConsButton;
        private System.Windows.Forms.Button SaveTemplateButton;
        private System.Windows.Forms.Button OpenTemplateButton;
        private System.Windows.Forms.Button ImportHazmatsButton;
        private System.Windows.Forms.Label CarrierLabel;
        private System.Windows.Forms.ComboBox CarrierComboBox;
        private System.Windows.Forms.Label ProLabel;
        private System.Windows.Forms.TextBox ProTextBox;
        
		public bol()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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


		#region Windows Form Designer generated code
		/// <summary>
		/// MaxLength values here cap what reaches the printout and the saved files.
		/// PrepaidRadioButton starts checked, so a freight line is printed even if the user never
		/// chooses one. The carrier box accepts free text up to 35 characters besides its sorted
		/// list.
		/// </summary>
		private void InitializeComponent()
		{
            //resources holding the form icons
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(bol));
            this.bolDataGrid = new System.Windows.Forms.DataGrid();
            this.bolDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ShipLabel = new System.Windows.Forms.Label();
            this.ConsigneeLabel = new System.Windows.Forms.Label();
            this.ShipNameLabel = new System.Windows.Forms.Label();
            this.ConsNameLabel = new System.Windows.Forms.Label();
            this.ShipAddressLabel = new System.Windows.Forms.Label();
            this.ConsAddressLabel = new System.Windows.Forms.Label();
            this.ShipCityStateZipLabel = new System.Windows.Forms.Label();
            this.ConCityStateZipLabel = new System.Windows.Forms.Label();
            this.ShipNameTextBox = new System.Windows.Forms.TextBox();
            this.ConsNameTextBox = new System.Windows.Forms.TextBox();
            this.ShipAddressTextBox = new System.Windows.Forms.TextBox();
            this.ConsAddressTextBox = new System.Windows.Forms.TextBox();
            this.ShipCityStateZipTextBox = new System.Windows.Forms.TextBox();
            this.ConsCityStateZipTextBox = new System.Windows.Forms.TextBox();
            this.ThirdPartyBillingLabel = new System.Windows.Forms.Label();
            this.ThirdPartyBillingCityTextBox = new System.Windows.Forms.TextBox();
            this.ThirdPartyBillingAddressTextBox = new System.Windows.Forms.TextBox();
            this.ThirdPartyBillingNameTextBox = new System.Windows.Forms.TextBox();
            this.ThirdPartyBillingCityStateZipLabel = new System.Windows.Forms.Label();
            this.ThirdPartyBillingAddressLabel = new System.Windows.Forms.Label();
            this.ThirdPartyBillingNameLabel = new System.Windows.Forms.Label();
            this.SpecialInstructionsLabel = new System.Windows.Forms.Label();
            this.SpecialInstructionsTextBox = new System.Windows.Forms.TextBox();
            this.FreightChargesLabel = new System.Windows.Forms.Label();
            this.PrepaidRadioButton = new System.Windows.Forms.RadioButton();
            this.CollectRadioButton = new System.Windows.Forms.RadioButton();
            this.ThirdPartyRadioButton = new System.Windows.Forms.RadioButton();
            this.AddCommodityButton = new System.Windows.Forms.Button();
            this.DeleteCommodity = new System.Windows.Forms.Button();
            this.ERNumberLabel = new System.Windows.Forms.Label();
            this.ERNumberTextBox = new System.Windows.Forms.TextBox();
            this.PreviewPrintBOL = new System.Windows.Forms.Button();
            this.printBOL = new System.Drawing.Printing.PrintDocument();
            this.PrintPreviewBOLDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.CodLabel = new System.Windows.Forms.Label();
            this.CodTextBox = new System.Windows.Forms.TextBox();
            this.ConsAddressesButton = new System.Windows.Forms.Button();
            this.OpenConsngAddrssDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveConsngAddrssDialog = new System.Windows.Forms.SaveFileDialog();
            this.SaveConsButton = new System.Windows.Forms.Button();
            this.SaveTemplateButton = new System.Windows.Forms.Button();
            this.OpenTemplateButton = new System.Windows.Forms.Button();
            this.ImportHazmatsButton = new System.Windows.Forms.Button();
            this.CarrierLabel = new System.Windows.Forms.Label();
            this.CarrierComboBox = new System.Windows.Forms.ComboBox();
            this.ProLabel = new System.Windows.Forms.Label();
            this.ProTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bolDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // bolDataGrid
            // 
            this.bolDataGrid.AllowSorting = false;
            this.bolDataGrid.AlternatingBackColor = System.Drawing.Color.LightGray;
            this.bolDataGrid.BackColor = System.Drawing.Color.DarkGray;
            this.bolDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bolDataGrid.CaptionBackColor = System.Drawing.Color.White;
            this.bolDataGrid.CaptionFont = new System.Drawing.Font("Verdana", 10F);
            this.bolDataGrid.CaptionForeColor = System.Drawing.Color.Navy;
            this.bolDataGrid.CaptionText = "Commodities";
            this.bolDataGrid.DataMember = "";
            this.bolDataGrid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bolDataGrid.ForeColor = System.Drawing.Color.Black;
            this.bolDataGrid.GridLineColor = System.Drawing.Color.Black;
            this.bolDataGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.bolDataGrid.HeaderForeColor = System.Drawing.Color.Black;
            this.bolDataGrid.LinkColor = System.Drawing.Color.Navy;
            this.bolDataGrid.Location = new System.Drawing.Point(32, 392);
            this.bolDataGrid.Name = "bolDataGrid";
            this.bolDataGrid.ParentRowsBackColor = System.Drawing.Color.White;
            this.bolDataGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.bolDataGrid.PreferredColumnWidth = 150;
            this.bolDataGrid.ReadOnly = true;
            this.bolDataGrid.RowHeaderWidth = 100;
            this.bolDataGrid.SelectionBackColor = System.Drawing.Color.Navy;
            this.bolDataGrid.SelectionForeColor = System.Drawing.Color.White;
            this.bolDataGrid.Size = new System.Drawing.Size(894, 232);
            this.bolDataGrid.TabIndex = 0;
            this.bolDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bolDataGrid_MouseDown);
            this.bolDataGrid.Click += new System.EventHandler(this.bolDataGrid_Click);
            // 
            // bolDateTimePicker
            // 
            this.bolDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bolDateTimePicker.Location = new System.Drawing.Point(32, 8);
            this.bolDateTimePicker.Name = "bolDateTimePicker";
            this.bolDateTimePicker.Size = new System.Drawing.Size(224, 20);
            this.bolDateTimePicker.TabIndex = 1;
            // 
            // ShipLabel
            // 
            this.ShipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.ShipLabel.Location = new System.Drawing.Point(32, 40);
            this.ShipLabel.Name = "ShipLabel";
            this.ShipLabel.Size = new System.Drawing.Size(64, 23);
            this.ShipLabel.TabIndex = 2;
            this.ShipLabel.Text = "Shipper:";
            // 
            // ConsigneeLabel
            // 
            this.ConsigneeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsigneeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.ConsigneeLabel.Location = new System.Drawing.Point(416, 40);
            this.ConsigneeLabel.Name = "ConsigneeLabel";
            this.ConsigneeLabel.Size = new System.Drawing.Size(88, 23);
            this.ConsigneeLabel.TabIndex = 3;
            this.ConsigneeLabel.Text = "Consignee:";
            // 
            // ShipNameLabel
            // 
            this.ShipNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipNameLabel.ForeColor = System.Drawing.Color.Red;
            this.ShipNameLabel.Location = new System.Drawing.Point(32, 64);
            this.ShipNameLabel.Name = "ShipNameLabel";
            this.ShipNameLabel.Size = new System.Drawing.Size(64, 23);
            this.ShipNameLabel.TabIndex = 4;
            this.ShipNameLabel.Text = "Name:";
            // 
            // ConsNameLabel
            // 
            this.ConsNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsNameLabel.ForeColor = System.Drawing.Color.Red;
            this.ConsNameLabel.Location = new System.Drawing.Point(416, 64);
            this.ConsNameLabel.Name = "ConsNameLabel";
            this.ConsNameLabel.Size = new System.Drawing.Size(64, 23);
            this.ConsNameLabel.TabIndex = 5;
            this.ConsNameLabel.Text = "Name:";
            // 
            // ShipAddressLabel
            // 
            this.ShipAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipAddressLabel.ForeColor = System.Drawing.Color.Red;
            this.ShipAddressLabel.Location = new System.Drawing.Point(32, 96);
            this.ShipAddressLabel.Name = "ShipAddressLabel";
            this.ShipAddressLabel.Size = new System.Drawing.Size(64, 23);
            this.ShipAddressLabel.TabIndex = 6;
            this.ShipAddressLabel.Text = "Address:";
            // 
            // ConsAddressLabel
            // 
            this.ConsAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsAddressLabel.ForeColor = System.Drawing.Color.Red;
            this.ConsAddressLabel.Location = new System.Drawing.Point(416, 96);
            this.ConsAddressLabel.Name = "ConsAddressLabel";
            this.ConsAddressLabel.Size = new System.Drawing.Size(64, 23);
            this.ConsAddressLabel.TabIndex = 7;
            this.ConsAddressLabel.Text = "Address:";
            // 
            // ShipCityStateZipLabel
            // 
            this.ShipCityStateZipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipCityStateZipLabel.ForeColor = System.Drawing.Color.Red;
            this.ShipCityStateZipLabel.Location = new System.Drawing.Point(32, 128);
            this.ShipCityStateZipLabel.Name = "ShipCityStateZipLabel";
            this.ShipCityStateZipLabel.Size = new System.Drawing.Size(96, 23);
            this.ShipCityStateZipLabel.TabIndex = 8;
            this.ShipCityStateZipLabel.Text = "City/State/Zip:";
            // 
            // ConCityStateZipLabel
            // 
            this.ConCityStateZipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConCityStateZipLabel.ForeColor = System.Drawing.Color.Red;
            this.ConCityStateZipLabel.Location = new System.Drawing.Point(416, 128);
            this.ConCityStateZipLabel.Name = "ConCityStateZipLabel";
            this.ConCityStateZipLabel.Size = new System.Drawing.Size(96, 23);
            this.ConCityStateZipLabel.TabIndex = 9;
            this.ConCityStateZipLabel.Text = "City/State/Zip:";
            // 
            // ShipNameTextBox
            // 
            this.ShipNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipNameTextBox.Location = new System.Drawing.Point(104, 64);
            this.ShipNameTextBox.MaxLength = 30;
            this.ShipNameTextBox.Name = "ShipNameTextBox";
            this.ShipNameTextBox.Size = new System.Drawing.Size(272, 21);
            this.ShipNameTextBox.TabIndex = 2;
            this.ShipNameTextBox.Text = "";
            // 
            // ConsNameTextBox
            // 
            this.ConsNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsNameTextBox.Location = new System.Drawing.Point(488, 64);
            this.ConsNameTextBox.MaxLength = 30;
            this.ConsNameTextBox.Name = "ConsNameTextBox";
            this.ConsNameTextBox.Size = new System.Drawing.Size(272, 21);
            this.ConsNameTextBox.TabIndex = 5;
            this.ConsNameTextBox.Text = "";
            // 
            // ShipAddressTextBox
            // 
            this.ShipAddressTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipAddressTextBox.Location = new System.Drawing.Point(104, 96);
            this.ShipAddressTextBox.MaxLength = 30;
            this.ShipAddressTextBox.Name = "ShipAddressTextBox";
            this.ShipAddressTextBox.Size = new System.Drawing.Size(272, 21);
            this.ShipAddressTextBox.TabIndex = 3;
            this.ShipAddressTextBox.Text = "";
            // 
            // ConsAddressTextBox
            // 
            this.ConsAddressTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsAddressTextBox.Location = new System.Drawing.Point(488, 96);
            this.ConsAddressTextBox.MaxLength = 30;
            this.ConsAddressTextBox.Name = "ConsAddressTextBox";
            this.ConsAddressTextBox.Size = new System.Drawing.Size(272, 21);
            this.ConsAddressTextBox.TabIndex = 6;
            this.ConsAddressTextBox.Text = "";
            // 
            // ShipCityStateZipTextBox
            // 
            this.ShipCityStateZipTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShipCityStateZipTextBox.Location = new System.Drawing.Point(128, 128);
            this.ShipCityStateZipTextBox.MaxLength = 35;
            this.ShipCityStateZipTextBox.Name = "ShipCityStateZipTextBox";
            this.ShipCityStateZipTextBox.Size = new System.Drawing.Size(248, 21);
            this.ShipCityStateZipTextBox.TabIndex = 4;
            this.ShipCityStateZipTextBox.Text = "";
            // 
            // ConsCityStateZipTextBox
            // 
            this.ConsCityStateZipTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsCityStateZipTextBox.Location = new System.Drawing.Point(512, 128);
            this.ConsCityStateZipTextBox.MaxLength = 35;
            this.ConsCityStateZipTextBox.Name = "ConsCityStateZipTextBox";
            this.ConsCityStateZipTextBox.Size = new System.Drawing.Size(248, 21);
            this.ConsCityStateZipTextBox.TabIndex = 7;
            this.ConsCityStateZipTextBox.Text = "";
            // 
            // ThirdPartyBillingLabel
            // 
            this.ThirdPartyBillingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.ThirdPartyBillingLabel.Location = new System.Drawing.Point(32, 176);
            this.ThirdPartyBillingLabel.Name = "ThirdPartyBillingLabel";
            this.ThirdPartyBillingLabel.Size = new System.Drawing.Size(296, 23);
            this.ThirdPartyBillingLabel.TabIndex = 16;
            this.ThirdPartyBillingLabel.Text = "Third Party Billing:";
            // 
            // ThirdPartyBillingCityTextBox
            // 
            this.ThirdPartyBillingCityTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingCityTextBox.Location = new System.Drawing.Point(128, 264);
            this.ThirdPartyBillingCityTextBox.MaxLength = 30;
            this.ThirdPartyBillingCityTextBox.Name = "ThirdPartyBillingCityTextBox";
            this.ThirdPartyBillingCityTextBox.Size = new System.Drawing.Size(256, 21);
            this.ThirdPartyBillingCityTextBox.TabIndex = 10;
            this.ThirdPartyBillingCityTextBox.Text = "";
            // 
            // ThirdPartyBillingAddressTextBox
            // 
            this.ThirdPartyBillingAddressTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingAddressTextBox.Location = new System.Drawing.Point(104, 232);
            this.ThirdPartyBillingAddressTextBox.MaxLength = 30;
            this.ThirdPartyBillingAddressTextBox.Name = "ThirdPartyBillingAddressTextBox";
            this.ThirdPartyBillingAddressTextBox.Size = new System.Drawing.Size(272, 21);
            this.ThirdPartyBillingAddressTextBox.TabIndex = 9;
            this.ThirdPartyBillingAddressTextBox.Text = "";
            // 
            // ThirdPartyBillingNameTextBox
            // 
            this.ThirdPartyBillingNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingNameTextBox.Location = new System.Drawing.Point(104, 200);
            this.ThirdPartyBillingNameTextBox.MaxLength = 30;
            this.ThirdPartyBillingNameTextBox.Name = "ThirdPartyBillingNameTextBox";
            this.ThirdPartyBillingNameTextBox.Size = new System.Drawing.Size(272, 21);
            this.ThirdPartyBillingNameTextBox.TabIndex = 8;
            this.ThirdPartyBillingNameTextBox.Text = "";
            // 
            // ThirdPartyBillingCityStateZipLabel
            // 
            this.ThirdPartyBillingCityStateZipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingCityStateZipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.ThirdPartyBillingCityStateZipLabel.Location = new System.Drawing.Point(32, 264);
            this.ThirdPartyBillingCityStateZipLabel.Name = "ThirdPartyBillingCityStateZipLabel";
            this.ThirdPartyBillingCityStateZipLabel.Size = new System.Drawing.Size(96, 23);
            this.ThirdPartyBillingCityStateZipLabel.TabIndex = 19;
            this.ThirdPartyBillingCityStateZipLabel.Text = "City/State/Zip:";
            // 
            // ThirdPartyBillingAddressLabel
            // 
            this.ThirdPartyBillingAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingAddressLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.ThirdPartyBillingAddressLabel.Location = new System.Drawing.Point(32, 232);
            this.ThirdPartyBillingAddressLabel.Name = "ThirdPartyBillingAddressLabel";
            this.ThirdPartyBillingAddressLabel.Size = new System.Drawing.Size(64, 23);
            this.ThirdPartyBillingAddressLabel.TabIndex = 18;
            this.ThirdPartyBillingAddressLabel.Text = "Address:";
            // 
            // ThirdPartyBillingNameLabel
            // 
            this.ThirdPartyBillingNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyBillingNameLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.ThirdPartyBillingNameLabel.Location = new System.Drawing.Point(32, 200);
            this.ThirdPartyBillingNameLabel.Name = "ThirdPartyBillingNameLabel";
            this.ThirdPartyBillingNameLabel.Size = new System.Drawing.Size(64, 23);
            this.ThirdPartyBillingNameLabel.TabIndex = 17;
            this.ThirdPartyBillingNameLabel.Text = "Name:";
            // 
            // SpecialInstructionsLabel
            // 
            this.SpecialInstructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SpecialInstructionsLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.SpecialInstructionsLabel.Location = new System.Drawing.Point(32, 320);
            this.SpecialInstructionsLabel.Name = "SpecialInstructionsLabel";
            this.SpecialInstructionsLabel.Size = new System.Drawing.Size(296, 23);
            this.SpecialInstructionsLabel.TabIndex = 23;
            this.SpecialInstructionsLabel.Text = "Special Instructions:";
            // 
            // SpecialInstructionsTextBox
            // 
            this.SpecialInstructionsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SpecialInstructionsTextBox.Location = new System.Drawing.Point(32, 344);
            this.SpecialInstructionsTextBox.MaxLength = 100;
            this.SpecialInstructionsTextBox.Name = "SpecialInstructionsTextBox";
            this.SpecialInstructionsTextBox.Size = new System.Drawing.Size(480, 21);
            this.SpecialInstructionsTextBox.TabIndex = 15;
            this.SpecialInstructionsTextBox.Text = "";
            // 
            // FreightChargesLabel
            // 
            this.FreightChargesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FreightChargesLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.FreightChargesLabel.Location = new System.Drawing.Point(416, 176);
            this.FreightChargesLabel.Name = "FreightChargesLabel";
            this.FreightChargesLabel.Size = new System.Drawing.Size(136, 23);
            this.FreightChargesLabel.TabIndex = 25;
            this.FreightChargesLabel.Text = "Freight Charges:";
            // 
            // PrepaidRadioButton
            // 
            this.PrepaidRadioButton.Checked = true;
            this.PrepaidRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.PrepaidRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.PrepaidRadioButton.Location = new System.Drawing.Point(424, 200);
            this.PrepaidRadioButton.Name = "PrepaidRadioButton";
            this.PrepaidRadioButton.Size = new System.Drawing.Size(104, 32);
            this.PrepaidRadioButton.TabIndex = 11;
            this.PrepaidRadioButton.TabStop = true;
            this.PrepaidRadioButton.Text = "Prepaid";
            // 
            // CollectRadioButton
            // 
            this.CollectRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CollectRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.CollectRadioButton.Location = new System.Drawing.Point(424, 240);
            this.CollectRadioButton.Name = "CollectRadioButton";
            this.CollectRadioButton.Size = new System.Drawing.Size(104, 32);
            this.CollectRadioButton.TabIndex = 12;
            this.CollectRadioButton.Text = "Collect";
            // 
            // ThirdPartyRadioButton
            // 
            this.ThirdPartyRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ThirdPartyRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.ThirdPartyRadioButton.Location = new System.Drawing.Point(424, 280);
            this.ThirdPartyRadioButton.Name = "ThirdPartyRadioButton";
            this.ThirdPartyRadioButton.Size = new System.Drawing.Size(104, 32);
            this.ThirdPartyRadioButton.TabIndex = 14;
            this.ThirdPartyRadioButton.Text = "3rd Party";
            // 
            // AddCommodityButton
            // 
            this.AddCommodityButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.AddCommodityButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.AddCommodityButton.Location = new System.Drawing.Point(32, 640);
            this.AddCommodityButton.Name = "AddCommodityButton";
            this.AddCommodityButton.Size = new System.Drawing.Size(176, 23);
            this.AddCommodityButton.TabIndex = 29;
            this.AddCommodityButton.Text = "Add Commodity";
            this.AddCommodityButton.Click += new System.EventHandler(this.AddCommodityButton_Click);
            // 
            // DeleteCommodity
            // 
            this.DeleteCommodity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.DeleteCommodity.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.DeleteCommodity.Location = new System.Drawing.Point(224, 640);
            this.DeleteCommodity.Name = "DeleteCommodity";
            this.DeleteCommodity.Size = new System.Drawing.Size(176, 23);
            this.DeleteCommodity.TabIndex = 30;
            this.DeleteCommodity.Text = "Delete Commodity";
            this.DeleteCommodity.Click += new System.EventHandler(this.DeleteCommodity_Click);
            // 
            // ERNumberLabel
            // 
            this.ERNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ERNumberLabel.ForeColor = System.Drawing.Color.Red;
            this.ERNumberLabel.Location = new System.Drawing.Point(536, 352);
            this.ERNumberLabel.Name = "ERNumberLabel";
            this.ERNumberLabel.Size = new System.Drawing.Size(216, 23);
            this.ERNumberLabel.TabIndex = 31;
            this.ERNumberLabel.Text = "Emergency Response Number:";
            // 
            // ERNumberTextBox
            // 
            this.ERNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ERNumberTextBox.Location = new System.Drawing.Point(744, 352);
            this.ERNumberTextBox.MaxLength = 14;
            this.ERNumberTextBox.Name = "ERNumberTextBox";
            this.ERNumberTextBox.Size = new System.Drawing.Size(184, 21);
            this.ERNumberTextBox.TabIndex = 16;
            this.ERNumberTextBox.Text = "";
            // 
            // PreviewPrintBOL
            // 
            this.PreviewPrintBOL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.PreviewPrintBOL.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.PreviewPrintBOL.Location = new System.Drawing.Point(752, 8);
            this.PreviewPrintBOL.Name = "PreviewPrintBOL";
            this.PreviewPrintBOL.Size = new System.Drawing.Size(176, 23);
            this.PreviewPrintBOL.TabIndex = 33;
            this.PreviewPrintBOL.Text = "Preview and Print BOL";
            this.PreviewPrintBOL.Click += new System.EventHandler(this.PreviewPrintBOL_Click);
            // 
            // printBOL
            // 
            this.printBOL.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printBOL_EndPrint);
            this.printBOL.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBOL_PrintPage);
            // 
            // PrintPreviewBOLDialog
            // 
            this.PrintPreviewBOLDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.PrintPreviewBOLDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.PrintPreviewBOLDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.PrintPreviewBOLDialog.Enabled = true;
            this.PrintPreviewBOLDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("PrintPreviewBOLDialog.Icon")));
            this.PrintPreviewBOLDialog.Location = new System.Drawing.Point(88, 116);
            this.PrintPreviewBOLDialog.MinimumSize = new System.Drawing.Size(375, 250);
            this.PrintPreviewBOLDialog.Name = "PrintPreviewBOLDialog";
            this.PrintPreviewBOLDialog.TransparencyKey = System.Drawing.Color.Empty;
            this.PrintPreviewBOLDialog.Visible = false;
            this.PrintPreviewBOLDialog.Load += new System.EventHandler(this.PrintPreviewBOLDialog_Load);
            // 
            // CodLabel
            // 
            this.CodLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CodLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.CodLabel.Location = new System.Drawing.Point(568, 176);
            this.CodLabel.Name = "CodLabel";
            this.CodLabel.Size = new System.Drawing.Size(136, 23);
            this.CodLabel.TabIndex = 34;
            this.CodLabel.Text = "COD Amount:";
            // 
            // CodTextBox
            // 
            this.CodTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CodTextBox.Location = new System.Drawing.Point(680, 178);
            this.CodTextBox.MaxLength = 10;
            this.CodTextBox.Name = "CodTextBox";
            this.CodTextBox.Size = new System.Drawing.Size(80, 21);
            this.CodTextBox.TabIndex = 35;
            this.CodTextBox.Text = "";
            // 
            // ConsAddressesButton
            // 
            this.ConsAddressesButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ConsAddressesButton.Location = new System.Drawing.Point(768, 62);
            this.ConsAddressesButton.Name = "ConsAddressesButton";
            this.ConsAddressesButton.Size = new System.Drawing.Size(32, 23);
            this.ConsAddressesButton.TabIndex = 37;
            this.ConsAddressesButton.Text = "...";
            this.ConsAddressesButton.Click += new System.EventHandler(this.ConsAddressesButton_Click);
            // 
            // SaveConsButton
            // 
            this.SaveConsButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SaveConsButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.SaveConsButton.Location = new System.Drawing.Point(808, 62);
            this.SaveConsButton.Name = "SaveConsButton";
            this.SaveConsButton.Size = new System.Drawing.Size(56, 23);
            this.SaveConsButton.TabIndex = 38;
            this.SaveConsButton.Text = "Save";
            this.SaveConsButton.Click += new System.EventHandler(this.SaveConsButton_Click);
            // 
            // SaveTemplateButton
            // 
            this.SaveTemplateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SaveTemplateButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.SaveTemplateButton.Location = new System.Drawing.Point(568, 664);
            this.SaveTemplateButton.Name = "SaveTemplateButton";
            this.SaveTemplateButton.Size = new System.Drawing.Size(176, 23);
            this.SaveTemplateButton.TabIndex = 39;
            this.SaveTemplateButton.Text = "Save Template";
            this.SaveTemplateButton.Click += new System.EventHandler(this.SaveTemplateButton_Click);
            // 
            // OpenTemplateButton
            // 
            this.OpenTemplateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.OpenTemplateButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.OpenTemplateButton.Location = new System.Drawing.Point(752, 664);
            this.OpenTemplateButton.Name = "OpenTemplateButton";
            this.OpenTemplateButton.Size = new System.Drawing.Size(176, 23);
            this.OpenTemplateButton.TabIndex = 40;
            this.OpenTemplateButton.Text = "Open Template";
            this.OpenTemplateButton.Click += new System.EventHandler(this.OpenTemplateButton_Click);
            // 
            // ImportHazmatsButton
            // 
            this.ImportHazmatsButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ImportHazmatsButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.ImportHazmatsButton.Location = new System.Drawing.Point(752, 632);
            this.ImportHazmatsButton.Name = "ImportHazmatsButton";
            this.ImportHazmatsButton.Size = new System.Drawing.Size(176, 23);
            this.ImportHazmatsButton.TabIndex = 41;
            this.ImportHazmatsButton.Text = "Import Loaded Hazmats";
            this.ImportHazmatsButton.Click += new System.EventHandler(this.ImportHazmatsButton_Click);
            // 
            // CarrierLabel
            // 
            this.CarrierLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CarrierLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.CarrierLabel.Location = new System.Drawing.Point(624, 240);
            this.CarrierLabel.Name = "CarrierLabel";
            this.CarrierLabel.Size = new System.Drawing.Size(80, 23);
            this.CarrierLabel.TabIndex = 42;
            this.CarrierLabel.Text = "Carrier:";
            // 
            // CarrierComboBox
            // 
            this.CarrierComboBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CarrierComboBox.Items.AddRange(new object[] {
            "ABF",
            "Conway",
            "Federal Express",
            "FedEx Freight",
            "Hercules",
            "Mad Dog",
            "Matheson",
            "Motor Cargo",
            "Roadway",
            "SIA",
            "UPS Freight",
            "USF"});
            this.CarrierComboBox.Location = new System.Drawing.Point(704, 240);
            this.CarrierComboBox.MaxLength = 35;
            this.CarrierComboBox.Name = "CarrierComboBox";
            this.CarrierComboBox.Size = new System.Drawing.Size(121, 24);
            this.CarrierComboBox.Sorted = true;
            this.CarrierComboBox.TabIndex = 43;
            // 
            // ProLabel
            // 
            this.ProLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ProLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
            this.ProLabel.Location = new System.Drawing.Point(624, 280);
            this.ProLabel.Name = "ProLabel";
            this.ProLabel.Size = new System.Drawing.Size(56, 23);
            this.ProLabel.TabIndex = 44;
            this.ProLabel.Text = "Pro#:";
            // 
            // ProTextBox
            // 
            this.ProTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ProTextBox.Location = new System.Drawing.Point(704, 280);
            this.ProTextBox.MaxLength = 16;
            this.ProTextBox.Name = "ProTextBox";
            this.ProTextBox.Size = new System.Drawing.Size(152, 21);
            this.ProTextBox.TabIndex = 46;
            this.ProTextBox.Text = "";
            // 
            // bol
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(944, 704);
            this.Controls.Add(this.ProTextBox);
            this.Controls.Add(this.ProLabel);
            this.Controls.Add(this.CarrierComboBox);
            this.Controls.Add(this.CarrierLabel);
            this.Controls.Add(this.ImportHazmatsButton);
            this.Controls.Add(this.OpenTemplateButton);
            this.Controls.Add(this.SaveTemplateButton);
            this.Controls.Add(this.SaveConsButton);
            this.Controls.Add(this.ConsAddressesButton);
            this.Controls.Add(this.CodTextBox);
            this.Controls.Add(this.CodLabel);
            this.Controls.Add(this.PreviewPrintBOL);
            this.Controls.Add(this.ERNumberTextBox);
            this.Controls.Add(this.ERNumberLabel);
            this.Controls.Add(this.DeleteCommodity);
            this.Controls.Add(this.AddCommodityButton);
            this.Controls.Add(this.ThirdPartyRadioButton);
            this.Controls.Add(this.CollectRadioButton);
            this.Controls.Add(this.PrepaidRadioButton);
            this.Controls.Add(this.FreightChargesLabel);
            this.Controls.Add(this.SpecialInstructionsTextBox);
            this.Controls.Add(this.SpecialInstructionsLabel);
            this.Controls.Add(this.ThirdPartyBillingCityTextBox);
            this.Controls.Add(this.ThirdPartyBillingAddressTextBox);
            this.Controls.Add(this.ThirdPartyBillingNameTextBox);
            this.Controls.Add(this.ThirdPartyBillingCityStateZipLabel);
            this.Controls.Add(this.ThirdPartyBillingAddressLabel);
            this.Controls.Add(this.ThirdPartyBillingNameLabel);
            this.Controls.Add(this.ThirdPartyBillingLabel);
            this.Controls.Add(this.ConsCityStateZipTextBox);
            this.Controls.Add(this.ShipCityStateZipTextBox);
            this.Controls.Add(this.ConsAddressTextBox);
            this.Controls.Add(this.ShipAddressTextBox);
            this.Controls.Add(this.ConsNameTextBox);
            this.Controls.Add(this.ShipNameTextBox);
            this.Controls.Add(this.ConCityStateZipLabel);
            this.Controls.Add(this.ShipCityStateZipLabel);
            this.Controls.Add(this.ConsAddressLabel);
            this.Controls.Add(this.ShipAddressLabel);
            this.Controls.Add(this.ConsNameLabel);
            this.Controls.Add(this.ShipNameLabel);
            this.Controls.Add(this.ConsigneeLabel);
            this.Controls.Add(this.ShipLabel);
            this.Controls.Add(this.bolDateTimePicker);
            this.Controls.Add(this.bolDataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "bol";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Bill of Lading";
            this.Click += new System.EventHandler(this.bol_Click);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.bol_Closing);
            this.Load += new System.EventHandler(this.bol_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bolDataGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Called when bol form is loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bol_Load(object sender, System.EventArgs e)
        {
            //position of the current hazmat in the list
            int g = 0;
            //initialize RegistryKey object.  This is to save and get public user data, such as address information
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\zalbero_bol_shipper_info");
            
            //if the value read by key above is null initialize it, else, get what's stored in the value.
            if(key==null)
            {
                // The key is created with an empty value so that PreviewPrintBOL_Click, which
                // writes only when the key already exists, can save shipper details later. An
                // empty value splits into one field and fills nothing. A user without the rights
                // to write under LocalMachine gets no key, and the shipper details are not saved.
                try
                {
                    key = Registry.LocalMachine.CreateSubKey("Software\\zalbero_bol_shipper_info");
                    key.SetValue("key", "");
                    key.Close();
                }
                catch
                {

                }
            }
            else
            {
                
                //try to extract saved shipper information
                //the information is delimeted by | (ex. name1|address1|city1|name2|address2|city2|ernumber) 
                //if the information can not be read, then the fields are left empty
                try
                {
                    //convert key to a string
                    string SavedShipInfo=(string)key.GetValue("key");

                    //split the string, so that the information is stored in an array
                    string[] x = SavedShipInfo.Split(new char[] {'|'});

                    //if the array has exactly 7 elements (the information we stored), extract each value
                    //and store it in it's appropriate textbox
                    if(x.Length==7)
                    {
                        // The field order must match the writer in PreviewPrintBOL_Click: shipper
                        // name, address and city, then consignee name, address and city, then the
                        // emergency number. Anything other than exactly 7 fields, for example
                        // after a '|' was typed into one of the boxes, leaves all boxes empty. A
                        // missing or non-string value is caught and ignored.
                        ShipNameTextBox.Text=x[0];
                        ShipAddressTextBox.Text=x[1];
                        ShipCityStateZipTextBox.Text=x[2];
                        ConsNameTextBox.Text=x[3];
                        ConsAddressTextBox.Text=x[4];
                        ConsCityStateZipTextBox.Text=x[5];
                        ERNumberTextBox.Text=x[6];
                    }
                }
                catch
                {

                }
                key.Close();

            }
            
            //if there are hazmats loaded check if the user wants to import them
            //automatically into the bill of lading form
            if(HMList.Count>0)
            {
                // The same variable first holds the Yes/No/Cancel answer and later each commodity
                // form's result. No leaves the materials for the import button.
                DialogResult result=new DialogResult();
                //if hazmatlist has one element, show one hazmat message
                //else show plural hazmats.
                if(HMList.Count==1)
                {
                    //yes->import hazmats
                    //no->don't import
                    //cancel->don't import
                    result=MessageBox.Show("There is "+HMList.Count+
                        " hazardous material loaded, click yes to import it into the bill of lading form, "+
                        "click no, and import it within the bol form later, or click cancel to abort",
                        "Message",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                }
                else
                {
                    //yes->import hazmats
                    //no->don't import
                    //cancel->don't import
                    result=MessageBox.Show("There are "+HMList.Count+
                        " hazardous materials loaded, click yes to import it into the bill of lading form, "+
                        "click no, and import them within the bol form later, or click cancel to abort",
                        "Message",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
                }

               //result can be yes, no, or cancel, check if yes
                if(result==DialogResult.Yes)
                {
                    this.TechText=0;

                    //if we find the 'G' symbol, we have a technical name present for an inhalation hazard
                    bool FindSymb=false;
                    char [] sym = new char[]{};
                    

                    //this array has the same number of lables as the other functions
                    ArrayList labels = new ArrayList();
                    // Any exception ends the import loop. Commodities already confirmed stay in
                    // ListOfCommodities and are bound below.
                    try
                    {
                        if(HMList.Count>0)
                        {
                            //for each hazmat
                            for(int i=0;i<HMList.Count;i++)
                            {
                                //intialize the following booleans to false to prevent incorrect descriptions
                                this.WaterFlammableText = false; 
                                // The flags describe one material at a time. Resetting them on
                                // every pass keeps one material's water or radioactive flags out
                                // of the next material's form.
                                this.WaterText = false; 
                                this.RadioactiveText = false; 
                                FindSymb=false;

                                //extract hazmat
                                SelectedHM material=(SelectedHM)HMList[i];
                                
                                //extract symbols from hazmat
                                sym=material.Hm.Symbols.ToCharArray();

                                //if there are symbols, check if 'G' exists
                                //to find technical name
                                if(sym.Length>0)
                                {
                                    for(int d=0;d<sym.Length;d++)
                                    {
                                        // The symbol check is case-insensitive, and one 'G'
                                        // anywhere in Symbols is enough.
                                        if(sym[d]=='G' || sym[d]=='g')
                                        {
                                            FindSymb=true;
                                        }
                                    }
                                }

                                if(FindSymb==true && material.MixtureOrSolution==false)
                                {
                                    // TechText 1 marks a single technical name and 2 a mixture or
                                    // solution; the value is passed to the commodity form below.
                                    this.TechText=1;
                                    TechnicalInfoForm techName= new TechnicalInfoForm();
                                    // The prompt receives GetDesc before technicalName is updated.
                                    // It therefore shows this material's description with the
                                    // previous material's technical name, or with the placeholder
                                    // if none was entered yet. The description built for the
                                    // commodity form below then uses the name just entered.
                                    techName.setShippingName= GetDesc(material);
                                    techName.setTechInfo= 1;
                                    techName.ShowDialog();

                                    //store this in a global variable, because this is a string that can be used in future indexes
                                    technicalName=techName.getTechInfo;
                                }
                                //check if the hazmat is a mixture or a solution
                                if(FindSymb==true && material.MixtureOrSolution==true)
                                {
                                    this.TechText=2;
                                    TechnicalInfoForm techName= new TechnicalInfoForm();
                                    techName.setShippingName= GetDesc(material);
                                    techName.setTechInfo= 2;
                                    techName.ShowDialog();

                                    //store this in a global variable, because this is a string that can be used in future indexes
                                    technicalName=techName.getTechInfo;
                                }


                                //if user checked water
                                if(material.Water==true)
                                {
                                    //name of the materal's subsidiary hazard
                                    string TheSub=null;

                                    //get labels of material
                                    labels=GetListOfAllSubs(material.Hm);

                                    //if there are subsidiary hazards
                                    if(labels.Count>0)
                                    {
                                        //go through each label
                                        for(int l=0; l<labels.Count;l++)
                                        {
                                            //sub labels
                                            TheSub=(string) labels[l];
                                            TheSub=TheSub.Trim();
                                            //if this contains subsidiary 3
                                            if(TheSub=="3")
                                            {
                                                // A "3" among the labels, the primary label
                                                // included, adds the flammable variant. Any other
                                                // water-flagged material gets only WaterText.
                                                this.WaterFlammableText=true;
                                                break;
                                            }
                                        }
                                    }
                                    this.WaterText=true;
                                }
                                //if motherlabel of material is class 7, indicate this should show radioactive descriptions
                                if(material.Hm.ClassID=="7")
                                {
                                    this.RadioactiveText=true;
                                }
                                
                                //create a commodity form with variables that we've initialized above
                                bolCommodityForm bolCommodity=new bolCommodityForm();
                                bolCommodity.setRadioactive=RadioactiveText;                    
                                bolCommodity.setTech=TechText;
                                bolCommodity.setWater=WaterText;
                                bolCommodity.setWaterFlammable=WaterFlammableText;

                                //set shipping decription
                                bolCommodity.setDescripion=GetDesc(material);
                                bolCommodity.setWeight=material.Weight.ToString();
                                
                                //indicate hazmat count, ex. 1 of 5, 2 of 5, 3 of 5...
                                g=i+1;
                                // The position reads "2 of  5" for the second of five materials;
                                // the double space is part of the text.
                                bolCommodity.setNumberOfHM=g.ToString()+" of  "+HMList.Count.ToString();

                                //if the result is the cancel button
                                result=bolCommodity.ShowDialog();
                                // Cancel on any item stops the import: the grid is cleared and the
                                // form is asked to close, which runs bol_Closing's confirmation.
                                // If the user keeps the form open, items confirmed before the
                                // cancel are still in the list and are bound again below.
                                if(result==DialogResult.Cancel)
                                {
                                    this.bolDataGrid.DataSource=null;
                                    this.Close();
                                    break;
                                }
                                BolCommodity bc=bolCommodity.GetCommodity;
                                ListOfCommodities.Add(bc);
                            }
                        }
                    }
                    catch
                    {

                    }
                    //show the listofcommodities in datagrid
                    if(ListOfCommodities.Count>0)
                    {
                        bolDataGrid.DataSource=ListOfCommodities;
                    }
                    //if no commodities, clear the datagrid (bound to the empty list)
                    if(ListOfCommodities.Count==0)
                    {
                        bolDataGrid.DataSource=ListOfCommodities;
                        return;
                    }
                }
                else if(result==DialogResult.Cancel)
                {
                    //close form and clear datagrid
                    this.Close();
                    // Close in Load still goes through bol_Closing. The grid is bound to the empty
                    // list after it, whether or not the user kept the form open.
                    bolDataGrid.DataSource=ListOfCommodities;
                    return;
                }
            }
            // The grid is bound to the commodity list, empty or not: Mono's DataGrid ends the
            // current edit of its list when it loses the focus, and throws when it has none.
            bolDataGrid.DataSource=ListOfCommodities;
        }

        //putting values into hazmatlist
        public ArrayList SetList
        {
            // The form keeps the caller's list itself, not a copy, so materials the caller adds
            // later are seen by the next import.
            set{this.HMList=value;}
        }

        /// <summary>
        /// This function allows to get a list of labels for a specified hm
        /// </summary>
        /// <param name="hm"> any type of hm. (whether it's selected, or a hm, or whatever,
        /// the only thing we need from the object is a hm field</param>
        /// <returns>an array list with the sublabels of the materials</returns>
        public ArrayList GetListOfAllSubs(HM hm)
        {
            // Returns every comma-separated label, primary included, trimmed; "3, 6.1" gives "3"
            // and "6.1". A null Label gives an empty list, and an empty Label gives one empty
            // entry.
            ArrayList labels = new ArrayList();
            if(hm.Label!=null)
            {

                string [] parts=hm.Label.Split(new char[] {','});
                for(int i=0;i<parts.Length;i++)
                {
                    parts[i]=parts[i].Trim();
                    labels.Add(parts[i]);
                }
            }
            return labels;
        }

        /// <summary>
        /// checks if a hazmat name is toxic or poison
        /// </summary>
        /// <param name="shipName">a hazmat name</param>
        /// <returns>returns a value depending on if the hazmat is toxic or poison</returns>
        private string IsToxicOrPoison(string shipName)
        {
            string[] words=null;
            
            string toCheck=null;
            char [] punctuation={'.',','};

            // An empty separator array makes Split break on whitespace. Each word is stripped of
            // surrounding '.' and ',' and compared in upper case, so "Toxic," matches while
            // "NONTOXIC" does not. The whole shipping name is checked, bracketed part included.
            // Returns null when neither word occurs.
            words=shipName.Split(new char[]{});
            //reads each word in a string, if the word is toxic or poison, returns it
            foreach(string word in words)
            {
                toCheck=word;
                toCheck=toCheck.Trim();
                toCheck=toCheck.Trim(punctuation);
                toCheck=toCheck.ToUpper();
                if(toCheck=="TOXIC")
                {
                    return "toxic";
                }
                if(toCheck=="POISON")
                {
                    return "poison";
                }
            }
            return null;
        }

        /// <summary>
        /// checks if a material has a pih
        /// </summary>
        /// <param name="SP">the special provisions of the material</param>
        /// <returns>returns a value depending on which zone the pih is located.</returns>
        private string IsPIH(string SP)
        {
            if(SP.Length==0)
                return null;
            string[] firstWord=null;
            firstWord=SP.Split(new char[]{','});

            // Only the first comma-separated entry of the provisions is examined, untrimmed, and
            // only the listed codes are returned. "2,B9" gives "2", while " 2,B9" and "7,B9" give
            // null. Empty provisions return null before the split.
            switch(firstWord[0])
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "13":
                    return "13";
            }
            return null;
        }

        /// <summary>
        /// this function will tell if a material has a subsidiary hazard that is either a 6.1 or a 2.3
        /// </summary>
        /// <param name="hm"> a material</param>
        /// <returns>returns 2.3 or 6.1 depending on if the label exists</returns>
        private string IsSecondaryPoison(HM hm)
        {
            string[] labels=null;
            labels=hm.Label.Split(new char[]{','});
            
            // Labels are checked in order, and the first 2.3 or 6.1 that is not also the primary
            // class wins; a 2.3 label on a class 2.3 material is ignored. Returns null when no
            // label qualifies.
            for(int i=0; i<labels.Length;i++)
            {
                labels[i]=labels[i].Trim();
                if(labels[i]=="2.3" && hm.ClassID!="2.3")
                {
                    return "2.3";
                }
                if(labels[i]=="6.1" && hm.ClassID!="6.1")
                {
                    return "6.1";
                }
            }
            return null;
        }

        /// <summary>
        /// creates an array of where each index is a hazmats' sub or primary label
        /// </summary>
        /// <param name="hm">a selected hazmat</param>
        /// <returns>an array of strings of each label (including primary)</returns>
        private string[] GetLabelList(SelectedHM hm)
        {
            string[] aLabelList=null;
            // The result includes the primary label; GetDesc skips the entry equal to ClassID when
            // it builds the subsidiary list.
            aLabelList=hm.Hm.Label.Split(new char[]{','});
            for(int i=0;i<aLabelList.Length;i++)
            {
                aLabelList[i]=aLabelList[i].Trim();
            }
            return aLabelList;
        }

        /// <summary>
        /// gets the proper shipping name of a material
        /// </summary>
        /// <param name="FullShipName">the full name of a material (including the proper shipping name)</param>
        /// <returns>returns an array list with all the names that are separated by brackets: ex. [] [] [].
        /// we only return the first bracket, because thats where the shipping name is located</returns>
        private ArrayList GetProper(string FullShipName)
        {
            int posit=0;
            int start=0;

            //indexes of [ found in the string
            ArrayList posArray = new ArrayList();

            //location of the actual proper name
            ArrayList names= new ArrayList();

            //find the position of [
            if(FullShipName.IndexOf('[')!=-1)
            {
                //until there are no more [ found, get the index
                while((posit=FullShipName.IndexOf('[',start))!=-1)
                {
                    posArray.Add(posit); 
                    // start moves past the '[' just found so the next search cannot return the
                    // same position again.
                    start=posit+1;
                }

                //add the text in front of each [ (if [ is the first character, the name is empty)
                for(int i=0; i<posArray.Count;i++)
                {
                    posit=(int)posArray[i];
                    if(posit==0)
                    {
                        names.Add("");
                        return names;
                    }
                    // posit-1 drops the one character just before each '[', which is expected to
                    // be a space: "NAME [X]" has '[' at index 5 and yields "NAME". A name that
                    // begins with '[' yields a single empty string. GetDesc uses only element 0.
                    names.Add(FullShipName.Substring(0,posit-1));
                }
                return names;
            }
            else
            {
                //if no [ found add the entire name to the names array
                names.Add(FullShipName);
                return names;
            }
        }

        /// <summary>
        /// gets a the description of a material, used for all commodity descriptions
        /// </summary>
        /// <param name="hm">a selected hazmat</param>
        /// <returns>description of material</returns>
        private string GetDesc(SelectedHM hm)
        {
            // Builds the description in a fixed order: residue note, ID in upper case, proper
            // name, technical name, primary class, subsidiary labels in brackets, PG, inhalation
            // wording, Poison, zone, RQ, Marine Pollutant, Ltd Qty. For example, ID "un1234", name
            // "SAMPLE NAME [x]", class "3", labels "3, 6.1", PG "II", with no provisions or PIH,
            // gives "UN1234 SAMPLE NAME 3 (6.1) II  Poison".
            bool isSpecial=false;
            char[] sym= new char[]{};
            string pihReg=null;
            string Desc="";

            //find out if material contains a pih (the word pih will be stored in this variable)  (poison inhalation hazzard)
            pihReg=IsPIH(hm.Hm.Provisions);
            
            //if residue last contained, show 
            if(hm.LastContained==true)
            {
                Desc+="residue last contained ";
            }
            
            //UN1215 "PROPER SHIPPING NAME" (ACETALDEHYDE), 3, PG II
            //first part ex. UN1215
            if(hm.Hm.ID!="")
            {
                Desc+=hm.Hm.ID.ToUpper();
                Desc+=" ";
            }
            //proper shipping name
            if(hm.Hm.ShippingName!="")
            {
                Desc+=GetProper(hm.Hm.ShippingName)[0].ToString();
                Desc+=" ";
            }

            //check if symbols exist
            sym=hm.Hm.Symbols.ToCharArray();
            if(sym.Length>0)
            {
                for(int i=0;i<sym.Length;i++)
                {
                    if(sym[i]=='G' || sym[i]=='g')
                    {
                        isSpecial=true;
                    }
                }
            }

            //if symbol G exists
            if(isSpecial==true)
            {
                //check if it is a mixture or solution
                if(hm.MixtureOrSolution==true)
                {
                    //if the user entered nothing for a technical name, just fill it with something
                    if(this.technicalName=="" || this.technicalName==null)
                    {
                        // This reads the shared technicalName, the last value entered in any
                        // TechnicalInfoForm. When it is empty the quoted placeholder is printed
                        // instead, with two names for a mixture or solution.
                        Desc+="(\"Technical Name, Technical Name\") ";
                    }
                    //store user's entry
                    else
                    {
                        Desc+=this.technicalName+" ";
                    }
                }
                else
                {
                    if(this.technicalName=="" || this.technicalName==null)
                    {
                        Desc+="(\"Technical Name\") ";
                    }
                    else
                    {
                        Desc+=this.technicalName+" ";
                    }
                }
            }


            //motherclass of hazmat
            if(hm.Hm.ClassID!="" && hm.Hm.ClassID!="Comb liq")
            {
                // A primary class of "Comb liq" is not printed in this position.
                Desc+=hm.Hm.ClassID;
                Desc+=" ";
            }

            //label list
            if(hm.Hm.Label!="")
            {
                string[] lables=null;
                string subLables=null;
                //get the list of labels
                lables=GetLabelList(hm);
                //if we have more than one label, we have sub hazards, and we need to display them.
                if(lables.Length>1)
                {
                    // The bracket is built only when there are at least two labels. Entries equal
                    // to ClassID are skipped, and a trailing comma and space are trimmed before ")".
                    // Labels "3, 6.1" and "6.1, 3" with class 3 both give "(6.1)".
                    subLables="(";
                    //go through sub labels
                    for(int i=0; i<lables.Length;i++)
                    {
                        //if it doesn't the mother class, add it to our subs, because its a sub
                        if(lables[i]!=hm.Hm.ClassID)
                        {
                            subLables+=lables[i];
                            //if there's more coming, just add a comma and space
                            if(lables.Length>i+1)
                            {
                                subLables+=", ";
                            }
                        }
                        //if it is the mother class ignore it, because it exists already
                    }
                    //put together the subs
                    subLables=subLables.Trim().TrimEnd(',');
                    subLables+=")";
                    Desc+=subLables;
                    Desc+=" ";
                    subLables=null;
                }
            }
                //PG
            if(hm.Hm.PG!="")
            {
                Desc+=hm.Hm.PG;
                Desc+=" ";
            }
                //provision
            if(hm.Hm.Provisions!="")
            {
                    
                    //pih, if PIH exists for this material, it is not going to be 5 simply because you cant have
                    //a poison inhalation hazmat 5
                if(pihReg=="1" || pihReg=="2" || pihReg=="3" || pihReg=="4")
                {
                    //checks if it is indeed a toxic or poison (because if it is, we don't show the the supplemental hazard)
                    if(IsToxicOrPoison(hm.Hm.ShippingName)!=null)
                    {
                        // Codes 1 to 4 also get a zone further down. A shipping name that already
                        // contains toxic or poison gets "Inhalation Hazard" so the word is not
                        // repeated; other names get "Poison Inhalation Hazard".
                        Desc+=" Inhalation Hazard ";
                    }
                    else
                    {
                        Desc+=" Poison Inhalation Hazard ";
                    }
                }
                else if(pihReg=="13")
                {
                    // Code 13 always gets "Inhalation Hazard", with no zone.
                    Desc+=" Inhalation Hazard ";
                }
                else if(pihReg=="5")
                {
                    // Code 5 adds wording only when IsFivePIH is set on the selected material.
                    if(hm.IsFivePIH==true)
                    {
                        if(IsToxicOrPoison(hm.Hm.ShippingName)!=null)
                        {
                            Desc+=" Inhalation Hazard ";
                        }
                        else
                        {
                            Desc+="Poison Inhalation Hazard ";
                        }
                    }
                }

            }
            //true once poison has been added for a subsidiary hazard
            bool poisonShown=false;
                //if selected hazard lable is null and there are sub hazards
            if(hm.PIH==null || hm.PIH=="")
            {
                // This runs only when no PIH was chosen. A 2.3 or 6.1 subsidiary label adds "
                // Poison " unless the name already says toxic or poison. poisonShown keeps the
                // class 6.1 check below from adding it a second time.
                if(IsSecondaryPoison(hm.Hm)!=null)
                {
                    if(IsToxicOrPoison(hm.Hm.ShippingName)==null)
                    {
                        Desc+=" Poison ";
                        poisonShown=true;
                    }
                }
            }
            //if the mother class is 6.1, and there is no pih, label as poison
            if(poisonShown==false && (hm.PIH==null || hm.PIH==""))
            {
                if(hm.Hm.ClassID=="6.1")
                {
                    #region RemoveToxic
                    if(IsToxicOrPoison(hm.Hm.ShippingName)==null)
                    {
                        Desc+=" Poison";
                    }
                    #endregion
                }
            }

            //if the materal is an inhalation hazmat, it's proper zone must be indicated
            if(pihReg=="1" || pihReg=="2" || pihReg=="3" || pihReg=="4")
            {
                    // The zone comes from the selected material's PIH, A to D for "1" to "4". It
                    // is printed only when the provisions code is also 1 to 4; any other PIH value
                    // adds nothing.
                    switch(hm.PIH)
                    {
                        case "1":
                            Desc+="Zone A ";
                            break;
                        case "2":
                            Desc+="Zone B ";
                            break;
                        case "3":
                            Desc+="Zone C ";
                            break;
                        case "4":
                            Desc+="Zone D ";
                            break;
                    }                
            }
                //if rq checked
            if(hm.RQ==true)
            {
                Desc+="RQ ";
            }
                //if marine pollutant
            if(hm.MarinePollutant==true)
            {
                Desc+=" Marine Pollutant ";
            }
                //if a limited quantity
            if(hm.LimitedQuantity==true)
            {
                Desc+=" Ltd Qty ";
            }

            //removes comma
            //make sure no comma is left
            Desc=Desc.TrimEnd(new char[] {','});
            // Pieces carry their own leading and trailing spaces, so doubled spaces can remain
            // inside; only the ends are trimmed.
            Desc=Desc.Trim();
            return Desc;
        }

        
        private void ComListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// adds a commodity into the datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddCommodityButton_Click(object sender, System.EventArgs e)
        {
            DialogResult result= new DialogResult();
            bolCommodityForm add= new bolCommodityForm();
            //if change was not cancelled, put the commodity into the listofcommodity array
            //and into the datagrid
            result= add.ShowDialog();
            if(result==DialogResult.OK)
            {
                // ArrayList raises no change notifications, so the grid is unbound and rebound to
                // make it re-read the list after an add. The same pattern follows every change to
                // ListOfCommodities.
                this.bolDataGrid.DataSource=null;
                BolCommodity commod = add.GetCommodity;
                ListOfCommodities.Add(commod);
                bolDataGrid.DataSource = ListOfCommodities;
            }
        }

        //prints bill of lading
        private void PreviewPrintBOL_Click(object sender, System.EventArgs e)
        {
            //intialize values
            this.WeightTotal=0;
            // GetNumOfPages starts from the current index and morePage. Both must therefore be
            // back at the first commodity and first-page state before the count runs, or pages
            // left from an earlier preview would be counted wrongly.
            this.PcTotal=0;
            this.index=0;
            morePage=false;
            this.numOfCommoditiesLeftToPrint=0;

            //count the pages before printing
            this.numOfPage=GetNumOfPages();
            try
            {
                //get the current values in the shipping information,
                //and save them in regystry
                RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\zalbero_bol_shipper_info");
                // The key is opened read-only here. It is written only when it already exists,
                // which bol_Load ensures by creating it when the user has the rights.
                if(key!=null)
                {
                    string TheValue=null;
                    // These are the same seven fields, '|'-separated, in the order bol_Load reads
                    // them back.
                    TheValue+=ShipNameTextBox.Text;
                    TheValue+="|";
                    TheValue+=ShipAddressTextBox.Text;
                    TheValue+="|";
                    TheValue+=ShipCityStateZipTextBox.Text;
                    TheValue+="|";
                    TheValue+=ConsNameTextBox.Text;
                    TheValue+="|";
                    TheValue+=ConsAddressTextBox.Text;
                    TheValue+="|";
                    TheValue+=ConsCityStateZipTextBox.Text;
                    TheValue+="|";
                    TheValue+=ERNumberTextBox.Text;
                    // OpenSubKey without the writable flag returns a read-only handle, so the key
                    // is opened again through CreateSubKey to get one that accepts SetValue.
                    // Writing under LocalMachine can be refused for users without the rights; the
                    // catch then drops the save and printing continues.
                    key.Close();
                    key = Registry.LocalMachine.CreateSubKey("Software\\zalbero_bol_shipper_info");
                    key.SetValue("key",TheValue);
                    key.Close();
                }
            }
            catch
            {
                e.ToString();    
            }
            //preview and print document
            try
            {
                //intialize variable
                index=0;
                // GetNumOfPages has just left index, morePage and numOfCommoditiesLeftToPrint at
                // the state of its last simulated page. Resetting them here, with index on the
                // line above, makes the first PrintPage call start at commodity 0 with the full
                // first-page layout. Without it the preview would open on the supplement layout
                // partway through the list.
                morePage=false;
                this.numOfCommoditiesLeftToPrint=0;
                this.pageIndex=1;
                // The preview raises PrintPage for every page to render it. Printing from the
                // preview's toolbar runs the document again, which is why EndPrint resets the
                // paging state; numOfPage is not recounted for that second run.
                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document=printBOL;
                printPreviewDialog1.ShowDialog();
                printPreviewDialog1.Dispose();
            }
            catch
            {
                e.ToString();
            }
        }
        //prints the bill of lading
        private void printBOL_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintBol(e.Graphics,e);
        }

        /// <summary>
        /// This is the actual function that extracts the information entered and iprints it to the 
        /// print preview box and to the printer
        /// </summary>
        /// <param name="g"></param>
        private void PrintBol(System.Drawing.Graphics g, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //date
            string theDate =null;
            // One catch covers the whole page. Any exception ends drawing at that point and leaves
            // the paging fields as they were.
            try
            {

                //the indicator of how many commodities appear on each page.  when there are too many commodities
                //the rest are moved to a new page
                int commoditiesOnPage=0;

                //words of a commodity description, so long descriptions can be wrapped to the next line
                string [] arSplit=null;

                //indent length from left
                float indentFromLeft=10;
                //indent length from top
                float indentFromTop=300;

                //setting up which objects we will use
                pen = new Pen(Color.Black,2);
                brush= new SolidBrush(Color.Black);
                font=new Font("arial",10,FontStyle.Bold);


                g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                PrintPreviewBOLDialog.UseAntiAlias=true;

                //print Page _ of _
                g.DrawString("Page "+this.pageIndex+" of "+this.numOfPage, font,brush,700,20);
                //print date of the shipping
                theDate=bolDateTimePicker.Value.Month.ToString()+"/"+bolDateTimePicker.Value.
                    Day.ToString()+"/"+bolDateTimePicker.Value.Year.ToString();
                // The date is month/day/year without zero padding, taken from the picker rather
                // than the current time.
                g.DrawString(theDate,font,brush,10,20);


                //if there is no overflow (of commodities), print the entire bol form
                if(morePage==false)
                {
                    // First page only: title, parties, carrier, freight terms and instructions.
                    // Commodity rows then start at y 330 here, and at y 130 on supplement pages.
                    font= new Font("arial",15,FontStyle.Bold);
                    g.DrawString("BILL OF LADING",font,brush,310,20);

                    //print the shipping from information
                    font= new Font("arial",10,FontStyle.Bold);
                    g.DrawString("SHIP FROM:",font,brush,10,60);
                    g.DrawString("Name:",font,brush,10,80);
                    g.DrawString(ShipNameTextBox.Text,font,brush,60,80);
                    g.DrawString("Address:",font,brush,10,100);
                    g.DrawString(ShipAddressTextBox.Text,font,brush,70,100);
                    g.DrawString("City/State/Zip:",font,brush,10,120);
                    g.DrawString(ShipCityStateZipTextBox.Text,font,brush,110,120);

                    //print the shipping to information
                    g.DrawString("SHIP TO:",font,brush,500,60);
                    g.DrawString("Name:",font,brush,500,80);
                    g.DrawString(ConsNameTextBox.Text,font,brush,550,80);
                    g.DrawString("Address:",font,brush,500,100);
                    g.DrawString(ConsAddressTextBox.Text,font,brush,560,100);
                    g.DrawString("City/State/Zip:",font,brush,500,120);
                    g.DrawString(ConsCityStateZipTextBox.Text,font,brush,600,120);

                    //print the thrid party billing information
                    g.DrawString("THIRD PARTY BILLING:",font,brush,10,160);
                    g.DrawString("Name:",font,brush,10,180);
                    g.DrawString(ThirdPartyBillingNameTextBox.Text,font,brush,60,180);
                    g.DrawString("Address:",font,brush,10,200);
                    g.DrawString(ThirdPartyBillingAddressTextBox.Text,font,brush,70,200);
                    g.DrawString("City/State/Zip:",font,brush,10,220);
                    g.DrawString(ThirdPartyBillingCityTextBox.Text,font,brush,110,220);
                    g.DrawString("Pro#:",font,brush,500,150);
                    g.DrawString(this.ProTextBox.Text,font,brush,570,150);
                    g.DrawString("Carrier:",font,brush,500,170);
                    g.DrawString(this.CarrierComboBox.Text,font,brush,570,170);

                    //indicate the freight charges
                    if(this.PrepaidRadioButton.Checked==true)
                    {
                        // The three radio buttons share the form as their container, so at most
                        // one freight line is drawn at y 200.
                        g.DrawString("FREIGHT CHARGES: PREPAID",font,brush,500,200);
                    }
                    if(this.CollectRadioButton.Checked==true)
                    {
                        g.DrawString("FREIGHT CHARGES: COLLECT",font,brush,500,200);
                    }
                    if(this.ThirdPartyRadioButton.Checked==true)
                    {
                        g.DrawString("FREIGHT CHARGES: THIRD PARTY",font,brush,500,200);
                    }
                    //cod
                    if(CodTextBox.Text!=null && CodTextBox.Text!="")
                    {
                        // The COD line appears only when an amount was entered.
                        g.DrawString("COD Amount:",font,brush,500,220);
                        g.DrawString(CodTextBox.Text,font,brush,600,220);
                    }
                    //print the special instructions for shipping
                    g.DrawString("SPECIAL INSTRUCTIONS:",font,brush,10,250);
                    g.DrawString(SpecialInstructionsTextBox.Text,font,brush,10,270);
                    //print printexplanation above commodities
                    g.DrawString("TYPE",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=40;
                    g.DrawString("QUANTITY",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=120;
                    g.DrawString("HM",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=100;
                    g.DrawString("WEIGHT",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=150;
                    g.DrawString("DESCRIPTION",font,brush,indentFromLeft,indentFromTop);
                    indentFromTop+=30;
                    indentFromLeft=10;
                    //if there is morepage (which means there is an overflow (of commodities)
                    //this part is called.  It only prints stuff on a page that is not the main page
                    //first page.
                }
                else if(morePage==true)
                {
                    font= new Font("arial",15,FontStyle.Bold);
                    g.DrawString("SUPPLEMENT TO THE BILL OF LADING",font,brush,230,20);

                    //set the printer explanation (where column) to the right, so it gets printed first at the top again
                    font= new Font("arial",10,FontStyle.Bold);
                    indentFromLeft=10;
                    // Supplement pages repeat only the column headers, placed near the top because
                    // the party blocks are not repeated.
                    indentFromTop=100;
                    g.DrawString("TYPE",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=40;
                    g.DrawString("QUANTITY",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=120;
                    g.DrawString("HM",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=100;
                    g.DrawString("WEIGHT",font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=150;
                    g.DrawString("DESCRIPTION",font,brush,indentFromLeft,indentFromTop);
                    indentFromTop+=30;
                    indentFromLeft=10;
                }

                //print the listofcommodities
                for(int i=index;i<ListOfCommodities.Count;i++)
                {
                    //get the reference to the appropriate commodity
                    BolCommodity com=(BolCommodity)ListOfCommodities[i];
                    //increment pctototal and weighttotal
                    PcTotal+=int.Parse(com.Quantity);
                    // Quantity and Weight are parsed from text here. A value that does not parse
                    // throws into the empty catch at the end of this method, which stops the page
                    // at this row, and the HasMorePages and totals step is never reached.
                    WeightTotal+=float.Parse(com.Weight);

                    g.DrawString(com.Type,font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=70;
                    g.DrawString(com.Quantity,font,brush,indentFromLeft,indentFromTop);
                    indentFromLeft+=100;

                    //if the hazmat is in fact a hazmat print x other wise don't
                    if(com.Hazmat==true)
                    {
                        g.DrawString("X",font,brush,indentFromLeft,indentFromTop);
                    }

                    indentFromLeft+=90;
                    g.DrawString(com.Weight+" lbs",font,brush,indentFromLeft,indentFromTop);

                    
                    indentFromLeft+=120;
                    // UN2926 "PROPER SHIPPING NAME" (ETHYL, 6.1 (3), PG II)  TOXIC LIQUID, FLAMMABLE, N.O.S.
                    //commodity and the surrounding implementation allows us to print a string if it exists outside the
                    //print page area.  Ex this string will run outside the area, so we adjust it to the left...
                    //UN2926 "PROPER SHIPPING NAME" (ETHYL, 6.1 (3), PG II)  TOXIC LIQUID,
                    arSplit=com.Commodity.Split(new char[]{});
                    float nextX = indentFromLeft;
                    for(int k=0; k<arSplit.Length;k++)
                    {
                        SizeF stringSize = g.MeasureString(arSplit[k],font);
                        nextX+=(int)stringSize.Width+5; 
                        //check if it is a hazmat name that has been split it, if so, pick up the rest and move it to the 
                        //next line
                        if(nextX>840 || ((arSplit[k].StartsWith("(")) && (!arSplit[k].EndsWith(")"))))
                        {
                            // 390 is where a row's description begins (10 + 70 + 100 + 90 + 120),
                            // so continuation lines line up under it. Extra lines add height but
                            // do not count toward MaxCommodities.
                            indentFromLeft=390;
                            indentFromTop+=30;
                            g.DrawString(arSplit[k],font,brush,indentFromLeft,indentFromTop);
                            indentFromLeft +=(int)stringSize.Width+5;
                            nextX=indentFromLeft;
                        }
                        else
                        {
                            g.DrawString(arSplit[k],font,brush,indentFromLeft,indentFromTop);
                            indentFromLeft+=(int)stringSize.Width+5;
                            nextX=indentFromLeft;
                        }
                    }
                    indentFromTop+=30;
                    indentFromLeft=10;
                    commoditiesOnPage++;
                    //sometimes, a commodity list can be too long.  we allow only 7 commodities to print per 
                    //commodity list (or page).
                    // (the amount can be changed in the MaxCommodities variable)
                    if(commoditiesOnPage==MaxCommodities)
                    {
                        // The page is full. index records where the next PrintPage call resumes,
                        // and the remaining count decides below whether HasMorePages is set. When
                        // the seventh commodity is also the last one, the remainder is 0 and this
                        // page gets the totals.
                        this.numOfCommoditiesLeftToPrint=ListOfCommodities.Count-(i+1);
                        index=i+1;
                        break;
                    }
                    //we check how many commodities are left to print
                    this.numOfCommoditiesLeftToPrint=ListOfCommodities.Count-(i+1);
                }

                //if this is the first page of the form, we need the footer to loook totally different than if it were to be a second
                //page
                if(this.morePage==false)
                {
                    // The emergency number, signature lines and certification appear on the first
                    // page only; supplement pages get just the closing line below.
                    font= new Font("arial",15,FontStyle.Bold);
                    g.DrawString("EMERGENCY RESPONSE NUMBER:",font,brush,170,900);
                    g.DrawString(ERNumberTextBox.Text,font,brush,530,900);
                    font= new Font("arial",10,FontStyle.Bold);
                    g.DrawString("SHIPPER SIGNATURE/DATE:",font,brush,10,1020);
                    g.DrawString("DRIVER SIGNATURE:",font,brush,500,1020);
                    g.DrawString("This is to certify that the above-named materials are properly classified, described, packaged,",font,brush,10,950);
                    g.DrawString("marked and labeled, and are in proper condition for transportation according to the applicable",font,brush,10,970);
                    g.DrawString("regulations of the Department of Transportation.",font,brush,10,990);
                }
                g.DrawString("www.zalbero.example",font,brush,670,1050);

                //if commodities left to print is more than 0, we know we have to create a new page(or list) to print the rest
                //of the commodities. also indicate that we've got more pages and add to the page index
                if(this.numOfCommoditiesLeftToPrint>0)
                {
                    // Setting HasMorePages makes the print system call PrintPage again. morePage
                    // turns that next call into the supplement layout, and pageIndex feeds its
                    // "Page N of M" line.
                    e.HasMorePages=true;
                    this.morePage=true;
                    this.pageIndex++;
                }
                else
                {
                    //otherwise, there is no need for a new list, so we end the list here
                    //print the total pieces.
                    g.DrawString("TOTAL QUANTITY:",font,brush,50,800);
                    // Totals appear only on the last page. PcTotal and WeightTotal have been
                    // summed over every page of this run, so they must be zeroed before each run;
                    // PreviewPrintBOL_Click and printBOL_EndPrint both do this.
                    g.DrawString(this.PcTotal.ToString(),font,brush,50,820);
                    //print the total weights
                    g.DrawString("TOTAL WEIGHT:",font,brush,310,800);
                    g.DrawString(this.WeightTotal.ToString()+" lbs",font,brush,310,820);
                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// gets number of pages to print (when there are too many commodities the rest are moved to another page, 
        /// and that is counted by commoditiesOnPage)
        /// </summary>
        /// <returns></returns>
        private int GetNumOfPages()
        {
                // The Graphics comes from the form itself, so MeasureString here uses screen
                // metrics rather than the printer's. That is enough because only commodity counts
                // decide the page total.
                Graphics g=this.CreateGraphics();
                //when true, it simulates the commodity list
                bool Simulate=true;
                //indicates number of pages
                int numofpages=1;
                //if there are too many commodities in a commodity list, commoditiesOnPage
                //comes into play
                int commoditiesOnPage=0;
                string[] arSplit=null;
                float indentFromLeft=10;
                float indentFromTop=300;
                // This is a dry run of the print loop that only counts pages; it draws in white on
                // the form's surface. The total depends only on the MaxCommodities break, not on
                // line wrapping. With 7 per page, 7 commodities give 1 page, 8 give 2 and 15 give
                // 3, and an empty list still gives 1. A change to the break rule in PrintBol has
                // to be repeated here, or "Page X of Y" disagrees with the pages actually printed.
                while(Simulate==true)
                {

                    try
                    {
                        //every simulated page starts fresh
                        commoditiesOnPage=0;
                        // The counters restart for every simulated page so the MaxCommodities
                        // break applies to each page on its own, as it does in PrintBol, where
                        // they are locals.
                        arSplit=null;
                        indentFromLeft=10;
                        indentFromTop=300;
                        pen = new Pen(Color.White,2);
                        brush= new SolidBrush(Color.White);
                        font=new Font("arial",10,FontStyle.Bold);

                        g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        PrintPreviewBOLDialog.UseAntiAlias=true;
                        if(this.morePage==false)
                        {
                            //date
                            g.DrawString(this.bolDateTimePicker.Value.Date.ToString(),font,brush,10,20);

                            font= new Font("arial",15,FontStyle.Bold);
                            g.DrawString("BILL OF LADING",font,brush,310,20);

                            font= new Font("arial",10,FontStyle.Bold);
                            g.DrawString("Page___ of___",font,brush,700,20);
                            g.DrawString("SHIP FROM:",font,brush,10,60);
                            g.DrawString("Name:",font,brush,10,80);
                            g.DrawString(ShipNameTextBox.Text,font,brush,60,80);
                            g.DrawString("Address:",font,brush,10,100);
                            g.DrawString(ShipAddressTextBox.Text,font,brush,70,100);
                            g.DrawString("City/State/Zip:",font,brush,10,120);
                            g.DrawString(ShipCityStateZipTextBox.Text,font,brush,110,120);

                            //print the shipping to information
                            g.DrawString("SHIP TO:",font,brush,500,60);
                            g.DrawString("Name:",font,brush,500,80);
                            g.DrawString(ConsNameTextBox.Text,font,brush,550,80);
                            g.DrawString("Address:",font,brush,500,100);
                            g.DrawString(ConsAddressTextBox.Text,font,brush,560,100);
                            g.DrawString("City/State/Zip:",font,brush,500,120);
                            g.DrawString(ConsCityStateZipTextBox.Text,font,brush,600,120);

                            //print the thrid party billing information
                            g.DrawString("THIRD PARTY BILLING:",font,brush,10,160);
                            g.DrawString("Name:",font,brush,10,180);
                            g.DrawString(ThirdPartyBillingNameTextBox.Text,font,brush,60,180);
                            g.DrawString("Address:",font,brush,10,200);
                            g.DrawString(ThirdPartyBillingAddressTextBox.Text,font,brush,70,200);
                            g.DrawString("City/State/Zip:",font,brush,10,220);
                            g.DrawString(ThirdPartyBillingCityTextBox.Text,font,brush,110,220);

                            g.DrawString("Pro#:",font,brush,500,160);
                            g.DrawString(this.ProTextBox.Text,font,brush,570,180);
                            g.DrawString("Carrier:",font,brush,500,170);
                            g.DrawString(this.CarrierComboBox.Text,font,brush,570,170);

                            //indicate the freight charges
                            if(this.PrepaidRadioButton.Checked==true)
                            {
                                g.DrawString("FREIGHT CHARGES: PREPAID",font,brush,500,200);
                            }
                            if(this.CollectRadioButton.Checked==true)
                            {
                                g.DrawString("FREIGHT CHARGES: COLLECT",font,brush,500,200);
                            }
                            if(this.ThirdPartyRadioButton.Checked==true)
                            {
                                g.DrawString("FREIGHT CHARGES: THIRD PARTY",font,brush,500,200);
                            }
                            //cod
                            if(CodTextBox.Text!=null && CodTextBox.Text!="")
                            {
                                g.DrawString("COD Amount:",font,brush,500,220);
                                g.DrawString(CodTextBox.Text,font,brush,600,220);
                            }
                            //print the special instructions for shipping
                            g.DrawString("SPECIAL INSTRUCTIONS:",font,brush,10,250);
                            g.DrawString(SpecialInstructionsTextBox.Text,font,brush,10,270);

                        }
                        g.DrawString("TYPE",font,brush,indentFromLeft,indentFromTop);
                        indentFromLeft+=40;
                        g.DrawString("QUANTITY",font,brush,indentFromLeft,indentFromTop);
                        indentFromLeft+=120;
                        g.DrawString("HM",font,brush,indentFromLeft,indentFromTop);
                        indentFromLeft+=100;
                        g.DrawString("WEIGHT",font,brush,indentFromLeft,indentFromTop);
                        indentFromLeft+=150;
                        g.DrawString("DESCRIPTION",font,brush,indentFromLeft,indentFromTop);
                        indentFromTop+=30;
                        indentFromLeft=10;
                        for(int i=index;i<ListOfCommodities.Count;i++)
                        {
                            //get each commoidity
                            BolCommodity com=(BolCommodity)ListOfCommodities[i];
                            //print it
                            g.DrawString(com.Type,font,brush,indentFromLeft,indentFromTop);
                            indentFromLeft+=70;
                            g.DrawString(com.Quantity,font,brush,indentFromLeft,indentFromTop);
                            indentFromLeft+=100;

                            if(com.Hazmat==true)
                            {
                                g.DrawString("X",font,brush,indentFromLeft,indentFromTop);
                            }

                            indentFromLeft+=90;
                            g.DrawString(com.Weight+" lbs",font,brush,indentFromLeft,indentFromTop);

                            indentFromLeft+=120;
                            // UN2926 "PROPER SHIPPING NAME" (ETHYL, 6.1 (3), PG II)  TOXIC LIQUID, FLAMMABLE, N.O.S.
                            // commodity and the surrounding implementation allows us to print a string if it exists outside the
                            //print page area.  Ex this string will run outside the area, so we ajust it to the left...
                            //UN2926 "PROPER SHIPPING NAME" (ETHYL, 6.1 (3), PG II)  TOXIC LIQUID,
                            arSplit=com.Commodity.Split(new char[]{});
                            float nextX = indentFromLeft;
                            for(int k=0; k<arSplit.Length;k++)
                            {
                                SizeF stringSize = g.MeasureString(arSplit[k],font);
                                nextX+=(int)stringSize.Width+5; 
                                //check if it is a hazmat name that has been split it, if so, pick up the rest and move it to the 
                                //next line
                                if(nextX>840 || ((arSplit[k].StartsWith("(")) && (!arSplit[k].EndsWith(")"))))
                                {
                                    indentFromLeft=390;
                                    indentFromTop+=30;
                                    g.DrawString(arSplit[k],font,brush,indentFromLeft,indentFromTop);
                                    indentFromLeft +=(int)stringSize.Width+5;
                                    nextX=indentFromLeft;
                                }
                                else
                                {
                                    g.DrawString(arSplit[k],font,brush,indentFromLeft,indentFromTop);
                                    indentFromLeft+=(int)stringSize.Width+5;
                                    nextX=indentFromLeft;
                                }
                            }
                            indentFromTop+=30;
                            indentFromLeft=10;
                            commoditiesOnPage++;
                            //sometimes, a commodity list can be too long.  we allow only 7 commodities to print per 
                            //commodity list (or page).
                            // (the amount can be changed in the MaxCommodities variable)
                            if(commoditiesOnPage==this.MaxCommodities)
                            {
                                //determine how many left to print and store we are up to
                                this.numOfCommoditiesLeftToPrint=ListOfCommodities.Count-(i+1);
                                // This is the same bookkeeping as in PrintBol: index points at the
                                // first commodity of the next simulated page. These fields keep
                                // their last-page values when the method returns, which is why the
                                // caller resets them afterwards.
                                this.index=i+1;
                                break;
                            }
                            //check how many commodities are left to print
                            this.numOfCommoditiesLeftToPrint=ListOfCommodities.Count-(i+1);
                        }
                        //page footer stuff
                        if(this.morePage==false)
                        {
                            font= new Font("arial",15,FontStyle.Bold);
                            g.DrawString("EMERGENCY RESPONSE NUMBER:",font,brush,170,900);
                            g.DrawString(ERNumberTextBox.Text,font,brush,530,900);
                            font= new Font("arial",10,FontStyle.Bold);
                            g.DrawString("SHIPPER SIGNATURE/DATE:",font,brush,10,950);
                            g.DrawString("This is to certify that the above-named materials are properly classified, described, packaged,",font,brush,10,980);
                            g.DrawString("marked and labeled, and are in proper condition for transportation according to the applicable",font,brush,10,1000);
                            g.DrawString("regulations of the Department of Transportation.",font,brush,10,1020);
                            g.DrawString("zalbero.example",font,brush,700,1050);
                        }

                        //count number of pages
                        if(this.numOfCommoditiesLeftToPrint>0)
                        {
                            // Another simulated page is added only while commodities remain after
                            // a full page. morePage switches later passes to the supplement
                            // branch, which skips the first-page header block.
                            numofpages++;
                            this.morePage=true;
                            Simulate=true;
                            
                        }
                        else
                        {
                            Simulate=false;
                            g.Dispose();
                            return numofpages;
                        }
                    }
                    catch
                    {
                        // A page that fails would fail again, as index and morePage have not
                        // moved, so the count stops at the pages counted so far.
                        Simulate=false;
                    }
                }
                //incase there's a problem
                g.Dispose();
                return numofpages;
        }
        #region Buttons
        /// <summary>
        /// cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, System.EventArgs e)
        {
            //warn the user that information will not be saved
            DialogResult result = MessageBox.Show("Any Information about your current bill of lading will not be saved, are you sure you want to quit? You can save the bill as a template",
                "Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
            if(result==DialogResult.No)
            {
                return;
            }
            if(result==DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// open consignee file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsAddressesButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenConsFile();
            }
            catch
            {
                e.ToString();
            }
        }

        /// <summary>
        /// saves template file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveTemplateButton_Click(object sender, System.EventArgs e)
        {
            // This is checked here and again in SaveConsTemplateFile; the consignee name also
            // becomes the proposed file name.
            if(ConsNameTextBox.Text==null || ConsNameTextBox.Text=="")
            {
                MessageBox.Show("Consignee box empty!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            SaveConsTemplateFile();
        }

        /// <summary>
        /// open template file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenTemplateButton_Click(object sender, System.EventArgs e)
        {
            OpenConsTemplateFile();
        }

        /// <summary>
        /// import all loaded hazmats into bill of lading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportHazmatsButton_Click(object sender, System.EventArgs e)
        {
            //if there are hazmats loaded check if the user wants to import them
            //automatically into the bill of lading form
            if(HMList.Count>0)
            {
                // This is the same import as in bol_Load, but Cancel on an item only stops the
                // import and keeps the form open. Commodities confirmed before the cancel are
                // kept.
                DialogResult result=new DialogResult();
                //if hazmatlist has one element, show one hazmat message
                //else show plural hazmats.
                if(HMList.Count==1)
                {
                    //ok->import hazmats
                    //cancel->don't import
                    result=MessageBox.Show("There is "+HMList.Count+
                        " hazardous material loaded, click OK to import it into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding",
                        "Message",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                }
                else
                {
                    //ok->import hazmats
                    //cancel->don't import
                    result=MessageBox.Show("There are "+HMList.Count+
                        " hazardous materials loaded, click OK to import them into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding",
                        "Message",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                }

                //result can be ok or cancel, check if ok
                if(result==DialogResult.OK)
                {
                    this.TechText=0;

                    //if we find the 'G' symbol, we have a technical name present for an inhalation hazard
                    bool FindSymb=false;
                    char [] sym = new char[]{};

                    //this array has the same number of lables as the other functions
                    ArrayList labels = new ArrayList();
                    try
                    {
                        if(HMList.Count>0)
                        {
                            //for each hazmat
                            for(int i=0;i<HMList.Count;i++)
                            {
                                //intialize the following booleans to false to prevent incorrect descriptions
                                this.WaterFlammableText = false; 
                                this.WaterText = false; 
                                this.RadioactiveText = false; 
                                FindSymb=false;

                                //extract hazmat
                                SelectedHM material=(SelectedHM)HMList[i];
                                
                                //extract symbols from hazmat
                                sym=material.Hm.Symbols.ToCharArray();

                                //if there are symbols, check if 'G' exists
                                //to find technical name
                                if(sym.Length>0)
                                {
                                    for(int d=0;d<sym.Length;d++)
                                    {
                                        if(sym[d]=='G' || sym[d]=='g')
                                        {
                                            FindSymb=true;
                                        }
                                    }
                                }

                                if(FindSymb==true && material.MixtureOrSolution==false)
                                {
                                    this.TechText=1;
                                    TechnicalInfoForm techName= new TechnicalInfoForm();
                                    // As in bol_Load, the prompt sees the previous material's
                                    // technical name, and the commodity description below sees the
                                    // new one.
                                    techName.setShippingName= GetDesc(material);
                                    techName.setTechInfo= 1;
                                    techName.ShowDialog();

                                    //store this in a global variable, because this is a string that can be used in future indexes
                                    technicalName=techName.getTechInfo;
                                }
                                //check if the hazmat is a mixture or a solution
                                if(FindSymb==true && material.MixtureOrSolution==true)
                                {
                                    this.TechText=2;
                                    TechnicalInfoForm techName= new TechnicalInfoForm();
                                    techName.setShippingName= GetDesc(material);
                                    techName.setTechInfo= 2;
                                    techName.ShowDialog();

                                    //store this in a global variable, because this is a string that can be used in future indexes
                                    technicalName=techName.getTechInfo;
                                }


                                //if user checked water
                                if(material.Water==true)
                                {
                                    //name of the materal's subsidiary hazard
                                    string TheSub=null;

                                    //get labels of material
                                    labels=GetListOfAllSubs(material.Hm);

                                    //if there are subsidiary hazards
                                    if(labels.Count>0)
                                    {
                                        //go through each label
                                        for(int l=0; l<labels.Count;l++)
                                        {
                                            //sub labels
                                            TheSub=(string) labels[l];
                                            TheSub=TheSub.Trim();
                                            //if this contains subsidiary 3
                                            if(TheSub=="3")
                                            {
                                                this.WaterFlammableText=true;
                                                break;
                                            }
                                        }
                                    }
                                    this.WaterText=true;
                                }
                                //if motherlabel of material is class 7, indicate this should show radioactive descriptions
                                if(material.Hm.ClassID=="7")
                                {
                                    this.RadioactiveText=true;
                                }
                                
                                //create a commodity form with variables that we've initialized above
                                bolCommodityForm bolCommodity=new bolCommodityForm();
                                bolCommodity.setRadioactive=RadioactiveText;                    
                                bolCommodity.setTech=TechText;
                                bolCommodity.setWater=WaterText;
                                bolCommodity.setWaterFlammable=WaterFlammableText;

                                //set shipping decription
                                bolCommodity.setDescripion=GetDesc(material);
                                bolCommodity.setWeight=material.Weight.ToString();
                                
                                //indicate hazmat count, ex. 1 of 5, 2 of 5, 3 of 5...
                                int g=i+1;
                                bolCommodity.setNumberOfHM=g.ToString()+" of  "+HMList.Count.ToString();

                                //if the result is the cancel button
                                result=bolCommodity.ShowDialog();
                                if(result==DialogResult.Cancel)
                                {
                                    break;
                                }
                                // Items are appended to what is already in the grid, so importing
                                // the same loaded hazmats twice lists them twice.
                                BolCommodity bc=bolCommodity.GetCommodity;
                                ListOfCommodities.Add(bc);
                            }
                        }
                    }
                    catch
                    {

                    }
                    //show the listofcommodities in datagrid
                    if(ListOfCommodities.Count>0)
                    {
                        // Rebinding makes the grid show the appended items.
                        bolDataGrid.DataSource=null;
                        bolDataGrid.DataSource=ListOfCommodities;
                    }
                    //if no commodities, clear the datagrid (bound to the empty list)
                    if(ListOfCommodities.Count==0)
                    {
                        bolDataGrid.DataSource=ListOfCommodities;
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("There are no loaded hazardous materials","Message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }            
        }

        /// <summary>
        /// delete commodity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCommodity_Click(object sender, System.EventArgs e)
        {
            if(ListOfCommodities.Count>0)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete that commodity?",
                    "Message",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
                if(result==DialogResult.OK)
                {
                    int index=0;
                    // AllowSorting is off in the designer, so the grid's row order is the list
                    // order and CurrentCell.RowNumber can index ListOfCommodities directly. This
                    // local shadows the index field used for printing.
                    index=this.bolDataGrid.CurrentCell.RowNumber;
                    // The last row of a list longer than one is not removed here. The user is
                    // offered a reversal instead, which moves that row to the top where a second
                    // delete can reach it. A single remaining item is at index 0 and is removed
                    // normally.
                    if((index+1)==ListOfCommodities.Count && ListOfCommodities.Count>1)
                    {
                        result=MessageBox.Show("Sorry! cannot delete this item. Do you want to reverse the order of the grid, "+
                            "and try to delete the item again",
                            "Error!",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                        if(result==DialogResult.Yes)
                        {
                            try
                            {
                                        // Reverse reorders the list in place. The grid is rebound
                                        // to show the new order, and the printed order follows it
                                        // too.
                                        ListOfCommodities.Reverse();
                                        bolDataGrid.DataSource=null;
                                        bolDataGrid.DataSource=ListOfCommodities;
                            }
                            catch
                            {
                                MessageBox.Show("Sorry! cannot delete this item","Error!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    else
                    {
                        ListOfCommodities.RemoveAt(index);
                        // Rebinding works as in AddCommodityButton_Click; the DataSource reset is
                        // what makes the removed row disappear from the grid.
                        this.bolDataGrid.DataSource=null;
                        this.bolDataGrid.Refresh();
                        bolDataGrid.DataSource=ListOfCommodities;
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("There are no commodities to delete!","Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }
        #endregion

        private void bolDataGrid_Click(object sender, System.EventArgs e)
        {
        
        }

        private void bolDataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void bol_Click(object sender, System.EventArgs e)
        {
        }

        private void bol_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This is asked on every close, including the Close calls made while importing in
            // bol_Load. Answering No cancels the close.
            DialogResult result =MessageBox.Show("Any Information about your current bill of lading will not be saved (you can save this bill as a template), are you sure you want to quit?","Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
            if(result==DialogResult.No)
            {
                e.Cancel=true;
                return;
            }
        }

        /// <summary>
        /// if bol was printed before it shouldn't contain the same information.  This resets all values and allows for a fresh
        /// print when the print was clicked twice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printBOL_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // This runs after the preview has rendered and after each real print, so the next pass
            // starts at page 1 on the first-page layout with zero totals.
            // numOfCommoditiesLeftToPrint is left as is; after a completed run it is already 0.
            WeightTotal = 0;
            PcTotal = 0;
            index = 0;
            pageIndex = 1;
            morePage = false;
        }

        private void PrintPreviewBOLDialog_Load(object sender, System.EventArgs e)
        {

        }

        #region SaveOpenFile
        /// <summary>
        /// save consignee information to a file
        /// </summary>
        /// <returns></returns>
        private bool SaveConsFile()
        {
            if(ConsNameTextBox.Text!="" && ConsNameTextBox.Text!=null)
            {
                SaveConsngAddrssDialog.Filter="ezc files|*.ezc";
                SaveConsngAddrssDialog.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                SaveConsngAddrssDialog.RestoreDirectory=true;
                SaveConsngAddrssDialog.FileName=ConsNameTextBox.Text;
                // The consignee name is proposed as the file name. FileFullPath holds that
                // proposal until a save succeeds and the chosen path replaces it.
                FileFullPath = SaveConsngAddrssDialog.FileName;
                DialogResult openFileResult = SaveConsngAddrssDialog.ShowDialog();
                if(openFileResult==DialogResult.Cancel)
                {
                    return false;
                }
                if(SaveConsngAddrssDialog.FileName!="")
                {
                    // With append set to false, an existing file is overwritten.
                    StreamWriter WriteConsFile = new StreamWriter(SaveConsngAddrssDialog.FileName,false);
                    WriteConsLine(ref WriteConsFile);
                    WriteConsFile.Close();
                    FileFullPath = SaveConsngAddrssDialog.FileName;
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// writes the consignee information into the file as one line
        /// </summary>
        /// <param name="str">the file to which we are writing to</param>
        private void WriteConsLine(ref StreamWriter str)
        {
            //nameofconsignee|addressofconsignee|cityof consignee only delimted by |

            string SaveThis =null;
            try
            {
                SaveThis=null;
                SaveThis+=ConsNameTextBox.Text;
                SaveThis+="|";
                SaveThis+= ConsAddressTextBox.Text;
                SaveThis+="|";
                SaveThis+= ConsCityStateZipTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }
        }

        /// <summary>
        /// this function does all the processing of the information that we read into this file to get if 
        /// stored in a nice little file to be read into the datagrid at some later date.
        /// </summary>
        /// <param name="str">the file to which we are writing to</param>
        private void WriteTemplateLines(ref StreamWriter str)
        {
            //the information is delimited by | (ex. name1|address1|city1)
            //(shipper, consignee, third party, special instructions, er number, commodities)
            
            string SaveThis =null;

            try
            {
                SaveThis=null;
                SaveThis+=ShipNameTextBox.Text;
                SaveThis+="|";
                SaveThis+= ShipAddressTextBox.Text;
                SaveThis+="|";
                SaveThis+= ShipCityStateZipTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }
            try
            {
                SaveThis=null;
                SaveThis+=ConsNameTextBox.Text;
                SaveThis+="|";
                SaveThis+= ConsAddressTextBox.Text;
                SaveThis+="|";
                SaveThis+= ConsCityStateZipTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }
            try
            {
                SaveThis=null;
                SaveThis+=ThirdPartyBillingNameTextBox.Text;
                SaveThis+="|";
                SaveThis+=ThirdPartyBillingAddressTextBox.Text;
                SaveThis+="|";
                SaveThis+=ThirdPartyBillingCityTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }

            try
            {
                SaveThis=null;
                SaveThis+=SpecialInstructionsTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }
            //er number
            try
            {
                SaveThis=null;
                SaveThis+=ERNumberTextBox.Text;
                str.WriteLine(SaveThis);
            }
            catch
            {

            }
            if(ListOfCommodities.Count>0)
            {
                SaveThis=null;
                BolCommodity Bc;
                for(int i=0; i<ListOfCommodities.Count;i++)
                {
                    Bc= (BolCommodity) ListOfCommodities[i];
                    // Each commodity is written as Type^Quantity^true or false^Weight^Description,
                    // and items are joined by '|', for example "DRUM^2^true^110^UN1234 SAMPLE
                    // NAME|BOX^1^false^20^LABELS". A '^' or '|' typed into a description changes
                    // the field count on load.
                    SaveThis+=Bc.TypeOfPackage;
                    SaveThis+="^";
                    SaveThis+= Bc.NumOfPackage.ToString();
                    SaveThis+="^";
                    if(Bc.Hazmat==true)
                    {
                        SaveThis+="true";
                        SaveThis+="^";
                    }
                    else
                    {
                        SaveThis+="false";
                        SaveThis+="^";
                    }
                    SaveThis+=Bc.WeightOfPackage.ToString();
                    SaveThis+="^";
                    SaveThis+=Bc.Commodity;
                    SaveThis+="|";
                }
                //get rid of last pipeline
                SaveThis=SaveThis.Trim(new char[] {'|'});
                //write to file
                str.WriteLine(SaveThis);
            }
        }

        /// <summary>
        /// save consignee and 3rd party billing information (a template) and save it to an easy file)
        /// </summary>
        /// <returns></returns>
        private bool SaveConsTemplateFile()
        {
            if(ConsNameTextBox.Text!="" && ConsNameTextBox.Text!=null)
            {
                SaveConsngAddrssDialog.Filter="ezt files|*.ezt";
                SaveConsngAddrssDialog.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                SaveConsngAddrssDialog.RestoreDirectory=true;
                SaveConsngAddrssDialog.FileName=ConsNameTextBox.Text;
                FileFullPath = SaveConsngAddrssDialog.FileName;
                DialogResult openFileResult = SaveConsngAddrssDialog.ShowDialog();
                if(openFileResult==DialogResult.Cancel)
                {
                    return false;
                }
                if(SaveConsngAddrssDialog.FileName!="")
                {
                    StreamWriter WriteConsFile = new StreamWriter(SaveConsngAddrssDialog.FileName,false);
                    WriteTemplateLines(ref WriteConsFile);
                    WriteConsFile.Close();
                    FileFullPath = SaveConsngAddrssDialog.FileName;
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// save file button to save consignee info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveConsButton_Click(object sender, System.EventArgs e)
        {
            SaveConsFile();
        }

        /// <summary>
        /// this function just opens a file and checks if each information 1-3 returns the correct string array 
        /// of 3 and the correct information
        /// this function opens the consignee file saved through SavConsFile function
        /// </summary>
        /// <returns></returns>
        private bool OpenConsFile()
        {
            OpenConsngAddrssDialog.Filter="ezc files|*.ezc";
            OpenConsngAddrssDialog.RestoreDirectory=true;
            DialogResult openFileResult = OpenConsngAddrssDialog.ShowDialog();
            if(openFileResult==DialogResult.Cancel)
            {
                return false;
            }
            if(OpenConsngAddrssDialog.FileName!="")
            {
                string [] Extract;
                string strToRead=null;
                
                StreamReader sr;
                sr = new StreamReader(OpenConsngAddrssDialog.FileName);
                // Only the first line is read, and the file is closed at once. An empty file
                // returns null here, so the Split throws and the caller's catch swallows it.
                strToRead=sr.ReadLine();
                sr.Close();

                //delimieted by pipeline
                Extract=strToRead.Split(new char[] {'|'});
                // Anything other than three fields shows the error and leaves the consignee boxes
                // unchanged.
                if(Extract.Length==3)
                {
                    try
                    {
                        ConsNameTextBox.Text=Extract[0];
                        ConsAddressTextBox.Text=Extract[1];
                        ConsCityStateZipTextBox.Text=Extract[2];
                        sr.Close();
                        return true;
                    }
                    catch
                    {
                        sr.Close();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("CANNOT OPEN FILE","ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    sr.Close();
                    return false;
                }
            }
            return false;
        }
        
        private bool OpenConsTemplateFile()
        {
            string [] Extract=null;
            string [] StrCommodities;
            ArrayList CommTempList = new ArrayList();
            OpenConsngAddrssDialog.Filter="ezt files|*.ezt";
            OpenConsngAddrssDialog.RestoreDirectory=true;
            DialogResult openFileResult = OpenConsngAddrssDialog.ShowDialog();
            if(openFileResult==DialogResult.Cancel)
            {
                return false;
            }

            if(OpenConsngAddrssDialog.FileName!="")
            {
                //each iteration of strLine is one of the pieces of data in the
                //template information file (ex. name1|address1|city1), and row count
                //contains the line number that we are currently at (only processing six lines)
                //line 4 holds the special instructions, line 5 the emergency response number,
                //and line 6 holds all of the commodities that we will add into the datagrid
                int RowCount=1;
                string strLine = null;
                StreamReader sr;
                sr = new StreamReader(OpenConsngAddrssDialog.FileName);
                while((strLine=sr.ReadLine())!=null)
                {
                    //extract one row (each row will contain something else than the last row)
                    Extract=strLine.Split(new char[] {'|'});
                    if(RowCount==1)
                    {
                        if(Extract.Length==3)
                        {
                            try
                            {
                                ShipNameTextBox.Text=Extract[0];
                                ShipAddressTextBox.Text=Extract[1];
                                ShipCityStateZipTextBox.Text=Extract[2];
                            }
                            catch
                            {
                                MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                        }
                    }
                    //put stuff in textboxes, need to keep track of hw many pieces of data proccessed this far and put them into
                    //the appropriate texbox
                    else if(RowCount==2)
                    {
                        if(Extract.Length==3)
                        {
                            try
                            {
                                ConsNameTextBox.Text=Extract[0];
                                ConsAddressTextBox.Text=Extract[1];
                                ConsCityStateZipTextBox.Text=Extract[2];
                            }
                            catch
                            {
                                MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if(RowCount==3)
                    {
                        if(Extract.Length==3)
                        {
                            try
                            {
                                ThirdPartyBillingNameTextBox.Text=Extract[0];
                                ThirdPartyBillingAddressTextBox.Text=Extract[1];
                                ThirdPartyBillingCityTextBox.Text=Extract[2];
                            }
                            catch
                            {
                                MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if(RowCount==4)
                    {
                        if(Extract.Length==1)
                        {
                            try
                            {
                                SpecialInstructionsTextBox.Text=Extract[0];
                            }
                            catch
                            {
                                MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if(RowCount==5)
                    {
                        if(Extract.Length==1)
                        {
                            try
                            {
                                ERNumberTextBox.Text=Extract[0];
                            }
                            catch
                            {
                                MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if(RowCount==6)
                    {
                        int n=0;
                        if(Extract.Length>0)
                        {
                            //the 6th line holds every commodity, and we need to open the
                            //commodity form continously untill all of the commodities pulled from the file have been
                            //added into the datagrid
                            for(int i=0;i<Extract.Length;i++)
                            {
                                bolCommodityForm BDform =new bolCommodityForm();
                                try
                                {
                                    StrCommodities=Extract[i].Split(new char[] {'^'});                        
                                }
                                catch
                                {
                                    StrCommodities=null;
                                }
                                // A well-formed item fills every field and marks the form as
                                // loaded from file. Otherwise the raw item text goes into the
                                // description and the user completes the rest.
                                if(StrCommodities.Length==5)
                                {
                                    BDform.setType=StrCommodities[0];
                                    BDform.setQuantity=StrCommodities[1];
                                    BDform.setHM=StrCommodities[2];
                                    BDform.setWeight=StrCommodities[3];
                                    BDform.setDescripion=StrCommodities[4];
                                    BDform.setLoadFromFile=true;
                                }
                                else
                                {
                                    BDform.setDescripion=Extract[i];
                                }
                                BDform.setNumberOfHM= Extract.Length.ToString();
                                n=i+1;
                                BDform.setNumberOfHM=n.ToString()+" of  "+Extract.Length;
                                DialogResult result = BDform.ShowDialog();
                                if(result==DialogResult.Cancel)
                                {
                                    sr.Close();
                                    return false;
                                }
                                BolCommodity BC=BDform.GetCommodity;
                                CommTempList.Add(BC);
                            }
                            
                            //put stuff in commodity list
                            ListOfCommodities.Clear();
                            // The old list is emptied, then replaced by the newly built one, and
                            // the grid is rebound to the new object.
                            ListOfCommodities=CommTempList;
                            bolDataGrid.DataSource=null;
                            bolDataGrid.DataSource=ListOfCommodities;
                        }
                    }
                    RowCount++;
                }                
                sr.Close();

            }
            return false;
        }
        #endregion
    }
}
