/*
 * Modal dialog that collects one trailer number. The caller shows it with ShowDialog and then
 * reads TrailerNumber. OK copies the text box into the field and closes with DialogResult.OK.
 * Cancel closes with DialogResult.Cancel through its button setting and leaves the field null.
 * With ControlBox off, the two buttons are the way to close it, and Enter presses OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks for the trailer number that names the load.
	/// </summary>
	public class TrailerNumberForm : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Label TrailerNumberLabel;
     private System.Windows.Forms.TextBox TrailerNumberTextBox;
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.Button CancelBtn;
     /// <summary>
     /// Holds the text as typed once OK is pressed, and null before that.
     /// </summary>
     private string trailerNumber = null;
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
    public TrailerNumberForm()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.TrailerNumberLabel = new System.Windows.Forms.Label();
			this.TrailerNumberTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TrailerNumberLabel
			// 
			this.TrailerNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.TrailerNumberLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TrailerNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TrailerNumberLabel.ForeColor = System.Drawing.Color.Black;
			this.TrailerNumberLabel.Location = new System.Drawing.Point(24, 24);
			this.TrailerNumberLabel.Name = "TrailerNumberLabel";
			this.TrailerNumberLabel.Size = new System.Drawing.Size(244, 23);
			this.TrailerNumberLabel.TabIndex = 2;
			this.TrailerNumberLabel.Text = "Enter Trailer Number:";
			// 
			// TrailerNumberTextBox
			// 
			this.TrailerNumberTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TrailerNumberTextBox.Location = new System.Drawing.Point(24, 64);
			this.TrailerNumberTextBox.Name = "TrailerNumberTextBox";
			this.TrailerNumberTextBox.Size = new System.Drawing.Size(244, 26);
			this.TrailerNumberTextBox.TabIndex = 0;
			this.TrailerNumberTextBox.Text = "";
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
			this.CancelBtn.Location = new System.Drawing.Point(130, 112);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(138, 40);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// TrailerNumberForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(292, 176);
			this.ControlBox = false;
			this.Controls.Add(this.TrailerNumberLabel);
			this.Controls.Add(this.TrailerNumberTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TrailerNumberForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Trailer Number";
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // The text is stored untrimmed and unchecked, so an empty box gives "" rather than null, and
      // a caller can tell an empty entry from a cancel.
      this.trailerNumber = this.TrailerNumberTextBox.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    } // ends OKButton_Click

    //*******************************
    // accessor
    //******************************
    public string TrailerNumber
    {
      get
      {
        // Null until OK has been pressed.
        return this.trailerNumber;
      }
    } // ends accessor
	} // ends TrailerNumberForm class
} // ends namespace
