/*
 * Defines the value-type records passed around for hazardous materials. These cover a table entry,
 * a selection of that entry with its shipping attributes, and groupings by ID number, subsidiary
 * class, placard, placard position and zone. Because these structs hold ArrayList references,
 * copying one copies the list reference, not the list. Adding through any copy therefore changes
 * the list every copy sees, while assigning a bool or string on a copy leaves the others
 * unchanged.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace PritaVia{
    /// <summary> Hazardous Material structure</summary>
    public struct HM
	{ 
		public string Symbols;
		public string ShippingName;
		public string ClassID;
		public string ID;
		public string PG;
		public string Label;
		public string Provisions;

		/// <summary>
		/// Every field is stored exactly as passed in; nothing here parses or validates the
		/// strings.
		/// </summary>
		public HM(string symbols, string shippingName, string classID, string id, string pg, string label, string provisions){
			Symbols = symbols;
			ShippingName = shippingName;
			ClassID = classID;
			ID = id;
			PG = pg;
			Label = label;
			Provisions = provisions;
		}
	}

	/// <summary>Selected hazardous material structure</summary>
	public struct SelectedHM
	{
		public HM Hm;
		public string ClassName;	
		public bool Bulk;
		public bool RQ;
		public bool LastContained;
		public bool MarinePollutant;
		public bool LimitedQuantity;
		public double Weight;
		public string PIH;					//Poison Inhalation Hazard
		public bool IsFivePIH;									//Containing Poison Inhalation Hazard
		public bool DWW;							//Dangerous when wet
		public bool Table1;
		public ArrayList ListOfSubs;
		public bool Liquid;	
		public bool Toxic;	
		public bool Poison;
		public bool SecondaryPoison;
		public bool MixtureOrSolution;
		public bool Acid;
		public bool Cyan;
		public bool Water;

		public SelectedHM(HM hm, string className, 
			bool bulk, bool rq, bool lastContained, 
			bool marinePollutant, bool limitedQuantity, 
			double weight, string pih, 
			bool isFivePIH, bool dww, bool table1, 
			ArrayList listOfSubs, bool liquid, 
			bool toxic, bool poison, bool secondaryPoison, 
			bool mixtureOrSolution, bool acid, 
			bool cyan, bool water)
		{
			Hm = hm; ClassName = className;
			Bulk = bulk; RQ = rq; LastContained = lastContained;
			MarinePollutant = marinePollutant; Weight =	weight; PIH = pih;
			LimitedQuantity = limitedQuantity; 
			IsFivePIH = isFivePIH;
			DWW = dww; Table1 = table1;
			// The new ArrayList means later additions to the caller's list are not seen here, but
			// its elements are the same references. A null listOfSubs makes the ArrayList
			// constructor throw.
			ListOfSubs = new ArrayList(listOfSubs);
			Liquid = liquid; Toxic = toxic; Poison = poison;
			SecondaryPoison = secondaryPoison; MixtureOrSolution = mixtureOrSolution;
			Acid = acid; Cyan = cyan; Water = water;
		}
	}

	/// <summary>Placard structure</summary>
	internal struct Placard
	{
		public ArrayList a_HmList;
		public bool b_Marked;
		public bool b_Sub;
		public string s_PIH;
		public string s_ID;
		public string s_ClassID;
		public string s_ClassName;
		public double f_TotalWeight;
		public Point p_Coordinates;
		public string s_Msgs;

		public Placard(ArrayList hmList, bool marked, bool sub, string pih, 
			string id, string classID, string className, double totalWeight, 
			Point point, string msgs)
		{
			// Same shallow copy as in SelectedHM: a fresh list holding the caller's element
			// references.
			a_HmList = new ArrayList(hmList);
			b_Marked = marked; b_Sub = sub; s_PIH = pih;
			s_ID = id; s_ClassID = classID; s_ClassName = className;
			f_TotalWeight = totalWeight; p_Coordinates = point;
			s_Msgs = msgs;
		}

		/// <summary>
		/// As with any struct member, setting this on a copy leaves the original placard's message
		/// unchanged.
		/// </summary>
		public string SetMsgs{
			set {s_Msgs = value;}
		}
	}

	/// <summary>Structure to identify UN number hazardous materials on the selected list</summary>
	internal struct IDContainer
	{
		public ArrayList a_HM;
		public string ID;
		public string ClassID;
		public string PIH;
		public bool DWW;
		public bool Marked;

		/// <summary>
		/// Only this constructor creates the list. A default IDContainer has a null a_HM, so AddTo
		/// on it would throw.
		/// </summary>
		public IDContainer(string id, string classID)
		{
			a_HM = new ArrayList();
			ID = id;
			ClassID = classID;
			PIH = null;
			DWW = false;
			Marked = false;
		}

		/// <summary>
		/// The addition goes to the shared list, so it is visible through every copy of this
		/// container.
		/// </summary>
		public void AddTo(SelectedHM hm)
		{
			a_HM.Add(hm);
		}

		/// <summary>
		/// Unlike AddTo, this changes only the copy it is called on.
		/// </summary>
		public bool SetMarking
		{
			set {Marked = value;}
		}
	}

	/// <summary>Structure to identify sub placard numbers for hazardous materials on the selected list</summary>
	internal struct SubContainer
	{
		public ArrayList a_HM;
		public string ClassID;
		public string PIH;
		
		/// <summary>
		/// Groups selected materials under one subsidiary class and PIH value, which may be null.
		/// The list starts empty.
		/// </summary>
		public SubContainer(string classID, string pih)
		{
			ClassID = classID; PIH = pih;
			a_HM = new ArrayList();
		}

		public void AddToSub(SelectedHM hm)
		{
			a_HM.Add(hm);
		}
	}

	internal struct PlacardPos
	{
		public Placard s_Placard;
		public Point s_Point;
		
		/// <summary>
		/// Stores a copy of the placard, whose a_HmList still refers to the same list as the
		/// original's.
		/// </summary>
		public PlacardPos(Placard placard, Point point)
		{
			s_Placard = placard;
			s_Point = point;
		}
	}

	/// <summary>Structure to identify zone B for axles span</summary>
	internal struct ZoneB
	{
		public ArrayList a_HM;
		public string PIH;
		public string ShippingName;
		public string ID;

		/// <summary>
		/// Groups selected materials under one PIH value, shipping name and ID. Like the other
		/// containers, it gets its list only from this constructor.
		/// </summary>
		public ZoneB(string pih, string shippingName, string id)
		{
			PIH = pih;
			ShippingName = shippingName;
			ID = id;
			a_HM	= new ArrayList();
		}

		public void AddToZone(SelectedHM hm)
		{
			a_HM.Add(hm);
		}
	}
}
