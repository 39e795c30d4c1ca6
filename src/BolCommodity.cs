/*
 * Holds one bill-of-lading line as public fields and also exposes them as read-only strings for
 * display, formatted again on each read. Because it is a struct, assigning it copies all five
 * fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public struct BolCommodity
	{
		public int NumOfPackage;
		public string TypeOfPackage;
		public float WeightOfPackage;
		public bool Hazmat;
		public string Description;

	
		public BolCommodity(int numOfPackage, string type, float weight, bool hazmat, string description)
		{
			NumOfPackage = numOfPackage;
			TypeOfPackage = type;
			WeightOfPackage = weight;
			Hazmat = hazmat;
			Description = description;
		}
		public string Quantity
		{
			get{return NumOfPackage.ToString();}
		}
		public string Type
		{
			get{return TypeOfPackage;}
		}
		public string Weight
		{
			get{return WeightOfPackage.ToString();}
		}
		public string HM
		{
			// Returns "X" for a hazardous line and an empty string otherwise. Weight uses the
			// current culture, so 12.5 may read "12,5".
			get{if(Hazmat)return "X";else return "";}
		}
		public string Commodity
		{
			get{return Description;}
		}
	}
}
