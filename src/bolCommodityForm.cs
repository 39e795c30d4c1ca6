/*
 * Edits one bill of lading line in a modal dialog. The caller assigns the set-only properties, and
 * Load copies each non-null value into its control, sets the HM check box and joins the red
 * reminders chosen by the tech, water and radioactive flags. OK parses the quantity and weight,
 * warns and leaves the dialog open when either fails, and otherwise builds a BolCommodity from the
 * controls and returns DialogResult.OK. GetCommodity then hands that line back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Dialog for one bill of lading line. The set accessors must be assigned before ShowDialog,
	/// because Load reads them once. GetCommodity holds the line only after OK is pressed.
	/// </summary>
	public class bolCommodityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NumberOfHMLabel;
		private System.Windows.Forms.Label QuantityLabel;
		private System.Windows.Forms.TextBox QuantityTextBox;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.ComboBox TypeComboBox;
		private System.Windows.Forms.Label WeightLabel;
		private System.Windows.Forms.TextBox WeightTextBox;
		private System.Windows.Forms.CheckBox HMCheckBox;
		private System.Windows.Forms.Label DescriptionLabel;
		private System.Windows.Forms.TextBox DescriptionTextBox;
		private System.Windows.Forms.Label ReminderLabel;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelCommodityButton;

		// values handed in by the bol form, applied on Load
		private string type = null;
		private string quantity = null;
		private string hm = null;
		private string weight = null;
		private string descripion = null;
		/// <summary>
		/// Decides whether the HM box follows the saved hm text or the presence of a description.
		/// </summary>
		private bool loadFromFile = false;
		private string numberOfHM = null;
		private bool radioactive = false;
		private int tech = 0;
		private bool water = false;
		private bool waterFlammable = false;

		/// <summary>
		/// Starts with an empty description, so the print code can split it even if it is read
		/// before OK.
		/// </summary>
		private BolCommodity commodity = new BolCommodity(0, "", 0, false, "");
		/// <summary>
		/// Stays null in this code, so Dispose only passes on to the base form.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//*****************************************
		// this is a constructor
		//****************************************
		public bolCommodityForm()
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
			this.NumberOfHMLabel = new System.Windows.Forms.Label();
			this.QuantityLabel = new System.Windows.Forms.Label();
			this.QuantityTextBox = new System.Windows.Forms.TextBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.TypeComboBox = new System.Windows.Forms.ComboBox();
			this.WeightLabel = new System.Windows.Forms.Label();
			this.WeightTextBox = new System.Windows.Forms.TextBox();
			this.HMCheckBox = new System.Windows.Forms.CheckBox();
			this.DescriptionLabel = new System.Windows.Forms.Label();
			this.DescriptionTextBox = new System.Windows.Forms.TextBox();
			this.ReminderLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelCommodityButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NumberOfHMLabel
			// 
			this.NumberOfHMLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NumberOfHMLabel.Location = new System.Drawing.Point(16, 8);
			this.NumberOfHMLabel.Name = "NumberOfHMLabel";
			this.NumberOfHMLabel.Size = new System.Drawing.Size(488, 20);
			this.NumberOfHMLabel.TabIndex = 0;
			// 
			// QuantityLabel
			// 
			this.QuantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityLabel.Location = new System.Drawing.Point(16, 40);
			this.QuantityLabel.Name = "QuantityLabel";
			this.QuantityLabel.Size = new System.Drawing.Size(176, 20);
			this.QuantityLabel.TabIndex = 1;
			this.QuantityLabel.Text = "Number of packages:";
			// 
			// QuantityTextBox
			// 
			this.QuantityTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityTextBox.Location = new System.Drawing.Point(200, 40);
			this.QuantityTextBox.Name = "QuantityTextBox";
			this.QuantityTextBox.Size = new System.Drawing.Size(100, 23);
			this.QuantityTextBox.TabIndex = 2;
			this.QuantityTextBox.Text = "";
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeLabel.Location = new System.Drawing.Point(16, 72);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(176, 20);
			this.TypeLabel.TabIndex = 3;
			this.TypeLabel.Text = "Package type:";
			// 
			// TypeComboBox
			// 
			this.TypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeComboBox.Items.AddRange(new object[] {
															  "Drums",
															  "Boxes",
															  "Cylinders",
															  "Bags",
															  "Jerricans",
															  "Pallets",
															  "Cans",
															  "Carboys",
															  "Tank truck"});
			this.TypeComboBox.Location = new System.Drawing.Point(200, 72);
			this.TypeComboBox.Name = "TypeComboBox";
			this.TypeComboBox.Size = new System.Drawing.Size(160, 24);
			this.TypeComboBox.TabIndex = 4;
			// 
			// WeightLabel
			// 
			this.WeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightLabel.Location = new System.Drawing.Point(16, 104);
			this.WeightLabel.Name = "WeightLabel";
			this.WeightLabel.Size = new System.Drawing.Size(176, 20);
			this.WeightLabel.TabIndex = 5;
			this.WeightLabel.Text = "Total weight (lbs):";
			// 
			// WeightTextBox
			// 
			this.WeightTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightTextBox.Location = new System.Drawing.Point(200, 104);
			this.WeightTextBox.Name = "WeightTextBox";
			this.WeightTextBox.Size = new System.Drawing.Size(100, 23);
			this.WeightTextBox.TabIndex = 6;
			this.WeightTextBox.Text = "";
			// 
			// HMCheckBox
			// 
			this.HMCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMCheckBox.Location = new System.Drawing.Point(392, 40);
			this.HMCheckBox.Name = "HMCheckBox";
			this.HMCheckBox.Size = new System.Drawing.Size(64, 24);
			this.HMCheckBox.TabIndex = 7;
			this.HMCheckBox.Text = "HM";
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DescriptionLabel.Location = new System.Drawing.Point(16, 136);
			this.DescriptionLabel.Name = "DescriptionLabel";
			this.DescriptionLabel.Size = new System.Drawing.Size(176, 20);
			this.DescriptionLabel.TabIndex = 8;
			this.DescriptionLabel.Text = "Description:";
			// 
			// DescriptionTextBox
			// 
			this.DescriptionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DescriptionTextBox.Location = new System.Drawing.Point(16, 160);
			this.DescriptionTextBox.Multiline = true;
			this.DescriptionTextBox.Name = "DescriptionTextBox";
			this.DescriptionTextBox.Size = new System.Drawing.Size(488, 64);
			this.DescriptionTextBox.TabIndex = 9;
			this.DescriptionTextBox.Text = "";
			// 
			// ReminderLabel
			// 
			this.ReminderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ReminderLabel.ForeColor = System.Drawing.Color.Red;
			this.ReminderLabel.Location = new System.Drawing.Point(16, 232);
			this.ReminderLabel.Name = "ReminderLabel";
			this.ReminderLabel.Size = new System.Drawing.Size(488, 136);
			this.ReminderLabel.TabIndex = 10;
			// 
			// OKButton
			// 
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(160, 376);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 32);
			this.OKButton.TabIndex = 11;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelCommodityButton
			// 
			this.CancelCommodityButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelCommodityButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelCommodityButton.Location = new System.Drawing.Point(272, 376);
			this.CancelCommodityButton.Name = "CancelCommodityButton";
			this.CancelCommodityButton.Size = new System.Drawing.Size(88, 32);
			this.CancelCommodityButton.TabIndex = 12;
			this.CancelCommodityButton.Text = "Cancel";
			// 
			// bolCommodityForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelCommodityButton;
			this.ClientSize = new System.Drawing.Size(520, 424);
			this.Controls.Add(this.NumberOfHMLabel);
			this.Controls.Add(this.QuantityLabel);
			this.Controls.Add(this.QuantityTextBox);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.TypeComboBox);
			this.Controls.Add(this.WeightLabel);
			this.Controls.Add(this.WeightTextBox);
			this.Controls.Add(this.HMCheckBox);
			this.Controls.Add(this.DescriptionLabel);
			this.Controls.Add(this.DescriptionTextBox);
			this.Controls.Add(this.ReminderLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelCommodityButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "bolCommodityForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Commodity";
			this.Load += new System.EventHandler(this.bolCommodityForm_Load);
			this.ResumeLayout(false);

		}

		//************************************************
		// method runs when form is loaded
		//************************************************
		private void bolCommodityForm_Load(object sender, System.EventArgs e)
		{
			string reminder = "";

			// Each null check leaves the control at its designer default, blank here, when the
			// caller set nothing.
			if(this.numberOfHM != null)
			{
				this.NumberOfHMLabel.Text = "Commodity " + this.numberOfHM;
			}
			if(this.type != null)
			{
				// The combo box keeps its default editable style, so a saved type outside the nine
				// listed items still shows as typed.
				this.TypeComboBox.Text = this.type;
			}
			if(this.quantity != null)
			{
				this.QuantityTextBox.Text = this.quantity;
			}
			if(this.weight != null)
			{
				this.WeightTextBox.Text = this.weight;
			}
			if(this.descripion != null)
			{
				this.DescriptionTextBox.Text = this.descripion;
			}

			// A line read from a template keeps its saved flag. Any other line handed a
			// description is an imported material, so it starts as a hazmat line; this includes
			// a template item that could not be split, which the user completes here.
			if(this.loadFromFile == true)
			{
				// Only the exact text "true" checks the box; "True", "false" or null all leave it
				// clear.
				this.HMCheckBox.Checked = (this.hm == "true");
			}
			else if(this.descripion != null)
			{
				this.HMCheckBox.Checked = true;
			}

			// reminders for this line, shown in red
			if(this.tech == 1)
			{
				// Tech values 1 and 2 exclude each other; 0 or any other value adds no
				// technical-name line.
				reminder += "Technical name: the description must show the technical name of the material in parentheses (49 CFR 172.203(k)).\r\n";
			}
			else if(this.tech == 2)
			{
				reminder += "Technical names: the description must show the technical names of at least two components that most contribute to the hazards, in parentheses (49 CFR 172.203(k)).\r\n";
			}
			if(this.water == true)
			{
				// The water and flammable flags are tested separately, so a Class 3 shipment by
				// water gets both lines.
				reminder += "Shipment by water: give the type and number of packages and the gross weight of each type of package (49 CFR 172.203(i)).\r\n";
			}
			if(this.waterFlammable == true)
			{
				reminder += "Class 3 by water: add the flash point of the material to the description (49 CFR 172.203(i)).\r\n";
			}
			if(this.radioactive == true)
			{
				reminder += "Radioactive material: add the name of each radionuclide, its physical and chemical form, its activity, the label category and the transport index (49 CFR 172.203(d)).\r\n";
			}
			// Each reminder ends in a line break, so several stack in the label; with no flag set
			// the label stays empty.
			this.ReminderLabel.Text = reminder;
		} // ends bolCommodityForm_Load

		//**************************************************
		// method runs when OK button is pressed
		//*************************************************
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			int num = 0;
			float lbs = 0;

			// NumberStyles.None takes digits only, so signs and fractions are refused.
			try
			{
				// Trim lets surrounding spaces through; "12" gives 12, while "-3", "1.5", "1,000",
				// an empty box or a value past int.MaxValue all throw and reach the warning.
				num = int.Parse(this.QuantityTextBox.Text.Trim(), System.Globalization.NumberStyles.None);
			}
			catch
			{
				MessageBox.Show("Please enter the number of packages as a whole number", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Mono keeps the closed message box among this form's owned forms; its finalizer would lay this form out with fonts already finalized.
				foreach (Form box in this.OwnedForms) box.Owner = null;
				// Returning without setting DialogResult keeps the dialog open so the entry can be
				// corrected.
				return;
			}
			try
			{
				// Parsed with the current culture's default float style, so in an English culture
				// "1,250.5" gives 1250.5, and a leading sign is taken as well.
				lbs = float.Parse(this.WeightTextBox.Text.Trim());
			}
			catch
			{
				MessageBox.Show("Please enter the weight in lbs as a number", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				foreach (Form box in this.OwnedForms) box.Owner = null;
				return;
			}

			// The description and type go in untrimmed, and the type may be empty or outside the
			// list; the weight is the line's total in lbs, as its label asks.
			this.commodity = new BolCommodity(num, this.TypeComboBox.Text, lbs, this.HMCheckBox.Checked, this.DescriptionTextBox.Text);
			// Setting DialogResult on a form shown with ShowDialog closes it, so no Close call
			// follows.
			this.DialogResult = DialogResult.OK;
		} // ends OKButton_Click

		//*****************************
		// accessor methods
		//*****************************
		public string setType
		{
			set
			{
				this.type = value;
			}
		}

		public string setQuantity
		{
			set
			{
				this.quantity = value;
			}
		}

		// "true" or "false", as a template stores it
		public string setHM
		{
			set
			{
				this.hm = value;
			}
		}

		public string setWeight
		{
			set
			{
				this.weight = value;
			}
		}

		public string setDescripion
		{
			set
			{
				this.descripion = value;
			}
		}

		public bool setLoadFromFile
		{
			set
			{
				this.loadFromFile = value;
			}
		}

		// progress text, for example "2 of  5"
		public string setNumberOfHM
		{
			set
			{
				this.numberOfHM = value;
			}
		}

		public bool setRadioactive
		{
			set
			{
				this.radioactive = value;
			}
		}

		// 0 none, 1 one technical name, 2 at least two
		public int setTech
		{
			set
			{
				this.tech = value;
			}
		}

		public bool setWater
		{
			set
			{
				this.water = value;
			}
		}

		public bool setWaterFlammable
		{
			set
			{
				this.waterFlammable = value;
			}
		}

		public BolCommodity GetCommodity
		{
			get
			{
				// Before a successful OK this is the placeholder built from 0, empty text, 0,
				// false and an empty description, so the dialog result tells whether it holds
				// entered data.
				return this.commodity;
			}
		} // ends accessors
	} // ends bolCommodityForm class
} // ends namespace
