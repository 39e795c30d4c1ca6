/*
 * Asks the user to pick solid or liquid and keeps the choice as a string for the caller. The
 * caller shows the form, and once it closes with DialogResult.OK it reads GetState, which then
 * holds "solid" or "liquid"; before that it is null. The control box is hidden, so the OK button
 * is the way to end the dialog, and it will not close while neither radio button is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for SelectSolidOrLiquidDialogBox.
	/// </summary>
	public class SelectSolidOrLiquidDialogBox : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Button OK;
     private System.Windows.Forms.RadioButton SolidRadioButton;
     private System.Windows.Forms.RadioButton LiquidRadioButton;
     private System.Windows.Forms.Label SelectSolidOrLiquidLabel;
     /// <summary>
     /// Null until OK succeeds; this class never resets it to null once it is set.
     /// </summary>
     private string state = null;
     private System.ComponentModel.Container components = null;

     //***************************************************
     // constructor
     //**************************************************
     public SelectSolidOrLiquidDialogBox()
     {
       InitializeComponent();
     }

     //*********************************************************
     // method runs when form is closed
     //*********************************************************
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
      //************************************************
      // initializes form's graphical components
      //************************************************
      private void InitializeComponent()
      {
          this.OK = new System.Windows.Forms.Button();
          this.SolidRadioButton = new System.Windows.Forms.RadioButton();
          this.LiquidRadioButton = new System.Windows.Forms.RadioButton();
          this.SelectSolidOrLiquidLabel = new System.Windows.Forms.Label();
          this.SuspendLayout();
          // 
          // OK
          // 
          this.OK.BackColor = System.Drawing.Color.Transparent;
          this.OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
          this.OK.ForeColor = System.Drawing.Color.Black;
          this.OK.Location = new System.Drawing.Point(96, 184);
          this.OK.Name = "OK";
          this.OK.Size = new System.Drawing.Size(72, 48);
          this.OK.TabIndex = 4;
          this.OK.Text = "OK";
          this.OK.Click += new System.EventHandler(this.OK_Click);
          // 
          // SolidRadioButton
          // 
          this.SolidRadioButton.BackColor = System.Drawing.Color.Transparent;
          this.SolidRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.SolidRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
          this.SolidRadioButton.ForeColor = System.Drawing.Color.Black;
          this.SolidRadioButton.Location = new System.Drawing.Point(94, 103);
          this.SolidRadioButton.Name = "SolidRadioButton";
          this.SolidRadioButton.Size = new System.Drawing.Size(104, 24);
          this.SolidRadioButton.TabIndex = 5;
          this.SolidRadioButton.Text = "Solid";
          // 
          // LiquidRadioButton
          // 
          this.LiquidRadioButton.BackColor = System.Drawing.Color.Transparent;
          this.LiquidRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.LiquidRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
          this.LiquidRadioButton.ForeColor = System.Drawing.Color.Black;
          this.LiquidRadioButton.Location = new System.Drawing.Point(94, 143);
          this.LiquidRadioButton.Name = "LiquidRadioButton";
          this.LiquidRadioButton.Size = new System.Drawing.Size(104, 24);
          this.LiquidRadioButton.TabIndex = 6;
          this.LiquidRadioButton.Text = "Liquid";
          // 
          // SelectSolidOrLiquidLabel
          // 
          this.SelectSolidOrLiquidLabel.BackColor = System.Drawing.Color.Transparent;
          this.SelectSolidOrLiquidLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.SelectSolidOrLiquidLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
          this.SelectSolidOrLiquidLabel.ForeColor = System.Drawing.Color.Black;
          this.SelectSolidOrLiquidLabel.Location = new System.Drawing.Point(94, 71);
          this.SelectSolidOrLiquidLabel.Name = "SelectSolidOrLiquidLabel";
          this.SelectSolidOrLiquidLabel.TabIndex = 7;
          this.SelectSolidOrLiquidLabel.Text = "Select:";
          // 
          // SelectSolidOrLiquidDialogBox
          // 
          this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
          this.BackColor = System.Drawing.SystemColors.ActiveBorder;
          this.ClientSize = new System.Drawing.Size(292, 266);
          this.ControlBox = false;
          this.Controls.Add(this.OK);
          this.Controls.Add(this.SolidRadioButton);
          this.Controls.Add(this.LiquidRadioButton);
          this.Controls.Add(this.SelectSolidOrLiquidLabel);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.Name = "SelectSolidOrLiquidDialogBox";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Select Solid or Liquid";
          this.ResumeLayout(false);

      }	

     //*************************************************
     // method runs when OK button is pressed
     //*************************************************
     private void OK_Click(object sender, System.EventArgs e)
     {
       // Both radio buttons sit directly on the form, so at most one is checked and the order of
       // these tests does not matter.
       if ((SolidRadioButton.Checked) == true)
       {
         this.state = "solid";
       }
       else if ((LiquidRadioButton.Checked) == true)
       {
         this.state = "liquid";
       }

       // When neither button has been checked, state is still null here, so the warning shows and
       // the form stays open for another try.
       if (this.state == null)
       {
         MessageBox.Show("Please select an option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       }
       else
       {
         this.DialogResult = DialogResult.OK;
         this.Close();
       }
     } // ends OK_Click

     //********************************************************
     // accessor method for all controls on page
     //********************************************************
     public string GetState
     {
       get
       {
         return this.state;
       }
     } // ends GetState accessor
	} // ends SelectSolidOrLiquidDialogBox class
} // ends namespace
