/*
 * Runs the main form's toolbar and printing. One click handler maps each toolbar button, by its
 * position in the Buttons collection, to an action: choosing an ID number, adding, removing or
 * reweighing a material in SelectedHMList and HMTreeView, opening, saving, starting or deleting a
 * load file, printing, copying a description, and showing help or update dialogs. After changes to
 * the list, the handler calls LoadPlacards and then GetMessages so the placards and warnings match
 * the list. Printing goes from printDocument_PrintPage to PrintHMLoad, which shares
 * PrintPlacardIndex, PrintHMListIndex, PrintWarningsIndex and done across pages; button 9 resets
 * them before each preview.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
namespace PritaVia
{
	public partial class ZalbeRo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispatches on the clicked button's index in ZalbeRoToolBar.Buttons, so reordering the
		/// buttons changes which action runs. The result variable is reused by the dialogs of every
		/// case.
		/// </summary>
		private void ZalbeRoToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			System.Windows.Forms.DialogResult result;
			switch (ZalbeRoToolBar.Buttons.IndexOf(e.Button))
			{
				// Button 0: a confirmed ID number becomes SelectedIdentificationNumber, and
				// OnSelectedIDNumber runs before the placards and messages are rebuilt.
				case 0:
				{
					IDNumberForm IDNumber = new IDNumberForm();
					result = IDNumber.ShowDialog();

					if(result == System.Windows.Forms.DialogResult.OK)
					{
						SelectedIdentificationNumber = IDNumber.ID;
						this.OnSelectedIDNumber();
						this.LoadPlacards();
						this.GetMessages();
					}
					break;
				}
				case 1:
					result = MessageBox.Show("Are you sure you want to permanently this HM?", "warning!", MessageBoxButtons.YesNo,
						MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					
					if(result == System.Windows.Forms.DialogResult.Yes)
					{
						// Button 1 removes only a root node. A root node's Index equals the
						// position of its SelectedHM in SelectedHMList, so the tree and the list
						// must stay in the same order for the right entry to be deleted.
						int indexPosition = 0;
						if(HMTreeView.GetNodeCount(false) != 0)
						{
							if(HMTreeView.Focus())
							{
								//Retrieves the node that is selected
								TreeNode TN = HMTreeView.SelectedNode;

								//If it has no parent deletes all child nodes and removes it at the root of the tree
								if(TN.Parent == null)
								{
									// The index is read before Remove and passed to
									// DeleteFromSelectedHMList, keeping the list positions in step
									// with the tree.
									indexPosition = TN.Index;
									TN.Remove();
									this.DeleteFromSelectedHMList(indexPosition);
									this.LoadPlacards();
									this.GetMessages();

								}
							}
						}
						// Once the tree is empty, buttons 1, 3 and 10, which act on a selected
						// node, are hidden.
						if(HMTreeView.GetNodeCount(false) == 0)
						{
							ZalbeRoToolBar.Buttons[1].Visible = false;
							ZalbeRoToolBar.Buttons[3].Visible = false;
							ZalbeRoToolBar.Buttons[10].Visible = false;
						}
					}
					break;

				case 2:
				{
					if(HMTreeView.Focus())
					{
						//Gets the node that is selected
						TreeNode TN;
						// Button 2 asks for a new weight. Only a value greater than 0 changes the
						// load; 0 or a negative value leaves everything as it was.
						WeightBulk Weight = new WeightBulk();
						Weight.ShowDialog();
						SelectedHM selectedHM;
						int indexPosition = 0;
						double newWeight;
						newWeight = Weight.GetWeight;

						if(newWeight > 0)
						{
							//Retrieves the node that is selected
							TN = HMTreeView.SelectedNode;

							//Updates the treeview
							if(TN.Parent.Text=="Weight")
								TN.Text = newWeight.ToString();

							// For a value node under a "Weight" node, two parent steps reach the
							// root material node, whose Index locates the SelectedHM. Example:
							// root at index 2, then its Weight node, then the value node, gives
							// indexPosition 2.
							if(TN.Parent.Text=="Weight")
							{
								TN = TN.Parent;
								TN = TN.Parent;
								indexPosition = TN.Index;
							}

							//Gets current the SelectedHM object from the SelectedHMList
							//Deletes the current object from the SelectedHMList
							//Inserts a new SelectedHM object with the updated weight
							selectedHM = (SelectedHM)SelectedHMList[indexPosition];
							// The entry is replaced by a new SelectedHM built from all the old
							// fields with only the weight changed, and it is inserted at the same
							// index so the list order still matches the tree.
							SelectedHMList.RemoveAt(indexPosition);
							SelectedHMList.Insert(indexPosition, new 
								SelectedHM(selectedHM.Hm, selectedHM.ClassName, selectedHM.Bulk, selectedHM.RQ, selectedHM.LastContained, 
								selectedHM.MarinePollutant, selectedHM.LimitedQuantity, newWeight, selectedHM.PIH, selectedHM.IsFivePIH, 
								selectedHM.DWW, selectedHM.Table1, selectedHM.ListOfSubs, selectedHM.Liquid, selectedHM.Toxic, selectedHM.Poison, 
								selectedHM.SecondaryPoison, selectedHM.MixtureOrSolution, selectedHM.Acid, selectedHM.Cyan, selectedHM.Water));		

							selectedHM.Weight = newWeight;
							this.LoadPlacards();	
							this.GetMessages();
						}
					}
					// Button 2 is hidden afterwards whether or not the weight changed.
					ZalbeRoToolBar.Buttons[2].Visible = false;
					break;

				}

				case 3:
				{
					// Button 3 shows reference information for the selected node. A root node
					// opens CFRInfoForm with its material. A child of "Special Provisions" or
					// "Symbols" opens CFRSP with the node text. Any other node does nothing.
					if(HMTreeView.Focus())
					{
						//Retrieves the node that is selected
						TreeNode TN = HMTreeView.SelectedNode;
						int indexPosition = 0;

						//If it has no parent deletes all child nodes and removes it at the root of the tree
						if(TN.Parent == null)
						{
							//New form instance
							CFRInfoForm CFRInfo = new CFRInfoForm();

							//Gets the index position of the node in the tree
							indexPosition = TN.Index;

							//Gets the selected HM object
							SelectedHM selectedHM = (SelectedHM)SelectedHMList[indexPosition];

							//Pass to form
							CFRInfo.SetHM = selectedHM;
							// Only the first element of the GetProper result is passed to the form
							// as the proper shipping name.
							CFRInfo.SetProperShipName = this.GetProper(selectedHM.Hm.ShippingName)[0].ToString();

							CFRInfo.ShowDialog();
							CFRInfo.Dispose();
						}
						else if (TN.Parent.Text == "Special Provisions")
						{
							// New form instance
							CFRSP CFRSPCode = new CFRSP();
							CFRSPCode.setSP = TN.Text;
							CFRSPCode.ShowDialog();
						}
						else if (TN.Parent.Text == "Symbols")
						{
							// New form instance
							CFRSP CFRSPCode = new CFRSP();
							CFRSPCode.setSP = TN.Text;
							CFRSPCode.info = "Symbols";
							CFRSPCode.ShowDialog();
						}

					}
					break;
				}

				case 4:
				{
					//Boolean values to determine if the HM was selected
					bool bResult = false, checkResult = false;
					// Button 4 lets the user pick a material from HMTableList. A pick with an
					// empty ID is rejected before anything is added. If the load has no name yet,
					// a trailer number must be entered first, and cancelling that dialog drops the
					// pick.
					HM tableHM = new HM();

					//Gets the HMTableList and Creates the HMTable form
					HMTable instance = new HMTable();
					instance.SetHMTableList = this.HMTableList;
					instance.ShowDialog();

					//Checks if the HM was selected
					checkResult = instance.IsSelected;

					if(checkResult == true)
					{
						tableHM = instance.GetSelectedHM;
						instance.Dispose();

						if(tableHM.ID == "")
						{
							//Displays error message
							MessageBox.Show("Invalid identification number", "Error", 
								MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1);

							return;
						}

						if(LoadName.Text == "")
						{
							TrailerNumberForm TrlNumberInst = new TrailerNumberForm();

							result = TrlNumberInst.ShowDialog();

							if(result == DialogResult.OK)
							{
								LoadName.Text = TrlNumberInst.TrailerNumber;
								bResult = true;
							}
							else
								bResult = false;
						}
						else
							bResult = true;

						if(bResult == true)
						{
							//Adds to selected HMList
							this.AddToSelectedHMList(tableHM);

							//Loads Placard and message to placard textboxes
							this.LoadPlacards();	
							this.GetMessages();
						
							// Buttons 0, 6 and 8 are shown once the list holds at least one
							// material.
							if(SelectedHMList.Count > 0)
							{
								ZalbeRoToolBar.Buttons[0].Visible = true;
								ZalbeRoToolBar.Buttons[8].Visible = true;
								ZalbeRoToolBar.Buttons[6].Visible = true;
							}
						}
					}

					break;
				}

				case 5:
					// Button 5 saves the current load through SaveFile.
					this.SaveFile();

					break;

				case 6:
					// Button 6 opens a load file, and the path taken depends on whether the list
					// has items and whether LoadName is empty. For an unnamed, non-empty load the
					// user chooses: Yes saves first and stops with an error if saving fails, No
					// discards the list, and Cancel leaves everything as it was.
					if(SelectedHMList.Count > 0 && LoadName.Text == "")
					{
						result = MessageBox.Show("Do you want to save your current load?", "warning!", MessageBoxButtons.YesNoCancel,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					
						if(result == DialogResult.Yes)
						{
							if(this.SaveFile())
							{
								
								SelectedHMList.Clear();
								if(this.HMTreeView.Nodes.Count > 0)
									this.HMTreeView.Nodes.Clear();

								if(this.OpenFile())
								{
									// After a successful open, the load name comes from
									// GetDialogLoadName and FileFullPath is taken from
									// openFileDialog, so later saves and deletes use the opened
									// file.
									LoadName.Text = this.GetDialogLoadName(true);
									this.FileFullPath = openFileDialog.FileName;
								}
							}
							else
							{
								MessageBox.Show("Cannot save file", "Error!", MessageBoxButtons.OK,
									MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

								break;
							}
						}
						else if(result == DialogResult.No)
						{
							SelectedHMList.Clear();
							if(this.HMTreeView.Nodes.Count > 0)
								this.HMTreeView.Nodes.Clear();

							if(this.OpenFile())
							{
								LoadName.Text = this.GetDialogLoadName(true);
								this.FileFullPath = openFileDialog.FileName;
							}
						}
						else if(result == DialogResult.Cancel)
						{
							break;
						}
						this.LoadPlacards();
						this.GetMessages();
					}

					else if(SelectedHMList.Count > 0 && LoadName.Text != "")
					{
						// A named load is saved without asking. The list, tree, name and alternate
						// placard label are cleared only when saving succeeds, but OpenFile is
						// attempted either way.
						if(this.SaveFile())
						{
							SelectedHMList.Clear();
							if(this.HMTreeView.Nodes.Count > 0)
								this.HMTreeView.Nodes.Clear();
															
							this.LoadName.Text = "";
							this.AlternatePlacardLabel.Text = "";
							this.LoadPlacards();	
							this.GetMessages();
						}

						if(this.OpenFile())
						{
							this.LoadPlacards();	
							this.GetMessages();
							LoadName.Text = GetDialogLoadName(true);
							this.FileFullPath = openFileDialog.FileName;
							this.ZalbeRoToolBar.Buttons[0].Visible = true;
							this.ZalbeRoToolBar.Buttons[6].Visible = true;
							this.ZalbeRoToolBar.Buttons[8].Visible = true;
						}
					}

					else if(SelectedHMList.Count == 0)
					{
						// With an empty list nothing needs saving. The toolbar buttons are shown
						// only when the opened file gives a non-empty load name.
						if(this.OpenFile())
						{
							this.LoadName.Text = GetDialogLoadName(true);
							this.FileFullPath = openFileDialog.FileName;

							if(this.LoadName.Text != "")
							{
								this.ZalbeRoToolBar.Buttons[0].Visible = true;
								this.ZalbeRoToolBar.Buttons[6].Visible = true;
								this.ZalbeRoToolBar.Buttons[8].Visible = true;
								this.LoadPlacards();	
								this.GetMessages();
							}
						}
					}
					break;

				case 7:
					// Button 7 starts a new load. The unsaved-load prompt works as in button 6.
					// The form is then reset, clearing the warnings, emptying FileFullPath and
					// leaving only button 6 visible, before a trailer number is asked for.
					// Cancelling that dialog leaves the form reset with no load name.
					if(SelectedHMList.Count > 0 && LoadName.Text == "")
					{
						result = MessageBox.Show("Do you want to save your current load?", "warning!", MessageBoxButtons.YesNoCancel,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					
						if(result == DialogResult.Yes)
						{
							if(this.SaveFile())
							{
								SelectedHMList.Clear();
								if(this.HMTreeView.Nodes.Count > 0)
									this.HMTreeView.Nodes.Clear();
								this.LoadName.Text = "";
							}
							else
							{
								MessageBox.Show("Cannot save file", "Error!", MessageBoxButtons.OK,
									MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

								break;
							}
						}
						else if(result == DialogResult.No)
						{
							SelectedHMList.Clear();
							if(this.HMTreeView.Nodes.Count > 0)
								this.HMTreeView.Nodes.Clear();
						}
						else if(result == DialogResult.Cancel)
						{
							break;
						}
						this.WarningsTextBox.Text = "";
						this.LoadPlacards();
						this.GetMessages();

						this.FileFullPath = "";
						this.ZalbeRoToolBar.Buttons[0].Visible = false;
						this.ZalbeRoToolBar.Buttons[1].Visible = false;
						this.ZalbeRoToolBar.Buttons[2].Visible = false;
						this.ZalbeRoToolBar.Buttons[3].Visible = false;
						this.ZalbeRoToolBar.Buttons[10].Visible = false;
						this.ZalbeRoToolBar.Buttons[6].Visible = true;
						this.ZalbeRoToolBar.Buttons[8].Visible = false;

						TrailerNumberForm TrlNumberInst = new TrailerNumberForm();

						result = TrlNumberInst.ShowDialog();

						if(result == DialogResult.Cancel)
							break;
						else
						{
							LoadName.Text = TrlNumberInst.TrailerNumber;
							this.ZalbeRoToolBar.Buttons[0].Visible = true;
							this.ZalbeRoToolBar.Buttons[6].Visible = true;
							this.ZalbeRoToolBar.Buttons[8].Visible = true;
						}
					}
					
					else if(SelectedHMList.Count > 0 && LoadName.Text != "")
					{
						// A named load is saved first. If SaveFile fails, nothing is reset and no
						// new name is asked for.
						if(this.SaveFile())
						{
							SelectedHMList.Clear();
							if(this.HMTreeView.Nodes.Count > 0)
								this.HMTreeView.Nodes.Clear();
							this.WarningsTextBox.Text = "";
							this.LoadPlacards();	
							this.GetMessages();

							LoadName.Text = "";
							this.FileFullPath = "";
							this.ZalbeRoToolBar.Buttons[0].Visible = false;
							this.ZalbeRoToolBar.Buttons[1].Visible = false;
							this.ZalbeRoToolBar.Buttons[2].Visible = false;
							this.ZalbeRoToolBar.Buttons[3].Visible = false;
							this.ZalbeRoToolBar.Buttons[10].Visible = false;
							this.ZalbeRoToolBar.Buttons[6].Visible = true;
							this.ZalbeRoToolBar.Buttons[8].Visible = false;
							this.AlternatePlacardLabel.Text = "";

							TrailerNumberForm TrlNumberInst = new TrailerNumberForm();

							result = TrlNumberInst.ShowDialog();

							if(result == DialogResult.Cancel)
								break;
							else
							{
								LoadName.Text = TrlNumberInst.TrailerNumber;
								this.ZalbeRoToolBar.Buttons[0].Visible = true;
								this.ZalbeRoToolBar.Buttons[6].Visible = true;
								this.ZalbeRoToolBar.Buttons[8].Visible = true;

							}
						}
					}

					else if(SelectedHMList.Count == 0 )
					{
						if(LoadName.Text == "" || LoadName.Text != "")
						{
							// With an empty list the trailer dialog is shown directly. Cancelling
							// keeps any existing name and shows button 6 again. Accepting replaces
							// the name and clears FileFullPath, which detaches the new load from
							// any file opened before.
							TrailerNumberForm TrlNumberInst = new TrailerNumberForm();

							result = TrlNumberInst.ShowDialog();

							if(result == DialogResult.Cancel && LoadName.Text == "")
								break;
							else if(result == DialogResult.Cancel & LoadName.Text != "")
							{
								this.ZalbeRoToolBar.Buttons[6].Visible = true;
							}
							else
							{
								LoadName.Text = TrlNumberInst.TrailerNumber;
								this.FileFullPath = "";
								this.ZalbeRoToolBar.Buttons[0].Visible = true;
								this.ZalbeRoToolBar.Buttons[6].Visible = true;
								this.ZalbeRoToolBar.Buttons[8].Visible = true;
							}
						}
					}

					break;

				case 8:
					// Button 8 deletes the load's file only after the user confirms and only when
					// both FileFullPath and the load name are set. File.Delete and the reset share
					// one try block, so an exception skips the reset and its message is shown
					// instead.
					if(SelectedHMList.Count > 0 && LoadName.Text != "")
					{
						result = MessageBox.Show("Are you sure you want to permanently delete this load?", "warning!", MessageBoxButtons.YesNo,
							MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					
						if(result == DialogResult.Yes &&
							FileFullPath != "" &&
							LoadName.Text != "")
						{
							try
							{
								System.IO.File.Delete(FileFullPath);
								SelectedHMList.Clear();
								if(this.HMTreeView.Nodes.Count > 0)
									this.HMTreeView.Nodes.Clear();
								LoadName.Text = "";
								this.AlternatePlacardLabel.Text = "";
								this.ZalbeRoToolBar.Buttons[0].Visible = false;
								this.ZalbeRoToolBar.Buttons[1].Visible = false;
								this.ZalbeRoToolBar.Buttons[2].Visible = false;
								this.ZalbeRoToolBar.Buttons[3].Visible = false;
								this.ZalbeRoToolBar.Buttons[10].Visible = false;
								this.ZalbeRoToolBar.Buttons[6].Visible = true;
								this.ZalbeRoToolBar.Buttons[8].Visible = false;
								this.LoadPlacards();	
								this.GetMessages();

							}

							catch(Exception Exc)
							{
								MessageBox.Show(Exc.Message, "ERROR!", MessageBoxButtons.OK,
									MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
							}
						}
					}
					break;

				case 9:
					// Button 9 resets the page cursors and sets done to true before previewing, so
					// printing starts at the first placard with its image and header. Without this
					// reset, a second preview would start from the cursors left by the previous
					// print.
					PrintHMListIndex = 0;
					PrintPlacardIndex = 0;
					PrintWarningsIndex = 0;
					done = true;
					printPreviewDialog.Document = this.printDocument;
					this.printPreviewDialog.ShowDialog();
					break;

				case 10:
				{
					// Button 10 copies the GetDesc text of the selected root material to the
					// clipboard. Passing true keeps the data on the clipboard after the program
					// exits.
					if(HMTreeView.Focus())
					{
						//Retrieves the node that is selected
						TreeNode TN = HMTreeView.SelectedNode;
						int indexPosition = 0;

						//Checks if node has parent
						if(TN.Parent == null)
						{
							//Gets the index position of the node in the tree
							indexPosition = TN.Index;

							//Gets the selected HM object
							SelectedHM selectedHM = (SelectedHM)SelectedHMList[indexPosition];

							System.Windows.Forms.Clipboard.SetDataObject(GetDesc(selectedHM), true);	
					}
					}
					break;
					
				}
				case 11:
				{
					// Button 11 opens the manual with the browser path from getDefaultBrowser. Any
					// failure, including a missing registry entry, falls back to the howto dialog.
					try
					{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
						p.StartInfo.FileName = getDefaultBrowser();
					p.StartInfo.Arguments = @"http://www.zalbero.example/zalbero manual.pdf";
					p.Start();
					p.Close();
					}
					catch
					{
						howto instanceHow = new howto();
						instanceHow.ShowDialog();

					}
					break;

				}
				case 12:
				{
					bol bolInstance = new bol();
					// Button 12 passes SelectedHMList to the bol form.
					bolInstance.SetList = this.SelectedHMList;
					bolInstance.ShowDialog();
					// Mono's finalizer of an undisposed bol form lays out the close prompt it owned
					// with fonts already finalized, which aborts the program.
					bolInstance.Dispose();

					break;

				}

				case 13:
				{
					string webMessage = null;

					// Button 13 asks the web service whether a newer version exists and offers the
					// installer download. It then asks for a message. A non-null message gets a
					// question appended and can open the site. Any exception from the service
					// calls ends in the connection warning.
					try
					{
						PritaVia.validate.Service2 service = new PritaVia.validate.Service2();


						//check version starts here

						if(service.NewVersion("YOUR_SERVICE_USER","YOUR_SERVICE_PASSWORD","zalberoversion2008.txt",Application.ProductVersion)==true)
						{
							result = MessageBox.Show("New version available @ zalbero.example, click OK to download. A download dialog box will open, close zalbero, then continue on with the download process by clicking on \"Open\" or \"Run.\" The new version will replaced the current one on your computer", "zalbero", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1);

							if (result==DialogResult.OK)
							{
							try
							{
									System.Diagnostics.Process.Start(@"http://www.zalbero.example/zalbero_2008.msi");
						}
						
							catch
							{
									MessageBox.Show("File not accessible, try again later. E-mail info@zalbero.example if problem persists", "zalbero", MessageBoxButtons.OK,
										MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);

							}
						}	
						}
						else
							MessageBox.Show("No new version available");

						//version ends here

						//messages start here
						webMessage=	service.GetMessages("YOUR_SERVICE_USER","YOUR_SERVICE_PASSWORD","Version2008Message.txt",Application.ProductVersion);
						if(webMessage!=null)
						{
							webMessage=webMessage +" Would you like to go to www.zalbero.example now? click YES, otherwise NO to cancel.";

							result = MessageBox.Show(webMessage, "zalbero", MessageBoxButtons.YesNo,
								MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1);

							if (result==DialogResult.Yes)
							{
							try
							{
											System.Diagnostics.Process p = new System.Diagnostics.Process();
												p.StartInfo.FileName = getDefaultBrowser();
										p.StartInfo.Arguments = @"http://www.zalbero.example/";
											p.Start();
											p.Close();
									
								}
						
							catch
							{
								MessageBox.Show("Check your internet connection, could not open the web", "zalbero", MessageBoxButtons.OK,
										MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);

							}
						}
					
						}
					//messages end here
					}
				catch	
					{
						MessageBox.Show("Check your internet connection, could not open the web", "zalbero", MessageBoxButtons.OK,
							MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);
					}
					break;
				}

				case 14:
				{
					// Buttons 14 and 15 only show their dialogs.
					Help hInstance = new Help();
					hInstance.ShowDialog();
					break;

				}
				case 15:
				{
					BuyForm b = new BuyForm();
					b.ShowDialog();
					break;

				}


			}
		}

		/// <summary>
		/// Returns the browser executable taken from the command registered for HTTP under
		/// HKEY_CLASSES_ROOT. The command is lower-cased and stripped of quotes, and if it does not
		/// end in "exe", everything after the last ".exe" is cut. Example: "C:\App\Run.exe" -- "%1"
		/// becomes c:\app\run.exe -- %1 and then c:\app\run.exe. A missing key throws, and the
		/// finally block still closes any key that was opened.
		/// </summary>
		private string getDefaultBrowser()
		{
			string browser = string.Empty;
			Microsoft.Win32.RegistryKey key = null;

			try
			{
				//Reads the command that opens http links
				key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
				browser = key.GetValue(null).ToString().ToLower().Replace("\"", "");

				//Strips the arguments after the executable
				if(!browser.EndsWith("exe"))
					browser = browser.Substring(0, browser.LastIndexOf(".exe") + 4);
			}
			finally
			{
				if(key != null)
					key.Close();
			}

			return browser;
		}

		/// <summary>
		/// Draws one page: the embedded logo at the lower right, the load name at the top, then as
		/// much as PrintHMLoad fits. The handler is raised again for each page while HasMorePages
		/// is set, and it creates and disposes its font, brush, stream and bitmap on every call.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			//Draws the bmp on the document
			e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			printPreviewDialog.UseAntiAlias=true;

			Bitmap logoImg;
			string logoImgFile = "PritaVia.ZalbeRoLogoFinalPNG.png";
			System.Reflection.Assembly myAssembly = this.GetType().Assembly;
			System.IO.Stream myStream = myAssembly.GetManifestResourceStream(logoImgFile);

			logoImg= new Bitmap(myStream);
			// The logo's top-left corner is placed 100 units in from the right edge and 27 up from
			// the bottom of the default page bounds.
			e.Graphics.DrawImage(logoImg,printDocument.DefaultPageSettings.Bounds.Width-100, printDocument.DefaultPageSettings.Bounds.Height-27);

			// The full page height, not the margin bounds, is the limit that PrintHMLoad checks
			// against.
			float pageHeight = printDocument.DefaultPageSettings.Bounds.Height;

			//You may be asking what this is for. If there are no spaces between lines then the print looks bad.
			//For example space between the bmp and strings.
			float vSpace = 5;
			float hSpace = 10;
			float y = 0;

			System.Drawing.Font HeaderFont = new System.Drawing.Font("arial", 10);
			SolidBrush myBrush = new SolidBrush(Color.Black);

			//Load name header
			y+=HeaderFont.Height+20;
			// The name sits one header line height plus 20 below the top. The list starts vSpace
			// plus hSpace, 15 units, lower.
			e.Graphics.DrawString(LoadName.Text, HeaderFont, myBrush, hSpace, y);
			y+=vSpace+hSpace;
			//Prints the entire HMList
			this.PrintHMLoad(e.Graphics, HeaderFont, myBrush, pageHeight, y, vSpace, hSpace, e);

			myBrush.Dispose();
			HeaderFont.Dispose();
			myStream.Close();
			logoImg.Dispose();
		}
		
		/// <summary>
		/// Prints placards and then warnings, starting from the saved cursors, and sets
		/// e.HasMorePages and the cursors when a page fills. Each placard takes a band of 100 plus
		/// Hspace for its image and header, followed by one line per material with its description
		/// and its weight in Lbs. Warnings follow on the same page when the placard loop ends
		/// without returning.
		/// </summary>
		private void PrintHMLoad(System.Drawing.Graphics g, System.Drawing.Font HeaderFont, System.Drawing.Brush HeaderBrush, 
			float pageHeight, float Y, float Vspace, float Hspace, System.Drawing.Printing.PrintPageEventArgs e)
		{
			//Declarations
			SelectedHM tempHM;
			string PrintString = null;

			//Prints Placards
			if(this.g_PlacardList.Count > 0)
			{
				Placard tempPlacard;


				// The loop resumes at PrintPlacardIndex, which button 9 sets to 0 for the first
				// page.
				for(int i=PrintPlacardIndex; i<this.g_PlacardList.Count; i++)
				{
					//Gets placard from placard database
					tempPlacard = (Placard)g_PlacardList[i];
					
					// done is false only when the previous page broke after this placard's header
					// or partway through its material list. In that case the image and the
					// "Covers:" header were already printed, so the continuation page resumes with
					// the remaining materials only.
					if(done == true)
					{
						//Draws bitmap
						this.PrintPlacard(g, tempPlacard, Y);

						//Prints placard type
						PrintString = tempPlacard.s_ClassName + " Covers:";
						// Example: with Y at 31, the image is drawn at 31, the header at 71, and
						// the next line starts at 141.
						g.DrawString(PrintString, HeaderFont, HeaderBrush, 100 + Hspace, Y+40);
						Y+=100 + Hspace;

						// If the image band runs past the page bottom, the next page resumes this
						// placard at its first material, with done false so the image is not drawn
						// again.
						if(Y > pageHeight)
						{
							e.HasMorePages=true;
							PrintPlacardIndex = i;
							PrintHMListIndex = 0;
							done = false;
							return;
						}
					}
					// done is set back to true so the placards that follow print their images.
					done = true;
					
					if(tempPlacard.a_HmList.Count > 0)
					{
						// On a continued placard, j starts at the saved index so lines already
						// printed are not repeated. PrintHMListIndex is reset to 0 whenever the
						// next page starts on a new placard, and once a continued placard is done.
						for(int j=PrintHMListIndex; j<tempPlacard.a_HmList.Count; j++)
						{
							tempHM=(SelectedHM)tempPlacard.a_HmList[j];
							g.DrawString(this.GetDesc(tempHM)+ "  " +tempHM.Weight.ToString()+" Lbs",
								HeaderFont, HeaderBrush, 10, Y);
							Y+=HeaderFont.Height + Vspace;

							// A page break comes when fewer than 100 units would remain, which
							// leaves room at the bottom for the logo. If this was the placard's
							// last material, the next page starts at the following placard with
							// its image. Otherwise it resumes this placard at j+1.
							if(Y+100 > pageHeight)
							{
								e.HasMorePages=true;

								if(j+1 == tempPlacard.a_HmList.Count)
								{
									PrintPlacardIndex = i+1;
									PrintHMListIndex = 0;
									done = true;
								}
								else
								{
									PrintPlacardIndex = i;
									PrintHMListIndex = j+1;
									done = false;
								}

								return;

							}
						}
						PrintHMListIndex = 0;
					}

					if(Y > pageHeight)
						if(i+1 != g_PlacardList.Count)
						{
							e.HasMorePages=true;
							PrintPlacardIndex = i+1;
							PrintHMListIndex = 0;
							done = true;
						}
				}
			}
			//Prints warnings
			if(this.WarningsList.Count > 0)
			{
				string warningString = null;

				// Warnings resume at PrintWarningsIndex. On a break with warnings left,
				// PrintPlacardIndex is moved past the last placard so the next page prints only
				// warnings.
				for(int i=PrintWarningsIndex; i<WarningsList.Count; i++)
				{
					warningString = (string)WarningsList[i];

					g.DrawString(warningString, HeaderFont, HeaderBrush, 10, Y);
					Y+=HeaderFont.Height + Vspace;
					
					if(Y > pageHeight)
					{
						if(i+1!=this.WarningsList.Count)
						{
							PrintWarningsIndex=i+1;
							PrintPlacardIndex=this.g_PlacardList.Count;
							e.HasMorePages=true;
						}
						return;
					}
				}
			}
		}

		#region Print

		/// <summary>
		/// Chooses the embedded bitmap name from the placard's class ID and draws it through
		/// PrintSinglePlacard. For class 1 only divisions 1.4, 1.5 and 1.6 have an image, and other
		/// divisions or unmatched class IDs draw nothing. Most classes use the _WID variant when
		/// b_Marked is set.
		/// </summary>
		private void PrintPlacard(System.Drawing.Graphics g, Placard placard, float Y)
		{
			string explosiveDivision = null;
			
			if(placard.s_ClassID.StartsWith("1"))
			{
				// Substring(0, 3) requires at least three characters. For example, "1.4G" gives
				// "1.4".
				explosiveDivision = placard.s_ClassID.Substring(0, 3);
				switch(explosiveDivision)
				{
					case "1.4":
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.4", Y);
						return;
					}
				
					case "1.5":
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.5", Y);
						return;
					}
				
					case "1.6":
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.6", Y);
						return;
					}
				}
				return;
			}

			switch(placard.s_ClassID)
			{
					
				case "2":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXYGEN_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXYGEN", Y);

					return;
				}
				case "2.1":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS", Y);
					return;
				}
				case "2.2":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS", Y);
					return;
				}
				case "2.3":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_GAS_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_GAS", Y);
					return; 
				}
					
				case "3":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE", Y);
					return; 
				}
					
				case "4.1":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID", Y);
					return; 
				}
					
				case "4.2":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE", Y);
					return; 
				}
					
				case "4.3":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET", Y);
					return; 
				}
					
				case "5.1":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXIDIZER_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXIDIZER", Y);
					return; 
				}
					
				case "5.2":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE", Y);
					return; 
				}
					
				case "6.1":
				{
					// For class 6.1, whether s_PIH is null selects the PIH image or the POISON
					// image. b_Marked then picks the variant with the ID.
					if(placard.s_PIH != null && placard.b_Marked==false)
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "PIH", Y);
					}
					else if(placard.s_PIH != null && placard.b_Marked==true)
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "PIH_WID", Y);
					}
					else if(placard.s_PIH == null && placard.b_Marked==true)
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_WID", Y);
					}
					else if(placard.s_PIH == null && placard.b_Marked==false)
					{
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON", Y);
					}

					return; 
				}
					
				case "7":
				{
					// Class 7 and DANGEROUS use one image whatever b_Marked is, though
					// PrintSinglePlacard still adds the ID box when the placard is marked.
					this.PrintSinglePlacard(g, placard.a_HmList, placard, "RADIOACTIVE", Y);
					return; 
				}
					
				case "8":
				{
					if(placard.b_Marked)
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "CORROSIVE_WID", Y);
					else
						this.PrintSinglePlacard(g, placard.a_HmList, placard, "CORROSIVE", Y);
					return; 
				}
				case "DANGEROUS":
					this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS", Y);
					return; 
			}
		}
		
		/// <summary>
		/// Loads the named bitmap from the assembly's resources and draws it at x 10 and the given
		/// Y. For a marked placard, a white box and the ID are then drawn over the image.
		/// </summary>
		private void PrintSinglePlacard(System.Drawing.Graphics g, System.Collections.ArrayList HMList, Placard placard, string file, float Y)
		{
			Bitmap PImage;

			// Manifest resource names are prefixed with the default namespace. For example,
			// "FLAMMABLE_WID" becomes "PritaVia.FLAMMABLE_WID.bmp". A name that does not match an
			// embedded resource gives a null stream.
			string PlacardFile = "PritaVia.";
			PlacardFile = PlacardFile + file + ".bmp";

			System.Reflection.Assembly PlacardFileAssy = this.GetType().Assembly;
			System.IO.Stream myStream = PlacardFileAssy.GetManifestResourceStream(PlacardFile);

			// The bitmap is disposed before its stream is closed, because GDI+ needs a Bitmap's
			// source stream to stay open while the Bitmap is in use.
			PImage = new Bitmap(myStream);
			g.DrawImage(PImage, 10, Y);

			if(placard.b_Marked)
			{
				this.PrintDrawRectangle(g, Y);
				this.PrintDrawID(g, placard.s_ID, Y);
			}

			PImage.Dispose();
			myStream.Close();
		}

		/// <summary>
		/// Drops the first two characters of the ID before drawing, so "XY1234" prints "1234". The
		/// text goes at x 40, 46 below the image top, inside the box that PrintDrawRectangle fills
		/// from x 36, 42 below.
		/// </summary>
		private void PrintDrawID(System.Drawing.Graphics g, string ID, float Y)
		{
			string PrintID = ID.Remove(0, 2);

			System.Drawing.Font myfont = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
			SolidBrush myBrush = new SolidBrush(Color.Black);

			g.DrawString(PrintID, myfont, myBrush, 40, Y + 46);
			myfont.Dispose();
			myBrush.Dispose();
		}

		/// <summary>
		/// Changes only the position of the IDRect field, so its width and height come from
		/// wherever IDRect is set up. The white fill blanks that area of the image so the ID text
		/// can be read.
		/// </summary>
		private void PrintDrawRectangle(System.Drawing.Graphics g, float Y)
		{
			SolidBrush drawBrush = new SolidBrush(Color.White);

			IDRect.X = 36;
			IDRect.Y = (int)Y + 42;

			g.FillRectangle(drawBrush, IDRect);

			drawBrush.Dispose();
		}
		#endregion

	}
}
