/*
 * Displays explanatory text for one hazardous material's symbol letters or special-provision
 * codes, in a read-only, fixed-size dialog. The caller sets the info and setSP properties before
 * the form is shown, and the Load handler fills the rich text box once. In symbol mode, each
 * recognized symbol adds a built-in paragraph. In any other mode, each comma-separated code is
 * matched against the first word of each line of an embedded resource file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;

namespace PritaVia
{
	/// <summary>
	/// Shows the symbol explanations or special provisions of a hazardous material.
	/// </summary>
	public class CFRSP : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox richTextSP;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the raw code string passed through setSP. The provision branch of the Load handler
		/// also uses it as scratch, so after loading it holds the last trimmed code.
		/// </summary>
		private string SP = null;
		/// <summary>
		/// Selects the mode. Only the exact, case-sensitive value "Symbols" picks symbol mode; any
		/// other value, null included, picks provision lookup.
		/// </summary>
		private string Info = null;

		public CFRSP()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose frees the designer's component container, while the base
			// call runs in both cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFRSP));
			this.richTextSP = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextSP
			// 
			this.richTextSP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextSP.Location = new System.Drawing.Point(0, 0);
			this.richTextSP.Name = "richTextSP";
			this.richTextSP.ReadOnly = true;
			this.richTextSP.Size = new System.Drawing.Size(688, 494);
			this.richTextSP.TabIndex = 1;
			this.richTextSP.Text = "";
			this.richTextSP.TextChanged += new System.EventHandler(this.richTextSP_TextChanged);
			// 
			// CFRSP
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 494);
			this.Controls.Add(this.richTextSP);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFRSP";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Special Provisions";
			this.Load += new System.EventHandler(this.CFRSP_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void CFRSP_Load(object sender, System.EventArgs e)
		{
			string[] specProv = null;	//parse
			string cSP;

			
			if(Info == "Symbols")
			{
				cSP = null;
				this.Text = "Symbols";
				// SP must be set before the form loads. An empty string shows nothing, and an
				// unset null reaches Split and throws.
				if(SP != "")
				{
					// Split with no arguments breaks on any whitespace, so "+ A" yields two
					// tokens. Runs of spaces produce empty tokens, which match no symbol and add
					// nothing.
					specProv = SP.Split();	//Split into separate specProv
					for(int i=0;i<specProv.Length;i++)
					{
						// Trimming and upper-casing lets a lowercase "a" match "A". Each known
						// symbol appends its paragraph plus two carriage returns, and unknown
						// tokens are ignored.
						cSP = specProv[i].Trim().ToUpper();
						if(cSP == "+")
                            richTextSP.Text += "172.101(b)(1) The plus (+) sign fixes the proper shipping name, hazard class and packing group for that entry without regard to whether the material meets the definition of that class, packing group or any other hazard class definition. When the plus sign is assigned to a proper shipping name in Column (1) of the §172.101 Table, it means that the material is known to pose a risk to humans. When a plus sign is assigned to mixtures or solutions containing a material where the hazard to humans is significantly different from that of the pure material or where no hazard to humans is posed, the material may be described using an alternative shipping name that represents the hazards posed by the material. An appropriate alternate proper shipping name and hazard class may be authorized by the Associate Administrator.\r\r";
						else if(cSP == "A")
							richTextSP.Text += "172.101(b)(2) The letter “A” denotes a material that is subject to the requirements of this subchapter only when offered or intended for transportation by aircraft, unless the material is a hazardous substance or a hazardous waste. A shipping description entry preceded by an “A” may be used to describe a material for other modes of transportation provided all applicable requirements for the entry are met.\r\r";
						else if(cSP == "D")
							richTextSP.Text += "172.101(b)(3) The letter “D” identifies proper shipping names which are appropriate for describing materials for domestic transportation but may be inappropriate for international transportation under the provisions of international regulations (e.g., IMO, ICAO). An alternate proper shipping name may be selected when either domestic or international transportation is involved.\r\r";
						else if(cSP == "G")
							richTextSP.Text += "172.101(b)(4) The letter “G” identifies proper shipping names for which one or more technical names of the hazardous material must be entered in parentheses, in association with the basic description. (See §172.203(k).)\r\r";
						else if(cSP == "I")
							richTextSP.Text += "172.101(b)(5) The letter “I” identifies proper shipping names which are appropriate for describing materials in international transportation. An alternate proper shipping name may be selected when only domestic transportation is involved.\r\r";
						else if(cSP == "W")
							richTextSP.Text += "172.101(b)(6) The letter “W” denotes a material that is subject to the requirements of this subchapter only when offered or intended for transportation by vessel, unless the material is a hazardous substance or a hazardous waste. A shipping description entry preceded by a “W” may be used to describe a material for other modes of transportation provided all applicable requirements for the entry are met.\r\r";
					}
				}
			}
			else
			{
				if(SP != "")   //load specProv
				{
					string nSP = null;
					string[] cSPs = null;
					string auxSP = SP.Trim();
					// Example: " B1, 8 " is trimmed, then split into "B1" and " 8". The inner loop
					// trims each code, so "8" compares equal to a line whose first word is "8".
					specProv = auxSP.Split(new Char [] {','});		// SP could have more than one number, parse
					string pBuffer = null;
					
					Assembly myAssembly = this.GetType().Assembly;	// Reads special provisions file from assembly
					// Each resource line is treated as one provision, keyed by its first
					// whitespace-separated word.
					Stream data = myAssembly.GetManifestResourceStream("PritaVia.CFRSpecialProvisions.dat");
					StreamReader bs = new StreamReader(data);
			
					// Output follows the resource file's line order, not the order of the codes
					// given. A code listed twice appends its matching line twice.
					while((pBuffer = bs.ReadLine()) != null)	// show matching provisions
					{
						if(pBuffer != "")
						{
							cSPs = pBuffer.Split();
							if(cSPs.Length > 0)
							{
								nSP = cSPs[0].Trim();
								for(int i=0;i<specProv.Length;i++)
								{
									SP = specProv[i].Trim();
									// The comparison is exact and case-sensitive, so "b1" does not
									// match a line starting with "B1".
									if(nSP == SP)
										richTextSP.Text += pBuffer + "\r\r";
								}
							}
						}
					}	
					// The stream and reader are closed only after every line has been read.
					data.Close();
					bs.Close();

				}
			}
		}

		private void richTextSP_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Write-only. It must be set before the form is shown so the Load handler sees it.
		/// </summary>
		public string info
		{
			set {Info = value;}
		}

		/// <summary>
		/// Write-only code string: whitespace-separated symbols in symbol mode, comma-separated
		/// provision codes otherwise.
		/// </summary>
		public string setSP
		{
			set {SP = value;}
		}
		
	}
}
