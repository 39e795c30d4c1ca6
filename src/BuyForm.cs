/*
 * Builds a fixed-size, centered dialog holding one bold text label and an OK button, laid out in
 * full by InitializeComponent and reading no input afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Tells where a registration key can be bought. It only shows text; the key is entered
	/// through the "Registration key" menu.
	/// </summary>
	public class BuyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label BuyLabel;
		/// <summary>
		/// Set as both AcceptButton and CancelButton, so Enter, Esc or a click all close the dialog
		/// with DialogResult.OK.
		/// </summary>
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// Never filled by InitializeComponent, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//*****************************************
		// this is a constructor
		//****************************************
		public BuyForm()
		{
			InitializeComponent();
		}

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

		//************************************
		// method runs when page initiates
		//***********************************
		private void InitializeComponent()
		{
			this.BuyLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// BuyLabel
			// 
			this.BuyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BuyLabel.Location = new System.Drawing.Point(16, 16);
			this.BuyLabel.Name = "BuyLabel";
			this.BuyLabel.Size = new System.Drawing.Size(392, 96);
			this.BuyLabel.TabIndex = 0;
			this.BuyLabel.Text = "To unlock zalbero 2008, buy a registration key at www.zalbero.example\r\n\r\nThen choose \"Registration key\" in the menu and enter the key; it is checked over the internet.";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(168, 120);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 32);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// BuyForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(424, 168);
			this.Controls.Add(this.BuyLabel);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Purchase a registration key";
			this.ResumeLayout(false);

		}
	} // ends BuyForm class
} // ends namespace
