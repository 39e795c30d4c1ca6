using System;
using System.Collections;
using System.Windows.Forms;

namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds one top-level node per material, labelled by GetDesc, with category nodes that each
		/// hold a single value node. Weight is always added. Bulk is a bare node with no child.
		/// Each other category appears only when its field is not the empty string.
		/// </summary>
		private void AddToHMTreeView(SelectedHM hm)
		{
			
			string classAndName = null;
			System.Windows.Forms.TreeNode thisNode = new System.Windows.Forms.TreeNode(this.GetDesc(hm));			
			this.HMTreeView.Nodes.Add(thisNode);
			System.Windows.Forms.TreeNode weightNode = new System.Windows.Forms.TreeNode("Weight");
			// The weight is joined to a unit suffix, so a weight of 500 shows as "500 Lbs".
			System.Windows.Forms.TreeNode weightNode1 = new System.Windows.Forms.TreeNode(hm.Weight+" Lbs");
			weightNode.Nodes.Add(weightNode1);
			thisNode.Nodes.Add(weightNode);
			if(hm.Bulk==true)
			{
				System.Windows.Forms.TreeNode bulkNode = new System.Windows.Forms.TreeNode("Bulk");
				thisNode.Nodes.Add(bulkNode);
			}
			if(hm.Hm.Symbols!="")
			{
				System.Windows.Forms.TreeNode symbolsNode = new System.Windows.Forms.TreeNode("Symbols");
				thisNode.Nodes.Add(symbolsNode);
				System.Windows.Forms.TreeNode symbolsNode1 = new System.Windows.Forms.TreeNode(hm.Hm.Symbols);
				symbolsNode.Nodes.Add(symbolsNode1);
			}
			if(hm.Hm.ShippingName!="")
			{
				System.Windows.Forms.TreeNode shippingNameNode = new System.Windows.Forms.TreeNode("Shipping Name");
				thisNode.Nodes.Add(shippingNameNode);
				// Only the first element returned by GetProper is shown as the shipping name.
				System.Windows.Forms.TreeNode shippingNameNode1 = new System.Windows.Forms.TreeNode((string)this.GetProper(hm.Hm.ShippingName)[0]);
				shippingNameNode.Nodes.Add(shippingNameNode1);
			}
			if(hm.Hm.ClassID!="")
			{
				System.Windows.Forms.TreeNode classNode = new System.Windows.Forms.TreeNode("Class");
				thisNode.Nodes.Add(classNode);
				// Joins the class ID and class name, so class "3" with name "Flammable" reads "3,
				// Flammable".
				classAndName=(hm.Hm.ClassID+", "+hm.ClassName);			
				System.Windows.Forms.TreeNode classNode1 = new System.Windows.Forms.TreeNode(classAndName);
				classNode.Nodes.Add(classNode1);
			}
			if(hm.Hm.ID!="")
			{
				System.Windows.Forms.TreeNode idNode = new System.Windows.Forms.TreeNode("ID");
				thisNode.Nodes.Add(idNode);
				System.Windows.Forms.TreeNode idNode1 = new System.Windows.Forms.TreeNode(hm.Hm.ID);
				idNode.Nodes.Add(idNode1);
			}
			if(hm.Hm.Label!="")
			{
				System.Windows.Forms.TreeNode labelNode = new System.Windows.Forms.TreeNode("Label");
				thisNode.Nodes.Add(labelNode);
				System.Windows.Forms.TreeNode labelNode1 = new System.Windows.Forms.TreeNode(hm.Hm.Label);
				labelNode.Nodes.Add(labelNode1);
			}
			if(hm.Hm.PG!="")
			{
				System.Windows.Forms.TreeNode pgNode = new System.Windows.Forms.TreeNode("Packaging Group");
				thisNode.Nodes.Add(pgNode);
				System.Windows.Forms.TreeNode pgNode1 = new System.Windows.Forms.TreeNode(hm.Hm.PG);
				pgNode.Nodes.Add(pgNode1);
			}
			if(hm.Hm.Provisions!="")
			{
				System.Windows.Forms.TreeNode specialProvisionsNode = new System.Windows.Forms.TreeNode("Special Provisions");
				thisNode.Nodes.Add(specialProvisionsNode);
				System.Windows.Forms.TreeNode specialProvisionsNode1 = new System.Windows.Forms.TreeNode(hm.Hm.Provisions);
				specialProvisionsNode.Nodes.Add(specialProvisionsNode1);
			}
		}

		/// <summary>
		/// Rebuilds the whole placard result from SelectedHMList. It resets all state, loads and
		/// checks the containers, warns when flammable and non-flammable gas placards are both
		/// present, sizes the page scroll bar, sets the count label and clears both placard tree
		/// views.
		/// </summary>
		private void LoadPlacards()
		{
			
			// Messages from an earlier run are dropped so a reload does not repeat them.
			this.MSGAndWARNINGLIST.Clear();
			WarningsTextBox.Text = "";
			
			this.PlacardingvScrollBar.Visible=false;
			
			this.TableIIOver.Clear();
			this.g_PlacardPosList.Clear();
			this.g_NumOfPlacardsAccross=0;
			// The next placard position is reset before CheckAllContainers, because every Placard
			// created there receives g_PNextPlacardPos.
			this.g_PNextPlacardPos.X=0;
			this.g_PNextPlacardPos.Y=200;
			this.NoPlcrdngRqrdMsg.Visible=false;		
			// Containers are emptied before LoadContainers refills them; otherwise materials from
			// the last run would be grouped again.
			this.ClearContainers();
			this.g_PlacardList.Clear();
			this.g_HMList=this.SelectedHMList;			
			int numOfPages = 0;
			int numOnLastPage = 0;

			this.LoadContainers();
			this.CheckAllContainers();
			if(this.g_PlacardList.Count>0)
			{
				// These two flags record whether the placard set holds both a 2.1 placard and a
				// 2.2 placard.
				bool found22=false;
				bool found21=false;				
				// The label is shown whenever at least one placard exists; its text is set later,
				// once the final count is known.
				this.NoPlcrdngRqrdMsg.Visible=true;
				for(int p=0; p<(this.g_PlacardList.Count); p++)
				{
					Placard _placard=(Placard)this.g_PlacardList[p];
					// A 2.2 placard counts only when b_Marked is not true, while a 2.1 placard
					// always counts. A placard whose class name is "Dangerous" is checked through
					// the class IDs of the DangerousContainer entries.
					if(_placard.s_ClassID=="2.2" && _placard.b_Marked!=true)
					{	
						found22=true;
					}
					else if(_placard.s_ClassID=="2.1")
					{
						found21=true;
					}
					else if(_placard.s_ClassName=="Dangerous" && this.DangerousContainer.Count>0)
					{
						for(int d=0; d<(this.DangerousContainer.Count); d++)
						{
							IDContainer idc=(IDContainer)this.DangerousContainer[d];
							if(idc.ClassID=="2.2")
							{
								found22=true;
							}
							else if(idc.ClassID=="2.1")
							{
								found21=true;
							}
						}
					}
				}
				// The message is shown and logged only when both a 2.1 and a 2.2 hazard were
				// found.
				if(found21==true)
				{
					if(found22==true)
					{
						MessageBox.Show(_172_504_f_3, "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						this.MSGAndWARNINGLIST.Add(_172_504_f_3);
					}
				}
			}
			else if(this.g_PlacardList.Count==0)
			{
				this.NoPlcrdngRqrdMsg.Text = "No Placarding Required";
			}

			// Four placards fit on a page, and the scroll bar steps by whole pages. For example, 9
			// placards give 9/4 = 2 full pages plus a remainder of 1, so 3 pages and a Maximum of 2.
			// With 4 or fewer the bar stays hidden, back on the first page.
			if(this.g_PlacardList.Count>4)
			{
				this.PlacardingvScrollBar.Visible=true;
				numOfPages=this.g_PlacardList.Count/4;
				numOnLastPage=this.g_PlacardList.Count%4;
				if(numOnLastPage!=0)
				{
					numOfPages++;
				}
				this.PlacardingvScrollBar.Maximum=numOfPages-1;
			}
			else
			{
				// With four or fewer placards the bar has a single page, at value 0.
				this.PlacardingvScrollBar.Maximum=0;
			}
			// Records the bar's current value for the paint code; Value itself is not reset here.
			this.g_scrollPos=this.PlacardingvScrollBar.Value;

			// The count text is written after GetPlacardingExceptions so that it reflects the list
			// as that call leaves it.
			this.GetPlacardingExceptions();
			if(this.g_PlacardList.Count==1)
			{
				this.NoPlcrdngRqrdMsg.Text = this.g_PlacardList.Count+" placard required.";
			}
			else if(this.g_PlacardList.Count>1)
			{
				this.NoPlcrdngRqrdMsg.Text = this.g_PlacardList.Count+" placards required.";
			}
			// Refresh repaints the form at once, so the placards are drawn before the warning list
			// is loaded.
			this.Refresh();
			this.LoadWarningList();
			this.WarningsTextBox.Text="";

			System.Windows.Forms.TreeNodeCollection nc = this.PlacardTreeView.Nodes;	
			if(nc.Count>0)
			{
				nc.Clear();
			}
			
			nc = this.AlternatePlacardTreeView.Nodes;	
			if(nc.Count>0)
			{
				nc.Clear();
			}
		}
		/// <summary>
		/// Each scroll change invalidates the form, so painting redraws the page for the new value.
		/// </summary>
		private void PlacardingvScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

		private void LoadContainers()
		{
			string classNum=null;
			string shippingName=null;
			for(int n=0; n<this.g_HMList.Count; n++)
			{
				SelectedHM shm = (SelectedHM)this.g_HMList[n];

				// A class 1 value that is not four characters long goes to the second switch. That
				// switch has no class 1 case, so the material lands in no container.
				if(shm.Hm.ClassID.StartsWith("1") && shm.Hm.ClassID.Length == 4)
				{
					classNum=shm.Hm.ClassID.Substring(0,3);
					switch(classNum.ToUpper())
					{
						case "1.1":
							//explosive div 1.1
							this.LoadTableIContainer(shm, this.ExplosiveOneContainer);
							break;
						case "1.2":
							//explosive div 1.2
							this.LoadTableIContainer(shm, this.ExplosiveTwoContainer);
							break;
						case "1.3":
							//explosive div 1.3
							this.LoadTableIContainer(shm, this.ExplosiveThreeContainer);
							break;
						case "1.4":
							//explosive div 1.4
							if(shm.Hm.ClassID.Substring(3, 1).ToUpper() == "S")
							{
								if(shm.Hm.Label.ToUpper() == "NONE" || shm.Hm.Label == "")
								{
									this.MSGAndWARNINGLIST.Add("172.504(f)(6)The EXPLOSIVE 1.4 placard is not required for those Division 1.4 Compatibility Group S (1.4S) materials that are not required to be labeled 1.4S:"+shm.Hm.ID);
									break;
								}
							}
							this.LoadTableIIContainers(shm, this.ExplosiveFourContainer);
							break;
						case "1.5":
							//explosive div 1.5
							this.LoadTableIIContainers(shm, this.ExplosiveFiveContainer);
							break;
						case "1.6":
							//explosive div 1.6
							this.LoadTableIIContainers(shm, this.ExplosiveSixContainer);
							break;
					}
				}
				else
				{
					// Comparison is upper-cased, so "comb liq" matches "COMB LIQ". Classes with no
					// case are ignored.
					switch(shm.Hm.ClassID.ToUpper())
					{
						// Class "2" shares OxidizerContainer with class 5.1.
						case "2":
							//oxidizer
							this.LoadTableIIContainers(shm, this.OxidizerContainer);
							break;
						case "2.1":
							//flammable gas
							this.LoadTableIIContainers(shm, this.FlammableGasContainer);
							break;
						case "2.2":
							//non-flammable gas
							this.LoadTableIIContainers(shm, this.NonFlammableGasContainer);
							break;
						case "2.3":
							//poison gas
							this.LoadTableIContainer(shm, this.PoisonGasContainer);
							break;
						case "3":
							//flammable
							this.LoadTableIIContainers(shm, this.FlammableContainer);
							break;
						case "4.1":
							//flameable solid
							this.LoadTableIIContainers(shm, this.FlammableSolidContainer);
							break;
						case "4.2":
							//spontaneously combustible
							this.LoadTableIIContainers(shm, this.SpontaneouslyCombustibleContainer);
							break;
						case "4.3":
							//dangerous when wet
							this.LoadTableIContainer(shm, this.DangerousWhenWetContainer);
							break;
						case "5.1":
							//oxidizer
							this.LoadTableIIContainers(shm, this.OxidizerContainer);
							break;
						case "5.2":
							//organic peroxide
							shippingName=(string)this.GetProper(shm.Hm.ShippingName)[0];
							if(shippingName=="Organic peroxide type B, liquid, temperature controlled" || shippingName=="Organic peroxide type B, solid, temperature controlled")
							{
								this.LoadTableIContainer(shm, this.OrganicPeroxideTableIContainer);
							}
							else
							{
								this.LoadTableIIContainers(shm, this.OrganicPeroxideContainer);
							}
							break;
						case "6.1":
							//Poison/PIH
							if(shm.PIH==null || shm.PIH=="")
							{
								this.LoadTableIIContainers(shm, this.PoisonContainer);
							}
							else if(shm.PIH=="5" && shm.IsFivePIH==false)
							{
								this.LoadTableIIContainers(shm, this.PoisonContainer);
							}
							else if(shm.PIH=="1"||shm.PIH=="2"||shm.PIH=="3"||shm.PIH=="4"||(shm.PIH=="5"&&shm.IsFivePIH==true))
							{
								this.LoadTableIContainer(shm, this.PIHContainer);
							}
							break;
						case "7":
							//radioactive
							this.LoadTableIContainer(shm, this.RadioActiveContainer);
							break;
						case "8":
							//corrosive
							this.LoadTableIIContainers(shm, this.CorrosiveContainer);
							break;
						case "9":
							//class 9
							if(shm.Bulk)
							{
								this.LoadTableIIContainers(shm, this.Class_9_Container);
							}
							break;
						case "COMB LIQ":
							//combustable liquid
							if(shm.Bulk || shm.RQ || shm.MarinePollutant)
							{
								this.LoadTableIIContainers(shm, this.FlammableContainer);
							}
							break;
					}
				}					
			}
			// Runs after the loop so every material is already grouped. The call order sets the
			// order of entries in SubsidiaryContainer.
			this.GetTableIIWithSub(this.FlammableGasContainer);
			this.GetTableIIWithSub(this.CorrosiveContainer);
			this.GetTableIIWithSub(this.FlammableContainer);
			this.GetTableIIWithSub(this.NonFlammableGasContainer);
			this.GetTableIIWithSub(this.SpontaneouslyCombustibleContainer);
			this.GetTableIIWithSub(this.PoisonContainer);
			this.GetTableIIWithSub(this.OrganicPeroxideContainer);
			this.GetTableIIWithSub(this.OxidizerContainer);
			this.GetTableIIWithSub(this.FlammableSolidContainer);
			
			this.GetTableI(this.PoisonGasContainer);
			this.GetTableI(this.DangerousWhenWetContainer);
			this.GetTableI(this.PIHContainer);
			this.GetTableI(this.OrganicPeroxideTableIContainer);
			this.GetTableI(this.RadioActiveContainer);
			this.GetTableI(this.ExplosiveOneContainer);
			this.GetTableI(this.ExplosiveTwoContainer);
			this.GetTableI(this.ExplosiveThreeContainer);
			this.LoadDangerousContainer();
			this.LoadTableIIOver();
		}

		/// <summary>
		/// Groups a material into a table II container by ID. A limited quantity item is rejected
		/// with a dialog, and so is a non-bulk item marked LastContained, so each excluded material
		/// raises its own message box. Otherwise the material is added to the first IDContainer
		/// with the same ID. If none exists, a new container is appended with the material's ID and
		/// class and the material is put straight into its a_HM list.
		/// </summary>
		private void LoadTableIIContainers(SelectedHM hm, ArrayList Container)
		{
			
			if(hm.LimitedQuantity==true)
			{
				MessageBox.Show("Materials shipped as a Limited Quantity are not subject to the placarding requirements 172.500(b)(3)", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
	
				return;
			}
			if(hm.Bulk==false && hm.LastContained==true)
			{
				MessageBox.Show("A non-bulk package containing a residue of a table 2 HM, need not be included in determining placarding 172.504(d) and 173.29(c)(1)", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
	
				return;
			}
			bool addNew=true;
			if(Container.Count>0)
			{
				for(int m=0; m<Container.Count; m++)
				{
					IDContainer idc = (IDContainer)Container[m];
					// Matching uses the ID only, and stops at the first hit; the class is not
					// compared.
					if(idc.ID == hm.Hm.ID)
					{
						addNew=false;
						idc.AddTo(hm);
						break;
					}
				}
				if(addNew==true)
				{
					Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID));
					// The new container is the last element, so Count-1 fetches it.
					IDContainer idc = (IDContainer)Container[Container.Count-1];
					idc.a_HM.Add(hm);
				}				
			}
			else if(Container.Count==0)						
			{
				Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID));
				IDContainer idc = (IDContainer)Container[0];
				idc.a_HM.Add(hm);
			}
		}

		/// <summary>
		/// Groups a material by ID in the same way as the table II loader. Limited quantity items
		/// are skipped silently, and there is no residue check.
		/// </summary>
		private void LoadTableIContainer(SelectedHM hm, ArrayList Container)
		{
			if(hm.LimitedQuantity==false)
			{
				bool addNew=true;
				if(Container.Count>0)
				{
					for(int m=0; m<Container.Count; m++)
					{
						IDContainer idc = (IDContainer)Container[m];
						if(idc.ID == hm.Hm.ID)
						{
							addNew=false;
							idc.AddTo(hm);
							break;
						}
					}
					if(addNew==true)
					{
						Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID));
						IDContainer idc = (IDContainer)Container[Container.Count-1];
						idc.a_HM.Add(hm);
					}				
				}
				else if(Container.Count==0)						
				{
					Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID));
					IDContainer idc = (IDContainer)Container[0];
					idc.a_HM.Add(hm);
				}				
			}
		}

		/// <summary>
		/// Only the corrosive container is scanned. hmList starts empty, so nothing is added when
		/// that container is empty or the scan returns no materials.
		/// </summary>
		private void LoadSubAndTableIWithSubContainer()
		{
			//this is to get rid of PIH and corrosive from table I as required
			//by 172.101 col 5
			ArrayList hmList = new ArrayList();
			if(this.CorrosiveContainer.Count>0)
			{
				hmList=this.GetTableIWithSub(this.CorrosiveContainer);
			}
			if(hmList.Count>0)
			{
				this.AddToSubAndTableIWithSubContainer(hmList);
			}
		}

		/// <summary>
		/// Records a material's hazard classes in SubsidiaryContainer as SubContainer entries keyed
		/// by class ID and PIH. When blk is false, the primary class and the first listed
		/// subsidiary are always recorded. Later subsidiaries are recorded only when they are 6.1,
		/// 2.3 or 4.3, or, on an empty list, whenever IsFivePIH is set. A five-PIH material with no
		/// subsidiaries gets 2.3 when its class is 2.1, 2.2 or 2.3, and 6.1 otherwise.
		/// </summary>
		private void LoadSubsidiaryContainer(SelectedHM hm, bool blk)
		{
			
			string s=null;
			int I=0;
			SubContainer sc;
			bool addNew;
			string theSub=null;
			if(this.SubsidiaryContainer.Count==0)
			{
				if(blk==false)
				{
					// On an empty list, entries are appended without any duplicate check. For
					// example, a non-blk class 3 material with subsidiaries "8" and "6.1" yields
					// three entries: "3", "8" and "6.1".
					I=this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH));
					sc=(SubContainer)this.SubsidiaryContainer[I];
					sc.AddToSub(hm);
				}
				for(int n=0; n<hm.ListOfSubs.Count; n++)
				{
					theSub=(string)hm.ListOfSubs[n];
					if((blk==false && n==0) || theSub=="6.1" || theSub=="2.3" || theSub=="4.3" || hm.IsFivePIH==true)
					{
						I=this.SubsidiaryContainer.Add(new SubContainer(theSub,hm.PIH));
						sc=(SubContainer)this.SubsidiaryContainer[I];
						sc.AddToSub(hm);
					}
				}
				if(hm.ListOfSubs.Count==0)
				{
					if(hm.IsFivePIH==true)
					{
						if(hm.Hm.ClassID=="2.1"||hm.Hm.ClassID=="2.2"||hm.Hm.ClassID=="2.3")
						{
							s="2.3";
						}
						else
						{
							s="6.1";
						}
						I=this.SubsidiaryContainer.Add(new SubContainer(s,hm.PIH));
						sc=(SubContainer)this.SubsidiaryContainer[I];
						sc.AddToSub(hm);
					}
				}
			}
			else if(this.SubsidiaryContainer.Count>0)
			{
				if(blk==false)
				{
					addNew=true;
					// There is no break, so every SubContainer with the matching class ID receives
					// the material.
					for(int j=0; j<this.SubsidiaryContainer.Count; j++)
					{
						sc=(SubContainer)this.SubsidiaryContainer[j];
						if(sc.ClassID==hm.Hm.ClassID)
						{
							addNew=false;
							sc.AddToSub(hm);
						}
					}
					if(addNew==true)
					{
						I=this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID,hm.PIH));						
						sc=(SubContainer)this.SubsidiaryContainer[I];
						sc.AddToSub(hm);
					}
				}
				
				//this is to add a subsidiary in case there are arrays of subsidiaries;
				//a five-PIH material with none goes through once, for its 2.3 or 6.1
				for(int n=0; n<hm.ListOfSubs.Count || (n==0 && hm.IsFivePIH==true); n++)
				{
					addNew=true;
					// On the pass made only for a five-PIH material with no subsidiaries, theSub
					// is null, so the match below finds nothing and the 2.3 or 6.1 lookup that
					// follows decides the entry.
					theSub=(hm.ListOfSubs.Count>0) ? (string)hm.ListOfSubs[n] : null;
					for(int j=0; j<this.SubsidiaryContainer.Count; j++)
					{
						sc=(SubContainer)this.SubsidiaryContainer[j];
						if(sc.ClassID==theSub)
						{							
							if(blk==false && n==0)
							{
								addNew=false;
								sc.AddToSub(hm);
							}
							else if(theSub=="6.1" || theSub=="2.3" || theSub=="4.3")
							{
								addNew=false;
								sc.AddToSub(hm);
							}
						}
					}
					if(hm.ListOfSubs.Count==0)
					{
						if(hm.IsFivePIH==true)
						{
							if(hm.Hm.ClassID=="2.1"||hm.Hm.ClassID=="2.2"||hm.Hm.ClassID=="2.3")
							{
								s="2.3";
							}
							else
							{
								s="6.1";
							}
							addNew=true;
							// For example, a five-PIH 2.1 material with no subsidiaries joins an
							// existing "2.3" entry if one exists; only if none exists does the
							// code further down append a new "2.3" entry.
							for(int j=0; j<this.SubsidiaryContainer.Count; j++)
							{
								sc=(SubContainer)this.SubsidiaryContainer[j];
								if(sc.ClassID==s)
								{							
									if(blk==false && n==0)
									{
										addNew=false;
										sc.AddToSub(hm);
									}
									else if(s=="6.1" || s=="2.3" || s=="4.3")
									{
										addNew=false;
										sc.AddToSub(hm);
									}
								}
							}
						}
					}

					// A new entry is appended only when no existing SubContainer took the material
					// on this pass.
					if(addNew==true)
					{
						if(blk==false && n==0 && theSub!=null)
						{
							I=this.SubsidiaryContainer.Add(new SubContainer(theSub,hm.PIH));
							sc=(SubContainer)this.SubsidiaryContainer[I];
							sc.AddToSub(hm);
						}
						else if(theSub=="6.1" || theSub=="2.3" || theSub=="4.3")
						{
							I=this.SubsidiaryContainer.Add(new SubContainer(theSub,hm.PIH));
							sc=(SubContainer)this.SubsidiaryContainer[I];
							sc.AddToSub(hm);
						}
						else
						{
							if(hm.ListOfSubs.Count==0)
							{
								if(hm.IsFivePIH==true)
								{
									if(hm.Hm.ClassID=="2.1"||hm.Hm.ClassID=="2.2"||hm.Hm.ClassID=="2.3")
									{
										s="2.3";
									}
									else
									{
										s="6.1";
									}
									I=this.SubsidiaryContainer.Add(new SubContainer(s,hm.PIH));
									sc=(SubContainer)this.SubsidiaryContainer[I];
									sc.AddToSub(hm);
								}
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// For every material in every ID group whose PIH is "1" to "4" or "6", or "5" with
		/// IsFivePIH, or that is dangerous when wet, records subsidiary entries. blk is whether the
		/// material's ID group is marked, and it suppresses the primary class entry. Materials
		/// meeting none of these tests add nothing.
		/// </summary>
		private void GetTableIIWithSub(ArrayList container)
		{
			
			bool blk=false;
			if(container.Count>0)
			{
				for(int j=0; j<container.Count; j++)
				{
					IDContainer idc = (IDContainer)container[j];
					for(int k=0; k<idc.a_HM.Count; k++)
					{
						SelectedHM hm=(SelectedHM)idc.a_HM[k];
						if(hm.PIH=="1"||hm.PIH=="2"||hm.PIH=="3"||hm.PIH=="4"||(hm.PIH=="5"&&hm.IsFivePIH==true)||hm.DWW==true||hm.PIH=="6")
						{
							blk=this.IsIDContainerMarked(idc);
							this.LoadSubsidiaryContainer(hm, blk);
						}
					}
				}
			}
		}

		private void LoadSubsidiaryContainerWithTableI(SelectedHM hm, bool blk)
		{
			
			int I=0;
			SubContainer sc;
			bool addNew=true;
			if(this.SubsidiaryContainer.Count==0)
			{
				if(blk==false)
				{
					I=this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH));
					sc=(SubContainer)this.SubsidiaryContainer[I];
					sc.AddToSub(hm);
				}
			}
			else if(this.SubsidiaryContainer.Count>0)
			{
				if(blk==false)
				{
					for(int j=0; j<this.SubsidiaryContainer.Count; j++)
					{
						sc=(SubContainer)this.SubsidiaryContainer[j];
						if(hm.Hm.ClassID==sc.ClassID)
						{
							sc.a_HM.Add(hm);
							addNew=false;
							break;
						}
					}
					if(addNew==true)
					{
						I=this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH));
						sc=(SubContainer)this.SubsidiaryContainer[I];
						sc.AddToSub(hm);
						addNew=false;
					}
				}
			}
		}

		/// <summary>
		/// Turns the containers into placards. Zone A over-quantity is handled before zone B, and
		/// zone B is handled only when zone A has none. The facility question is asked until the
		/// user answers Yes; that answer is remembered until neither zone is over. With Yes, one
		/// placard is built for the first over-quantity material and every selected material with
		/// the same class and ID. That material is then removed from the subsidiary and table
		/// containers so it is not placarded twice. The bulk, subsidiary, dangerous and
		/// over-quantity checks follow.
		/// </summary>
		private void CheckAllContainers()
		{
			
			this.ZoneOverID=null;
			this.GetZoneA2HMs();
			this.GetZoneB2HMs();
			this.CheckForZoneA2Over();
			this.CheckForZoneB2Over();
			DialogResult result;
			if(this.ZoneA2Over.Count>0)
			{
				if(this.ZoneOverSameFacilityAsked==false)
				{
					result=MessageBox.Show("There is 2,205 Lbs or over of PIH in zone A, was it loaded at one facility?", "zalbero", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);					
					if(result==DialogResult.Yes)
					{
						this.ZoneOverSameFacility=true;
						this.ZoneOverSameFacilityAsked=true;
					}
					else
					{
						this.ZoneOverSameFacility=false;
						this.ZoneOverSameFacilityAsked=false;
					}
				}
				if(this.ZoneOverSameFacility==true)
				{
					
					SelectedHM hm;
					ArrayList hmList = new ArrayList();
					// This relies on the first zone entry being a SubContainer that holds at least
					// one material.
					SubContainer sc=(SubContainer)this.ZoneA2Over[0];
					hm=(SelectedHM)sc.a_HM[0];
					this.ZoneOverID = hm.Hm.ID;
					this.ZoneOverClass=hm.Hm.ClassID;
					if(this.SelectedHMList.Count>0)
					{
						for(int p=0; p<this.SelectedHMList.Count; p++)
						{						
							SelectedHM tmpHM = (SelectedHM)this.SelectedHMList[p];
							if(tmpHM.Hm.ClassID==hm.Hm.ClassID && tmpHM.Hm.ID==hm.Hm.ID)
							{
								hmList.Add(tmpHM);
							}
						}
						this.g_PlacardList.Add(new Placard(hmList,true,true,sc.PIH,this.ZoneOverID,hm.Hm.ClassID,this.GetClassName(sc.ClassID), 0, this.g_PNextPlacardPos, null));
					}
					// Removal happens after the zone placard is built, so the material appears
					// only on that placard.
					this.DeleteZoneOverFromSubsidiaryContainer(this.ZoneA2Over);
					this.DeleteZoneOverFromTableIContainers(this.PoisonGasContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIContainers(this.DangerousWhenWetContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIContainers(this.PIHContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIContainers(this.OrganicPeroxideTableIContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.CorrosiveContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.NonFlammableGasContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.OxidizerContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableGasContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableSolidContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.PoisonContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.OrganicPeroxideContainer, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.Class_9_Container, this.ZoneA2Over);
					this.DeleteZoneOverFromTableIIContainers(this.SpontaneouslyCombustibleContainer, this.ZoneA2Over);
				}
			}
			else if(this.ZoneB2Over.Count>0)
			{
				if(this.ZoneOverSameFacilityAsked==false)
				{
					result=MessageBox.Show("There is 2,205 Lbs or over of PIH in zone B, was it loaded at one facility?", "zalbero", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);					
					if(result==DialogResult.Yes)
					{
						this.ZoneOverSameFacility=true;
						this.ZoneOverSameFacilityAsked=true;
					}
					else
					{
						this.ZoneOverSameFacility=false;
						this.ZoneOverSameFacilityAsked=false;
					}
				}
				if(this.ZoneOverSameFacility==true)
				{
					SelectedHM hm;
					ArrayList hmList = new ArrayList();
					SubContainer sc=(SubContainer)this.ZoneB2Over[0];
					hm=(SelectedHM)sc.a_HM[0];
					this.ZoneOverID = hm.Hm.ID;
					this.ZoneOverClass=hm.Hm.ClassID;
					if(this.SelectedHMList.Count>0)
					{
						for(int p=0; p<this.SelectedHMList.Count; p++)
						{						
							SelectedHM tmpHM = (SelectedHM)this.SelectedHMList[p];
							if(tmpHM.Hm.ClassID==hm.Hm.ClassID && tmpHM.Hm.ID==hm.Hm.ID)
							{
								hmList.Add(tmpHM);
							}
						}
						this.g_PlacardList.Add(new Placard(hmList,true,true,sc.PIH,this.ZoneOverID,hm.Hm.ClassID,this.GetClassName(sc.ClassID), 0, this.g_PNextPlacardPos, null));
					}
					this.DeleteZoneOverFromSubsidiaryContainer(this.ZoneB2Over);
					this.DeleteZoneOverFromTableIContainers(this.PoisonGasContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIContainers(this.DangerousWhenWetContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIContainers(this.PIHContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIContainers(this.OrganicPeroxideTableIContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.CorrosiveContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.NonFlammableGasContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.OxidizerContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableGasContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.FlammableSolidContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.PoisonContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.OrganicPeroxideContainer, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.Class_9_Container, this.ZoneB2Over);
					this.DeleteZoneOverFromTableIIContainers(this.SpontaneouslyCombustibleContainer, this.ZoneB2Over);
				}
			}
			
			// With no zone over-quantity, both flags are cleared so the question is asked again on
			// a later load.
			if(this.ZoneA2Over.Count==0 && this.ZoneB2Over.Count==0)
			{
				this.ZoneOverSameFacility=false;
				this.ZoneOverSameFacilityAsked=false;
			}
			this.CheckForBulkHM(this.CorrosiveContainer);
			this.CheckForBulkHM(this.FlammableContainer);
			this.CheckForBulkHM(this.NonFlammableGasContainer);
			this.CheckForBulkHM(this.OxidizerContainer);
			this.CheckForBulkHM(this.FlammableGasContainer);
			this.CheckForBulkHM(this.FlammableSolidContainer);
			this.CheckForBulkHM(this.PoisonContainer);
			this.CheckForBulkHM(this.OrganicPeroxideContainer);
			this.CheckForBulkHM(this.OrganicPeroxideTableIContainer);
			this.CheckForBulkHM(this.SpontaneouslyCombustibleContainer);
			this.CheckForBulkHM(this.PoisonGasContainer);
			this.CheckForBulkHM(this.DangerousWhenWetContainer);
			this.CheckForBulkHM(this.PIHContainer);
			this.CheckForBulkHM(this.Class_9_Container);
			this.CheckForSubHM(this.SubsidiaryContainer);
			this.CheckForDangerous();
			this.CheckFor8820Over();
			this.CheckForTableIIOver();
		}

		/// <summary>
		/// Appends one placard per ID group for which FoundBulk returns true. The placard is built
		/// from the group's whole material list, its PIH, ID, class and class name, at the current
		/// next-placard position. Groups without bulk produce nothing here.
		/// </summary>
		private void CheckForBulkHM(ArrayList Container)
		{
			
			if(Container.Count>0)
			{
				for(int m=0; m<Container.Count; m++)
				{
					IDContainer idc = (IDContainer)Container[m];
					if(this.FoundBulk(idc)==true)
					{
						this.g_PlacardList.Add(new Placard(idc.a_HM, true, false, idc.PIH, idc.ID,  idc.ClassID, this.GetClassName(idc.ClassID), 0, this.g_PNextPlacardPos, null));
					}
				}
			}
		}
	}
}
