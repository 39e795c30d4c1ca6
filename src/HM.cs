/*
 * Holds one row of the hazmat table as seven public strings; GetHMFile in ZalbeRo creates one for
 * each data line through the seven-argument constructor.
 */
namespace PritaVia.Classes
{
	public class HM
	{
		//Declare Variables
		public string ID;
		public string Description;
		public string Class;
		public string PackageGroup;
		public string PolZone ;
		public string Label ;
		public string IDMenu;

        /// <summary>
        /// Sets every field to "" so that no field is null before it is assigned.
        /// </summary>
        public HM()
        {
            ID = "";
            Description = "";
            Class = "";
            PackageGroup = "";
            PolZone = "";
            Label = "";
            IDMenu = "";
        }

		public HM (string idNumber, string description, string Class, string packageGroup, string polZone, string label, string IDMenu)
		{
			this.ID = idNumber;
			this.Description = description;
			this.Class = Class;
			this.PackageGroup = packageGroup;
			this.PolZone = polZone;
			this.Label = label;
			this.IDMenu = IDMenu;
		}

	}
}
