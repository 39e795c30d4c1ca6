/*
 * Shows a fixed, read-only help text in a scrolling box; the form has no logic beyond its layout.
 * Its single OK button carries DialogResult.OK and is both the accept and cancel button, so Enter,
 * Escape or a click all close it with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// The steps of using the program, shown when the manual cannot be opened in a browser.
	/// </summary>
	public class howto : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox HowToTextBox;
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// Stays null, so Dispose only calls the base form.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//*****************************************
		// this is a constructor
		//****************************************
		public howto()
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
			this.HowToTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// HowToTextBox
			// 
			this.HowToTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HowToTextBox.Location = new System.Drawing.Point(16, 16);
			this.HowToTextBox.Multiline = true;
			this.HowToTextBox.Name = "HowToTextBox";
			this.HowToTextBox.ReadOnly = true;
			this.HowToTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.HowToTextBox.Size = new System.Drawing.Size(560, 360);
			this.HowToTextBox.TabIndex = 1;
			this.HowToTextBox.Text = "How to use zalbero\r\n\r\n" +
				"1. New load: press New Load and enter the trailer number; it names the load.\r\n\r\n" +
				"2. Add a material by its ID: press Load HM, enter the UN or NA number and answer the questions " +
				"(proper shipping name, class, packing group, zone, solid or liquid where the table asks), then check " +
				"what applies (bulk, RQ, residue last contained, marine pollutant, limited quantity, water shipment) and enter the weight.\r\n\r\n" +
				"3. Add a material from the table: press Haz Mat Table, pick the entry and answer the same questions.\r\n\r\n" +
				"4. Placards and warnings: the materials are listed at the top, the placards the load needs below them, " +
				"alternate placards on the right, and the messages and segregation warnings in the box at the bottom. " +
				"Select a weight under a material and press Edit Weight to change it; Delete Selected HM removes a material.\r\n\r\n" +
				"5. CFR information: select a material and press CFR Information to see its description part by part with " +
				"the 49 CFR text for shipping papers, markings and labels; on a Special Provisions or Symbols node it explains the codes.\r\n\r\n" +
				"6. Save and open: Save Load writes the load to a file, Open Load reads it back, Delete Load removes the saved file.\r\n\r\n" +
				"7. Print: Print Load previews and prints the placards, materials and warnings. " +
				"The clipboard button copies a material's description for pasting elsewhere.\r\n\r\n" +
				"8. Bill of lading: Create BOL imports the loaded materials one line at a time; enter the number and type of " +
				"packages and the weight, follow the red reminders, fill in shipper, consignee and emergency number, then preview and print. " +
				"Templates and consignees can be saved and opened.\r\n\r\n" +
				"9. Glossary: Glossary of terms explains words such as placard, bulk packaging, RQ and packing group.";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(252, 392);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 32);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			// 
			// howto
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(592, 440);
			this.Controls.Add(this.HowToTextBox);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "howto";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "How to use zalbero";
			this.ResumeLayout(false);

		}
	} // ends howto class
} // ends namespace
