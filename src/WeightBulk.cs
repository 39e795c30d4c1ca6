/*
 * Collects a weight as a number in a small modal form: the caller shows it and, once it closes,
 * reads GetWeight. OK parses the text and closes with DialogResult.OK only when parsing succeeds.
 * Cancel closes through its own DialogResult without touching the weight, and Enter presses OK
 * because it is the AcceptButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks for the weight in pounds. Cancel leaves the weight at 0.
	/// </summary>
	public class WeightBulk : System.Windows.Forms.Form
	{
     private System.Windows.Forms.Label WeightLabel;
     /// <summary>
     /// Takes free text, which is only checked when OK is pressed.
     /// </summary>
     private System.Windows.Forms.TextBox WeightTextBox;
     private System.Windows.Forms.Button OKButton;
     private System.Windows.Forms.Button CancelBtn;
     /// <summary>
     /// Holds the number typed once OK is pressed, and 0 before that or after Cancel.
     /// </summary>
     private double weight = 0;
     private System.ComponentModel.Container components = null;

     //***************************************
     // method runs when page is closed
     //****************************************
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call, while the base class is
			// always called.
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
    public WeightBulk()
    {
      InitializeComponent();
    }

    //************************************
    // method runs when page initiates
    //***********************************
		private void InitializeComponent()
		{
			this.WeightLabel = new System.Windows.Forms.Label();
			this.WeightTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// WeightLabel
			// 
			this.WeightLabel.BackColor = System.Drawing.Color.Transparent;
			this.WeightLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.WeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightLabel.ForeColor = System.Drawing.Color.Black;
			this.WeightLabel.Location = new System.Drawing.Point(24, 24);
			this.WeightLabel.Name = "WeightLabel";
			this.WeightLabel.Size = new System.Drawing.Size(244, 23);
			this.WeightLabel.TabIndex = 2;
			this.WeightLabel.Text = "Enter Weight (lbs):";
			// 
			// WeightTextBox
			// 
			this.WeightTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightTextBox.Location = new System.Drawing.Point(24, 64);
			this.WeightTextBox.Name = "WeightTextBox";
			this.WeightTextBox.Size = new System.Drawing.Size(244, 26);
			this.WeightTextBox.TabIndex = 0;
			this.WeightTextBox.Text = "";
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
			// WeightBulk
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(292, 176);
			this.ControlBox = false;
			this.Controls.Add(this.WeightLabel);
			this.Controls.Add(this.WeightTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "WeightBulk";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weight";
			this.ResumeLayout(false);

		}

   //**************************************************
   // method runs when OK button is pressed
   //*************************************************
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // Text that is not a number is refused, and the dialog stays open for another try.
      try
      {
        // Parse throws on empty or non-numeric text before the assignment, so weight keeps its
        // previous value.
        this.weight = Double.Parse(this.WeightTextBox.Text);
      }
      catch
      {
        MessageBox.Show("Please enter the weight in pounds as a number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // Mono keeps the closed message box among this form's owned forms; its finalizer would lay this form out with fonts already finalized.
        foreach (Form box in this.OwnedForms) box.Owner = null;
        return;
      }

      // Setting DialogResult lets the caller tell OK from Cancel, and Close then ends ShowDialog.
      this.DialogResult = DialogResult.OK;
      this.Close();
    } // ends OKButton_Click

    //*******************************
    // accessor
    //******************************
    public double GetWeight
    {
      get
      {
        return this.weight;
      }
    } // ends accessor
	} // ends WeightBulk class
} // ends namespace
