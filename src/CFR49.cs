/*
 * Searches a database embedded in the assembly for a single word and shows each matching record in
 * a read-only box. Clicking Search reads the resource line by line, splits each line on '|', and
 * compares the typed word against every whitespace-separated word in each field after the first. A
 * match appends a label taken from the first field, followed by the matching field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32; 

namespace PritaVia
{
	/// <summary>
	/// Summary description for CFR49.
	/// </summary>
	public class CFR49 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.RichTextBox richTextBox;
		private System.Windows.Forms.Button search;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CFR49()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFR49));
			this.textBox = new System.Windows.Forms.TextBox();
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.search = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(88, 40);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(632, 20);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			// 
			// richTextBox
			// 
			this.richTextBox.Location = new System.Drawing.Point(88, 112);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(632, 400);
			this.richTextBox.TabIndex = 1;
			this.richTextBox.Text = "";
			// 
			// search
			// 
			this.search.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.search.Location = new System.Drawing.Point(645, 80);
			this.search.Name = "search";
			this.search.TabIndex = 2;
			this.search.Text = "Search";
			this.search.Click += new System.EventHandler(this.search_Click);
			// 
			// CFR49
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(770, 568);
			this.Controls.Add(this.search);
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.textBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFR49";
			this.ShowInTaskbar = false;
			this.Text = "CFR49";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.CFR49_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void search_Click(object sender, System.EventArgs e)
		{
			// Clears earlier results so that each search shows only its own matches.
			richTextBox.Text = "";

			if (textBox.Text != "")
			{
				string str = null;

				string[] key = null;
				string query = null;
				string line = null;
				string fieldText = null;
				string[] splits = null;
				string wordToSearch = null;
				
				// Upper-casing both the query and each word makes the comparison ignore case.
				query = textBox.Text.ToUpper().Trim();

				try
				{
					System.Reflection.Assembly ri = this.GetType().Assembly;
					System.IO.Stream sourceStream = ri.GetManifestResourceStream("PritaVia.CFRDataBase.dat");				
					System.IO.StreamReader reader = new System.IO.StreamReader(sourceStream);
					while((line = reader.ReadLine())!= null)
					{
						str = null;

						string[] sp = line.Split('|');
						if(sp.Length > 0)
						{
							// Split() with no arguments splits on whitespace, so the first field
							// "49 CFR 172.101" becomes three tokens.
							key = sp[0].Split();
							if (key.Length > 2)
							{							
								// With three or more tokens, the label joins the first two, so "49
								// CFR 172.101" gives "49CFR\r". With fewer tokens, str stays null
								// and is added to the output as nothing.
								str = (key[0].Trim() + key[1].Trim() + '\r');
							}
							
							for(int i2 = 0; i2 < sp.Length; i2++)
							{
								// Field 0 holds only the label and is never searched.
								if(i2 > 0)
								{
									fieldText = sp[i2].ToUpper().Trim();
									splits = fieldText.Split();
									foreach(string spo in splits)
									{
										wordToSearch = spo.ToUpper().Trim();
										// Only whole words match. A field that contains the query
										// twice is appended twice.
										if(wordToSearch == query)
										{
											richTextBox.Text = (richTextBox.Text + str + sp[i2] + '\r' + '\r');
										}
									}
								}
							}
						}
					}
					sourceStream.Close();
					reader.Close();
				}
				catch (System.Exception x)
				{
					// Any exception ends the search, but results already added stay visible.
					MessageBox.Show(x.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void CFR49_Load(object sender, System.EventArgs e)
		{
			GetAppPath();
		}

		private string GetAppPath()
		{
			string appPath = System.AppDomain.CurrentDomain.BaseDirectory;
			if(appPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) 
			{
				// GetDirectoryName drops the trailing separator, so "C:\App\" becomes "C:\App".
				return System.IO.Path.GetDirectoryName(appPath);
			}
			return appPath;
		}
	}
}
