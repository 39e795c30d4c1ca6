/*
 * Lets the user pick one of four zones, A to D, but only the zones named in a list from the caller
 * can be chosen. The constructor disables all four radio buttons, the caller passes the list
 * through SetZoneList, and the Load handler enables the button for each entry "1" to "4". Pressing
 * OK turns the checked button into the matching string and closes the dialog with DialogResult.OK,
 * after which GetZone returns it. With no button checked, OK warns and the form stays open.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for SelectZoneDialogBox.
	/// </summary>
	public class SelectZoneDialogBox : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.RadioButton DRadio;
     private System.Windows.Forms.RadioButton BRadio;
     private System.Windows.Forms.RadioButton CRadio;
     private System.Windows.Forms.RadioButton ARadio;
     private System.Windows.Forms.Label SelectZoneLabel;
     /// <summary>
     /// Holds "1" to "4" after a successful OK, the same strings Load accepts from the zone list,
     /// and null before that.
     /// </summary>
     private string zone = null;
     /// <summary>
     /// Must be set through SetZoneList before the form loads, because Load reads it once. Only
     /// entries "1" to "4" have an effect, and duplicates do no harm.
     /// </summary>
     private ArrayList zoneList = new ArrayList();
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
    public SelectZoneDialogBox()
    {
      InitializeComponent();
      // All four start disabled so that a zone absent from the list cannot be picked; Load only
      // turns buttons on.
      this.ARadio.Enabled = false;
      this.BRadio.Enabled = false;
      this.CRadio.Enabled = false;
      this.DRadio.Enabled = false;
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.DRadio = new System.Windows.Forms.RadioButton();
			this.BRadio = new System.Windows.Forms.RadioButton();
			this.CRadio = new System.Windows.Forms.RadioButton();
			this.ARadio = new System.Windows.Forms.RadioButton();
			this.SelectZoneLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(88, 200);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 40);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// DRadio
			// 
			this.DRadio.BackColor = System.Drawing.Color.Transparent;
			this.DRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DRadio.ForeColor = System.Drawing.Color.Black;
			this.DRadio.Location = new System.Drawing.Point(94, 165);
			this.DRadio.Name = "DRadio";
			this.DRadio.Size = new System.Drawing.Size(104, 24);
			this.DRadio.TabIndex = 7;
			this.DRadio.Text = "Zone D";
			// 
			// BRadio
			// 
			this.BRadio.BackColor = System.Drawing.Color.Transparent;
			this.BRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BRadio.ForeColor = System.Drawing.Color.Black;
			this.BRadio.Location = new System.Drawing.Point(94, 97);
			this.BRadio.Name = "BRadio";
			this.BRadio.Size = new System.Drawing.Size(104, 24);
			this.BRadio.TabIndex = 8;
			this.BRadio.Text = "Zone B";
			// 
			// CRadio
			// 
			this.CRadio.BackColor = System.Drawing.Color.Transparent;
			this.CRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CRadio.ForeColor = System.Drawing.Color.Black;
			this.CRadio.Location = new System.Drawing.Point(94, 131);
			this.CRadio.Name = "CRadio";
			this.CRadio.Size = new System.Drawing.Size(104, 24);
			this.CRadio.TabIndex = 9;
			this.CRadio.Text = "Zone C";
			// 
			// ARadio
			// 
			this.ARadio.BackColor = System.Drawing.Color.Transparent;
			this.ARadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ARadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ARadio.ForeColor = System.Drawing.Color.Black;
			this.ARadio.Location = new System.Drawing.Point(94, 63);
			this.ARadio.Name = "ARadio";
			this.ARadio.Size = new System.Drawing.Size(104, 24);
			this.ARadio.TabIndex = 10;
			this.ARadio.Text = "Zone A";
			// 
			// SelectZoneLabel
			// 
			this.SelectZoneLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectZoneLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectZoneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectZoneLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectZoneLabel.Location = new System.Drawing.Point(72, 24);
			this.SelectZoneLabel.Name = "SelectZoneLabel";
			this.SelectZoneLabel.Size = new System.Drawing.Size(162, 23);
			this.SelectZoneLabel.TabIndex = 11;
			this.SelectZoneLabel.Text = "Select a Zone:";
			// 
			// SelectZoneDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.DRadio);
			this.Controls.Add(this.BRadio);
			this.Controls.Add(this.CRadio);
			this.Controls.Add(this.ARadio);
			this.Controls.Add(this.SelectZoneLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectZoneDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectZoneDialogBox";
			this.Load += new System.EventHandler(this.SelectZoneDialogBox_Load);
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // A disabled button cannot be clicked, so the zone chosen here is one that Load enabled from
      // the list; with an empty list there is nothing to check, and OK only shows the warning.
      if ((this.ARadio.Checked) == true)
      {
        this.zone = "1";
      }
      else if ((this.BRadio.Checked) == true)
      {
        this.zone = "2";
      }
      else if ((this.CRadio.Checked) == true)
      {
        this.zone = "3";
      }
      else if ((this.DRadio.Checked) == true)
      {
        this.zone = "4";
      }
      else
      {
        this.zone = null;
      } // ends if-else

      if (this.zone == null)
      {
        MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      } // ends if-else
    } // ends OKButton_Click

    //********************************************
    // accessor for zone list
    //********************************************
    public ArrayList SetZoneList
    {
      set
      {
        this.zoneList = value;
      }
    } // ends SetZoneList accessor

    //************************************************
    // method runs when form is loaded
    //************************************************
    private void SelectZoneDialogBox_Load(object sender, System.EventArgs e)
    {
      int count;
      String temp;

      count = 0;

      while (count < this.zoneList.Count)
      {
        // Entries are compared by their string form, so an int 1 and the string "1" both enable
        // Zone A; any other value is skipped.
        temp = this.zoneList[count].ToString();

        if (temp == "1")
        {
          this.ARadio.Enabled = true;
        }
        else if (temp == "2")
        {
          this.BRadio.Enabled = true;
        }
        else if (temp == "3")
        {
          this.CRadio.Enabled = true;
        }
        else if (temp == "4")
        {
          this.DRadio.Enabled = true;
        }

        count++;
      } // ends while
    } // ends SelectZoneDialogBox_Load

    //*******************************
    // accessor
    //******************************
    public string GetZone
    {
      get
      {
        return this.zone;
      }
    } // ends accessor
	} // ends SelectZoneDialogBox class
} // ends namespace
