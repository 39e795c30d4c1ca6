/*
 * Two value types that group data: Part pairs a shipping name with a flag, and PartStruct holds
 * two lists together with four strings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PritaVia
{
	public struct Part
	{
		public string ShippingName;
		public bool	  Roman;

		public Part(string shippingName, bool roman)
		{
			ShippingName = shippingName;
			Roman = roman;
		}
	}

	public struct PartStruct
	{
		public ArrayList RecArray; 
		public ArrayList Words;
		public string Part;
		public string Color; 
		public string Type;
		public string PartName;

		public PartStruct(ArrayList array, ArrayList words,
			string part, string color, string type, string  partName)
		{
			// The ArrayList constructor copies the caller's lists, so adding to or removing from
			// them later does not change this struct, though their elements are still shared.
			RecArray = new ArrayList(array);
			Words = new ArrayList(words);
			Part = part;
			Color = color;
			Type = type;
			PartName = partName;
		}
	}
}
