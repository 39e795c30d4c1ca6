/*
 * Shows a glossary dialog built from the embedded text resource "PritaVia.Help.dat", where each
 * line holds a heading and its text separated by '|'. On load the headings fill the drop-down
 * list. Each change of selection re-reads the resource and shows the text of the matching heading.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for Help.
	/// </summary>
	public class Help : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox HelpComboBox;
		private System.Windows.Forms.RichTextBox richTextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region "defualt stuff"
		public Help()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Help));
			this.HelpComboBox = new System.Windows.Forms.ComboBox();
			this.richTextBox = new System.Windows.Forms.RichTextBox();

			this.SuspendLayout();
			// 
			// HelpComboBox
			// 
			this.HelpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.HelpComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HelpComboBox.Location = new System.Drawing.Point(24, 24);
			this.HelpComboBox.MaxDropDownItems = 20;
			this.HelpComboBox.Name = "HelpComboBox";
			this.HelpComboBox.Size = new System.Drawing.Size(528, 33);
			this.HelpComboBox.TabIndex = 0;
			this.HelpComboBox.SelectedIndexChanged += new System.EventHandler(this.HelpComboBox_SelectedIndexChanged);
			// 
			// richTextBox
			// 
			this.richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox.Location = new System.Drawing.Point(24, 80);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(528, 240);
			this.richTextBox.TabIndex = 1;
			this.richTextBox.Text = "";
			// 
			// Help
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 344);
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.HelpComboBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Help";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Glossary";
			this.Load += new System.EventHandler(this.Help_Load);
			this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Adds the first '|' field of every non-blank line, trimmed, to the combo box. Split
        /// always returns at least one element, so every non-blank line adds a heading, even one
        /// with no text after it. If the resource name does not match an embedded file, the stream
        /// is null and the StreamReader constructor throws.
        /// </summary>
        private void Help_Load(object sender, System.EventArgs e)
        {
            string str = null;
            string[] strArray = null;
            System.Reflection.Assembly myAssembly = this.GetType().Assembly;
            System.IO.Stream myStream = myAssembly.GetManifestResourceStream("PritaVia.Help.dat");
            System.IO.StreamReader sr = new StreamReader(myStream);
            while ((str = sr.ReadLine()) != null)
            {
                if (str != "")
                {
                    strArray = str.Split('|');
                    if (strArray.Length > 0)
                    {
                        HelpComboBox.Items.Add(strArray[0].Trim());
                    }
                }
            }
            myStream.Close();
            sr.Close();
            // Setting the index raises SelectedIndexChanged, so the first heading's text appears
            // without a click.
            if (HelpComboBox.Items.Count > 0)
            {
                HelpComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Scans the resource again from the start rather than caching it. It stops at the first
        /// line whose trimmed heading equals the selected text. For "Zone|Area text|extra" it shows
        /// "...Area text"; anything after a second '|' is dropped. A line holding only a heading
        /// matches nothing, which leaves the box empty.
        /// </summary>
        private void HelpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            richTextBox.Text = null;
            string str = null;
            string heading = null;
            string[] strArray = null;
            string selectedHeading = null;
            selectedHeading = HelpComboBox.Text;
            if (selectedHeading != "")
            {
                System.Reflection.Assembly myAssembly = this.GetType().Assembly;
                System.IO.Stream myStream = myAssembly.GetManifestResourceStream("PritaVia.Help.dat");
                System.IO.StreamReader sr = new StreamReader(myStream);
                while ((str = sr.ReadLine()) != null)
                {
                    if (str != "")
                    {
                        strArray = str.Split('|');
                        if (strArray.Length > 1)
                        {
                            heading = strArray[0].Trim();
                            if (heading == selectedHeading)
                            {
                                richTextBox.Text += "..." + strArray[1];
                                break;
                            }
                        }
                    }
                }
                myStream.Close();  
                sr.Close();
            }
        }
	}
}
