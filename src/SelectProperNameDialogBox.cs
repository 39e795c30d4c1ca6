using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks which proper shipping name to use when one ID has rows with several.
	/// </summary>
	public class SelectProperNameDialogBox : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.ListBox ProperNameListBox;
     private System.Windows.Forms.Label SelectProperNameLabel;
     /// <summary>
     /// Holds the chosen list item as a string, or null until OK is pressed with an item selected.
     /// </summary>
     private string proper = null;
     /// <summary>
     /// Must be set through SetProperNameList before the form loads, because Load reads it once.
     /// </summary>
     private ArrayList properNameList = new ArrayList();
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
    public SelectProperNameDialogBox()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.ProperNameListBox = new System.Windows.Forms.ListBox();
			this.SelectProperNameLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(216, 240);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 40);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// ProperNameListBox
			// 
			this.ProperNameListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ProperNameListBox.ForeColor = System.Drawing.Color.Black;
			this.ProperNameListBox.HorizontalScrollbar = true;
			this.ProperNameListBox.ItemHeight = 20;
			this.ProperNameListBox.Location = new System.Drawing.Point(24, 56);
			this.ProperNameListBox.Name = "ProperNameListBox";
			this.ProperNameListBox.Size = new System.Drawing.Size(472, 164);
			this.ProperNameListBox.TabIndex = 0;
			// 
			// SelectProperNameLabel
			// 
			this.SelectProperNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectProperNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectProperNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectProperNameLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectProperNameLabel.Location = new System.Drawing.Point(24, 24);
			this.SelectProperNameLabel.Name = "SelectProperNameLabel";
			this.SelectProperNameLabel.Size = new System.Drawing.Size(472, 23);
			this.SelectProperNameLabel.TabIndex = 2;
			this.SelectProperNameLabel.Text = "Select a Proper Shipping Name:";
			// 
			// SelectProperNameDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(520, 306);
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.ProperNameListBox);
			this.Controls.Add(this.SelectProperNameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectProperNameDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectProperNameDialogBox";
			this.Load += new System.EventHandler(this.SelectProperNameDialogBox_Load);
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // The item goes back exactly as it was given, since the caller compares it with the rows' proper names.
      if (this.ProperNameListBox.SelectedItem == null)
      {
        this.proper = null;
        MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        this.proper = this.ProperNameListBox.SelectedItem.ToString();
        this.DialogResult = DialogResult.OK;
        this.Close();
      } // ends if-else
    } // ends OKButton_Click

    //********************************************
    // accessor for proper name list
    //********************************************
    public ArrayList SetProperNameList
    {
      set
      {
        this.properNameList = value;
      }
    } // ends SetProperNameList accessor

    //************************************************
    // method runs when form is loaded
    //************************************************
    private void SelectProperNameDialogBox_Load(object sender, System.EventArgs e)
    {
      int count;

      count = 0;

      while (count < this.properNameList.Count)
      {
        this.ProperNameListBox.Items.Add(this.properNameList[count]);
        count++;
      } // ends while
    } // ends SelectProperNameDialogBox_Load

    //*******************************
    // accessor
    //******************************
    public string GetProper
    {
      get
      {
        return this.proper;
      }
    } // ends accessor
	} // ends SelectProperNameDialogBox class
} // ends namespace
