using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PritaVia
{
	/// <summary>
	/// Asks for the registration key and has the validation service check it. Only a key the
	/// service accepts is recorded, and only then does the form return OK. A refused key or a
	/// failed connection keeps the form open; Cancel returns Cancel.
	/// </summary>
	public class keyregForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label KeyLabel;
		private System.Windows.Forms.TextBox KeyTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelKeyButton;
		private System.ComponentModel.Container components = null;

		//*****************************************
		// this is a constructor
		//****************************************
		public keyregForm()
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
			this.KeyLabel = new System.Windows.Forms.Label();
			this.KeyTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelKeyButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// KeyLabel
			// 
			this.KeyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyLabel.Location = new System.Drawing.Point(16, 16);
			this.KeyLabel.Name = "KeyLabel";
			this.KeyLabel.Size = new System.Drawing.Size(360, 20);
			this.KeyLabel.TabIndex = 0;
			this.KeyLabel.Text = "Enter your registration key:";
			// 
			// KeyTextBox
			// 
			this.KeyTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyTextBox.Location = new System.Drawing.Point(16, 44);
			this.KeyTextBox.Name = "KeyTextBox";
			this.KeyTextBox.Size = new System.Drawing.Size(360, 23);
			this.KeyTextBox.TabIndex = 1;
			this.KeyTextBox.Text = "";
			// 
			// OKButton
			// 
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(96, 88);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(88, 32);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelKeyButton
			// 
			this.CancelKeyButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelKeyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelKeyButton.Location = new System.Drawing.Point(208, 88);
			this.CancelKeyButton.Name = "CancelKeyButton";
			this.CancelKeyButton.Size = new System.Drawing.Size(88, 32);
			this.CancelKeyButton.TabIndex = 3;
			this.CancelKeyButton.Text = "Cancel";
			// 
			// keyregForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelKeyButton;
			this.ClientSize = new System.Drawing.Size(392, 136);
			this.Controls.Add(this.KeyLabel);
			this.Controls.Add(this.KeyTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelKeyButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "keyregForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Registration key";
			this.ResumeLayout(false);

		}

		//**************************************************
		// method runs when OK button is pressed
		//*************************************************
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			bool accepted = false;
			string key = this.KeyTextBox.Text.Trim();

			if(key == "")
			{
				MessageBox.Show("Please enter your registration key", "zalbero", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Mono keeps the closed message box among this form's owned forms; its finalizer would lay this form out with fonts already finalized.
				foreach (Form box in this.OwnedForms) box.Owner = null;
				return;
			}

			// Only the service decides; any failure to reach it records nothing.
			try
			{
				PritaVia.validate.Service2 service = new PritaVia.validate.Service2();
				accepted = service.FirsTimeValidation("YOUR_SERVICE_USER","YOUR_SERVICE_PASSWORD",key);
			}
			catch
			{
				MessageBox.Show("Check your internet connection, could not open the web", "zalbero", MessageBoxButtons.OK,
					MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);
				foreach (Form box in this.OwnedForms) box.Owner = null;
				return;
			}

			if(accepted == true)
			{
				// ZalbeRo_Load_1 reads this key and value at the next start.
				RegistryKey regKey = Registry.LocalMachine.CreateSubKey("Software\\H4Z3DDHGSDA");
				regKey.SetValue("key", 1, RegistryValueKind.DWord);
				regKey.Close();
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("The registration key was not accepted", "zalbero", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				foreach (Form box in this.OwnedForms) box.Owner = null;
			}
		} // ends OKButton_Click
	} // ends keyregForm class
} // ends namespace
