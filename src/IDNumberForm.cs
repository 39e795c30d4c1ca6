/*
 * Shows a small modal prompt with one text box and returns what was typed. OKButton_Click runs on
 * a click, or on Enter because OK is the AcceptButton. It stores the raw text, sets
 * DialogResult.OK and closes the form. Cancel closes with DialogResult.Cancel and stores nothing.
 * The caller reads ID afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks for the UN/NA identification number. The caller matches it exactly, case and spaces
	/// included, against the table IDs such as "UN1203".
	/// </summary>
	public class IDNumberForm : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Label IDNumberLabel;
     private System.Windows.Forms.TextBox IDNumberTextBox;
     private System.Windows.Forms.Button OKButton;
     /// <summary>
     /// Not assigned as the form's CancelButton, so only a click on it closes the form with
     /// DialogResult.Cancel.
     /// </summary>
     private System.Windows.Forms.Button CancelBtn;
     /// <summary>
     /// Holds the text as typed once OK is pressed, and null before that.
     /// </summary>
     private string id = null;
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
    public IDNumberForm()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.IDNumberLabel = new System.Windows.Forms.Label();
			this.IDNumberTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// IDNumberLabel
			// 
			this.IDNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.IDNumberLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.IDNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IDNumberLabel.ForeColor = System.Drawing.Color.Black;
			this.IDNumberLabel.Location = new System.Drawing.Point(24, 24);
			this.IDNumberLabel.Name = "IDNumberLabel";
			this.IDNumberLabel.Size = new System.Drawing.Size(292, 23);
			this.IDNumberLabel.TabIndex = 2;
			this.IDNumberLabel.Text = "Enter ID number (e.g. UN1203):";
			// 
			// IDNumberTextBox
			// 
			this.IDNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IDNumberTextBox.Location = new System.Drawing.Point(24, 64);
			this.IDNumberTextBox.Name = "IDNumberTextBox";
			this.IDNumberTextBox.Size = new System.Drawing.Size(292, 26);
			this.IDNumberTextBox.TabIndex = 0;
			this.IDNumberTextBox.Text = "";
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(24, 112);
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
			this.CancelBtn.Location = new System.Drawing.Point(178, 112);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(138, 40);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// IDNumberForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(340, 176);
			this.ControlBox = false;
			this.Controls.Add(this.IDNumberLabel);
			this.Controls.Add(this.IDNumberTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "IDNumberForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Identification Number";
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // No trimming or checking is done, so an empty box returns an empty string, unlike the null
      // left by Cancel.
      this.id = this.IDNumberTextBox.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    } // ends OKButton_Click

    //*******************************
    // accessor
    //******************************
    public string ID
    {
      get
      {
        return this.id;
      }
    } // ends accessor
	} // ends IDNumberForm class
} // ends namespace
