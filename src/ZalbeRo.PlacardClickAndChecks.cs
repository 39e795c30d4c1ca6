/*
 * Handles clicks and scrolling over the grid of drawn placards, and supplies the
 * hazardous-material checks used elsewhere in the form. A click finds the 100x100 tile under the
 * cursor and outlines it. It lists the covered materials in PlacardTreeView and fills
 * AlternatePlacardImageList and AlternatePlacardTreeView with alternate placards, either loaded
 * from embedded bitmaps or drawn in code. IsSelectedRectDrawn and SelectedRect record the one
 * outlined tile, so a later click or scroll can erase it in white. Each alternate tree node shows
 * the image at its own index, so images and nodes must be added in the same order. The remaining
 * predicates test class IDs, subsidiary lists, label strings, special provisions and whole words
 * in shipping names.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every click starts by clearing both trees and both alternate lists, so a click that hits
		/// no tile leaves nothing selected.
		/// </summary>
		private void ZalbeRo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AlternatePlacardTreeView.Nodes.Clear();
			PlacardTreeView.Nodes.Clear();
			AlternatePlcrdList.Clear();
			MirrorAltrntImageList.Clear();

			AlternatePlacardLabel.Text = "No Alternate Placard";

			int posIndex = 0;

			TreeNodeCollection tnc;

			System.Drawing.Graphics cg = this.CreateGraphics();
			Rectangle r;

			// Redrawing the old outline in white erases it. Clearing the flag lets the check at
			// the end of the method empty the label and trees when this click hits no tile.
			if(IsSelectedRectDrawn == true)
			{
				Pen pWhite = new Pen(Color.White);
				this.DrawSelectedPlacardOutline(cg, SelectedRect.X, SelectedRect.Y,pWhite);
				pWhite.Dispose();
				IsSelectedRectDrawn = false;
			}


			// posIndex advances only for placards that pass WithinRange and were drawn, so
			// g_PlacardPosList holds positions for the drawn placards in display order, not one per
			// entry of g_PlacardList. A visible placard that DrawAllPlacards skips is passed over.
			for (int i = 0; i < g_PlacardList.Count; i++)
			{
				if (WithinRange(i) && posIndex < g_PlacardPosList.Count
					&& ((PlacardPos)g_PlacardPosList[posIndex]).s_Placard.a_HmList == ((Placard)g_PlacardList[i]).a_HmList)
				{
					PlacardPos plcrdPos = (PlacardPos)g_PlacardPosList[posIndex++];

					// The hit box is a fixed 100x100 square anchored at the stored point. For
					// example, a tile at (10,20) is hit for x from 10 to 109 and y from 20 to 119,
					// because Rectangle.Contains excludes the right and bottom edges.
					r = new Rectangle(plcrdPos.s_Point.X,plcrdPos.s_Point.Y,100,100);

					if(r.Contains(e.X,e.Y))
					{
						string placardHMListString = null;
						string pString  = null;
						string weightString = null;
						Placard tempPlacard = (Placard)g_PlacardList[i];

						Pen pSelectedPlacard = new Pen(Color.DarkGray);
						this.DrawSelectedPlacardOutline(cg, plcrdPos.s_Point.X,plcrdPos.s_Point.Y,pSelectedPlacard);
						pSelectedPlacard.Dispose();

						SelectedRect.X = r.X;
						SelectedRect.Y = r.Y;
						IsSelectedRectDrawn = true;

						// Reading element 0 here requires the placard's a_HmList to hold at least
						// one material.
						SelectedHM hm = (SelectedHM)tempPlacard.a_HmList[0];
						placardHMListString = tempPlacard.s_ClassName + " placard covers: ";

						TreeNode Cover = new TreeNode(placardHMListString.ToUpper());
						this.PlacardTreeView.Nodes.Add(Cover);

					
						// Each material becomes a child node such as "3, Flammable UN1203, 50
						// Lbs", with ", bulk" appended for bulk. Its shipping name is a
						// grandchild. Under that goes a "Bulk" leaf, or a "Weight: w" leaf only
						// when the weight is non-zero, so a non-bulk zero weight gets no leaf.
						for (int n = 0; n < tempPlacard.a_HmList.Count; n++)
						{
							hm = (SelectedHM)tempPlacard.a_HmList[n];
							if(hm.Bulk == true)
							{
								pString = hm.Hm.ClassID + ", "
									+ hm.ClassName
									+ " " + hm.Hm.ID + ", "
									+ hm.Weight + " Lbs, bulk"
									;
							}
							else
							{
								pString = hm.Hm.ClassID + ", "
									+ hm.ClassName
									+ " " + hm.Hm.ID + ", "
									+ hm.Weight + " Lbs"
									;
							}
						
							TreeNode Chemical = new TreeNode(pString);
							Cover.Nodes.Add(Chemical);
							TreeNode Structure = new TreeNode(hm.Hm.ShippingName);
							Chemical.Nodes.Add(Structure);
							if(hm.Bulk == true)
							{
								TreeNode Capacity = new TreeNode("Bulk");
								Structure.Nodes.Add(Capacity);
							}
							else if(hm.Weight != 0.0)
							{
								weightString = "Weight: " + hm.Weight.ToString();
								TreeNode Weight = new TreeNode(weightString);
								Structure.Nodes.Add(Weight);
							}



							Cover.Expand();
						}

						// Node image indexes start at 0 for every click, so the image list is
						// emptied here to keep image k matched to node k.
						this.AlternatePlacardImageList.Images.Clear();

						// Only the first matching branch runs, so order matters. For example, a
						// marked Nonflammable Gas placard with an ID other than UN1072 or UN1073
						// skips the two oxygen branches. Unless its class is 9 or 5.2, it reaches
						// the general marked branch.
						if(tempPlacard.s_ClassName == "Dangerous")
						{
							if(this.DangerousContainer.Count > 0)
							{
								bool bPlacardMarked = false;
								string aString = null;
								// The label only pluralises when there is more than one entry, as
								// in "1 alternate placard" versus "3 alternate placards".
								if(DangerousContainer.Count == 1)
									aString = DangerousContainer.Count.ToString() + " alternate placard";
								else if(DangerousContainer.Count > 1)
									aString = DangerousContainer.Count.ToString() + " alternate placards";
								AlternatePlacardLabel.Text = aString;


								Assembly assem = this.GetType().Assembly;

								// Each container entry adds one bitmap, its resource name to
								// MirrorAltrntImageList, a node with image index j, and exactly
								// one AlternatePlcrdList item. That item is the oxygen resource
								// name or an empty string, so all three lists stay parallel by
								// position.
								for(int j = 0; j < DangerousContainer.Count; j++)
								{
									bPlacardMarked = false;

									pString = "PritaVia.";

									IDContainer cont = (IDContainer)DangerousContainer[j];
									pString = pString + this.GetAltPlcrdFileName(cont.ClassID);

									// A class 2.2 entry is treated as oxygen only when all its
									// materials share one ID and that ID is UN1072 or UN1073. For
									// example, IDs UN1072, UN1072 qualify, while UN1072, UN1066 do
									// not. An empty a_HM leaves UNNumID null, which matches
									// neither ID.
									if(cont.ClassID == "2.2")
									{
										//check for oxygen.. if oxygen then a different placard needs to go on list
										string UNNumID = null;
										bool bOxyGen = true;

										if(cont.a_HM.Count == 1)
										{
											SelectedHM selhm = (SelectedHM)cont.a_HM[0];
											UNNumID = selhm.Hm.ID;
										}
										else if(cont.a_HM.Count > 1)
										{
											SelectedHM selhm = (SelectedHM)cont.a_HM[0];
											UNNumID = selhm.Hm.ID;
											for (int i2 = 1; i2 < cont.a_HM.Count; i2++)
											{
												selhm = (SelectedHM)cont.a_HM[i2];
												if(selhm.Hm.ID != UNNumID)
												{
													bOxyGen = false;
													break;
												}
											}
										}

										if(bOxyGen == true)
										{
											if(UNNumID == "UN1072" || UNNumID == "UN1073")
											{
												AlternatePlcrdList.Add("PritaVia.OXYGEN.bmp");
												bPlacardMarked = true;
											}
										}
									
									}

									
									// GetManifestResourceStream returns null when no embedded
									// resource has this exact name, so "PritaVia." plus the file
									// name must match a resource name, including case.
									Stream myFile = assem.GetManifestResourceStream(pString);
									Bitmap placardImage = new Bitmap(myFile);


									this.AlternatePlacardImageList.Images.Add(placardImage);

									this.MirrorAltrntImageList.Add(pString);
									
									myFile.Close();


									// TreeNode(text, imageIndex, selectedImageIndex) with null
									// text shows only the j-th image from the tree's image list.
									this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,j,j));

									if(bPlacardMarked == false)
									{
										AlternatePlcrdList.Add("");
									}
								}
							}
							
						}
						else if(tempPlacard.s_ClassName == "Nonflammable Gas" && tempPlacard.s_ID == "UN1072" && tempPlacard.b_Marked == true)
						{
							// A marked oxygen placard with ID UN1072 gets a single ID-specific
							// oxygen image at index 0. The UN1073 branch below does the same with
							// its own image.
							AlternatePlacardLabel.Text = "1 alternate placard";
							Assembly assem = this.GetType().Assembly;
							pString = "PritaVia.";
							pString = pString + "OXYGEN1072.bmp";
							Stream myFile = assem.GetManifestResourceStream(pString);
							Bitmap placardImage = new Bitmap(myFile);
							AlternatePlacardImageList.Images.Add(placardImage);
							myFile.Close();
							this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
						}

						
						else if(tempPlacard.s_ClassName == "Nonflammable Gas" && tempPlacard.s_ID == "UN1073" && tempPlacard.b_Marked == true)
						{
							AlternatePlacardLabel.Text = "1 alternate placard";
							Assembly assem = this.GetType().Assembly;
							pString = "PritaVia.";
							pString = pString + "OXYGEN1073.bmp";
							Stream myFile = assem.GetManifestResourceStream(pString);
							Bitmap placardImage = new Bitmap(myFile);
							AlternatePlacardImageList.Images.Add(placardImage);
							myFile.Close();
							this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
						}
						

						else if(tempPlacard.s_ClassID == "9" && tempPlacard.b_Marked == true)
						{
							string un_id = null;
							// Only a six-character ID is shortened, by dropping its first two
							// characters, e.g. "UN3077" becomes "3077". Any other length leaves
							// un_id null.
							if(tempPlacard.s_ID.Length == 6)
								un_id = tempPlacard.s_ID.Substring(2,4);
							Bitmap pBitmap = new Bitmap(100,100);
							
							// The screen Graphics is disposed and cg is reused for the bitmap. The
							// final dispose after the loop then releases the bitmap's Graphics
							// instead.
							cg.Dispose();
							cg = Graphics.FromImage(pBitmap);

							Pen p = new Pen(Color.Black, 9);
							Font drawFont = new Font("arial",12,FontStyle.Bold);
							// The number panel is an orange 40x20 box at (30,20) with a 9-pixel
							// black border, and the number is drawn at (28,20). The same drawing
							// recurs in the marked branches below.
							cg.DrawRectangle(p,30,20,40,20);
							SolidBrush tempBrush = new SolidBrush(Color.Orange);
							cg.FillRectangle(tempBrush,30,20,40,20);
							tempBrush.Dispose();
							tempBrush = new SolidBrush(Color.Black);
							cg.DrawString(un_id,drawFont,tempBrush,28,20);
							this.AlternatePlacardImageList.Images.Add(pBitmap);
							this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
							AlternatePlacardLabel.Text = "1 alternate placard";
							p.Dispose();
							tempBrush.Dispose();
							drawFont.Dispose();
						}
						else if(tempPlacard.s_ClassName == "Nonflammable Gas" && tempPlacard.b_Marked == false)
						{
							// An unmarked Nonflammable Gas placard runs the same oxygen test as
							// the class 2.2 container entries, but over the placard's own
							// materials.
							string UNNumID = null;
							bool bOxyGen = true;

							if(tempPlacard.a_HmList.Count == 1)
							{
								SelectedHM selhm = (SelectedHM)tempPlacard.a_HmList[0];
								UNNumID = selhm.Hm.ID;
							}
							else if(tempPlacard.a_HmList.Count > 1)
							{
								SelectedHM selhm = (SelectedHM)tempPlacard.a_HmList[0];
								UNNumID = selhm.Hm.ID;
								for (int i2 = 1; i2 < tempPlacard.a_HmList.Count; i2++)
								{
									selhm = (SelectedHM)tempPlacard.a_HmList[i2];
									if(selhm.Hm.ID != UNNumID)
									{
										bOxyGen = false;
										break;
									}
								}
							}
							if(bOxyGen == true)
							{
								if(UNNumID == "UN1072" || UNNumID == "UN1073")
								{
									AlternatePlacardLabel.Text = "1 alternate placard";
									pString = "PritaVia.OXYGEN.bmp";
									AlternatePlacardLabel.Text = "1 alternate placard";
									Assembly assem = this.GetType().Assembly;
									Stream myFile = assem.GetManifestResourceStream(pString);
									Bitmap placardImage = new Bitmap(myFile);
									this.AlternatePlacardImageList.Images.Add(placardImage);
									myFile.Close();
									this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
								}
							}
						}
						

						else if(tempPlacard.s_ClassName	== "Poison" && tempPlacard.b_Marked == false && tempPlacard.s_PIH == null)
						{
							
							// An unpoisonous-by-inhalation Poison placard gets the PG III image
							// only when every material has packing group "III". For example, III,
							// III qualifies, but III, II leaves the label as set at the top of the
							// method.
							string PG = null;
							bool bPG = true;

							if(tempPlacard.a_HmList.Count == 1)
							{
								SelectedHM selhm = (SelectedHM)tempPlacard.a_HmList[0];
								PG = selhm.Hm.PG;
							}
							else if(tempPlacard.a_HmList.Count > 1)
							{
								SelectedHM selhm = (SelectedHM)tempPlacard.a_HmList[0];
								PG = selhm.Hm.PG;
								for (int i2 = 1; i2 < tempPlacard.a_HmList.Count; i2++)
								{
									selhm = (SelectedHM)tempPlacard.a_HmList[i2];
									if(selhm.Hm.PG != PG)
									{
										bPG = false;
										break;
									}
								}
							}
							if(bPG == true)
							{
								if(PG == "III")
								{
									AlternatePlacardLabel.Text = "1 alternate placard";
									pString = "PritaVia.POISONPGIII.bmp";
									AlternatePlacardLabel.Text = "1 alternate placard";
									Assembly assem = this.GetType().Assembly;
									Stream myFile = assem.GetManifestResourceStream(pString);
									Bitmap placardImage = new Bitmap(myFile);
									this.AlternatePlacardImageList.Images.Add(placardImage);
									myFile.Close();
									this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
								}
							}
						}

						else if(tempPlacard.s_ClassID == "5.2")
						{
							// An unmarked organic peroxide placard gets one plain image at index
							// 0.
							if(tempPlacard.b_Marked == false)
							{
								AlternatePlacardLabel.Text = "1 alternate placard";
								pString = "PritaVia.ORGANIC_PEROXIDE_NEW.bmp";
								AlternatePlacardLabel.Text = "1 alternate placard";
								Assembly assem = this.GetType().Assembly;
								Stream myFile = assem.GetManifestResourceStream(pString);
								Bitmap placardImage = new Bitmap(myFile);
								this.AlternatePlacardImageList.Images.Add(placardImage);
								myFile.Close();
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));
							}
							else if(tempPlacard.b_Marked == true)
							{
								// A marked organic peroxide placard produces seven images with
								// node indexes 0 to 6, each node added right after its image. They
								// are: the ID-bearing image with the number drawn at (28,45),
								// "OR", the plain new image, an orange number panel, "OR", the
								// older peroxide image, and another number panel.
								string un_id = null;
								if(tempPlacard.s_ID.Length == 6)
									un_id = tempPlacard.s_ID.Substring(2,4);

								AlternatePlacardLabel.Text = "1 alternate placard";
								Bitmap pBitmap = new Bitmap(100,100);
							
								cg.Dispose();
								cg = Graphics.FromImage(pBitmap);
								pString = "PritaVia.ORGANIC_PEROXIDE_NEW_WID.bmp";
								Assembly assem = this.GetType().Assembly;
								Stream myFile = assem.GetManifestResourceStream(pString);
								Bitmap placardImage = new Bitmap(myFile);
								SolidBrush tempBrush = new SolidBrush(Color.Black);
								cg.DrawImage(placardImage, 0,0);
								Pen p = new Pen(Color.Black, 9);
								Font drawFont = new Font("arial",12,FontStyle.Bold);
								cg.DrawString(un_id,drawFont,tempBrush,28,45);
								AlternatePlacardImageList.Images.Add(pBitmap);
								AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));


								drawFont.Dispose();
								drawFont = new Font("arial",15);
								pBitmap = new Bitmap(100,100);
								cg.Dispose();
								cg = Graphics.FromImage(pBitmap);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Black);
								cg.DrawString("OR",drawFont,tempBrush,28,20);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,1,1));


								pString = "PritaVia.ORGANIC_PEROXIDE_NEW.bmp";
								assem = this.GetType().Assembly;
								// Each resource stream is closed before myFile is pointed at the
								// next one. The last stream is closed after the final panel is
								// drawn.
								myFile.Close();
								myFile = assem.GetManifestResourceStream(pString);
								pBitmap = new Bitmap(myFile);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,2,2));
								

								drawFont.Dispose();
								drawFont = new Font("arial",12,FontStyle.Bold);
								pBitmap = new Bitmap(100,100);
							
								cg.Dispose();
								cg = Graphics.FromImage(pBitmap);
								cg.DrawRectangle(p,30,20,40,20);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Orange);
								cg.FillRectangle(tempBrush,30,20,40,20);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Black);
								cg.DrawString(un_id,drawFont,tempBrush,28,20);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,3,3));






								drawFont.Dispose();
								drawFont = new Font("arial",15);
								pBitmap = new Bitmap(100,100);
								cg.Dispose();
								cg = Graphics.FromImage(pBitmap);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Black);
								cg.DrawString("OR",drawFont,tempBrush,28,20);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,4,4));





								pString = "PritaVia.ORGANIC_PEROXIDE.bmp";
								assem = this.GetType().Assembly;
								myFile.Close();
								myFile = assem.GetManifestResourceStream(pString);
								pBitmap = new Bitmap(myFile);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,5,5));








								drawFont.Dispose();
								drawFont = new Font("arial",12,FontStyle.Bold);
								pBitmap = new Bitmap(100,100);
							
								cg.Dispose();
								cg = Graphics.FromImage(pBitmap);
								cg.DrawRectangle(p,30,20,40,20);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Orange);
								cg.FillRectangle(tempBrush,30,20,40,20);
								tempBrush.Dispose();
								tempBrush = new SolidBrush(Color.Black);
								cg.DrawString(un_id,drawFont,tempBrush,28,20);
								this.AlternatePlacardImageList.Images.Add(pBitmap);
								this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,6,6));



								myFile.Close();
								drawFont.Dispose();
								tempBrush.Dispose();
								p.Dispose();
								
							}
						}

						else if(tempPlacard.b_Marked == true)
						{
							// Any other marked placard gets two images: its class placard at index
							// 0 and an orange number panel at index 1. For class 6.1, only the
							// first material decides between the PIH and POISON bitmaps, through
							// IsFivePIH or a PIH value of "1" to "4".
							string un_id = null;
							if(tempPlacard.s_ID.Length == 6)
								un_id = tempPlacard.s_ID.Substring(2,4);

							Pen p = new Pen(Color.Black, 9);
							Font drawFont = new Font("arial",12,FontStyle.Bold);


							pString = "PritaVia.";
							Assembly assem = this.GetType().Assembly;
							if(tempPlacard.s_ClassID == "6.1" && tempPlacard.a_HmList.Count > 0)
							{
								SelectedHM shmTemp = (SelectedHM)tempPlacard.a_HmList[0];
								if(shmTemp.IsFivePIH == true || shmTemp.PIH == "1" || shmTemp.PIH == "2" || shmTemp.PIH == "3" || shmTemp.PIH == "4")
									pString = pString + "PIH.bmp";
								else
									pString = pString + "POISON.bmp";
							}
							else
							{
								pString = pString + this.GetAltPlcrdFileName(tempPlacard.s_ClassID);
							}

							Stream myFile = assem.GetManifestResourceStream(pString);
							Bitmap placardImage = new Bitmap(myFile);
							this.AlternatePlacardImageList.Images.Add(placardImage);
							this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,0,0));


							placardImage = new Bitmap(100,100);
							
							cg.Dispose();
							cg = Graphics.FromImage(placardImage);
							cg.DrawRectangle(p,30,20,40,20);
							SolidBrush tempBrush = new SolidBrush(Color.Orange);
							cg.FillRectangle(tempBrush,30,20,40,20);
							tempBrush.Dispose();
							tempBrush = new SolidBrush(Color.Black);
							cg.DrawString(un_id,drawFont,tempBrush,28,20);
							this.AlternatePlacardImageList.Images.Add(placardImage);
							this.AlternatePlacardTreeView.Nodes.Add(new TreeNode(null,1,1));
							p.Dispose();
							tempBrush.Dispose();
							drawFont.Dispose();
							myFile.Close();



							AlternatePlacardLabel.Text = "1 alternate placard + panel";
						}
						
						
						
						else
						{
							// Reached by unmarked placards that no earlier branch covers, which
							// keeps the reset text from the top of the method.
							AlternatePlacardLabel.Text = "No Alternate Placard";
						}
					}
				}
			}
			cg.Dispose();

			// When no tile was hit, the label is blanked and both trees emptied. The alternate
			// name lists were already cleared at the start.
			if(this.IsSelectedRectDrawn == false)
			{
				this.AlternatePlacardLabel.Text = "";
				tnc = this.PlacardTreeView.Nodes;
				if(tnc.Count > 0)
					tnc.Clear();
				tnc = this.AlternatePlacardTreeView.Nodes;
				if(tnc.Count > 0)
					tnc.Clear();
			}


		}
		/// <summary>
		/// Scrolling moves the tiles away from the stored SelectedRect, so any outline is erased
		/// and the selection details are dropped. The form is invalidated on every scroll so the
		/// tiles repaint at their new positions.
		/// </summary>
		private void PlacardingvScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(this.IsSelectedRectDrawn == true)
			{
				TreeNodeCollection tnc;
				Graphics cg = this.CreateGraphics();
				Pen pWhite = new Pen(Color.White);

				this.DrawSelectedPlacardOutline(cg, SelectedRect.X, SelectedRect.Y,pWhite);
				pWhite.Dispose();
				IsSelectedRectDrawn = false;
				cg.Dispose();
				AlternatePlacardLabel.Text = "";
				tnc = this.PlacardTreeView.Nodes;
				if(tnc.Count > 0)
					tnc.Clear();
				tnc = this.AlternatePlacardTreeView.Nodes;
				if(tnc.Count > 0)
					tnc.Clear();
			}
			
			this.Invalidate();

		}

		/// <summary>
		/// Returns true when the primary class is "8" or any trimmed entry from GetListOfSubs
		/// equals "8". The class 6.1 overload below follows the same pattern.
		/// </summary>
		private bool IsCorrosive(HM hm)
		{
			bool isCorr = false;
			if(hm.ClassID == "8")
				isCorr = true;
			else
			{
				ArrayList SubList = GetListOfSubs(hm);
				string sub = null;
				if(SubList.Count > 0)
				{
					for(int g = 0; g < SubList.Count; g++)
					{
						sub = (string)SubList[g];
						sub = sub.Trim();
						if(sub == "8")
						{	
							isCorr = true;
							break;
						}
					}
				}
			}
			return isCorr;
		}

		private bool IsPoison(HM hm)
		{
			bool isPoison = false;
			if(hm.ClassID == "6.1")
				isPoison = true;
			else 
			{
				ArrayList SubList = GetListOfSubs(hm);
				string sub = null;
				if(SubList.Count > 0)
				{
					for(int g = 0; g < SubList.Count; g++)
					{
						sub = (string)SubList[g];
						sub = sub.Trim();
						if(sub == "6.1")
						{
							isPoison = true;
							break;
						}
					}
				}
			}
			return isPoison;
		}

		private bool IsLiquid(HM hm)
		{
			// Matches whole words only, ignoring case, through Found. "Acetone solution" counts as
			// liquid, but "liquidated" does not.
			if(Found(hm.ShippingName,"liquid") || Found(hm.ShippingName,"liquids") || Found(hm.ShippingName,"solution") || Found(hm.ShippingName,"solutions"))
				return true;
			return false;
		}


		private bool IsSolid(HM hm)
		{
			if(Found(hm.ShippingName,"solid") || Found(hm.ShippingName,"solids"))
				return true;
			return false;
		}

		/// <summary>
		/// Returns the first comma-separated provision code when it is 1 to 6 or 13, and null
		/// otherwise. The token is not trimmed. For example, "13,T7" gives "13", "B9,T1" gives
		/// null, and " 1,B9" gives null. An empty string also returns null.
		/// </summary>
		private string IsPIH(string SP)
		{
			if(SP.Length == 0)
				return null;
			
			string[] prov = null;
			prov = SP.Split(',');

			switch(prov[0])
			{
				case "1":
					return "1";

				case "2" :
					return "2";

				case "3" :
					return "3";

				case "4" :
					return "4";

				case "5" :
					return "5";

				case "6" :
					return "6";

				case "13" :
					return "13";
			}
			
			return null;
	
			
		}

		/// <summary>
		/// True when the material has a PIH value, is primary class 6.1 or 2.3, or has subsidiary
		/// 6.1 or 2.3. Unlike the HM overload, subsidiary entries are compared without trimming,
		/// and the loop does not stop early.
		/// </summary>
		private bool IsPoison(SelectedHM hm)
		{
			string sub = null;	
			ArrayList SubList = GetListOfSubs(hm.Hm);
			bool isPoison = false;
			if(hm.PIH != null  || hm.Hm.ClassID == "6.1" || hm.Hm.ClassID == "2.3")
				isPoison = true;
			for(int g = 0; g < SubList.Count; g++)
			{
				sub = (string)SubList[g];
				if(sub == "6.1" || sub == "2.3")
				{
					isPoison = true;
				}
			}
				
			return isPoison;
		}

		private bool IsSecondaryDWW(HM hm)
		{
			bool isDWW = false;
			string[] secSub = null;
			int i;
			// Checks every trimmed comma-separated Label entry for "4.3", without excluding the
			// primary class.
			secSub = hm.Label.Split(',');
			for (i = 0; i < secSub.Length; i++)
			{
				secSub[i] = secSub[i].Trim();
				if(secSub[i] == "4.3")
				{
					isDWW = true;
					break;
				}
			}

			return isDWW;
		}


		// 2.3 is a primary chemical
		// 6.1 is a primary chemical
		// if it is a secondary but is already also a primary just return null for that

		private string IsSecondaryPoison(HM hm)
		{
			string[] secSub = null;
			int i;
			// Returns the first Label entry, 2.3 or 6.1, that differs from the primary class. For
			// example, ClassID "3" with Label "3, 6.1" gives "6.1", while ClassID "6.1" with Label
			// "6.1, 8" gives null.
			secSub = hm.Label.Split(',');
			for (i = 0; i < secSub.Length; i++)
			{
				secSub[i] = secSub[i].Trim();
				if(secSub[i] == "2.3" && hm.ClassID != "2.3")
				{
					return "2.3";
				}

				if(secSub[i] == "6.1" && hm.ClassID != "6.1")
				{
					return "6.1";
				}
			}
			return null;
		}



		private bool IsTable1(HM hm)
		{
			string OrganicPeroxideShortName = null;
			// Classes 2.3, 4.3 and 7 always qualify. Class 5.2 qualifies only when the first
			// proper name from GetProper is one of the two Type B temperature-controlled names.
			// Class 6.1 qualifies only for PIH codes "1" or "2". Every other class returns false.
			switch(hm.ClassID)
			{
					//Table 1   
				case "2.3":
					return true;
				case "4.3":
					return true;
				case "5.2":
					//check the proper name if organic peroxide type B
					OrganicPeroxideShortName = (string)(GetProper(hm.ShippingName))[0];
					if(OrganicPeroxideShortName == "Organic peroxide type B, liquid, temperature controlled" || OrganicPeroxideShortName == "Organic peroxide type B, solid, temperature controlled")
						return true;
					else
						return false;

				case "6.1":
					if(IsPIH(hm.Provisions) == "1" || IsPIH(hm.Provisions) == "2")
						return true;
					else
						return false;
				case "7":
					return true;
			}
			return false;
		}

		private string IsToxicOrPoison(string shipName)
		{
			string word = null;
			char[] newTrim = {'.',','};
			// Split with no arguments breaks on whitespace. Trailing periods and commas are
			// removed and case is ignored, so "Toxic," returns "toxic". The first matching word
			// decides the result.
			foreach (string s in shipName.Split()) 
			{
				word = s;
				word = word.Trim();
				word = word.Trim(newTrim);
				word = word.ToUpper();

				if(word == "TOXIC")
				{
					return "toxic";
				}
				else if(word == "POISON")
				{
					return "poison";
				}
			}
			
			return null;
		}


		private bool AtLeastOnePIH(ArrayList array)
		{
			bool doesExist = false;
			if(array.Count == 0)
				return false;
			// Any provisions code accepted by IsPIH counts here, including 5, 6 and 13, and the
			// loop checks every entry without stopping.
			for (int j = 0; j < array.Count; j++)
			{
				HM cHM = (HM)array[j];
				if(this.IsPIH(cHM.Provisions) != null)
					doesExist = true;
			}




			return doesExist;
		}

		/// <summary>
		/// Only codes 1 to 4 count, so a code 5 material makes the result false. An empty list
		/// returns true because the loop never runs.
		/// </summary>
		private bool AllHmPIH(ArrayList array)
		{
			string HMProv = null;
			bool PIH = true;
			for (int j = 0; j < array.Count; j++)
			{
				HM cHM = (HM)array[j];
				HMProv = this.IsPIH(cHM.Provisions);
				if(HMProv == "1" || HMProv == "2" || HMProv == "3" || HMProv == "4")
					PIH = true;
				else
				{	
					PIH = false;
					break;
				}
			}
			return PIH;
		}

		private bool IsSolidOrLiquid(ArrayList list)
		{
			bool ret = false;
			// Only a list of exactly two materials can return true, and only when one shipping
			// name holds the word "solid" and the other "liquid". Plural forms do not match here.
			if(list.Count == 2)
			{
				HM hm1 = (HM)list[0];
				HM hm2 = (HM)list[1];
                if (this.Found(hm1.ShippingName, "solid") && this.Found(hm2.ShippingName, "liquid") ||
                    this.Found(hm1.ShippingName, "liquid") && this.Found(hm2.ShippingName, "solid")
                    )
                {
                    ret = true;
                }
                else
                {
                    return false;
                }
			}
			return ret;


		}

		/// <summary>
		/// Each element is compared with the first, so list[0] must exist. A one-element list
		/// returns true. PGSame and SameClass below follow the same pattern for packing group and
		/// class ID.
		/// </summary>
		private bool ProperNameSame(ArrayList list)
		{
			bool properNamesSame = true;
			HM temp1 = (HM)list[0];

			for (int i = 0; i < list.Count-1; i++)
			{
				HM temp2 = (HM)list[i+1];
				if(GetProper(temp1.ShippingName)[0].ToString() != GetProper(temp2.ShippingName)[0].ToString())
				{
					properNamesSame = false;
					break;
				}
			}
			return properNamesSame;

		}

		private bool PGSame(ArrayList list)
		{
			bool packingGroupSame = true;
			HM temp1 = (HM)list[0];

			for (int i = 0; i < list.Count-1; i++)
			{
				HM temp2 = (HM)list[i+1];
				if(temp1.PG != temp2.PG)
				{
					packingGroupSame = false;
					break;
				}
			}
			return packingGroupSame;
		}

		private bool SameClass(ArrayList list)
		{
			bool same = true;
			HM temp1 = (HM)list[0];

			for (int i = 0; i < list.Count-1; i++)
			{
				HM temp2 = (HM)list[i+1];
				if(temp1.ClassID != temp2.ClassID)
				{
					same = false;
					break;
				}
			}
			return same;

		}

		/// <summary>
		/// Two class 6.1 materials match only if both have a PIH value. Same-class pairs where just
		/// one has PIH never match. Two 6.1 materials without PIH fail the final test, and
		/// different classes never match. For example, two class 3 materials match, but 6.1 with
		/// PIH and 6.1 without do not.
		/// </summary>
		private bool IsSameClass(SelectedHM hm1, SelectedHM hm2)
		{
			if(hm1.Hm.ClassID == hm2.Hm.ClassID && hm1.Hm.ClassID == "6.1" && hm2.Hm.ClassID == "6.1" && hm1.PIH != null && hm2.PIH != null)
				return true;
			
			if(hm1.Hm.ClassID == hm2.Hm.ClassID)
			{	
				if(hm1.PIH != null && hm2.PIH == null || hm1.PIH == null && hm2.PIH != null)
					return false;
			}





			if(hm1.Hm.ClassID == hm2.Hm.ClassID && hm1.Hm.ClassID != "6.1" && hm2.Hm.ClassID != "6.1")
				return true;
			else
				return false;
		}





		/// <summary>
		/// Compares each whitespace-separated word of str with look, ignoring case, after stripping
		/// . , [ ] from the ends. For example, "[Solid]" matches "solid". The loop checks every
		/// word even after a match.
		/// </summary>
		private bool Found(string str, string look)
		{
			bool isHere = false;
			char[] myTrim = {'.',',','[',']'};
			string word;
			foreach (string s in str.Split()) 
			{
				word = s;
				word = word.Trim(myTrim);
				word = word.Trim();
				word = word.ToUpper();
				if(word == look.ToUpper())
				{
					isHere = true;
				}
			}
			return isHere;
		}

	}
}
