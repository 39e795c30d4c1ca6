/*
 * Turns hazardous-material records into shipping description text, hazard class names, placard
 * bitmap names and warning messages, and handles several menu, toolbar and tree-view events.
 * Helpers filter ArrayLists of HM records by PG, zone, proper name or class (GetFullHM) or reduce
 * them to distinct values in first-seen order. Zones come from comma-separated provision codes
 * through GetSPList and GetZone. GetDesc assembles one SelectedHM's text from its ID, GetProper's
 * name and GetLabelList's labels. The placard handler keeps two parallel lists index-aligned and
 * rebuilds an image list from one of them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		#region "private methods "
		/// <summary>
		/// Lower-cases each whitespace-separated word and strips surrounding punctuation. It then
		/// returns true once the letters c, y, a, n occur consecutively in that word, so "Hydrogen
		/// cyanide," matches through "cyanide".
		/// </summary>
		private bool HasCyan(string ShipName)
		{
			int cyanMatchCount=0;
			char []spaceSeperator=null;
			string []strArray=null;
			char [] cyanCharArray={'c','y','a','n'};
			string word=null;
			char []wordTrimChars={'.',',',';','[',']','{','}'};

			if(ShipName!="" && ShipName!=null)
			{
				// A null separator array makes Split break on whitespace characters.
				strArray=ShipName.Split(spaceSeperator);
				for(int i=0;i<strArray.Length;i++)
				{
					cyanMatchCount=0;

					word=strArray[i];
					word=word.ToLower();
					word=word.Trim();
					word=word.Trim(wordTrimChars);
					char[] charArray=word.ToCharArray();
					foreach(char element in charArray)
					{
						if(element==cyanCharArray[cyanMatchCount])
						{
							cyanMatchCount++;
						}
						else
						{
							cyanMatchCount=0;
						}
						if(cyanMatchCount==4)
							return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Same word scan as HasCyan, looking for the consecutive letters a, c, i, d, so "Nitric
		/// Acid" matches.
		/// </summary>
		private bool HasAcid(string ShipName)
		{
			int acidMatchCount=0;
			char []spaceSeperator=null;
			string []strArray=null;
			char [] acidCharArray={'a','c','i','d'};
			string word=null;
			char []wordTrimChars={'.',',',';','[',']','{','}'};
			if(ShipName!="" && ShipName!=null)
			{
				strArray=ShipName.Split(spaceSeperator);
				for(int i=0;i<strArray.Length;i++)
				{
					acidMatchCount=0;
					word=strArray[i];
					word=word.ToLower();
					word=word.Trim();
					word=word.Trim(wordTrimChars);
					char[] charArray=word.ToCharArray();
					foreach(char element in charArray)
					{
						if(element==acidCharArray[acidMatchCount])
						{
							acidMatchCount++;
						}
						else
						{
							acidMatchCount=0;
						}
						if(acidMatchCount==4)
							return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Counts whitespace-separated words that, after trimming '.' and ',' and upper-casing,
		/// equal one of the listed hazard words. It reports true only for two or more hits:
		/// "Flammable, poison liquid" gives 2 and so true, while "Flammable liquid" gives 1 and so
		/// false. A null ship throws on Split.
		/// </summary>
		private bool IsMixtureOrSolution(string ship)
		{
			int i=0;
			string hazardClassHelp=null;

			//some warning messages appear if mixture or solution is present
			char []spaceSeperator=null;
			string []strArray=ship.Split(spaceSeperator);
			foreach(string hazardClass in strArray)
			{
				hazardClassHelp=hazardClass;
				hazardClassHelp=hazardClassHelp.Trim();
				hazardClassHelp=hazardClassHelp.Trim('.',',');
				hazardClassHelp=hazardClassHelp.ToUpper();

				if(hazardClassHelp=="EXPLOSIVE" ||hazardClassHelp=="EXPLOSIVES" || hazardClassHelp=="FLAMMABLE" || hazardClassHelp=="FLAMMABLES"
					|| hazardClassHelp=="COMBUSTIBLE" || hazardClassHelp=="COMBUSTIBLES" ||  hazardClassHelp=="OXIDIZER" || hazardClassHelp=="OXIDIZERS"
					|| hazardClassHelp=="ORGANIC" || hazardClassHelp=="POISON" || hazardClassHelp=="POISONS" || hazardClassHelp=="CORROSIVE"
					||hazardClassHelp=="CORROSIVES"|| hazardClassHelp=="OXYGEN" || hazardClassHelp=="OXYGENS" )
				{
					i++;
				}
			}
			if(i>1)
				return true;

			return false;
		}
		/// <summary>
		/// Returns the distinct ClassID values in first-seen order; an empty input gives an empty
		/// list. For ClassIDs 3, 8, 3 it returns [3, 8].
		/// </summary>
		private System.Collections.ArrayList GetClassList(System.Collections.ArrayList list)
		{
			HM hm;
			System.Collections.ArrayList classList =new System.Collections.ArrayList();
			string classes;
			bool flag=false;

			for(int i=0;i<list.Count;i++)
			{
				if(i==0)
				{
					hm=(HM)list[i];
					classList.Add(hm.ClassID);
				}
				else if(i>0)
				{
					hm=(HM)list[i];
					for(int j=0;j<classList.Count;j++)
					{
						classes=classList[j].ToString();
						if(hm.ClassID==classes)
						{
							flag=true;
							break;
						}
						else
						{
							flag=false;
						}
					}
					if(!flag)
					{
						classList.Add(hm.ClassID);
					}
				}
			}
			return classList;
		}
		/// <summary>
		/// Returns the first comma-separated provision piece that is exactly "1", "2", "3" or "4",
		/// so "2,B9" yields "2". It returns "" when no piece matches or SP is null. Pieces are
		/// compared untrimmed.
		/// </summary>
		private string GetZone(string SP)
		{
			string zone="";
			string []SPList=new string[]{};
			if(SP!=null)
			{
				SPList=GetSPList(SP);
				for(int i=0;i<SPList.Length;i++)
				{
					switch(SPList[i])
					{
						case "1":
							zone="1";
							return zone;
						case "2":
							zone="2";
							return zone;
						case "3":
							zone="3";
							return zone;
						case "4":
							zone="4";
							return zone;
					}
				}
			}
			return zone;
		}
		/// <summary>
		/// Returns a list whose first element is the proper name: the whole string when it has no
		/// '[', otherwise the text ending one character before each '['. "Acetone [x]" has '[' at 8
		/// and gives Substring(0,7) = "Acetone". A name that starts with '[' yields a single "".
		/// Callers use only element 0.
		/// </summary>
		private System.Collections.ArrayList GetProper(string FullShipName)
		{
			int i=0;
			int j=0;
			System.Collections.ArrayList indexList=new System.Collections.ArrayList();
			System.Collections.ArrayList properList=new System.Collections.ArrayList();
			if(! (FullShipName.IndexOf('[')!=-1))
			{
				properList.Add(FullShipName);
				return properList;
			}
			while((i=FullShipName.IndexOf('[',j))!=-1)
			{
				indexList.Add(i);
				j=i+1;
			}
			for(int k=0;k<indexList.Count;k++)
			{
				i=(int) indexList[k];
				if(i==0)
				{
					properList.Add("");
					return properList;
				}
				properList.Add(FullShipName.Substring(0,i-1));
			}
			return properList;
		}
		private string[] GetSPList(string SP)
		{

			return SP.Split(',');
		}
		/// <summary>
		/// Get the subs of the hm ,this fuction is used when a user selects the node in the tree view
		/// it is used as standrd code by other functions as well
		/// </summary>
		public System.Collections.ArrayList GetListOfSubs(HM hm)
		{
			System.Collections.ArrayList res=new System.Collections.ArrayList();
			string []subs=null;

			if(hm.Label!=null)
			{
				subs=hm.Label.Split(',');
				for(int i=0;i<subs.Length;i++)
				{
					subs[i]=subs[i].Trim();
					if(subs[i]!=hm.ClassID)
					{
						res.Add(subs[i]);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Get the subs of the hm ,this fuction is used when a user selects the node in the tree view
		/// it is used as standrd code by other functions as well
		/// </summary>
		public System.Collections.ArrayList GetListOfAllSubs(HM hm)
		{

			System.Collections.ArrayList res=new System.Collections.ArrayList();
			string []subs=null;

			if(hm.Label!=null)
			{
				subs=hm.Label.Split(',');
				for(int i=0;i<subs.Length;i++)
				{
					subs[i]=subs[i].Trim();
					res.Add(subs[i]);
				}
			}
			return res;
		}
		/// <summary>
		/// Distinct PG values in first-seen order, built the same way as GetClassList.
		/// </summary>
		private System.Collections.ArrayList GetPGList(System.Collections.ArrayList list)
		{
			HM hm;
			System.Collections.ArrayList PGList =new System.Collections.ArrayList();
			string classes;
			bool flag=false;

			for(int i=0;i<list.Count;i++)
			{
				if(i==0)
				{
					hm=(HM)list[i];
					PGList.Add(hm.PG);
				}
				else if(i>0)
				{
					hm=(HM)list[i];
					for(int j=0;j<PGList.Count;j++)
					{
						classes=PGList[j].ToString();
						if(hm.PG==classes)
						{
							flag=true;
							break;
						}
						else
						{
							flag=false;
						}
					}
					if(!flag)
					{
						PGList.Add(hm.PG);
					}
				}
			}
			return PGList;
		}
		/// <summary>
		/// Adds one zone per record whose provisions IsPIH reports non-null. Duplicates are kept,
		/// and so is "" where GetZone finds no zone code.
		/// </summary>
		private System.Collections.ArrayList GetPoisonZoneList(System.Collections.ArrayList list)
		{
			HM hm;
			System.Collections.ArrayList zoneList =new System.Collections.ArrayList();
			for(int i=0;i<list.Count;i++)
			{
				hm=(HM)list[i];
				if(IsPIH(hm.Provisions)!=null)
				{
					zoneList.Add(GetZone(hm.Provisions));
				}
			}
			return zoneList;
		}
		//this fuction is used when a user selects the node in the tree view
		//it is used as standrd code by other functions as well
		private System.Collections.ArrayList GetFullHM(string element, string str,System.Collections.ArrayList HMList)
		{
			System.Collections.ArrayList HMList2 =new System.Collections.ArrayList();
			HM hm;
			if(element=="pg")
			{
				for(int i=0;i<HMList.Count;i++)
				{
					hm=(HM)HMList[i];
					if(hm.PG==str)
					{
						HMList2.Add(hm);
					}
				}
			}
			else if(element=="zone")
			{
				for(int i=0;i<HMList.Count;i++)
				{
					hm=(HM)HMList[i];
					if(GetZone(hm.Provisions)==str)
					{
						HMList2.Add(hm);
					}
				}
			}
			else if(element=="properName")
			{
				for(int i=0;i<HMList.Count;i++)
				{
					hm=(HM)HMList[i];
					if(GetProper(hm.ShippingName)[0].ToString()==str)
					{
						HMList2.Add(hm);
					}
				}
			}
			else if(element=="classID")
			{
				for(int i=0;i<HMList.Count;i++)
				{
					hm=(HM)HMList[i];
					if(hm.ClassID==str)
					{
						HMList2.Add(hm);
					}
				}
			}
			return HMList2;
		}
		/// <summary>
		/// Distinct proper names (element 0 of GetProper) in first-seen order.
		/// </summary>
		private System.Collections.ArrayList GetProperNameList(System.Collections.ArrayList list)
		{
			System.Collections.ArrayList properNameList =new System.Collections.ArrayList();
			HM hm;
			string properName;
			bool flag=false;

			for(int i=0;i<list.Count;i++)
			{
				if(i==0)
				{
					hm=(HM)list[i];
					properNameList.Add(GetProper(hm.ShippingName)[0].ToString());

				}
				else if(i>0)
				{

					hm=(HM)list[i];
					for(int j=0;j<properNameList.Count;j++)
					{
						properName=properNameList[j].ToString();
						if(GetProper(hm.ShippingName)[0].ToString()==properName)
						{
							flag=true;
							break;
						}
						else
						{
							flag=false;
						}
					}
					if(!flag)
					{
						properNameList.Add(GetProper(hm.ShippingName)[0].ToString());
					}
				}
			}
			return properNameList;
		}
		/// <summary>
		/// Any ClassID starting with "1" is Explosives before the switch runs, so "1.4G" never
		/// reaches it. Every 6.1 path returns "Poison" whatever IsPIH or PG give. This overload
		/// also maps "2" and "Comb liq", which the string overload does not, and it returns
		/// "Flammable" for "3" where that overload returns "Flammable Liquid". Unlisted classes
		/// give null.
		/// </summary>
		private string GetClassName(HM hm) 
		{
			string poisonType=null;
			if(hm.ClassID.StartsWith("1"))
			{
				return "Explosives";
			}
			switch(hm.ClassID)
			{
				case "2":
					return "Oxygen";
				case "2.1":
					return "Flammable Gas";
				case "2.2":
					return "Nonflammable Gas";
				case "2.3":
					return "Poison Gas";
				case "3":
					return "Flammable";
				case "4.1":
					return "Flammable Solid";
				case "4.2":
					return "Spontaneously Combustible";
				case "4.3":
					return "Dangerous When Wet";
				case "5.1":
					return "Oxidizer";
				case "5.2":
					return "Organic Peroxide";
				case "6.1":
					poisonType=IsPIH(hm.Provisions);
					if(poisonType=="1" || poisonType=="2")
					{
						return "Poison";
					}
					else if(poisonType==null && hm.PG=="III")
					{
						return "Poison";
					}
					else if(poisonType==null && hm.PG!="III")
					{
						return "Poison";
					}
					return "Poison";
				case "7":
					return "Radioactive";
				case "8":
					return "Corrosive";
				case "9":
					return "Miscellaneous";
				case "Comb liq":
					return "Combustible liquid";
			}
			return null;
		}
		//get the labels from the string 
		private string[] GetLabelList(SelectedHM hm) 
		{
			// Throws if Label is null; an empty Label gives one "" entry.
			string []labels=null;
			labels=hm.Hm.Label.Split(',');
			for(int i=0;i<labels.Length;i++)
			{
				labels[i]=labels[i].Trim();
			}
			return labels;
		}
		private void printPreviewDialog_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// An empty label list matches every record; otherwise the ClassID must equal one entry
		/// exactly.
		/// </summary>
		private bool HasClass(HM hm,System.Collections.ArrayList listOfLabels) 
		{
			string label=null;
			if(listOfLabels.Count==0)
			{
				return true;
			}
			for(int i=0;i<listOfLabels.Count;i++) 
			{
				label=(string)listOfLabels[i];
				if(label==hm.ClassID)
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// The selected node's SelectedImageIndex is the index into both AlternatePlcrdList and
		/// MirrorAltrntImageList. Selecting a node swaps the entries at that index between the two
		/// lists, so a second selection swaps them back. The image list is then rebuilt in full
		/// from MirrorAltrntImageList.
		/// </summary>
		private void AlternatePlacardTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(AlternatePlacardTreeView.Nodes.Count>0)
			{
				int index=0;

				System.Windows.Forms.TreeNode currentNode=AlternatePlacardTreeView.SelectedNode;
				index=currentNode.SelectedImageIndex;
				string classID=null;
				string mirrorClassID=null;
				string currentPlcrd=null;
				if(AlternatePlcrdList.Count>=index+1)
				{
					currentPlcrd=(string) AlternatePlcrdList[index];
				}
				else if(AlternatePlcrdList.Count==0)
				{
					// An empty placard list leaves currentPlcrd as "" so nothing is swapped.
					currentPlcrd="";
				}
				if(currentPlcrd!="")
				{
					Bitmap image;
					System.Reflection.Assembly myAssembly =this.GetType().Assembly;

					mirrorClassID=(string)MirrorAltrntImageList[index];
					classID=(string) AlternatePlcrdList[index];
					AlternatePlcrdList.RemoveAt(index);
					AlternatePlcrdList.Insert(index,mirrorClassID);
					MirrorAltrntImageList.RemoveAt(index);
					MirrorAltrntImageList.Insert(index,classID);
					AlternatePlacardImageList.Images.Clear();
					mirrorClassID=null;
					for(int i=0;i<MirrorAltrntImageList.Count;i++)
					{
						mirrorClassID=(string) MirrorAltrntImageList[i];
						// Each MirrorAltrntImageList entry is used directly as a manifest resource
						// name, so it must name an embedded bitmap.
						System.IO.Stream streamHelp=myAssembly.GetManifestResourceStream(mirrorClassID);
						image=new Bitmap(streamHelp);
						AlternatePlacardImageList.Images.Add(image);
						image.Dispose();
						streamHelp.Close();
					}
				}
			}
		}
		/// <summary>
		/// Explosive IDs of three or more characters map on their first three, so "1.4G" gives
		/// "EXPLOSIVE_1.4.bmp", while "1.1D" gives null. Other IDs are upper-cased first, which
		/// lets "Comb liq" match "COMB LIQ" and reuse the flammable bitmap.
		/// </summary>
		string GetAltPlcrdFileName(string classID)
		{
			if(classID!=null)
			{
				if(classID.StartsWith("1") && classID.Length>2)
				{
					string selStr=classID.Substring(0,3);
					switch(selStr)
					{
						case "1.4":
							return "EXPLOSIVE_1.4.bmp";
						case "1.5":
							return "EXPLOSIVE_1.5.bmp";
						case "1.6":
							return "EXPLOSIVE_1.6.bmp";
					}
					return null;
				}
				switch(classID.ToUpper())
				{
					case "2.1":
						return "FLAMMABLE_GAS.bmp";
					case "2.2":
						return "NON_FLAMMABLE_GAS.bmp";
					case "2.3":
						return "POISON_GAS.bmp";
					case "3":
						return "FLAMMABLE.bmp";
					case "4.1":
						return "FLAMMABLE_SOLID.bmp";
					case "4.2":
						return "SPONTANEOUSLY_COMBUSTIBLE.bmp";
					case "4.3":
						return "DANGEROUS_WHEN_WET.bmp";
					case "5.1":
						return "OXIDIZER.bmp";
					case "5.2":
						return "ORGANIC_PEROXIDE.bmp";
					case "6.1":
						return "POISON.bmp";
					case "8":
						return "CORROSIVE.bmp";
					case "COMB LIQ":
						return "FLAMMABLE.bmp";
					
				}
				return(null);
			}
			return (null);
		}
		
		/// <summary>
		/// Appends parts in a fixed order: residue prefix, upper-cased ID, proper name,
		/// technical-name placeholder, class, subsidiary labels, PG, inhalation hazard, poison,
		/// zone, RQ, marine pollutant and limited quantity. A null field among ID, ShippingName,
		/// Symbols, ClassID, Label, PG or Provisions throws, since each is used without a null
		/// check.
		/// </summary>
		private string GetDesc(SelectedHM hm)
		{
			bool needsTechnicalName=false;
			char[] symbolsCharArray;
			string pIH=null;
			string[] labels=null;

			symbolsCharArray=new char[]{};
			// pIH comes from the record's provisions, while hm.PIH used below is the SelectedHM's
			// own value; the zone text needs both.
			pIH=IsPIH(hm.Hm.Provisions);
			string desc="";

			if(hm.LastContained)
			{
				desc+="residue last contained ";
			}

			if(hm.Hm.ID!="")
			{
				desc+=hm.Hm.ID.ToUpper();
				desc+=" ";
			}
			if(hm.Hm.ShippingName!="")
			{
				desc+=GetProper(hm.Hm.ShippingName)[0].ToString();
				desc+=" ";
			}
			symbolsCharArray=hm.Hm.Symbols.ToCharArray();
			if(symbolsCharArray.Length>0)
			{
				for(int i=0;i<symbolsCharArray.Length;i++)
				{
					// A 'G' or 'g' anywhere in Symbols adds the technical-name placeholder,
					// doubled for mixtures or solutions.
					if(symbolsCharArray[i]=='G' || symbolsCharArray[i]=='g')
					{
						needsTechnicalName=true;
					}
				}
			}
			if(needsTechnicalName)
			{
				if(hm.MixtureOrSolution)
				{
					desc+="(\"Technical Name, Technical Name\") ";
				}
				else
				{
					desc+="(\"Technical Name\") ";
				}
			}
			if(hm.Hm.ClassID!="" && hm.Hm.ClassID!="Comb liq")
			{
				desc+=hm.Hm.ClassID;
				desc+=" ";
			}
			if(hm.Hm.Label!="") 
			{
				labels=null;
				string str=null;
				labels=GetLabelList(hm);
				// Labels are listed only when there is more than one, and the primary class is
				// skipped. For "8, 3" with class 3 the loop builds "(8, ", and Trim and
				// TrimEnd(',') reduce it to "(8" before ")" closes it.
				if(labels.Length>1)
				{
					str="(";
					for(int i=0;i<labels.Length;i++)
					{
						if(labels[i]!=hm.Hm.ClassID)
						{
							str+=labels[i];
							if(labels.Length>i+1)
							{
								str+=", ";
							}
						}
					}
					str=str.Trim().TrimEnd(',');
					str+=")";
					desc+=str;
					desc+=" ";
					str=null;
				}
			}
			if(hm.Hm.PG!="")
			{
				desc+=hm.Hm.PG;
				desc+=" ";
			}
			if(hm.Hm.Provisions!="")
			{
				// Codes 1 to 4 and 13 always add inhalation text; code 5 adds it only when
				// IsFivePIH is set. The word "Poison" is left out when IsToxicOrPoison finds a
				// match in the shipping name.
				if(pIH=="1" || pIH=="2" || pIH=="3" || pIH=="4")
				{
					if(IsToxicOrPoison(hm.Hm.ShippingName)!=null)
					{
						desc+=" Inhalation Hazard ";
					}
					else
					{
						desc+=" Poison Inhalation Hazard ";
					}
				}
				else if(pIH=="13")
				{
					desc+=" Inhalation Hazard ";
				}
				else if(pIH=="5" && hm.IsFivePIH)
				{
					if(IsToxicOrPoison(hm.Hm.ShippingName)!=null)
					{
						desc+=" Inhalation Hazard ";
					}
					else
					{
						desc+="Poison Inhalation Hazard ";
					}	
				}
			}
			if(hm.PIH==null || hm.PIH=="")
			{
				if( IsSecondaryPoison(hm.Hm)!=null && IsToxicOrPoison(hm.Hm.ShippingName)==null) 
				{ 
					desc+=" Poison ";
				}
				else if(hm.Hm.ClassID=="6.1" && IsToxicOrPoison(hm.Hm.ShippingName)==null)
				{
					desc+=" Poison";
				}
			}
			if(pIH=="1" || pIH=="2" || pIH=="3" || pIH=="4")
			{
				// Maps hm.PIH "1" to "4" onto Zone A to D, only when the provisions code is itself
				// 1 to 4.
				switch(hm.PIH)
				{
					case "1":
						desc+="Zone A ";
						break;
					case "2":
						desc+="Zone B ";
						break;
					case "3":
						desc+="Zone C ";
						break;
					case "4":
						desc+="Zone D ";
						break;
				}
			}
			if(hm.RQ)
			{
				desc+="RQ ";
			}
			if(hm.MarinePollutant)
			{
				desc+=" Marine Pollutant ";
			}
			if(hm.LimitedQuantity)
			{
				desc+=" Ltd Qty ";
			}
			desc=desc.TrimEnd(',');
			desc=desc.Trim();
			return desc;
		}
		private string GetClassName(string classID) 
		{
			if(classID.StartsWith("1"))
			{
				return "Explosives";
			}
			switch(classID)
			{
				case "2.1":
					return "Flammable Gas";
				case "2.2":
					return "Nonflammable Gas";
				case "2.3":
					return "Poison Gas";
				case "3":
					return "Flammable Liquid";
				case "4.1":
					return "Flammable Solid";
				case "4.2":
					return "Spontaneously Combustible";
				case "4.3":
					return "Dangerous when wet";
				case "5.1":
					return "Oxidizer";
				case "5.2":
					return "Organic Peroxide";
				case "6.1":
					return "Poison";
				case "7":
					return "Radioactive";
				case "8":
					return "Corrosive";
				case "9":
					return "Miscellaneous";
			}
			return null;
		}
		/// <summary>
		/// Appends warning constants to MSGAndWARNINGLIST for each selected item, so the same
		/// message can appear once per qualifying item. LoadWarningList runs once after the loop.
		/// </summary>
		private void GetMessages()
		{
			SelectedHM hm;
			for(int i=0;i<SelectedHMList.Count;i++)
			{
				hm=(SelectedHM)SelectedHMList[i];
				if(hm.Hm.ClassID.ToUpper()=="COMB LIQ")
				{
					MSGAndWARNINGLIST.Add(_172_202_a_2_ii);
					// The ID is appended in "[:ID]" form to tie this message to its item.
					MSGAndWARNINGLIST.Add(_172_500_b_6 + "[:" + hm.Hm.ID + "]");
				}
				if(hm.RQ ||hm.MarinePollutant )
				{
					MSGAndWARNINGLIST.Add(_173_150_f_2);
				}
				// The cryogenic check runs only when Found does not report "oxygen" and the PG is
				// empty.
				if(!Found(hm.Hm.ShippingName,"oxygen") && hm.Hm.PG =="")
				{
					if(Found(hm.Hm.ShippingName,"cryogenic") || Found(hm.Hm.ShippingName,"liquified"))
					{
						MSGAndWARNINGLIST.Add(_173_320_a);
					}
				}
			}
			LoadWarningList();
		}
		#endregion
		#region "Internal Methods"
		private void menuItem1_Click_1(object sender, System.EventArgs e)
		{
		}
		
		private void cfr_Click(object sender, System.EventArgs e)
		{
			CFR49 cfrForm=new CFR49();
			cfrForm.ShowDialog();
		}
		
		private void menu_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Asks to save only when items are selected. The close goes ahead whatever the answer,
		/// since e.Cancel is never set.
		/// </summary>
		private void ZalbeRo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(SelectedHMList.Count>0)
			{
				System.Windows.Forms.DialogResult res;
				res=MessageBox.Show("Do you want to save your current load?", "warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1); 
				if(res==DialogResult.Yes)
				{
					SaveFile();
				}
			}
		}
		/// <summary>
		/// Hides toolbar buttons 1, 2, 3 and 10, then shows a subset chosen by the selected node's
		/// parent. A root node shows 1, 3 and 10, while "Special Provisions" and "Symbols" children
		/// show only 3, and "Weight" children show only 2. With no selected node, Parent throws and
		/// the empty catch leaves all four hidden.
		/// </summary>
		private void HMTreeView_Enter(object sender, System.EventArgs e)
		{
			if(HMTreeView.GetNodeCount(true)>0)
			{
				ZalbeRoToolBar.Buttons[1].Visible=false;
				ZalbeRoToolBar.Buttons[2].Visible=false;
				ZalbeRoToolBar.Buttons[3].Visible=false;
				ZalbeRoToolBar.Buttons[10].Visible=false;

				System.Windows.Forms.TreeNode currentNode=HMTreeView.SelectedNode;
				try
				{
					if(currentNode.Parent==null)
					{
						ZalbeRoToolBar.Buttons[1].Visible=true;
						ZalbeRoToolBar.Buttons[2].Visible=false;
						ZalbeRoToolBar.Buttons[3].Visible=true;
						ZalbeRoToolBar.Buttons[10].Visible=true;
					}
					else if(currentNode.Parent.Text=="Special Provisions")
					{
						ZalbeRoToolBar.Buttons[3].Visible=false;
						ZalbeRoToolBar.Buttons[10].Visible=false;
						ZalbeRoToolBar.Buttons[2].Visible=false;

						ZalbeRoToolBar.Buttons[3].Visible=true;
						ZalbeRoToolBar.Buttons[10].Visible=false;
					}
					else if(currentNode.Parent.Text=="Symbols")
					{
						ZalbeRoToolBar.Buttons[3].Visible=false;
						ZalbeRoToolBar.Buttons[10].Visible=false;
						ZalbeRoToolBar.Buttons[2].Visible=false;

						ZalbeRoToolBar.Buttons[3].Visible=true;
						ZalbeRoToolBar.Buttons[10].Visible=false;
					}
					else if(currentNode.Parent.Text=="Weight")
					{
						ZalbeRoToolBar.Buttons[3].Visible=false;
						ZalbeRoToolBar.Buttons[10].Visible=false;
						ZalbeRoToolBar.Buttons[2].Visible=true;
					}
				}
				catch
				{}
			}
		}
		#endregion

		/// <summary>
		/// After a successful registration dialog this hides the menu item and toolbar button 15
		/// and puts the product version in the title bar.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			DialogResult res;
			keyregForm kf=new keyregForm ();
			res=kf.ShowDialog ();
			if(res==DialogResult.OK )
			{
				menuItem1.Visible =false;
				this.Text="zalbero 2008 "+Application.ProductVersion;
				ZalbeRoToolBar.Buttons[15].Visible=false;
                MessageBox.Show ("Registration successful","zalbero",MessageBoxButtons.OK,MessageBoxIcon.Exclamation ,MessageBoxDefaultButton.Button1); 
			}
		}
	}
}
