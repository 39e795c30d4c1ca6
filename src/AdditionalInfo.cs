using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PritaVia
{
	public class AdditionalInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label CheckAppropriateLabel;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.CheckBox MarinePollutantCheckBox;
		private System.Windows.Forms.CheckBox LastContainedCheckBox;
		private System.Windows.Forms.CheckBox RQCheckBox;
		private System.Windows.Forms.CheckBox BulkCheckBox;
		private System.Windows.Forms.Button OKButton;

		/// <summary>
		/// Load reads this without a null check, so a dialog shown before SetHM is assigned fails
		/// when it loads.
		/// </summary>
		private HM hm;
		/// <summary>
		/// These results are read by the Get properties. They start false and change only in
		/// OKButton_Click, so Cancel leaves them at whatever they last held.
		/// </summary>
		private bool MarinePollutant=false, Bulk = false, RQ = false, LastContained = false;
		private System.Windows.Forms.CheckBox LTDCheckBox;
		private System.Windows.Forms.CheckBox WaterCheckBox;
		private bool LimitedQuantity = false, Water = false;

		/// <summary>
		/// limited turns false once Load rules out Limited Quantity and never turns true again, so
		/// BulkCheckBox_CheckedChanged will not re-enable that box later.
		/// </summary>
		private bool pih = false, tableI = false, limited=true;
		private string _171_8 = "Bulk packaging means a packaging, other than a vessel or a barge, including a transport vehicle or freight container, in which hazardous materials are loaded with no intermediate form of containment and which has: (1) A maximum capacity greater than 450 L (119 gallons) as a receptacle for a liquid;(2) A maximum net mass greater than 400 kg (882 pounds) and a maximum capacity greater than 450 L (119 gallons) as a receptacle for a solid; or (3) A water capacity greater than 454 kg (1000 pounds) as a receptacle for a gas as defined in §173.115 of this subchapter.";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AdditionalInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CheckAppropriateLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.MarinePollutantCheckBox = new System.Windows.Forms.CheckBox();
			this.LastContainedCheckBox = new System.Windows.Forms.CheckBox();
			this.RQCheckBox = new System.Windows.Forms.CheckBox();
			this.BulkCheckBox = new System.Windows.Forms.CheckBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.LTDCheckBox = new System.Windows.Forms.CheckBox();
			this.WaterCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// CheckAppropriateLabel
			// 
			this.CheckAppropriateLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CheckAppropriateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckAppropriateLabel.ForeColor = System.Drawing.Color.Black;
			this.CheckAppropriateLabel.Location = new System.Drawing.Point(64, 24);
			this.CheckAppropriateLabel.Name = "CheckAppropriateLabel";
			this.CheckAppropriateLabel.Size = new System.Drawing.Size(170, 27);
			this.CheckAppropriateLabel.TabIndex = 8;
			this.CheckAppropriateLabel.Text = "Check Appropriate:";
			// 
			// CancelButton
			// 
			this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Location = new System.Drawing.Point(128, 256);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(138, 40);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// MarinePollutantCheckBox
			// 
			this.MarinePollutantCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MarinePollutantCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MarinePollutantCheckBox.ForeColor = System.Drawing.Color.Black;
			this.MarinePollutantCheckBox.Location = new System.Drawing.Point(64, 152);
			this.MarinePollutantCheckBox.Name = "MarinePollutantCheckBox";
			this.MarinePollutantCheckBox.Size = new System.Drawing.Size(186, 20);
			this.MarinePollutantCheckBox.TabIndex = 4;
			this.MarinePollutantCheckBox.Text = "Marine Pollutant?";
			this.MarinePollutantCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarinePollutantCheckBox_KeyPress);
			// 
			// LastContainedCheckBox
			// 
			this.LastContainedCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LastContainedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LastContainedCheckBox.ForeColor = System.Drawing.Color.Black;
			this.LastContainedCheckBox.Location = new System.Drawing.Point(64, 120);
			this.LastContainedCheckBox.Name = "LastContainedCheckBox";
			this.LastContainedCheckBox.Size = new System.Drawing.Size(178, 20);
			this.LastContainedCheckBox.TabIndex = 3;
			this.LastContainedCheckBox.Text = "Last Contained?";
			this.LastContainedCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LastContainedCheckBox_KeyPress);
			// 
			// RQCheckBox
			// 
			this.RQCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RQCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RQCheckBox.ForeColor = System.Drawing.Color.Black;
			this.RQCheckBox.Location = new System.Drawing.Point(64, 88);
			this.RQCheckBox.Name = "RQCheckBox";
			this.RQCheckBox.TabIndex = 2;
			this.RQCheckBox.Text = "RQ?";
			this.RQCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RQCheckBox_KeyPress);
			// 
			// BulkCheckBox
			// 
			this.BulkCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BulkCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BulkCheckBox.ForeColor = System.Drawing.Color.Black;
			this.BulkCheckBox.Location = new System.Drawing.Point(64, 56);
			this.BulkCheckBox.Name = "BulkCheckBox";
			this.BulkCheckBox.TabIndex = 1;
			this.BulkCheckBox.Text = "Bulk?";
			this.BulkCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BulkCheckBox_KeyPress);
			this.BulkCheckBox.CheckedChanged += new System.EventHandler(this.BulkCheckBox_CheckedChanged);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(40, 256);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(82, 40);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LTDCheckBox
			// 
			this.LTDCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LTDCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LTDCheckBox.ForeColor = System.Drawing.Color.Black;
			this.LTDCheckBox.Location = new System.Drawing.Point(64, 184);
			this.LTDCheckBox.Name = "LTDCheckBox";
			this.LTDCheckBox.Size = new System.Drawing.Size(178, 20);
			this.LTDCheckBox.TabIndex = 5;
			this.LTDCheckBox.Text = "Limited Quantity?";
			this.LTDCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LTDCheckBox_KeyPress);
			this.LTDCheckBox.CheckedChanged += new System.EventHandler(this.LTDCheckBox_CheckedChanged);
			// 
			// WaterCheckBox
			// 
			this.WaterCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.WaterCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterCheckBox.ForeColor = System.Drawing.Color.Black;
			this.WaterCheckBox.Location = new System.Drawing.Point(64, 216);
			this.WaterCheckBox.Name = "WaterCheckBox";
			this.WaterCheckBox.Size = new System.Drawing.Size(178, 20);
			this.WaterCheckBox.TabIndex = 9;
			this.WaterCheckBox.Text = "Water Shipment?";
			this.WaterCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterCheckBox_KeyPress);
			// 
			// AdditionalInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 312);
			this.ControlBox = false;
			this.Controls.Add(this.WaterCheckBox);
			this.Controls.Add(this.LTDCheckBox);
			this.Controls.Add(this.CheckAppropriateLabel);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.MarinePollutantCheckBox);
			this.Controls.Add(this.LastContainedCheckBox);
			this.Controls.Add(this.RQCheckBox);
			this.Controls.Add(this.BulkCheckBox);
			this.Controls.Add(this.OKButton);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AdditionalInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check Appropriate";
			this.Load += new System.EventHandler(this.AdditionalInfo_Load);
			this.ResumeLayout(false);

		}
		#endregion
        
		/// <summary>
		/// Reads every box's Checked state into its field at this moment, so the fields reflect
		/// only the final state and not any earlier clicks.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if(BulkCheckBox.Checked)
				Bulk = true;
			else
				Bulk = false;
			if(RQCheckBox.Checked)
				RQ = true;
			else
				RQ = false;
			if(LastContainedCheckBox.Checked)
				LastContained = true;
			else
				LastContained = false;
			if(MarinePollutantCheckBox.Checked)
				MarinePollutant = true;
			else
				MarinePollutant = false;
			if(LTDCheckBox.Checked)
				LimitedQuantity = true;
			else
				LimitedQuantity = false;
			if(WaterCheckBox.Checked)
				Water = true;
			else
				Water = false;
			
			// Setting DialogResult to OK is what tells a ShowDialog caller that the flags were
			// confirmed and should be read.
			this.DialogResult = DialogResult.OK;
			
			this.Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			
			// Closing without setting DialogResult gives a ShowDialog caller Cancel, and the flag
			// fields keep their previous values.
			this.Close();
		}

		private void AdditionalInfo_Load(object sender, System.EventArgs e)
		{
			// Example: ClassID "1.4" starts with "1" and "7" matches exactly, so either one
			// disables Bulk before the user can touch a box.
			if(hm.ClassID.StartsWith("1") || hm.ClassID.Equals("7"))
				BulkCheckBox.Enabled = false;
			if(hm.ClassID.Equals("6.1"))
			{
				// Example: ClassID "6.1" with PG "II" clears limited and disables Limited
				// Quantity, while PG "III" leaves it open. If pih is also set, both warnings are
				// shown, one after the other.
				if(hm.PG == "I" || hm.PG == "II")				
				{
					limited = false;
					LTDCheckBox.Enabled = false;
					MessageBox.Show("6.1 Poisons (PGI and PGII) won't be shipped as Limited Quantity", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			if(pih)
			{
				limited = false;
				LTDCheckBox.Enabled = false;
				MessageBox.Show("PIH's won't be shipped as Limited Quantity", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
				
		}

		private void BulkCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t = e.KeyChar.ToString();
			// Only Enter ticks the box, and only while it is enabled. Enter never unticks it, but
			// the space bar still toggles it as usual.
			if(t == "\r")
			{
				if(BulkCheckBox.Enabled)
					BulkCheckBox.Checked = true;
			}
		}

		private void RQCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t = e.KeyChar.ToString();
			if(t == "\r")
			{
				// Same Enter rule as Bulk. The enabled check matters less here, because nothing in
				// this form disables RQ.
				if(RQCheckBox.Enabled)
					RQCheckBox.Checked = true;
			}
		}

		private void LastContainedCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t = e.KeyChar.ToString();
			if(t == "\r")
			{
				if(LastContainedCheckBox.Enabled)
					LastContainedCheckBox.Checked = true;
			}
		}

		private void MarinePollutantCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			string t = e.KeyChar.ToString();
			if(t == "\r")
			{
				if(MarinePollutantCheckBox.Enabled)
					MarinePollutantCheckBox.Checked = true;
			}
			
		}

		private void LTDCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t = e.KeyChar.ToString();
			if(t == "\r")
			{
				// This enabled check stops Enter from ticking Limited Quantity after Load or a
				// ticked Bulk has disabled it.
				if(LTDCheckBox.Enabled)
					LTDCheckBox.Checked = true;
			}	
		}

		private void WaterCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string t = e.KeyChar.ToString();
			if(t == "\r")
			{
				if(WaterCheckBox.Enabled)
					WaterCheckBox.Checked = true;
			}
		}

		private void BulkCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Example: for a class 3 material, ticking and then clearing Bulk returns Limited
			// Quantity. For class 6.1 PG I, it stays disabled because limited is false.
			if(BulkCheckBox.Checked)
			{
				LTDCheckBox.Enabled = false;
			}
			else if(!BulkCheckBox.Checked && limited)
				LTDCheckBox.Enabled = true;
		}

		/// <summary>
		/// The mirror of the Bulk rule: ticking Limited Quantity locks Bulk. Unticking it unlocks
		/// Bulk only for a class that Load leaves bulk open to, so class 1 and 7 stay blocked.
		/// </summary>
		private void LTDCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(LTDCheckBox.Checked)
			{
				BulkCheckBox.Enabled = false;
			}
			else if(!LTDCheckBox.Checked && !(hm.ClassID.StartsWith("1") || hm.ClassID.Equals("7")))
				BulkCheckBox.Enabled = true;
		}

		#region Properties
		/// <summary>
		/// The getters return false until OK has been pressed on this instance.
		/// </summary>
		public bool GetBulk
		{
			get {return Bulk;}
		}
		public bool GetRQ
		{
			get{return RQ;}
		}
		public bool GetLastContained
		{
			get{return LastContained;}
		}
		public bool GetMarinePollutant
		{
			get{return MarinePollutant;}
		}
		public bool GetLimitedQuantity
		{
			get{return LimitedQuantity;}
		}
		public bool GetWater
		{
			get{return Water;}
		}

		/// <summary>
		/// These inputs are write-only. Load runs on the first display, so they must be assigned
		/// before ShowDialog.
		/// </summary>
		public HM SetHM
		{
			set{hm = value;}
		}
		public bool SetPIH
		{
			set{pih = value;}
		}
		public bool SetTableI
		{
			set{tableI = value;}
		}
		#endregion

	}
}
