/*
 * Builds placard entries for the form from lists of selected hazardous material entries, all kept
 * in fields of the form that these methods share. Class containers are filtered into
 * DangerousContainer. Groups whose summed Weight reaches 2205 move to TableIIOver, and the rest
 * are judged against 1001. Entries with PIH "1" or "2" are grouped into ZoneA2Over and ZoneB2Over
 * and pruned so the heaviest group sits first. The Delete methods then strip entries matching that
 * first group from the source containers. Every placard is appended to g_PlacardList with
 * g_PNextPlacardPos, and the results depend on which of these lists earlier calls have already
 * filled or emptied.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Runtime.InteropServices;

namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		#region Subsidiary Containers
		/// <summary>
		/// Adds one placard per subsidiary container whose class is listed below. marked and ID
		/// stay false and null here, so these placards never carry an ID number. A class not listed
		/// in either switch adds no placard.
		/// </summary>
		private void CheckForSubHM(ArrayList Container)
		{
			if (Container.Count > 0) 
			{
				bool marked = false; 
				string ID = null;
				for(int i = 0; i < Container.Count; i++)
				{
					SubContainer s = (SubContainer)Container[i];
					// A four-character ClassID starting with "1" is matched on its first three
					// characters, so the fourth character is ignored: "1.1D" becomes "1.1". "1.4S"
					// becomes "1.4", which has no case and adds nothing. A three-character "1.4"
					// fails the length test and falls to the exact switch below, which has no
					// explosive case either.
					if (s.ClassID.StartsWith("1") && s.ClassID.Length == 4)
					{
						switch (s.ClassID.Substring(0,3).ToUpper())
						{
							case "1.1":
								// The third constructor argument is true here and false in every
								// other Placard these methods build. Weight is passed as 0.
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"1.1",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "1.2":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"1.2",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "1.3":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"1.3",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
						}
					}
					else
					{
						// Exact comparison, so "2.3" yields a placard while a ClassID such as
						// "6.2" or "9" matches no case and is skipped.
						switch (s.ClassID)
						{
							case "2.1":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"2.1",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "2.2":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"2.2",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "2.3":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"2.3",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "3":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"3",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "4.1":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"4.1",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "4.2":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"4.2",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "4.3":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"4.3",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "5.1":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"5.1",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "5.2":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"5.2",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "6.1":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"6.1",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "7":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"7",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
							case "8":
								g_PlacardList.Add(new Placard(s.a_HM,marked,true,s.PIH,ID,"8",GetClassName(s.ClassID),0,g_PNextPlacardPos,null)); 
								break;
						}					
					}

					marked = false;
					ID = null;
				}
			}
		}
		#endregion
		#region Dangerous Container Functions

		/// <summary>
		/// Strips PIH, IsFivePIH and DWW entries from DangerousContainer, then adds at most one
		/// placard covering every remaining entry. It carries the shared class only when all
		/// entries share one ClassID, the total is 1001 or more and TableIIOver is empty; the other
		/// handled cases give "DANGEROUS". For example, classes "3" and "8" totalling 900 with
		/// TableIIOver empty add nothing, but the same load with one TableIIOver group adds
		/// "DANGEROUS".
		/// </summary>
		private void CheckForDangerous()
		{
			bool sameClass = true;
			string firstClass = null;
			ArrayList temp = new ArrayList();
			double TotalWeight = 0;
			if (DangerousContainer.Count > 0)
			{
				IDContainer idc;
				SelectedHM hm; 
				for (int j=0; j<DangerousContainer.Count;j++)
				{
					idc = (IDContainer)DangerousContainer[j];
					for (int i = 0; i < idc.a_HM.Count; i++)
					{
						hm = (SelectedHM)idc.a_HM[i];
						// Same test that GetNonBulkHM applies in reverse, so entries that
						// GetNonBulkHM passed survive this filter.
						if (hm.PIH == "1" || hm.PIH == "2" || hm.PIH == "3" || hm.PIH == "4" || hm.IsFivePIH || hm.PIH == "6" || hm.DWW)
						{
							idc.a_HM.RemoveAt(i);
							if (idc.a_HM.Count > 0)
							{
								// After a removal the entry scan restarts at index 0, because the
								// loop increments -1 to 0 and the removal shifted later entries
								// down.
								i = -1;
							}
							else if (idc.a_HM.Count == 0)
							{
								DangerousContainer.RemoveAt(j);
								if (DangerousContainer.Count > 0)
								{
									// An emptied container is removed and the outer scan restarts
									// from the first container. When the list became empty, no
									// reset is needed because both loops end on their counts.
									j = -1;
									break;
								}
							}
						}
						
					}
				}
				if (DangerousContainer.Count > 0)
				{
					// Containers emptied above were removed, so the first remaining container's
					// first entry supplies the reference class.
					idc = (IDContainer)DangerousContainer[0];
					hm = (SelectedHM)idc.a_HM[0];
					firstClass = hm.Hm.ClassID; 
					for (int i=0; i<DangerousContainer.Count; i++)
					{
						idc = (IDContainer)DangerousContainer[i];
						for (int j = 0; j < idc.a_HM.Count; j++)
						{
							hm = (SelectedHM)idc.a_HM[j];
							TotalWeight += hm.Weight;
							temp.Add(hm);
							if (firstClass != hm.Hm.ClassID)
							{
								sameClass = false;
							}
						}
					}
					// Worked case: one class "3" at 1200 pounds with TableIIOver empty gives a "3"
					// placard. The same class at 800 pounds with TableIIOver empty matches no
					// branch and adds nothing.
					if (sameClass && TotalWeight >= 1001 && TableIIOver.Count == 0) 
					{
						g_PlacardList.Add(new Placard(temp,false,false,null,null,firstClass,GetClassName(firstClass),TotalWeight,g_PNextPlacardPos,null));
					}
					else if (!sameClass && ((TotalWeight >= 1001) && (TableIIOver.Count >= 0))) 
					{
		
						g_PlacardList.Add(new Placard(temp,false,false,null,null,"DANGEROUS","Dangerous",TotalWeight,g_PNextPlacardPos,null));
					}
					else if (!sameClass && (TotalWeight < 1001 && TableIIOver.Count > 0)) 
					{
						g_PlacardList.Add(new Placard(temp,false,false,null,null,"DANGEROUS","Dangerous",TotalWeight,g_PNextPlacardPos,null));
					}
					else if (sameClass && TotalWeight < 1001 && TableIIOver.Count > 0)
					{
						g_PlacardList.Add(new Placard(temp,false,false,null,null,"DANGEROUS","Dangerous",TotalWeight,g_PNextPlacardPos,null));
					}
					else if (sameClass && TotalWeight >= 1001 && TableIIOver.Count > 0)
					{
						g_PlacardList.Add(new Placard(temp,false,false,null,null,"DANGEROUS","Dangerous",TotalWeight,g_PNextPlacardPos,null));
					}
				}
			}
			if (TableIIOver.Count > 0 && DangerousContainer.Count > 0) 
			{
				IDContainer idc;
				SelectedHM hm; 
				for (int j=0; j<TableIIOver.Count;j++)
				{
					idc = (IDContainer)TableIIOver[j];
					for (int i = 0; i < idc.a_HM.Count; i++)
					{
						hm = (SelectedHM)idc.a_HM[i];
						TotalWeight += hm.Weight;
					}
				}
				
			}
		}
		#endregion
		#region Placard Functions to Create each Placard Type and set its position on the form
		/// <summary>
		/// Adds one placard per TableIIOver group, named by the group's ClassID, with marked false,
		/// no ID and weight 0. An empty list adds nothing.
		/// </summary>
		private void CheckForTableIIOver()
		{
			if (TableIIOver.Count > 0) 
			{
				IDContainer idContainer ; 
				for (int i = 0; i < TableIIOver.Count; i++)
				{
					idContainer = (IDContainer)TableIIOver[i];

					g_PlacardList.Add(new Placard(idContainer.a_HM,false,false,null,null,idContainer.ClassID,GetClassName(idContainer.ClassID),0,g_PNextPlacardPos,null));
				}
				
			}
		}
		#endregion
		#region Functions to Set ZoneB2Over, ZoneA2Over Container Functions
		/// <summary>
		/// Acts only when TableIIOver holds exactly one group. It sums that group's weights while
		/// every later entry matches the first on ShippingName, ID and ClassID, and any mismatch
		/// stops the sum and suppresses both messages.
		/// </summary>
		private void CheckFor8820Over()
		{
			bool Check = true;
			double TotalWeight = 0;
			SelectedHM hmCheck;
			SelectedHM hm;
			IDContainer idContainer;
			string ID = null;

			if (TableIIOver.Count == 1) 
			{
				idContainer = (IDContainer)TableIIOver[0];
				hm = (SelectedHM)idContainer.a_HM[0];
				TotalWeight = hm.Weight;
				if (idContainer.a_HM.Count > 1)
				{
					for (int i = 1; i < idContainer.a_HM.Count; i++)
					{
						hmCheck = (SelectedHM)idContainer.a_HM[i];
						if (hmCheck.Hm.ShippingName != hm.Hm.ShippingName || hmCheck.Hm.ID != hm.Hm.ID || hmCheck.Hm.ClassID != hm.Hm.ClassID){
							Check = false;
							break;
						}
						else
						{
							TotalWeight += hmCheck.Weight;
						}
					}
				}

				if (Check) //index 0 is a non bulk hm and index i has the same ID#, Class and Shipping Name.
				{
					// Example: two matching entries of 5000 and 4000 give 9000, which reaches
					// 8820. NoOtherHM then must find every SelectedHMList entry identical in name,
					// ID and class before the question is asked.
					if (TotalWeight>=8820 && NoOtherHM(hm))
					{
						ID = hm.Hm.ID;
						DialogResult Answer = MessageBox.Show("There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, was it loaded at one facility, and does the trailer contain NO other freight (HM or non-HM)?","PIH",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
						if (Answer == DialogResult.Yes)
						{
							// This is the only placard here built with marked true and an ID
							// number.
							g_PlacardList.Add(new Placard(idContainer.a_HM,true,false,null,ID,idContainer.ClassID,GetClassName(idContainer.ClassID),0,g_PNextPlacardPos,null));
							// Emptying TableIIOver means a later CheckForTableIIOver adds no
							// placard for this group, and CheckForDangerous sees no Table II
							// groups.
							TableIIOver.Clear();
						}
					}
					else if (TotalWeight>=8820 && !NoOtherHM(hm))
					{
						// Information only: no placard is added and TableIIOver is left unchanged.
						MessageBox.Show("There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, however other HM's are loaded in the trailer, therefore there is no need to display the ID#","PIH",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					}
				}
			} 
			
		}
		#endregion

		#region Dangerous Container Functions
		/// <summary>
		/// marked comes from the container's marked state, and every entry in that container is
		/// passed on with it.
		/// </summary>
		private void GetTableI(ArrayList container)
		{
			bool marked = false;

			if (container.Count > 0)
			{
				SelectedHM hm;
				IDContainer idc;
				for (int i = 0; i < container.Count; i++)
				{
					idc = (IDContainer)container[i];
					for (int j = 0; j < idc.a_HM.Count; j++)
					{
						hm = (SelectedHM)idc.a_HM[j];
						marked = IsIDContainerMarked(idc);
						// Entries are passed one at a time, in container order and then entry
						// order, each with its container's marked state.
						LoadSubsidiaryContainerWithTableI(hm, marked);
					}
				}
			}
		}

		private void AddToSubAndTableIWithSubContainer(ArrayList hm)
		{
		}

		/// <summary>
		/// Fills DangerousContainer from the class containers through GetNonBulkHM, skipping marked
		/// containers and PIH or DWW entries, one call per class in the order written. A class
		/// whose filtered list is empty adds nothing, because AddToDangerousContainer reads
		/// HmList[0].
		/// </summary>
		private void LoadDangerousContainer()
		{
			ArrayList newContainer = new ArrayList();
			//This is a smaller container containing all the containers that can be under the dangerous classification

			newContainer = GetNonBulkHM(ExplosiveFourContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"1.4"); }

			newContainer = GetNonBulkHM(ExplosiveFiveContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"1.5"); }
			
			newContainer = GetNonBulkHM(ExplosiveSixContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"1.6"); }

			newContainer = GetNonBulkHM(FlammableGasContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"2.1"); }
				
			newContainer = GetNonBulkHM(NonFlammableGasContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"2.2"); }

			newContainer = GetNonBulkHM(FlammableContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"3"); }

			newContainer = GetNonBulkHM(FlammableSolidContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"4.1"); }

			newContainer = GetNonBulkHM(SpontaneouslyCombustibleContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"4.2"); }

			newContainer = GetNonBulkHM(OxidizerContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"5.1"); }

			newContainer = GetNonBulkHM(OrganicPeroxideContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"5.2"); }
				
			newContainer = GetNonBulkHM(PoisonContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"6.1"); }

			newContainer = GetNonBulkHM(CorrosiveContainer);
			if (newContainer.Count > 0) { AddToDangerousContainer(newContainer,"8"); }
		}

		/// <summary>
		/// Appends HmList to the first DangerousContainer group whose ClassID equals Class, or else
		/// starts a new group. Callers must pass a non-empty list.
		/// </summary>
		private void AddToDangerousContainer(ArrayList HmList,string Class)
		{
			bool isNewContainer = true;
			IDContainer idc;
			SelectedHM shm;
			if (DangerousContainer.Count == 0)
			{
				shm = (SelectedHM)HmList[0];
				DangerousContainer.Add(new IDContainer(shm.Hm.ID,shm.Hm.ClassID));
				idc = (IDContainer)DangerousContainer[0];
				for (int i = 0; i < HmList.Count; i++)
				{
					shm = (SelectedHM)HmList[i];
					idc.AddTo(shm);
				}
			}
			else if (DangerousContainer.Count > 0)
			{
				for (int i = 0; i < DangerousContainer.Count; i++)
				{
					idc = (IDContainer)DangerousContainer[i];
					// A group's ClassID comes from HmList[0].Hm.ClassID when it is created, not
					// from Class. A later call merges into it only when those two strings are
					// equal.
					if (idc.ClassID == Class) 
					{
						isNewContainer = false;
						for (int j = 0; j < HmList.Count; j++)
						{
							shm = (SelectedHM)HmList[j];
							idc.AddTo(shm);
						}
						break;
					}
					
				}
				if (isNewContainer)
				{
					shm = (SelectedHM)HmList[0];
					DangerousContainer.Add(new IDContainer(shm.Hm.ID,shm.Hm.ClassID));
					idc = (IDContainer)DangerousContainer[DangerousContainer.Count-1];
					for (int i = 0; i < HmList.Count; i++)
					{
						shm = (SelectedHM)HmList[i];
						idc.AddTo(shm);
					}
				}
			}
		}
		#endregion

		#region Table II Container Functions
		/// <summary>
		/// Moves every DangerousContainer group whose summed Weight is 2205 or more into
		/// TableIIOver. If both a four-character "1.6" group and a "1.4" group are then present,
		/// the 1.6 entries join the 1.4 group. Example: a 1.4 group of 2500 and a 1.6 group of 2300
		/// become one 1.4 group of 4800.
		/// </summary>
		private void LoadTableIIOver()
		{
			if (DangerousContainer.Count > 0) 
			{
				bool Found14 = false;
				bool Found16 = false;
				int sIndex14 = 0;
				int sIndex16 = 0;
				double Total = 0;
				SelectedHM hm;
				IDContainer idContainer;
				int i = 0;
				while (i < DangerousContainer.Count)
				{
					Total = 0;
					idContainer=(IDContainer)DangerousContainer[i];
					for (int j = 0; j < idContainer.a_HM.Count; j++)
					{
						hm = (SelectedHM)idContainer.a_HM[j];
						Total += hm.Weight;
					}
					if (Total >= 2205) 
					{
						TableIIOver.Add(idContainer);
						DangerousContainer.RemoveAt(i);
						i = 0; //restart from 0, since removing an element from the ArrayList shifts them down.
					}
					else
					{
						i++;
					}
				}
				
				// Only four-character ClassIDs are checked. If more than one group shares a
				// prefix, the last index found is used.
				for (i = 0; i < TableIIOver.Count; i++)
				{
					idContainer = (IDContainer)TableIIOver[i];
					if (idContainer.ClassID.Length == 4) 
					{
						if (idContainer.ClassID.Substring(0,3) == "1.6") 
						{
							Found16 = true;
							sIndex16 = i;
						}
						else if (idContainer.ClassID.Substring(0,3) == "1.4") 
						{
							Found14 = true; 
							sIndex14 = i;
						}
					}
				}
				if (Found16) //Found16 is equal to true when 1.6A or B is over 2205,therefore when Found16 = true, we need to add up 1.4A,B and Dan B if Found14 = true
				{
					if (Found14)
					{
						IDContainer c14 = (IDContainer)TableIIOver[sIndex14];
						IDContainer c16 = (IDContainer)TableIIOver[sIndex16];
						for (i = 0; i < c16.a_HM.Count; i++)
						{
							hm = (SelectedHM)c16.a_HM[i];
							c14.AddTo(hm);
						}
						// Both groups are fetched before the removal, so removing the 1.6 group
						// cannot shift the reference to the 1.4 group.
						TableIIOver.RemoveAt(sIndex16);
					}
				}
			}
		}
		#endregion

		#region Functions Used In ZalbeRo Class
		/// <summary>
		/// Puts hm into the first ZoneB2Over group whose first entry has the same ClassID,
		/// ShippingName and ID. Otherwise it starts a new SubContainer keyed by hm's ClassID and
		/// PIH. Empty groups are passed over when matching.
		/// </summary>
		private void LoadZoneB2Over(SelectedHM hm)
		{
			bool NewContainer = true;
			int i = 0;
			SubContainer subC;
			if (ZoneB2Over.Count == 0)
			{
				// ArrayList.Add returns the new element's index, which is used to fetch the group
				// just added.
				i = ZoneB2Over.Add(new SubContainer(hm.Hm.ClassID,hm.PIH));
				subC = (SubContainer)ZoneB2Over[i];
				subC.AddToSub(hm);
			}
			else if (ZoneB2Over.Count > 0)
			{
				for (int j = 0; j < ZoneB2Over.Count; j++)
				{
					subC = (SubContainer)ZoneB2Over[j];
					if (subC.a_HM.Count > 0)
					{
						SelectedHM shm =(SelectedHM)subC.a_HM[0];
						if (shm.Hm.ClassID == hm.Hm.ClassID && shm.Hm.ShippingName == hm.Hm.ShippingName && shm.Hm.ID == hm.Hm.ID)
						{
							NewContainer = false;
							subC.AddToSub(hm);
							break;
						}
					}
				}
				if (NewContainer)
				{
					i = ZoneB2Over.Add(new SubContainer(hm.Hm.ClassID,hm.PIH));
					subC = ((SubContainer)ZoneB2Over[i]);
					subC.AddToSub(hm);
				}
			}
		}

		/// <summary>
		/// Same grouping as LoadZoneB2Over, applied to ZoneA2Over.
		/// </summary>
		private void LoadZoneA2Over(SelectedHM hm)
		{
			bool NewContainer = true;
			int i = 0;
			SubContainer subC;
			if (ZoneA2Over.Count == 0)
			{
				i = ZoneA2Over.Add(new SubContainer(hm.Hm.ClassID,hm.PIH));
				subC = (SubContainer)ZoneA2Over[i];
				subC.AddToSub(hm);
			}
			else if (ZoneA2Over.Count > 0)
			{
				for (int j = 0; j < ZoneA2Over.Count; j++)
				{
					subC = (SubContainer)ZoneA2Over[j];
					if (subC.a_HM.Count > 0)
					{
						SelectedHM shm =(SelectedHM)subC.a_HM[0];
						if (shm.Hm.ClassID == hm.Hm.ClassID && shm.Hm.ShippingName == hm.Hm.ShippingName && shm.Hm.ID == hm.Hm.ID)
						{
							NewContainer = false;
							subC.AddToSub(hm);
							break;
						}
					}
				}
				if (NewContainer)
				{
					i = ZoneA2Over.Add(new SubContainer(hm.Hm.ClassID,hm.PIH));
					subC = ((SubContainer)ZoneA2Over[i]);
					subC.AddToSub(hm);
				}
			}
		}

		/// <summary>
		/// Sends every SelectedHMList entry whose PIH is "2" to LoadZoneB2Over. ZoneB2Over is not
		/// emptied first, so entries add onto any groups already there.
		/// </summary>
		private void GetZoneB2HMs()
		{
			if (SelectedHMList.Count > 0)
			{
				SelectedHM SelectedHM;
				for (int i = 0; i < SelectedHMList.Count; i++)
				{
					SelectedHM = (SelectedHM)SelectedHMList[i];
					if (SelectedHM.PIH == "2")
					{
						LoadZoneB2Over(SelectedHM);
					}
				}
			}
		}

		/// <summary>
		/// Sends every SelectedHMList entry whose PIH is "1" to LoadZoneA2Over, adding onto any
		/// existing groups.
		/// </summary>
		private void GetZoneA2HMs()
		{
			if (SelectedHMList.Count > 0)
			{
				SelectedHM SelectedHM;
				for (int i = 0; i < SelectedHMList.Count; i++)
				{
					SelectedHM = (SelectedHM)SelectedHMList[i];
					if (SelectedHM.PIH == "1")
					{
						LoadZoneA2Over(SelectedHM);
					}
				}
			}
		}

		/// <summary>
		/// Returns, in container and then entry order, the entries of unmarked containers whose PIH
		/// is none of "1", "2", "3", "4" or "6" and that are neither DWW nor IsFivePIH. A marked
		/// container contributes nothing.
		/// </summary>
		private ArrayList GetNonBulkHM(ArrayList Container)
		{
			ArrayList aNonBulk = new ArrayList();
			for (int i = 0; i < Container.Count; i++)
			{
				if (Container.Count > 0) 
				{
						SelectedHM hm; 
						IDContainer idc = (IDContainer)Container[i];
						if (!IsIDContainerMarked(idc)) 
						{
							for (int j = 0; j < idc.a_HM.Count; j++)
							{
								hm = (SelectedHM)idc.a_HM[j];
								if (hm.PIH != "1" && hm.PIH != "2" && hm.PIH != "3" && hm.PIH != "4" && hm.PIH != "6" && !hm.DWW && !hm.IsFivePIH)
								{
									aNonBulk.Add(hm);
								}
							}
						}
				}
			}
			return aNonBulk;
		}

		/// <summary>
		/// Only one placard is added however many containers lack bulk entries. It uses the first
		/// such container's entries, ID, class and PIH.
		/// </summary>
		private void CheckForTableI(ArrayList Container) 
		{
			if (Container.Count > 0) 
			{
				ArrayList badBulk = new ArrayList();
				IDContainer idc;
				for(int i = 0; i < Container.Count; i++)
				{
					idc = (IDContainer)Container[i];
					// FoundBulk is false when no entry has Bulk set, which includes a container
					// with no entries.
					if (!FoundBulk(idc))
					{
						badBulk.Add(idc);
					}
				}
				if (badBulk.Count > 0)
				{
					idc = (IDContainer)badBulk[0];
					g_PlacardList.Add(new Placard(idc.a_HM,idc.Marked,false,idc.PIH,idc.ID,idc.ClassID,GetClassName(idc.ClassID),0,g_PNextPlacardPos,null));
				}
			}
		}

		/// <summary>
		/// Returns true at the first entry with Bulk set. An empty container gives false.
		/// </summary>
		private bool FoundBulk(IDContainer idContainer)
		{
			bool Bulk = false;
			if (idContainer.a_HM.Count > 0)
			{
				for(int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if (((SelectedHM)idContainer.a_HM[i]).Bulk)
					{
						Bulk = true;
						break;
					}
				}
			}
			return Bulk;
		}

		/// <summary>
		/// Returns true at the first entry whose PIH is not null. An empty container gives false.
		/// </summary>
		private bool FoundPIH(IDContainer idContainer)
		{
			bool PIH = false;
			if (idContainer.a_HM.Count > 0)
			{
				for (int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if (((SelectedHM)idContainer.a_HM[i]).PIH != null)
					{
						PIH = true;
						break;
					}
				}
			}
			return PIH;
		}

		/// <summary>
		/// Returns true at the first entry with DWW set. An empty container gives false.
		/// </summary>
		private bool FoundDWW(IDContainer idContainer)
		{
			bool DWW = false;
			if (idContainer.a_HM.Count > 0)
			{
				for (int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if (((SelectedHM)idContainer.a_HM[i]).DWW)
					{
						DWW = true;
						break;
					}
				}
			}
			return DWW;
		}

		/// <summary>
		/// Returns true only when every SelectedHMList entry equals hm in ShippingName, ID and
		/// ClassID, so any differing entry makes it false. An empty list gives true.
		/// </summary>
		private bool NoOtherHM(SelectedHM hm)
		{
			SelectedHM currHM;
			if (SelectedHMList.Count > 0) 
			{
				for (int i = 0; i < SelectedHMList.Count; i++)
				{
					currHM = (SelectedHM)SelectedHMList[i];
					if (currHM.Hm.ShippingName != hm.Hm.ShippingName || currHM.Hm.ID != hm.Hm.ID || currHM.Hm.ClassID != hm.Hm.ClassID) 
					{
						return false; 
					}
				}
				
			}
			return true;
		}

		/// <summary>
		/// Drops zone B groups under 2205 pounds and then moves the heaviest group to index 0. For
		/// example, a group of 1500 pounds is removed, while one of 2300 pounds stays.
		/// </summary>
		private void CheckForZoneB2Over()
		{
			//Remove ZoneB2Over containers < 2205 pounds
			SelectedHM hm;
			double TotalWeight = 0;
			double heaviestWeight = 0;
			double groupWeight = 0;
			SubContainer sb;
			SubContainer temp;
			//Remove any sub container having weight < 2205
			if (ZoneB2Over.Count > 0) 
			{
				int i = 0;
				while (i < ZoneB2Over.Count)
				{
					TotalWeight = 0;
					sb = (SubContainer)ZoneB2Over[i];
					for (int j = 0; j < sb.a_HM.Count; j++)
					{
						hm = (SelectedHM)sb.a_HM[j];
						TotalWeight += hm.Weight;
					}
					// After a removal the scan restarts at 0, because later groups shift down one
					// place.
					if (TotalWeight < 2205) 
					{
						ZoneB2Over.RemoveAt(i);
						i = 0; 
					}
					else
					{
						i++;
					}
				}
			}

			//Sort by weight so container with most weight is a_HM[0]
			if (ZoneB2Over.Count > 1)
			{
				// Example: groups of 2300, 3000 and 2600 pounds. The 3000 group swaps with index
				// 0, giving 3000, 2300, 2600, and 2600 then loses to 3000. Only index 0 is
				// guaranteed heaviest; the rest are not sorted.
				TotalWeight = 0;
				sb = (SubContainer)ZoneB2Over[0];
				for (int i = 0; i < sb.a_HM.Count; i++)
				{
					hm = (SelectedHM)sb.a_HM[i];
					heaviestWeight += hm.Weight;
				}
				// Each later group is compared with the weight of the group now at index 0. A
				// heavier group is swapped into index 0.
				for (int i = 1; i < ZoneB2Over.Count; i++)
				{
					groupWeight = 0;
					sb = (SubContainer)ZoneB2Over[i];
					for (int j = 0; j < sb.a_HM.Count; j++)
					{
						hm = (SelectedHM)sb.a_HM[j];
						groupWeight += hm.Weight;
					}
					if (heaviestWeight < groupWeight)
					{
						temp = (SubContainer)ZoneB2Over[0];
						ZoneB2Over[0] = ZoneB2Over[i];
						ZoneB2Over[i] = temp;
						heaviestWeight = groupWeight;
					}
				}
			}
		}

		/// <summary>
		/// Drops zone A groups under 2205 pounds and then moves the heaviest group to index 0, the
		/// same way as zone B.
		/// </summary>
		private void CheckForZoneA2Over()
		{
			//Remove ZoneA2Over Sub Containers < 2205 pounds
			SelectedHM hm;
			double TotalWeight = 0;
			double heaviestWeight = 0;
			double groupWeight = 0;
			SubContainer sb;
			SubContainer temp;
			if (ZoneA2Over.Count > 0) 
			{
				int i = 0;
				while (i < ZoneA2Over.Count)
				{
					TotalWeight = 0;
					sb = (SubContainer)ZoneA2Over[i];
					for (int j = 0; j < sb.a_HM.Count; j++)
					{
						hm = (SelectedHM)sb.a_HM[j];
						TotalWeight += hm.Weight;
					}
					// Same pruning as zone B: a removal restarts the scan at index 0.
					if (TotalWeight < 2205) 
					{
						ZoneA2Over.RemoveAt(i);
						i = 0;
					}
					else
					{
						i++;
					}
				}
			}

			//Sort by weight so container with most weight is a_HM[0]
			if (ZoneA2Over.Count > 1)
			{
				// As in zone B, only index 0 ends up as the heaviest group.
				TotalWeight = 0;
				sb = (SubContainer)ZoneA2Over[0];
				for (int i = 0; i < sb.a_HM.Count; i++)
				{
					hm = (SelectedHM)sb.a_HM[i];
					heaviestWeight += hm.Weight;
				}
				// Each later group is compared with the weight of the group now at index 0. A
				// heavier group is swapped into index 0.
				for (int i = 1; i < ZoneA2Over.Count; i++)
				{
					groupWeight = 0;
					sb = (SubContainer)ZoneA2Over[i];
					for (int j = 0; j < sb.a_HM.Count; j++)
					{
						hm = (SelectedHM)sb.a_HM[j];
						groupWeight += hm.Weight;
					}
					if (heaviestWeight < groupWeight)
					{
						temp = (SubContainer)ZoneA2Over[0];
						ZoneA2Over[0] = ZoneA2Over[i];
						ZoneA2Over[i] = temp;
						heaviestWeight = groupWeight;
					}
				}
			}
		}

		#endregion

		#region DataSource Functions(Delete HM Functions)
		//The below functions take the input to remove the zoneB,A HM out of the 
		//Source Containers (SubsidiaryContainer,ContainerA-F)


		private void DeleteZoneB2FromSubsidiaryContainer(ArrayList zoneb)
		{
			// In subsidiary containers with PIH "2", removes each class "2.3" entry with PIH "2"
			// that equals some entry of zoneb[0] in ShippingName, ID, PIH and ClassID. Only the
			// first zoneb group is consulted, and CheckForZoneB2Over leaves the heaviest group
			// there.
			SubContainer sc;
			SelectedHM hm;
			SubContainer sb;
			SelectedHM SelectedHM;
			for (int i = 0; i < SubsidiaryContainer.Count; i++)
			{
				sc = (SubContainer)SubsidiaryContainer[i];
				if (sc.PIH == "2")
				{
					for (int j = 0; j < sc.a_HM.Count; j++)
					{
						hm = (SelectedHM)sc.a_HM[j];
						if (hm.PIH == "2" && hm.Hm.ClassID == "2.3")
						{
							if (zoneb.Count > 0)
							{
								sb = (SubContainer)zoneb[0];
								for (int k = 0; k < sb.a_HM.Count; k++)
								{
									SelectedHM = (SelectedHM)sb.a_HM[k];
									if (SelectedHM.Hm.ShippingName == hm.Hm.ShippingName && SelectedHM.Hm.ID == hm.Hm.ID && SelectedHM.PIH == hm.PIH && SelectedHM.Hm.ClassID == hm.Hm.ClassID)
									{
										sc.a_HM.RemoveAt(j);
										// Setting j to -1 rescans this container from its first
										// entry after the shift. When the container empties, it is
										// removed and i = -1 restarts the outer scan from the
										// first container.
										j = -1;
										if (sc.a_HM.Count == 0) 
										{
											SubsidiaryContainer.RemoveAt(i);
											i = -1;
										}
										break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes matching entries from every subsidiary container, whatever its PIH, and drops
		/// any container left empty. zoneOver[0] must hold at least one entry, since its first
		/// entry is read without a check.
		/// </summary>
		private void DeleteZoneOverFromSubsidiaryContainer(ArrayList zoneOver)
		{
			bool ReStart = true;
			SubContainer sc;
			SelectedHM hm;
			SelectedHM shm;
			SubContainer subC;
			for (int i = 0; i < SubsidiaryContainer.Count; i++)
			{
				sc = (SubContainer)SubsidiaryContainer[i];
				int j = 0;
				while (j < sc.a_HM.Count)
				{
					ReStart = true;
					hm = (SelectedHM)sc.a_HM[j];
					if (zoneOver.Count > 0)
					{	
						subC = (SubContainer)zoneOver[0];
						shm = (SelectedHM)subC.a_HM[0];
						// A match needs the container class, the ID and the entry class to equal
						// those of the first entry in the first zoneOver group. The shipping name is
						// not compared.
						if (sc.ClassID == shm.Hm.ClassID && shm.Hm.ID == hm.Hm.ID && shm.Hm.ClassID == hm.Hm.ClassID)
						{

							sc.a_HM.RemoveAt(j);
							// Resetting j to 0 with ReStart false rescans from the first entry
							// without skipping the element that shifted into place.
							j=0;
							ReStart = false;
							if (sc.a_HM.Count == 0) 
							{
								SubsidiaryContainer.RemoveAt(i);
								// With the container gone, the while loop ends on its empty count
								// and the for loop steps i from -1 to 0, so no container is
								// skipped.
								i = -1;
								ReStart = false;
							}
						}
					}
					if (ReStart)
					{
						j++;
					}
				}
			}
		}

		/// <summary>
		/// Same removal as DeleteZoneOverFromSubsidiaryContainer, applied to the given IDContainer
		/// list, which is changed in place. A group matches only when its own ClassID equals the
		/// reference entry's class.
		/// </summary>
		private void DeleteZoneOverFromTableIContainers(ArrayList container,ArrayList zoneOver)
		{
			bool ReStart = true;
			IDContainer idc;
			SelectedHM hm;
			SelectedHM shm;
			SubContainer subC;
			for (int i = 0; i < container.Count; i++)
			{
				idc = (IDContainer)container[i];
				int j = 0;
				while (j < idc.a_HM.Count)
				{
					ReStart = true;
					hm = (SelectedHM)idc.a_HM[j];
					if (zoneOver.Count > 0)
					{	
						subC = (SubContainer)zoneOver[0];
						shm = (SelectedHM)subC.a_HM[0];
						if (idc.ClassID == shm.Hm.ClassID && shm.Hm.ID == hm.Hm.ID && shm.Hm.ClassID == hm.Hm.ClassID)
						{

							idc.a_HM.RemoveAt(j);
							// Rescan from the first entry after a removal; an emptied group is
							// dropped and the outer scan restarts from 0.
							j=0;
							ReStart = false;
							if (idc.a_HM.Count == 0) 
							{
								container.RemoveAt(i);
								i = -1;
								ReStart = false;
							}
						}
					}
					if (ReStart)
					{
						j++;
					}
				}
			}
		}

		/// <summary>
		/// Mirror of DeleteZoneB2FromSubsidiaryContainer for PIH "1" containers and class "2.3"
		/// entries with PIH "1", checked against zonea[0], which CheckForZoneA2Over leaves as the
		/// heaviest group.
		/// </summary>
		private void DeleteZoneA2FromSubsidiaryContainer(ArrayList zonea)
		{
			SubContainer sc;
			SelectedHM hm;
			SubContainer sb;
			SelectedHM SelectedHM;
			for (int i = 0; i < SubsidiaryContainer.Count; i++)
			{
				sc = (SubContainer)SubsidiaryContainer[i];
				if (sc.PIH == "1")
				{
					for (int j = 0; j < sc.a_HM.Count; j++)
					{
						hm = (SelectedHM)sc.a_HM[j];
						if (hm.PIH == "1" && hm.Hm.ClassID == "2.3")
						{
							if (zonea.Count > 0)
							{
								sb = (SubContainer)zonea[0];
								for (int k = 0; k < sb.a_HM.Count; k++)
								{
									SelectedHM = (SelectedHM)sb.a_HM[k];
									if (SelectedHM.Hm.ShippingName == hm.Hm.ShippingName && SelectedHM.Hm.ID == hm.Hm.ID && SelectedHM.PIH == hm.PIH && SelectedHM.Hm.ClassID == hm.Hm.ClassID)
									{
										sc.a_HM.RemoveAt(j);
										// Restart this container's scan after the shift. When it
										// empties, i = -1 restarts the outer loop from the first
										// remaining container.
										j = -1;
										if (sc.a_HM.Count == 0) 
										{
											SubsidiaryContainer.RemoveAt(i);
											i = -1;
										}
										break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Matches on ID and class only, against the first entry of the first zoneOver group. The
		/// container's own class is not compared.
		/// </summary>
		private void DeleteZoneOverFromTableIIContainers(ArrayList container,ArrayList zoneOver)
		{
			bool ReStart = true;
			IDContainer idc;
			SelectedHM hm;
			SelectedHM shm;
			SubContainer subC;
			for (int i = 0; i < container.Count; i++)
			{
				idc = (IDContainer)container[i];
				int j = 0;
				while (j < idc.a_HM.Count)
				{
					ReStart = true;
					hm = (SelectedHM)idc.a_HM[j];
					if (zoneOver.Count > 0)
					{	
						subC = (SubContainer)zoneOver[0];
						shm = (SelectedHM)subC.a_HM[0];
						if (shm.Hm.ID == hm.Hm.ID && shm.Hm.ClassID == hm.Hm.ClassID)
						{

							// As in the other Delete methods, j returns to 0 after a removal, and
							// an emptied group is removed from the list passed in.
							idc.a_HM.RemoveAt(j);
							j=0;
							ReStart = false;
							if (idc.a_HM.Count == 0) 
							{
								container.RemoveAt(i);
								i = -1;
								ReStart = false;
							}
						}
					}
					if (ReStart)
					{
						j++;
					}
				}
			}
		}
		#endregion
	}
}
