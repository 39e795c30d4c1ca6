using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks which packing group to use when one ID has rows with several.
	/// </summary>
	public class SelectPGDialogBox : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.ListBox PGListBox;
     private System.Windows.Forms.Label SelectPGLabel;
     /// <summary>
     /// Holds the chosen list item as a string, or null until OK is pressed with an item selected.
     /// </summary>
     private string pg = null;
     /// <summary>
     /// Must be set through SetPGList before the form loads, because Load reads it once.
     /// </summary>
     private ArrayList pgList = new ArrayList();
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
    public SelectPGDialogBox()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.PGListBox = new System.Windows.Forms.ListBox();
			this.SelectPGLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(102, 200);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 40);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// PGListBox
			// 
			this.PGListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PGListBox.ForeColor = System.Drawing.Color.Black;
			this.PGListBox.HorizontalScrollbar = true;
			this.PGListBox.ItemHeight = 20;
			this.PGListBox.Location = new System.Drawing.Point(24, 56);
			this.PGListBox.Name = "PGListBox";
			this.PGListBox.Size = new System.Drawing.Size(244, 124);
			this.PGListBox.TabIndex = 0;
			// 
			// SelectPGLabel
			// 
			this.SelectPGLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectPGLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectPGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectPGLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectPGLabel.Location = new System.Drawing.Point(24, 24);
			this.SelectPGLabel.Name = "SelectPGLabel";
			this.SelectPGLabel.Size = new System.Drawing.Size(244, 23);
			this.SelectPGLabel.TabIndex = 2;
			this.SelectPGLabel.Text = "Select a Packing Group:";
			// 
			// SelectPGDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.PGListBox);
			this.Controls.Add(this.SelectPGLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectPGDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectPGDialogBox";
			this.Load += new System.EventHandler(this.SelectPGDialogBox_Load);
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // The item goes back exactly as it was given, since the caller compares it with the HM fields.
      if (this.PGListBox.SelectedItem == null)
      {
        this.pg = null;
        MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        this.pg = this.PGListBox.SelectedItem.ToString();
        this.DialogResult = DialogResult.OK;
        this.Close();
      } // ends if-else
    } // ends OKButton_Click

    //********************************************
    // accessor for packing group list
    //********************************************
    public ArrayList SetPGList
    {
      set
      {
        this.pgList = value;
      }
    } // ends SetPGList accessor

    //************************************************
    // method runs when form is loaded
    //************************************************
    private void SelectPGDialogBox_Load(object sender, System.EventArgs e)
    {
      int count;

      count = 0;

      while (count < this.pgList.Count)
      {
        this.PGListBox.Items.Add(this.pgList[count]);
        count++;
      } // ends while
    } // ends SelectPGDialogBox_Load

    //*******************************
    // accessor
    //******************************
    public string GetPG
    {
      get
      {
        return this.pg;
      }
    } // ends accessor
	} // ends SelectPGDialogBox class
} // ends namespace
