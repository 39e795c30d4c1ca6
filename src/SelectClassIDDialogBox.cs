using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks which hazard class to use when one ID has rows with several.
	/// </summary>
	public class SelectClassIDDialogBox : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.ListBox ClassIDListBox;
     private System.Windows.Forms.Label SelectClassIDLabel;
     /// <summary>
     /// Holds the chosen list item as a string, or null until OK is pressed with an item selected.
     /// </summary>
     private string classID = null;
     /// <summary>
     /// Must be set through SetClassIDList before the form loads, because Load reads it once.
     /// </summary>
     private ArrayList classIDList = new ArrayList();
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
    public SelectClassIDDialogBox()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.ClassIDListBox = new System.Windows.Forms.ListBox();
			this.SelectClassIDLabel = new System.Windows.Forms.Label();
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
			// ClassIDListBox
			// 
			this.ClassIDListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClassIDListBox.ForeColor = System.Drawing.Color.Black;
			this.ClassIDListBox.HorizontalScrollbar = true;
			this.ClassIDListBox.ItemHeight = 20;
			this.ClassIDListBox.Location = new System.Drawing.Point(24, 56);
			this.ClassIDListBox.Name = "ClassIDListBox";
			this.ClassIDListBox.Size = new System.Drawing.Size(244, 124);
			this.ClassIDListBox.TabIndex = 0;
			// 
			// SelectClassIDLabel
			// 
			this.SelectClassIDLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectClassIDLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectClassIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectClassIDLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectClassIDLabel.Location = new System.Drawing.Point(24, 24);
			this.SelectClassIDLabel.Name = "SelectClassIDLabel";
			this.SelectClassIDLabel.Size = new System.Drawing.Size(244, 23);
			this.SelectClassIDLabel.TabIndex = 2;
			this.SelectClassIDLabel.Text = "Select a Hazard Class:";
			// 
			// SelectClassIDDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.ClassIDListBox);
			this.Controls.Add(this.SelectClassIDLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectClassIDDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectClassIDDialogBox";
			this.Load += new System.EventHandler(this.SelectClassIDDialogBox_Load);
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // The item goes back exactly as it was given, since the caller compares it with the HM fields.
      if (this.ClassIDListBox.SelectedItem == null)
      {
        this.classID = null;
        MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        this.classID = this.ClassIDListBox.SelectedItem.ToString();
        this.DialogResult = DialogResult.OK;
        this.Close();
      } // ends if-else
    } // ends OKButton_Click

    //********************************************
    // accessor for class ID list
    //********************************************
    public ArrayList SetClassIDList
    {
      set
      {
        this.classIDList = value;
      }
    } // ends SetClassIDList accessor

    //************************************************
    // method runs when form is loaded
    //************************************************
    private void SelectClassIDDialogBox_Load(object sender, System.EventArgs e)
    {
      int count;

      count = 0;

      while (count < this.classIDList.Count)
      {
        this.ClassIDListBox.Items.Add(this.classIDList[count]);
        count++;
      } // ends while
    } // ends SelectClassIDDialogBox_Load

    //*******************************
    // accessor
    //******************************
    public string GetClassID
    {
      get
      {
        return this.classID;
      }
    } // ends accessor
	} // ends SelectClassIDDialogBox class
} // ends namespace
