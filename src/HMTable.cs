/*
 * Lists hazardous material rows in a single-select details view and returns the row the user
 * confirms. The caller passes an ArrayList of HM objects through SetHMTableList before showing the
 * form. HMTable_Load turns each HM into a seven-column row and keeps the object in that row's Tag.
 * OKButton_Click copies the selected Tag into selectedHM and sets isSelected, and the caller then
 * reads IsSelected and GetSelectedHM. Cancel closes the form with DialogResult.Cancel and leaves
 * both values as they were.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Shows the whole hazardous materials table so the user can pick one row.
	/// </summary>
	public class HMTable : System.Windows.Forms.Form
	{
     private System.Windows.Forms.ListView HMListView;
     private System.Windows.Forms.ColumnHeader SymbolsColumn;
     private System.Windows.Forms.ColumnHeader ShippingNameColumn;
     private System.Windows.Forms.ColumnHeader ClassColumn;
     private System.Windows.Forms.ColumnHeader IDColumn;
     private System.Windows.Forms.ColumnHeader PGColumn;
     private System.Windows.Forms.ColumnHeader LabelColumn;
     private System.Windows.Forms.ColumnHeader ProvisionsColumn;
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.Button CancelBtn;
     /// <summary>
     /// Must be set through SetHMTableList before the form loads, because Load reads it once.
     /// </summary>
     private ArrayList hmTableList = new ArrayList();
     /// <summary>
     /// True only after OK is pressed with a row selected; selectedHM holds that row unchanged.
     /// </summary>
     private bool isSelected = false;
     /// <summary>
     /// Stays null until OK succeeds, so GetSelectedHM returns null after a cancel.
     /// </summary>
     private HM selectedHM;
     private System.ComponentModel.Container components = null;

     //***************************************
     // method runs when page is closed
     //****************************************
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

    //*****************************************
    // this is a constructor
    //****************************************
    public HMTable()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.HMListView = new System.Windows.Forms.ListView();
			this.SymbolsColumn = new System.Windows.Forms.ColumnHeader();
			this.ShippingNameColumn = new System.Windows.Forms.ColumnHeader();
			this.ClassColumn = new System.Windows.Forms.ColumnHeader();
			this.IDColumn = new System.Windows.Forms.ColumnHeader();
			this.PGColumn = new System.Windows.Forms.ColumnHeader();
			this.LabelColumn = new System.Windows.Forms.ColumnHeader();
			this.ProvisionsColumn = new System.Windows.Forms.ColumnHeader();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// HMListView
			// 
			this.HMListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.SymbolsColumn,
																						 this.ShippingNameColumn,
																						 this.ClassColumn,
																						 this.IDColumn,
																						 this.PGColumn,
																						 this.LabelColumn,
																						 this.ProvisionsColumn});
			this.HMListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMListView.FullRowSelect = true;
			this.HMListView.HideSelection = false;
			this.HMListView.Location = new System.Drawing.Point(8, 8);
			this.HMListView.MultiSelect = false;
			this.HMListView.Name = "HMListView";
			this.HMListView.Size = new System.Drawing.Size(776, 420);
			this.HMListView.TabIndex = 0;
			this.HMListView.View = System.Windows.Forms.View.Details;
			// 
			// SymbolsColumn
			// 
			this.SymbolsColumn.Text = "Symbols";
			this.SymbolsColumn.Width = 56;
			// 
			// ShippingNameColumn
			// 
			this.ShippingNameColumn.Text = "Proper Shipping Name";
			this.ShippingNameColumn.Width = 300;
			// 
			// ClassColumn
			// 
			this.ClassColumn.Text = "Class";
			this.ClassColumn.Width = 64;
			// 
			// IDColumn
			// 
			this.IDColumn.Text = "ID";
			this.IDColumn.Width = 64;
			// 
			// PGColumn
			// 
			this.PGColumn.Text = "PG";
			this.PGColumn.Width = 40;
			// 
			// LabelColumn
			// 
			this.LabelColumn.Text = "Labels";
			this.LabelColumn.Width = 100;
			// 
			// ProvisionsColumn
			// 
			this.ProvisionsColumn.Text = "Special Provisions";
			this.ProvisionsColumn.Width = 130;
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(264, 440);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 40);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.BackColor = System.Drawing.Color.Transparent;
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelBtn.ForeColor = System.Drawing.Color.Black;
			this.CancelBtn.Location = new System.Drawing.Point(392, 440);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(138, 40);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// HMTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(792, 512);
			this.ControlBox = false;
			this.Controls.Add(this.HMListView);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HMTable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Haz Mat Table";
			this.Load += new System.EventHandler(this.HMTable_Load);
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // MultiSelect is false, so the count is 0 or 1. When it is 0 the warning shows, the form
      // stays open and nothing is recorded.
      if (this.HMListView.SelectedItems.Count == 0)
      {
        MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        // Each row's Tag holds its HM from the list, so the row goes back unchanged.
        this.selectedHM = (HM)this.HMListView.SelectedItems[0].Tag;
        this.isSelected = true;
        // The OK button has no DialogResult of its own, so the result is set here, and only after
        // a row has been chosen.
        this.DialogResult = DialogResult.OK;
        this.Close();
      } // ends if-else
    } // ends OKButton_Click

    //********************************************
    // accessor for the table list
    //********************************************
    public ArrayList SetHMTableList
    {
      set
      {
        // Stores the caller's list reference without copying it, so items added to that list
        // before Load still appear.
        this.hmTableList = value;
      }
    } // ends SetHMTableList accessor

    //************************************************
    // method runs when form is loaded
    //************************************************
    private void HMTable_Load(object sender, System.EventArgs e)
    {
      HM hm;
      ListViewItem item;

      // BeginUpdate and EndUpdate hold back repainting until all rows are added, so a long table
      // is drawn once.
      this.HMListView.BeginUpdate();
      for (int count = 0; count < this.hmTableList.Count; count++)
      {
        // Each entry must be an HM. Any other type makes this cast throw InvalidCastException.
        hm = (HM)this.hmTableList[count];
        // The strings fill the columns in the order they were added: Symbols, Proper Shipping
        // Name, Class, ID, PG, Labels, Special Provisions.
        item = new ListViewItem(new string[] {hm.Symbols, hm.ShippingName, hm.ClassID, hm.ID, hm.PG, hm.Label, hm.Provisions});
        item.Tag = hm;
        this.HMListView.Items.Add(item);
      } // ends for
      this.HMListView.EndUpdate();
    } // ends HMTable_Load

    //*******************************
    // accessors
    //******************************
    public bool IsSelected
    {
      get
      {
        return this.isSelected;
      }
    } // ends accessor

    public HM GetSelectedHM
    {
      get
      {
        return this.selectedHM;
      }
    } // ends accessor
	} // ends HMTable class
} // ends namespace
