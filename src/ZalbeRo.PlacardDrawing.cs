using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.Design;

namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns a new list of every SelectedHM held by containers that are unmarked and have DWW
		/// set or a non-null PIH; an empty input gives an empty list.
		/// </summary>
		private	System.Collections.ArrayList GetTableIWithSub(
			System.Collections.ArrayList Container)
		{
			System.Collections.ArrayList TableIWithSub
				= new System.Collections.ArrayList();

			if(Container.Count > 0)
			{
				for(int n = 0; n < Container.Count; n++)
				{
					IDContainer IDC
						= (IDContainer)Container[n];

					if(IDC.DWW || (IDC.PIH != null))
					{
						if(IDC.Marked == false)
						{
							for(int i = 0; i < IDC.a_HM.Count; i++)
							{
								SelectedHM Hm
									= (SelectedHM) IDC.a_HM[i];
								TableIWithSub.Add(Hm);
							}
						}
					}
				}
			}
			return TableIWithSub;
		}
		/// <summary>
		/// Merges at most one placard into the flammable gas placard and removes it from
		/// g_PlacardList.
		/// </summary>
		private	void GetPlacardingExceptions()
		{
			//placarding exceptions:
			//one non flammable gas and a flammable gas, placard only the
			//flammable gas.
			bool HasDanger
				= false;
			bool HasFlammable
				= false;
			int FlammableIndex
				= 0;
			int NonFlammableIndex
				= 0;
			int DangerIndex
				= 0;
			bool HasNonFlammable
				= false;
			bool PlacardingExFound
				= false;
			bool RetainDanger
				= false;

			// FlammableIndex and NonFlammableIndex end up on the last matching placard. Only an unmarked
			// non-flammable gas placard can be merged.
			for(int i = 0; i < g_PlacardList.Count; i++)
			{
				Placard PL
					= (Placard)g_PlacardList[i];
				if(PL.s_ClassName == "Flammable Gas")
				{
					HasFlammable = true;
					FlammableIndex = i;
				}
				if(!PL.b_Marked)
				{
					if(PL.s_ClassName == "Nonflammable Gas")
					{
						HasNonFlammable = true;
						NonFlammableIndex = i;
					}
				}
				if(PL.s_ClassName == "Dangerous")
				{
					//were going through HazMatLists of the dangerous placard
					for(int k = 0; k < PL.a_HmList.Count; k++)
					{
						SelectedHM TmpSel
							= (SelectedHM)PL.a_HmList[k];
						// Any item not in class 2.2 makes this Dangerous placard a real one.
						if(TmpSel.Hm.ClassID != "2.2")
						{
							//if we find a non class 2.2 then we know 
							//we don't need to go any further
							HasDanger = true;
							break;
						}
					}
					// HasDanger is never reset, so once any Dangerous placard holds a non-2.2
					// item, every later one also gets RetainDanger false. A Dangerous placard with
					// no items keeps RetainDanger true.
					if(HasDanger)
					{
						RetainDanger = false;
					}
					else
					{
						RetainDanger = true;
					}

					if(RetainDanger)
					{
						//if we find our dangerous placard to 
						//only contain class 2.2 hazmat then we need
						//to remember. in the case of a flammable gas
						//being the only other hazmat
						DangerIndex = i;
					}
				}
			}
			// The gas-with-gas case wins; the Dangerous-of-2.2 merge is tried only when there is
			// no unmarked nonflammable gas placard.
			if((HasFlammable) && (HasNonFlammable != false))
			{
				Placard NonFlamPL
					= (Placard)g_PlacardList[NonFlammableIndex];
				Placard FlamPL
					= (Placard)g_PlacardList[FlammableIndex];
				for(int k = 0; k < NonFlamPL.a_HmList.Count; k++)
				{
					SelectedHM TmpSel
						= (SelectedHM)NonFlamPL.a_HmList[k];
					// The nonflammable items move onto the flammable placard before the
					// nonflammable placard is removed, so the list keeps them under the flammable
					// gas placard.
					FlamPL.a_HmList.Add(TmpSel);
				}
				g_PlacardList.RemoveAt(NonFlammableIndex);
				PlacardingExFound = true;
			}
			else
			{
				// A Dangerous placard holding only class 2.2 items is folded into the flammable
				// gas placard the same way.
				if(RetainDanger)
				{
					if(HasFlammable)
					{
						Placard TmpPL
							= (Placard)g_PlacardList[DangerIndex];
						Placard FlamPL
							= (Placard)g_PlacardList[FlammableIndex];
						for(int k = 0; k < TmpPL.a_HmList.Count; k++)
						{
							SelectedHM TmpSel
								= (SelectedHM)TmpPL.a_HmList[k];
							FlamPL.a_HmList.Add(TmpSel);
						}
						g_PlacardList.RemoveAt(DangerIndex);
						PlacardingExFound = true;
					}
				}
			}
			if(PlacardingExFound)
			{
				MessageBox.Show(
					@"A non flammable gas placard is not required when already " +
					@"placarded flammable gas",
					"Info",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// True as soon as one item is Bulk; a container with no items gives false.
		/// </summary>
		private bool IsIDContainerMarked(
			IDContainer container)
		{
			bool IsMarked
				= false;
			if(container.a_HM.Count > 0)
			{
				for(int j = 0; j < container.a_HM.Count; j++)
				{
					SelectedHM TmpSelected
						= (SelectedHM)container.a_HM[j];
					if(TmpSelected.Bulk == true)
					{
						IsMarked = true;
						break;
					}
				}
			}
			return IsMarked;
		}
		/// <summary>
		/// True when any item has a PIH or DWW set; an empty sub-container gives false.
		/// </summary>
		private	bool IsSubContainerTableI(
			SubContainer sub)
		{
			bool IsTableI
				= false;
			for(int j = 0; j < sub.a_HM.Count; j++)
			{
				SelectedHM TmpSel
					= (SelectedHM) sub.a_HM[j];
				if(TmpSel.PIH != null || TmpSel.DWW)
				{
					IsTableI = true;
					break;
				}
			}
			return IsTableI;
		}

		private void PlacardForm_MouseDown(
			object sender,
			System.Windows.Forms.MouseEventArgs e)
		{
			int Counter
				= 0;
			System.Windows.Forms.TreeNodeCollection NodeCollection
				= PlacardTreeView.Nodes;
			if(NodeCollection.Count > 0)
			{
				// The tree is emptied on every click, so a click that hits no placard leaves it
				// blank.
				NodeCollection.Clear();
			}

			Graphics gphs = this.CreateGraphics();
			// Redraws the last selection outline in white to erase it; a white pen also clears
			// AlternatePlacardLabel.
			if(IsSelectedRectDrawn)
			{
				Pen C = new Pen(Color.White);
				DrawSelectedPlacardOutline(
					gphs, SelectedRect.X, SelectedRect.Y, C);
				C.Dispose();
			}
			for(int i = 0; i < g_PlacardList.Count; i++)
			{				
				// Counter walks g_PlacardPosList in list order. A visible placard that
				// DrawAllPlacards did not draw has no position there and is passed over.
				if(WithinRange(i) && Counter < g_PlacardPosList.Count
					&& ((PlacardPos)g_PlacardPosList[Counter]).s_Placard.a_HmList == ((Placard)g_PlacardList[i]).a_HmList)
				{
					PlacardPos TmpPos 
						= (PlacardPos)g_PlacardPosList[Counter++];
					// The hit box is the full 100 by 100 square, so a click in a corner outside
					// the diamond still selects the placard.
					Rectangle TheRect
						= new Rectangle(
						TmpPos.s_Point.X , 
						TmpPos.s_Point.Y, 100, 100);

					if(TheRect.Contains(e.X, e.Y))
					{
						string TmpString
							= null;
						string HazClass
							= null;
						string WeightText
							= null;
						Placard p
							= (Placard)g_PlacardList[i];
						Pen blue
							= new Pen(Color.Blue);
						DrawSelectedPlacardOutline(
							gphs, TmpPos.s_Point.X, TmpPos.s_Point.Y, blue);
						blue.Dispose();
						// SelectedRect keeps this corner so the next click can erase the blue
						// outline.
						SelectedRect.X = TheRect.X;
						SelectedRect.Y = TheRect.Y;
						IsSelectedRectDrawn = true;

						SelectedHM sHm
							= (SelectedHM)p.a_HmList[0];
						TmpString = p.s_ClassName + " placard covers: ";
						TreeNode HeadNode
							= new TreeNode(TmpString.ToUpper());
						PlacardTreeView.Nodes.Add(HeadNode);

						for(int j = 0; j < p.a_HmList.Count; j++)
						{
							sHm = (SelectedHM)p.a_HmList[j];
							// For example, an item of class "3" with ID "UN1203" and weight 500
							// reads "3, <ClassName> UN1203, 500 Lbs".
							HazClass = sHm.Hm.ClassID 
								+ ", " + sHm.ClassName + " " 
								+ sHm.Hm.ID + ", " + sHm.Weight + " Lbs";
							TreeNode HazNode
								= new TreeNode(HazClass);
							HeadNode.Nodes.Add(HazNode);
							TreeNode Node2 
								= new TreeNode(
								sHm.Hm.ShippingName);
							HazNode.Nodes.Add(Node2);
							// A bulk item gets a "Bulk" node; a non-bulk item gets a weight node
							// only when its weight is not zero.
							if(sHm.Bulk)
							{
								TreeNode Node3
									= new TreeNode("Bulk");
								Node2.Nodes.Add(Node3);
							}
							else
							{
								if(sHm.Weight != 0.0f)
								{
									WeightText = "Weight: " + sHm.Weight.ToString();
									TreeNode Node3
										= new TreeNode(WeightText);
									Node2.Nodes.Add(Node3);
								}
							}
							HeadNode.Expand();
						}						
					}
				}
			}
			gphs.Dispose();
		}
		/// <summary>
		/// Write-only property that replaces g_HMList with the given list.
		/// </summary>
		private System.Collections.ArrayList SetSelectedHMList
		{
			set
			{
				g_HMList = value;
			}
		}
		private	void DrawAllPlacards(Graphics g)
		{
			// Positions are rebuilt on each draw, matching what PlacardForm_MouseDown will
			// hit-test.
			g_PlacardPosList.Clear();
			for(int i = 0; i < g_PlacardList.Count; i++)
			{
				if(WithinRange(i))
				{
					// Two placards fill a row: after the second, the count is above 1, so the next
					// placard starts at X 0 one row (100) lower. Four visible placards thus form a
					// two-by-two grid.
					if(g_NumOfPlacardsAccross > 1)
					{
						g_NumOfPlacardsAccross = 0;
						g_PNextPlacardPos.X = 0;
						g_PNextPlacardPos.Y += 100;
					}

					Placard p 
						= (Placard)g_PlacardList[i];
					string TempID = null;

					// Class 1 IDs are cut to their first three characters, so "1.1D" selects
					// "1.1"; such an ID must have at least three characters.
					if(p.s_ClassID.StartsWith("1"))
					{
						TempID = p.s_ClassID.Substring(0, 3);
						switch(TempID)
						{
							case "1.1":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE");
								break;
							case "1.2":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE");
								break;
							case "1.3":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE");
								break;
							case "1.4":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE_1.4");
								break;
							case "1.5":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE_1.5");
								break;
							case "1.6":
								DrawPlacard(
									g, p.a_HmList, p, "EXPLOSIVE_1.6");
								break;
						}
					}
					else
					{
						// Classes other than 1 match on the whole upper-cased ID; an ID with no
						// case here draws nothing and leaves no position.
						string TempClassID = p.s_ClassID.ToUpper();
						switch(TempClassID)
						{
							case "2":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "OXYGEN_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "OXYGEN");
								}
								break;
							case "2.1":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_GAS_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_GAS");
								}
								break;
							case "2.2":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "NON_FLAMMABLE_GAS_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "NON_FLAMMABLE_GAS");
								}
								break;
							case "2.3":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "POISON_GAS_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "POISON_GAS");
								}
								break;
							case "3":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE");
								}
								break;
							case "4.1":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_SOLID_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_SOLID");
								}
								break;
							case "4.2":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "SPONTANEOUSLY_COMBUSTIBLE_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "SPONTANEOUSLY_COMBUSTIBLE");
								}
								break;
							case "4.3":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "DANGEROUS_WHEN_WET_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "DANGEROUS_WHEN_WET");
								}
								break;
							case "5.1":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "OXIDIZER_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "OXIDIZER");
								}
								break;
							case "5.2":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "ORGANIC_PEROXIDE_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "ORGANIC_PEROXIDE");
								}
								break;
							case "6.1":
								// Class 6.1 picks one of four images from whether a PIH is set and
								// whether the placard is marked.
								if(p.s_PIH != null && p.b_Marked != true)
								{
									DrawPlacard(
										g, p.a_HmList, p, "PIH");
								}
								else if(p.s_PIH != null 
									&& p.b_Marked == true)
								{
									DrawPlacard(
										g, p.a_HmList, p, "PIH_WID");
								}
								else if(p.s_PIH == null 
									&& p.b_Marked == true)
								{
									DrawPlacard(
										g, p.a_HmList, p, "POISON_WID");
								}
								else if(p.s_PIH == null && p.b_Marked != true)
								{
									DrawPlacard(
										g, p.a_HmList, p, "POISON");
								}
								break;
							case "7":
								DrawPlacard(
									g, p.a_HmList, p, "RADIOACTIVE");
								break;
							case "8":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "CORROSIVE_WID");
								}
								else
								{
									DrawPlacard(
										g, p.a_HmList, p, "CORROSIVE");
								}
								break;
							case "COMB LIQ":
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "FLAMMABLE_WID");
								}
								else
								{
									// An unmarked combustible liquid placard is drawn only when
									// some item is a marine pollutant or has RQ set; otherwise
									// nothing is drawn for it.
									bool NeedMarPollPlacard= false;
									for(int m = 0; m < p.a_HmList.Count; m++)
									{
										SelectedHM TmpSel
											= (SelectedHM)p.a_HmList[m];
										if(TmpSel.MarinePollutant 
											|| TmpSel.RQ)
										{
											NeedMarPollPlacard = true;
											break;
										}
									}
									if(NeedMarPollPlacard)
									{
										DrawPlacard(
											g, p.a_HmList, p, "FLAMMABLE");
									}
								}
								break;
							case "9":
								// Class 9 is drawn only when the placard is marked.
								if(p.b_Marked)
								{
									DrawPlacard(
										g, p.a_HmList, p, "CLASS_9");
								}
								break;
							case "DANGEROUS":
								DrawPlacard(
									g, p.a_HmList, p, "DANGEROUS");
								break;
						}
					}
				}
			}
			// The cursor is left at X 0, Y 200 with no placards counted, a spot GetPlacardPosition
			// maps to 0.
			g_NumOfPlacardsAccross = 0;
			g_PNextPlacardPos.X = 0;
			g_PNextPlacardPos.Y = 200;
		}
		private	void DrawID(
			Graphics g, string ID)
		{
			string TmpString = ID;
			// The first two characters of the ID are dropped before drawing; an ID shorter than
			// two characters throws here.
			TmpString = ID.Remove(0, 2);
			System.Drawing.Font Fnt 
				= new System.Drawing.Font(
					"Arial", 13, System.Drawing.FontStyle.Bold);
			System.Drawing.SolidBrush Brush 
				= new System.Drawing.SolidBrush(
					System.Drawing.Color.Black);
			int XPos;
			int YPos = 0;
			// The ID text sits 30 right and 46 down from the placard's corner, over the white box
			// DrawRectangle fills.
			XPos = g_PNextPlacardPos.X + 30;
			YPos = g_PNextPlacardPos.Y + 46;
			g.DrawString(TmpString, Fnt, Brush,
				XPos, YPos);
			Fnt.Dispose();
			Brush.Dispose();
		}
		private	void DrawGroup(
			Graphics g, string group)
		{
			System.Drawing.Font Fnt
				= new System.Drawing.Font(
				"Arial", 13, System.Drawing.FontStyle.Bold);
			System.Drawing.SolidBrush Brush 
				= new System.Drawing.SolidBrush(
				System.Drawing.Color.Black);
			int XPos;
			int YPos = 0;
			// The group text is 9 pixels lower than the ID text, at 55 down from the placard's
			// corner.
			XPos = g_PNextPlacardPos.X + 30;
			YPos = g_PNextPlacardPos.Y + 55;
			g.DrawString(group, Fnt, Brush,
				XPos, YPos);
			Fnt.Dispose();
			Brush.Dispose();
		}
		private	void DrawRectangle(
			Graphics g)
		{
			System.Drawing.SolidBrush Brush
				= new System.Drawing.SolidBrush(
					System.Drawing.Color.White);
			// IDRect is moved to 26 right and 42 down from the placard's corner and filled white
			// as a background for the ID.
			IDRect.X = g_PNextPlacardPos.X + 26;
			IDRect.Y = g_PNextPlacardPos.Y + 42;
			g.FillRectangle(Brush, IDRect);
			Brush.Dispose();
		}

		private	void DrawPlacard(
			Graphics g, System.Collections.ArrayList HMList, 
			Placard placard, string file)
		{
			Bitmap TmpBmp;
			string TmpString
				= "PritaVia.";

			// The resource name is built from the namespace and the image name, for example
			// "PritaVia.FLAMMABLE.bmp".
			TmpString += file;
			TmpString += ".bmp";
			System.Reflection.Assembly a 
				= this.GetType().Assembly;
			
			// The resource name is "PritaVia." + file + ".bmp". A missing image returns a null
			// stream, and creating the Bitmap then throws.
			System.IO.Stream s = a.GetManifestResourceStream(
				TmpString);
			TmpBmp = new Bitmap(s);
			g.DrawImage(TmpBmp, 
				g_PNextPlacardPos.X, g_PNextPlacardPos.Y);
			
			// The position is recorded before the cursor moves, so it marks this placard's
			// top-left corner.
			g_PlacardPosList.Add(
				new PlacardPos(placard, 
				g_PNextPlacardPos));
			// Marked placards show their ID in a white box over the image.
			if(placard.b_Marked)
			{
				DrawRectangle(g);
				DrawID(g, placard.s_ID);
			}
			// Only 1.1 to 1.3 use "EXPLOSIVE", and those get the first item's upper-cased class
			// ID, such as "1.1D", drawn as the group.
			if(file == "EXPLOSIVE")
			{
				SelectedHM TmpHm;
				string TmpGroup = null;
				if(HMList.Count > 0)
				{
					TmpHm = (SelectedHM)HMList[0];
					TmpGroup = TmpHm.Hm.ClassID.ToUpper();
					DrawGroup(g, TmpGroup);
				}
			}
			placard.p_Coordinates = g_PNextPlacardPos;
			// Moving X by 100 and counting one more lets DrawAllPlacards know when to start a new
			// row.
			g_PNextPlacardPos.X += 100;
			g_NumOfPlacardsAccross++;
			TmpBmp.Dispose();
			s.Close();
		}

		/// <summary>
		/// Maps the cursor to a slot of the two-by-two grid: (0,0) gives 1, (100,0) 2, (0,100) 3,
		/// (100,100) 4; any other point gives 0.
		/// </summary>
		private	int GetPlacardPosition()
		{
			if((g_PNextPlacardPos.X == 0) 
				&& (g_PNextPlacardPos.Y == 0))
				return 1;
			if((g_PNextPlacardPos.X == 100) 
				&& (g_PNextPlacardPos.Y == 0))
				return 2;
			if((g_PNextPlacardPos.X == 0) 
				&& (g_PNextPlacardPos.Y == 100))
				return 3;
			if((g_PNextPlacardPos.X == 100) 
				&& (g_PNextPlacardPos.Y == 100))
				return 4;
			return 0;
		}
		private	bool WithinRange(int index)
		{
			int High;
			int Low = 0;
			int Scroll = PlacardingvScrollBar.Value;
			// Each scroll step shows four placards: a scroll value of 2 covers indices 8 through
			// 11.
			Low = Scroll * 4;
			High = Low + 3;
			if(index >= Low && index <= High)
				return true;
			return false;
		}
		private	void DrawSelectedPlacardOutline(
			Graphics g, int x, int y, Pen pen)
		{
			Color c = pen.Color;
			// An outline drawn in white is an erase, so the label tied to the selection is cleared
			// with it.
			if(c.Name == "White")
			{
				this.AlternatePlacardLabel.Text = "";
			}
			// Four diamonds, each inset one pixel more than the last, give a four-pixel-thick
			// outline inside the 100 by 100 square.
			Point Top = new Point(x + 50 , y + 0 );
			Point Right = new Point(x + 100 , y + 50);
			Point Bottom = new Point(x + 50 , y + 100);
			Point Left = new Point(x + 0, y + 50);
			Point[] pnt = new Point[4]{Top, Right, Bottom, Left};
			Point Top2 = new Point(x + 50 , y + 1 );
			Point Right2 = new Point(x + 99 , y + 50);
			Point Bottom2 = new Point(x + 50 , y + 99);
			Point Left2 = new Point(x + 1, y + 50);
			Point[] pnt2 = new Point[4]{Top2, Right2, Bottom2, Left2}; 
			Point Top3 = new Point(x + 50 , y + 2 );
			Point Right3 = new Point(x + 98 , y + 50);
			Point Bottom3 = new Point(x + 50 , y + 98);
			Point Left3 = new Point(x + 2, y + 50);
			Point[] pnt3 = new Point[4]{Top3, Right3, Bottom3, Left3};
			Point Top4 = new Point(x + 50 , y + 3 );
			Point Right4 = new Point(x + 97 , y + 50);
			Point Bottom4 = new Point(x + 50 , y + 97);
			Point Left4 = new Point(x + 3, y + 50);
			Point[] pnt4 = new Point[4]{Top4, Right4, Bottom4, Left4}; 
		
			g.DrawPolygon(pen, pnt);
			g.DrawPolygon(pen, pnt2);
			g.DrawPolygon(pen, pnt3);
			g.DrawPolygon(pen, pnt4);
		}
	}
}
