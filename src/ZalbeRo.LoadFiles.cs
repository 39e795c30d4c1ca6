using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace PritaVia
{
  public partial class ZalbeRo : System.Windows.Forms.Form
  {
    private bool AutoSaveFile()
    {
      // Nothing is saved when no load name is set; the caller gets false just as for a failed
      // write.
      if(this.LoadName.Text != "")
      {
        try
        {
          // The extension goes on the file name only, so the displayed load name stays as it is.
          string autoName = this.LoadName.Text + ".ezh";
          // The path is relative, so the file lands in the process's current directory; false
          // means an existing file of that name is overwritten.
          StreamWriter mySave = new StreamWriter(autoName,false);
          try{WriteSaveFile(ref mySave);}
          finally{mySave.Close();}
          MessageBox.Show("Your current load has been saved","Message!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
        catch(Exception exp)
        {
          MessageBox.Show(exp.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
          return false;
        }
        return true;
      }
      else
      {
        return false;
      }        
    }//function::Auto save/////

    //Function helps set Filename from the saveFileDialog...  
    private string GetDialogLoadName(bool openDialog)
    {
      string tempName= null;
      char[] nameSeparators={'.','\\','/'};
      string[] nameParts = null;

      //0==openFileDialog
      if(openDialog == true)
      {
        tempName = this.openFileDialog.FileName;
      }
      //1==saveFileDialog
      if(openDialog == false)
      {
        tempName = this.saveFileDialog.FileName;
      }

      // Splitting on '.', '\\' and '/' and taking the second-to-last piece yields the bare name
      // only when the file name holds a single dot. Example: "C:\\loads\\trip.ezh" splits to
      // {"C:","loads","trip","ezh"}, giving "trip"; "trip.v2.ezh" would give "v2".
      nameParts = tempName.Split(nameSeparators);
      // Fewer than two pieces means there was no separator at all, and an empty name is returned.
      if(nameParts.Length >= 2)
      {
        tempName = nameParts[nameParts.Length-2];
        return tempName;
      }//end if
      else
      {return("");}
    }//end set filename function///////

    private bool SaveFile()
    {
      // An empty load is refused before any dialog is shown.
      if(SelectedHMList.Count > 0)
      {

        this.saveFileDialog.Filter = "ezh files|*.ezh";
        this.saveFileDialog.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        this.saveFileDialog.RestoreDirectory = true;
        this.saveFileDialog.FileName = this.LoadName.Text;
        // This stores the proposed name before the dialog runs; it is overwritten with the chosen
        // full path only after a successful save, and put back when the dialog is cancelled.
        string lastPath = FileFullPath;
        FileFullPath = saveFileDialog.FileName;

        DialogResult res = saveFileDialog.ShowDialog();
        //canceled
        if(res == DialogResult.Cancel)
        {
          FileFullPath = lastPath;
          return false;
        }
        else
        {
          // Unlike AutoSaveFile, a write failure here is not caught and propagates to the caller.
          if(saveFileDialog.FileName != "")
          {
              //save operation
              StreamWriter mySave = new StreamWriter(saveFileDialog.FileName,false);
              try{WriteSaveFile(ref mySave);}
              finally{mySave.Close();}
              //Set name of File
              this.LoadName.Text = GetDialogLoadName(false);
              //Set file path name for removal
              this.FileFullPath = saveFileDialog.FileName;
              return true;
          }//end if
          return false;
        }//end if:: user canceled              
      }//end if::::: no items selected to ship nothing to save...
      MessageBox.Show("Can't save, empty or no load","Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
      return false;
    }//end SaveFile Function//////

    private void WriteSaveFile(ref StreamWriter str)
    {
      string temp = null;

      for(int v=0; v< SelectedHMList.Count; v++)
      {
        // Reset per record so each material becomes one line; appending to null starts from an
        // empty string.
        temp = null;
        SelectedHM TempSelectedHM = (SelectedHM)SelectedHMList[v];
        HM tempHM = TempSelectedHM.Hm;

        // Field order here is the file format: OpenFile and OpenLoadFileArgument read fields back
        // by fixed index 0..25, so adding, removing or reordering a field must change all three
        // together.
        temp += tempHM.Symbols + "|";
        temp += tempHM.ShippingName + "|";
        temp += tempHM.ClassID + "|";
        temp += tempHM.ID + "|";
        temp += tempHM.PG + "|";
        temp += tempHM.Label + "|";
        temp += tempHM.Provisions + "|";

        temp += TempSelectedHM.ClassName + "|";
        if(TempSelectedHM.Bulk){ temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.RQ){ temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.LastContained){ temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.MarinePollutant){ temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.LimitedQuantity){ temp += "true|";}
        else{temp += "false|";}

        // Weight is written with the current culture's format and read back with Double.Parse in
        // the current culture, so a file moved between cultures with different decimal separators
        // may fail to parse.
        temp += TempSelectedHM.Weight.ToString() + "|";

        // A null PIH is written as an empty field so the record still has 26 fields; on reading it
        // comes back as null.
        if(TempSelectedHM.PIH == null){ temp += "|";}
        else{temp += TempSelectedHM.PIH + "|";}

        if(TempSelectedHM.IsFivePIH){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.DWW){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Table1){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Liquid){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Toxic){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Poison){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.SecondaryPoison){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.MixtureOrSolution){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Cyan){temp += "true|";}
        else{temp += "false|";}
        if(TempSelectedHM.Acid){temp += "true|";}
        else{temp += "false|";}
        // The last field has no trailing separator; adding one would make readers see 27 fields
        // and refuse the file.
        if(TempSelectedHM.Water){temp += "true";}
        else{temp += "false";}

        str.WriteLine(temp);
      }//end for loop:::::::::
    }//end WriteSaveFile/////////
    
    private bool OpenFile()
    {
      string symbols=null;
      string shippingName=null;
      string classID=null;
      string ID=null;
      string PG=null;
      string label=null;
      string provisions=null;
      string className=null;
      bool Bulk=false;
      bool RQ=false;
      bool LastContained=false;
      bool MarinePollutant=false;
      bool LimitedQuantity=false;
      double weight =0;
      string PIH =null;
      bool isFivePIH=false;
      bool DWW=false;
      bool Table1=false;
      bool Liquid=false;
      bool Toxic=false;
      bool Poison=false;
      bool SecondaryPoison=false;
      bool MixtureOrSolution=false;
      bool Cyan=false;
      bool Acid=false;
      bool Water=false;

      ArrayList listOfSubs = new ArrayList();

      openFileDialog.Filter="ezh files|*.ezh";
      openFileDialog.RestoreDirectory= true;

      DialogResult res = openFileDialog.ShowDialog();
      if( res == DialogResult.Cancel)
      {
        return false;
      }

      // The tree and SelectedHMList are cleared before reading, so a rejected or failing file
      // leaves the user with an empty load, not the previous one.
      if(openFileDialog.FileName != "")
      {
        if(this.HMTreeView.Nodes.Count >0)
        {
          this.HMTreeView.Nodes.Clear();
        }
        this.SelectedHMList.Clear();
        string temp = null;
        string[] tempArray = null;  

        //open file
        StreamReader myOpen = new StreamReader(openFileDialog.FileName);       
     
        // Each line is one selected material; an empty file yields an empty load that still counts
        // as opened.
        while((temp = myOpen.ReadLine()) != null)
        {
          //parses line into parts separated by |
          tempArray = null;
          tempArray = temp.Split('|');
          // Each record must split into exactly 26 fields, the count WriteSaveFile writes (25
          // separators). Any other count rejects the whole file, and records already read are
          // cleared so no partial load remains in SelectedHMList or the tree.
          if(tempArray.Length != 26)
          {
            MessageBox.Show("CANNOT OPEN FILE","ERROR!",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            //clear SelectedHMList
            SelectedHMList.Clear();
            this.HMTreeView.Nodes.Clear();
            //close file
            myOpen.Close();
            return false;
          }
          symbols = tempArray[0].Trim();
          shippingName = tempArray[1].Trim();
          classID = tempArray[2].Trim();
          ID = tempArray[3].Trim();
          PG = tempArray[4].Trim();
          label = tempArray[5].Trim();
          provisions = tempArray[6].Trim();
          className = tempArray[7].Trim();

          temp = tempArray[8].Trim();
          if(temp == "true")
          {Bulk=true;}
          else
          {Bulk=false;}
          temp = tempArray[9].Trim();
          if(temp == "true")
          {RQ=true;}
          else
          {RQ=false;}
          temp = tempArray[10].Trim();
          if(temp == "true")
          {LastContained=true;}
          else
          {LastContained=false;}
          temp = tempArray[11].Trim();
          if(temp == "true")
          {MarinePollutant=true;}
          else
          {MarinePollutant=false;}
          temp = tempArray[12].Trim();
          if(temp == "true")
          {LimitedQuantity=true;}
          else
          {LimitedQuantity=false;}

          // A weight field that is not a number throws here, outside any handler, leaving a partly
          // filled load; the reader is closed first.
          try{weight = Double.Parse(tempArray[13].Trim());}
          catch{myOpen.Close(); throw;}
          
          PIH = tempArray[14].Trim();
          if(PIH == ""){PIH = null;}

          temp = tempArray[15].Trim();
          if(temp == "true")
          {isFivePIH=true;}
          else
          {isFivePIH=false;}

          temp = tempArray[16].Trim();
          if(temp == "true")
          {DWW=true;}
          else
          {DWW=false;}

          temp = tempArray[17].Trim();
          if(temp == "true")
          {Table1=true;}
          else
          {Table1=false;}

          temp = tempArray[18].Trim();
          if(temp == "true")
          {Liquid=true;}
          else
          {Liquid=false;}

          temp = tempArray[19].Trim();
          if(temp == "true")
          {Toxic=true;}
          else
          {Toxic=false;}

          temp = tempArray[20].Trim();
          if(temp == "true")
          {Poison=true;}
          else
          {Poison=false;}

          temp = tempArray[21].Trim();
          if(temp == "true")
          {SecondaryPoison=true;}
          else
          {SecondaryPoison=false;}

          temp = tempArray[22].Trim();
          if(temp == "true")
          {MixtureOrSolution=true;}
          else
          {MixtureOrSolution=false;}

          temp = tempArray[23].Trim();
          if(temp == "true")
          {Cyan=true;}
          else
          {Cyan=false;}

          temp = tempArray[24].Trim();
          if(temp == "true")
          {Acid=true;}
          else
          {Acid=false;}

          temp = tempArray[25].Trim();
          if(temp == "true")
          {Water=true;}
          else
          {Water=false;}

          HM tempHM = new HM(symbols,shippingName,classID,ID,PG,label,provisions);
          // Substance lists are not stored in the file; they are rebuilt from the material on
          // every load.
          listOfSubs = GetListOfSubs(tempHM);

          SelectedHM tempSelectedHM = new SelectedHM(tempHM,className,Bulk,RQ,LastContained,MarinePollutant,LimitedQuantity,weight,PIH,isFivePIH,DWW,Table1,listOfSubs,Liquid,Toxic,Poison,SecondaryPoison,MixtureOrSolution,Acid,Cyan, Water);
          //add to HMList          
          SelectedHMList.Add(tempSelectedHM);
          //add to treeview
          AddToHMTreeView(tempSelectedHM);
          
        }//end while loop:::::
        
        //set loadname
        this.LoadName.Enabled = true;
        // OpenFile takes the load name from the dialog path via GetDialogLoadName; OpenLoadFileArgument
        // below parses its own path instead.
        this.LoadName.Text = GetDialogLoadName(true);
        FileFullPath = this.openFileDialog.FileName;

        //close file
        myOpen.Close();
        return true;
      }//FileName != "" if

      return false;
    }//end OpenFile///////

    /// <summary>
    /// Same record format and rejection rules as OpenFile, but the path comes from the caller
    /// rather than a dialog.
    /// </summary>
    private bool OpenLoadFileArgument(string file)
    {
      string[] pathParts = null;
      string[] nameParts = null;

      string symbols=null;
      string shippingName=null;
      string classID=null;
      string ID=null;
      string PG=null;
      string label=null;
      string provisions=null;
      string className=null;
      bool Bulk=false;
      bool RQ=false;
      bool LastContained=false;
      bool MarinePollutant=false;
      bool LimitedQuantity=false;
      double weight =0;
      string PIH =null;
      bool isFivePIH=false;
      bool DWW=false;
      bool Table1=false;
      bool Liquid=false;
      bool Toxic=false;
      bool Poison=false;
      bool SecondaryPoison=false;
      bool MixtureOrSolution=false;
      bool Cyan=false;
      bool Acid=false;
      bool Water=false;

      ArrayList listOfSubs = new ArrayList();

      if(file != "" && file != null)
      {
        if(this.HMTreeView.Nodes.Count >0)
        {
          this.HMTreeView.Nodes.Clear();
        }
        this.SelectedHMList.Clear();
        string temp = null;
        string[] tempArray = null;  

        //open file
        StreamReader myOpen = new StreamReader(file);       
     
        while((temp = myOpen.ReadLine()) != null)
        {
          //parses line into parts separated by |
          tempArray = null;
          tempArray = temp.Split('|');
          if(tempArray.Length != 26)
          {
            MessageBox.Show("CANNOT OPEN FILE","ERROR!",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            //clear SelectedHMList
            SelectedHMList.Clear();
            this.HMTreeView.Nodes.Clear();
            //close file
            myOpen.Close();
            return false;
          }
          symbols = tempArray[0].Trim();
          shippingName = tempArray[1].Trim();
          classID = tempArray[2].Trim();
          ID = tempArray[3].Trim();
          PG = tempArray[4].Trim();
          label = tempArray[5].Trim();
          provisions = tempArray[6].Trim();
          className = tempArray[7].Trim();

          temp = tempArray[8].Trim();
          if(temp == "true")
            {Bulk=true;}
          else
            {Bulk=false;}
          temp = tempArray[9].Trim();
          if(temp == "true")
            {RQ=true;}
          else
            {RQ=false;}
          temp = tempArray[10].Trim();
          if(temp == "true")
            {LastContained=true;}
          else
            {LastContained=false;}
          temp = tempArray[11].Trim();
          if(temp == "true")
            {MarinePollutant=true;}
          else
            {MarinePollutant=false;}
          temp = tempArray[12].Trim();
          if(temp == "true")
            {LimitedQuantity=true;}
          else
            {LimitedQuantity=false;}

          try{weight = Double.Parse(tempArray[13].Trim());}
          catch{myOpen.Close(); throw;}
          PIH = tempArray[14].Trim();
          if(PIH == ""){PIH = null;}

          temp = tempArray[15].Trim();
          if(temp == "true")
            {isFivePIH=true;}
          else
            {isFivePIH=false;}

          temp = tempArray[16].Trim();
          if(temp == "true")
            {DWW=true;}
          else
            {DWW=false;}

          temp = tempArray[17].Trim();
          if(temp == "true")
            {Table1=true;}
          else
            {Table1=false;}

          temp = tempArray[18].Trim();
          if(temp == "true")
            {Liquid=true;}
          else
            {Liquid=false;}

          temp = tempArray[19].Trim();
          if(temp == "true")
            {Toxic=true;}
          else
            {Toxic=false;}

          temp = tempArray[20].Trim();
          if(temp == "true")
            {Poison=true;}
          else
            {Poison=false;}

          temp = tempArray[21].Trim();
          if(temp == "true")
            {SecondaryPoison=true;}
          else
            {SecondaryPoison=false;}

          temp = tempArray[22].Trim();
          if(temp == "true")
            {MixtureOrSolution=true;}
          else
            {MixtureOrSolution=false;}

          temp = tempArray[23].Trim();
          if(temp == "true")
            {Cyan=true;}
          else
            {Cyan=false;}

          temp = tempArray[24].Trim();
          if(temp == "true")
            {Acid=true;}
          else
            {Acid=false;}

          temp = tempArray[25].Trim();
          if(temp == "true")
            {Water=true;}
          else
            {Water=false;}

          HM tempHM = new HM(symbols,shippingName,classID,ID,PG,label,provisions);
          listOfSubs = GetListOfSubs(tempHM);

          SelectedHM tempSelectedHM = new SelectedHM(tempHM,className,Bulk,RQ,LastContained,MarinePollutant,LimitedQuantity,weight,PIH,isFivePIH,DWW,Table1,listOfSubs,Liquid,Toxic,Poison,SecondaryPoison,MixtureOrSolution,Acid,Cyan,Water);

          SelectedHMList.Add(tempSelectedHM);
          AddToHMTreeView(tempSelectedHM);
        }//end while loop:::::
        
        //set loadname
        this.LoadName.Enabled = true;
        // The load name is set only when the path has a directory part and the file name has
        // exactly one dot; otherwise the previous LoadName text is kept.
        pathParts = file.Split('\\','/');
        if(pathParts.Length > 1)
        {
          nameParts = pathParts[pathParts.Length-1].Split('.');
      
          if(nameParts.Length ==2)
          {
            this.LoadName.Text = nameParts[0];
          }
        }
        FileFullPath = file;

        //close file
        myOpen.Close();
        return true;
      }//FileName != "" if
      return false;
    }//end OpenLoadFileArgument/////

    private void BOL()
    {
    }//End BOL

    private void LoadWarningList()
    {
      string temp = null;
      
      //clear warning list
      WarningsList.Clear();

      // With an empty load, WarningsList is cleared but WarningsTextBox is left unchanged.
      if(SelectedHMList.Count>0)
      {	
        // These two reminders are always listed first whenever the load is not empty.
        WarningsList.Add("DID YOU LOCK YOUR TRAILER(S)?");
        WarningsList.Add("STOP AT RAIL ROAD CROSSINGS");
        if(this.MSGAndWARNINGLIST.Count > 0)
        {
          for(int d=0; d < MSGAndWARNINGLIST.Count; d++)
          {
            temp = (string)MSGAndWARNINGLIST[d];
            AddToWarningsList(temp);
          }//end for loop::::
        }//end if:::
        
        //check for poison AND segregation
        ArrayList tempSelectedHMList = new ArrayList();
        // Segregation is checked pairwise by feeding each material against those already accepted;
        // a material that fails is left out of the comparison list, so later materials are not
        // checked against it. A single material needs no check.
        if(SelectedHMList.Count > 1)
        {
          for(int i=0; i < SelectedHMList.Count; i++)
          {
            SelectedHM newHM = (SelectedHM)SelectedHMList[i];
            if(!Segregate(newHM.Hm,tempSelectedHMList,newHM.Liquid))
            {
              tempSelectedHMList.Add(newHM);
            }
          }//end for loop:::::
        }//end if:::::

        // The poison warning is added at most once, however many poisonous materials are loaded.
        for(int j=0;j<SelectedHMList.Count;j++)
        {
          SelectedHM newHM = (SelectedHM)SelectedHMList[j];
          if(IsPoison(newHM))
          {
            AddToWarningsList("POISON!! DO NOT LOAD WITH FOOD.");
            break;
          }//end if:::::
        }//end for loop:::::::::

        string tempWarning=null;
        string w = null;
        if(WarningsList.Count>0)
        {
          for(int k=0;k<WarningsList.Count; k++)
          {
            w = (string)WarningsList[k];
            tempWarning+="* ";
            tempWarning+=w;
            tempWarning+="\r\n";
            tempWarning+="\r\n";
          }//end for loop::::
          this.WarningsTextBox.Text = tempWarning;
        }//end if::::
        if(WarningsList.Count == 0)
        {
          this.WarningsTextBox.Text = "NO WARNINGS";
        }//end if:::
      }//end lenth count if statement
    }//end WarningsList...
             
    /// <summary>
    /// These helpers return whatever the dialog holds after it closes, including when the user
    /// dismisses it.
    /// </summary>
    private string GetPoisonZoneFromUser()
    {
      SelectZoneDialogBox selectZoneDBox = new SelectZoneDialogBox();
      selectZoneDBox.SetZoneList = PoisonZoneList;
      selectZoneDBox.ShowDialog();
      return(selectZoneDBox.GetZone);
    }//end GetPoisonZone

    private string GetClassIDFromUser()
    {
      SelectClassIDDialogBox selectClassIDDBox = new SelectClassIDDialogBox();
      selectClassIDDBox.SetClassIDList = ClassList;
      selectClassIDDBox.ShowDialog();
      return(selectClassIDDBox.GetClassID);
    }//end GetClassIDFromUser

    private string GetPGFromUser()
    {
      SelectPGDialogBox selectPGDBox = new SelectPGDialogBox();
      selectPGDBox.SetPGList = PGList;
      selectPGDBox.ShowDialog();
      return(selectPGDBox.GetPG);
    }//end GetPGFromUser///

    private string GetProperNameFromUser()
    {
      SelectProperNameDialogBox selectProperNameDBox = new SelectProperNameDialogBox();
      selectProperNameDBox.SetProperNameList = ProperNameList;
      selectProperNameDBox.ShowDialog();
      return selectProperNameDBox.GetProper;
    }//end GetProperNameFromUser////
 
    private string GetStateFromUser()
    {
      SelectSolidOrLiquidDialogBox selectStateDBox = new SelectSolidOrLiquidDialogBox();
      selectStateDBox.ShowDialog();
      return selectStateDBox.GetState;
    }//end GetStateFromUser///

    //deletes hm from SelectedHMList - not from treeview
    private void DeleteFromSelectedHMList(int index)
    {
      this.SelectedHMList.RemoveAt(index);
    }//end DeleteFromSelectedHMList

    private void HMTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      //Don't display Any Buttons
      this.ZalbeRoToolBar.Buttons[1].Visible = false;
      this.ZalbeRoToolBar.Buttons[2].Visible = false;
      this.ZalbeRoToolBar.Buttons[3].Visible = false;
      this.ZalbeRoToolBar.Buttons[10].Visible = false;

      //find out which are the parent and leaf nodes or special provisions parent
      // A null selection throws inside the try, and the empty catch leaves all buttons hidden.
      TreeNode tempNode = this.HMTreeView.SelectedNode;

      try
      {
        //if parent of a root node := Display Delete and MSG button
        if(tempNode.Parent == null)
        {
          this.ZalbeRoToolBar.Buttons[1].Visible = true;
          this.ZalbeRoToolBar.Buttons[2].Visible = false;
          this.ZalbeRoToolBar.Buttons[3].Visible = true;
          this.ZalbeRoToolBar.Buttons[10].Visible = true;
        }//end if statement::::

        else if(tempNode.Parent.Text == "Special Provisions")
        {
          this.ZalbeRoToolBar.Buttons[3].Visible = false;
          this.ZalbeRoToolBar.Buttons[10].Visible = false;

          this.ZalbeRoToolBar.Buttons[2].Visible = false;
          //allow for special provisions to have info button
          this.ZalbeRoToolBar.Buttons[3].Visible = true;
          this.ZalbeRoToolBar.Buttons[10].Visible = false;
        }//end special provisions if statement///

        else if(tempNode.Parent.Text == "Symbols")
        {
          this.ZalbeRoToolBar.Buttons[3].Visible = false;
          this.ZalbeRoToolBar.Buttons[10].Visible = false;

          this.ZalbeRoToolBar.Buttons[2].Visible = false;
          //allow for symbosl to have info button
          this.ZalbeRoToolBar.Buttons[3].Visible = true;
          this.ZalbeRoToolBar.Buttons[10].Visible = false;
        }//end symbols if statemnet///

        else if(tempNode.Parent.Text == "Weight")
        {
          this.ZalbeRoToolBar.Buttons[3].Visible = false;
          this.ZalbeRoToolBar.Buttons[10].Visible = false;
          this.ZalbeRoToolBar.Buttons[2].Visible = true;
        }//end weight if statement///
              
      }//end try//////////
      catch
      {}
    }//end HMTreeView_AfterSelect///

    
    private void HMTreeView_Leave(object sender, System.EventArgs e)
    {
      // On Mono a press on the toolbar gives it the focus; hiding the buttons then would move the pressed one.
      if(this.ActiveControl == this.ZalbeRoToolBar)
        return;
      this.ZalbeRoToolBar.Buttons[3].Visible = false;
      this.ZalbeRoToolBar.Buttons[10].Visible = false;
      this.ZalbeRoToolBar.Buttons[1].Visible = false;
    }//end HMTreeView.LostFocus////////

    //adds HM to SelectedHMList
    private bool AddToSelectedHMList(HM hm)
    {
      // Class 6.2 is refused before any question is asked or warning raised.
      if(hm.ClassID == "6.2")
      {
        MessageBox.Show("zalbero does not handle 6.2 material","zalbero",MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }
      //Liquid or a solid class 8
      bool autoSetLiquid = false;
      DialogResult myRes;

      bool answer = false;
      //GENERATE WARNING CHECK
      WarningsList.Clear();

      //if user already selected NONE and YES or YES and NONE from DialogBox
      if((IsCorrosive(hm)) && (IsLiquid(hm)))
      {
        autoSetLiquid = true;
      }//end if
          //if user already selected NONE and NONE from DialogBox for solid.
      else if((IsCorrosive(hm)) && (IsSolid(hm)))
      {
        autoSetLiquid = false;
      }//end else if:::::
      else if((IsCorrosive(hm)) && (!IsLiquid(hm)) && (!IsSolid(hm)))
      {
        myRes = MessageBox.Show("Is It a Liquid","ZalbeRo",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
        if(myRes == DialogResult.Yes)
        {
          autoSetLiquid = true;
        }//end if
        else
        {
          autoSetLiquid = false;
        }
        // When the corrosive question was already asked, the poison PIH question below is skipped
        // so the user is asked about state at most once.
        answer = true;
      }//end else if::::
      // Class 3 is always treated as liquid, overriding the corrosive answer.
      if(hm.ClassID == "3")
      {
        autoSetLiquid = true;
      }//end if

      if(!answer)
      {
        if((IsPoison(hm)) && (IsLiquid(hm)) && (hm.PG == "I") && (IsPIH(hm.Provisions) == "1"))
        {
          autoSetLiquid = true;
        }//end if
        else if((IsPoison(hm)) && (IsSolid(hm)) && (hm.PG == "I") && (IsPIH(hm.Provisions) == "1"))
        {
          autoSetLiquid = false;
        }//end else if:::::
        else if((IsPoison(hm)) && (!IsSolid(hm)) && (!IsLiquid(hm)) && (hm.PG == "I") && (IsPIH(hm.Provisions) == "1"))
        {
          myRes = MessageBox.Show("Is It a Liquid","ZalbeRo",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
          if(myRes == DialogResult.Yes)
          {
            autoSetLiquid = true;
          }//end if
          else
          {
            autoSetLiquid = false;
          }
        }//end else if:::::
      }//end if

      //check for segregation
      if(!Segregate(hm,SelectedHMList,autoSetLiquid))
      {
        if(WarningsList.Count > 0)
        {
          for(int i=0; i< WarningsList.Count; i++)
          {
            string tempWarning = (string)WarningsList[i];
            MessageBox.Show(tempWarning,"Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
          }//end for loop:::::::
        }//end if:::::::::
        
        bool isPIH = false;
        double weight = 0;
        bool Bulk = false;
        bool RQ = false;
        bool LastContained = false;
        bool MarinePollutant = false;
        bool LimitedQuantity = false;

        string PIH = null;
        bool FivePIH = false;
        bool DWW = false;
        bool Cyan = false;
        bool Acid = false;

        string temp = null;

        bool tab1 =false;
        bool Toxic=false;
        bool Pois = false;
        bool SecPoison = false;
        bool MixtureSolution = false;
        bool Water = false;

        ArrayList listOfSubs = new ArrayList();

        PIH = IsPIH(hm.Provisions);

        if(PIH == "5")
        {
          myRes = MessageBox.Show("Is It a PIH?","PIH",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
          if(myRes == DialogResult.Yes)
          {
            FivePIH = true;
          }
        }//end PIH  == 5///

        AdditionalInfo AddInfo = new AdditionalInfo();
        //Set so addinfo knows what class it is!!!
        AddInfo.SetHM = hm;

        // Provision codes 1,2,3,4,6 and 13 mark the material as PIH outright; code 5 does so only
        // when the user answers yes.
        if(PIH== "1" || PIH == "2" || PIH == "3" || PIH == "4" || PIH == "6" ||PIH =="13" || FivePIH == true)
        {
          isPIH = true;
        }

        temp = IsToxicOrPoison(hm.ShippingName);
        if(temp == null)
        {
          Toxic = false;
          Pois = false;
        }
        else if(temp == "toxic")
        {Toxic = true;}
        else if(temp == "poison")
        {Pois = true;}
        temp = IsSecondaryPoison(hm);
        if(temp == null)
        {SecPoison = false;}
        else{SecPoison = true;}

        if(HasCyan(hm.ShippingName))
        {Cyan = true;}

        if(HasAcid(hm.ShippingName))
        {Acid = true;}


        /////send values thru addInfo
        AddInfo.SetPIH = isPIH; //true if ("pih" = poison or 5)
        AddInfo.SetTableI = IsTable1(hm);

        AddInfo.ShowDialog();
        Bulk = AddInfo.GetBulk;
        RQ = AddInfo.GetRQ;
        LastContained = AddInfo.GetLastContained;
        MarinePollutant = AddInfo.GetMarinePollutant;
        LimitedQuantity = AddInfo.GetLimitedQuantity;
        Water = AddInfo.GetWater;

        // The additional-info dialog result is read after its values are taken; its values are
        // used for the messages even when the dialog is cancelled, but the material is added only
        // on OK.
        DialogResult res = AddInfo.DialogResult;

        if(hm.ClassID.ToUpper() == "COMB LIQ")
        {
          MessageBox.Show(_172_202_a_2_ii,"Message",MessageBoxButtons.OK, MessageBoxIcon.Information);
          MSGAndWARNINGLIST.Add(_172_202_a_2_ii);
          // Either RQ or marine pollutant triggers this second message; the water message is only
          // shown, not stored in MSGAndWARNINGLIST.
          if(RQ || MarinePollutant)
          {
            MessageBox.Show(_173_150_f_2,"Message",MessageBoxButtons.OK, MessageBoxIcon.Information);
            MSGAndWARNINGLIST.Add(_173_150_f_2);
          }
          if(Water)
          {
            MessageBox.Show(_173_150_f,"Message",MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }

        if(Water)
        {
          string tempString = null;
          ArrayList tempList = GetListOfAllSubs(hm);
          if(tempList.Count >0)
          {
            for(int h=0; h<tempList.Count; h++)
            {
              tempString=(string)tempList[h];
              tempString = tempString.Trim();
              // One message is shown at most, for the first substance entry equal to "3".
              if(tempString == "3")
              {
                MessageBox.Show(_172_203_i,"Message",MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
              }//end  if
            }  //end for
          }//end count if
        }//end if
        if(Bulk)
        {
          if(MarinePollutant)
          {
            MessageBox.Show(_172_322_b_1_2,"Message",MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }

        if(res == DialogResult.OK)
        {
          //if no value from bulk non bulk then get weight
          WeightBulk nonBulk = new WeightBulk();
          nonBulk.ShowDialog();
          //if ok add hm to SelectedList with the extra info
          weight = nonBulk.GetWeight;
          //if yes or no(end weight and units = 0) 
          res = nonBulk.DialogResult;

          // Cancelling the weight dialog is the only path past the 6.2 check that returns false.
          if(res == DialogResult.Cancel)
          {
            return false;
          }
          // A material is added only with a positive weight or when bulk; a zero weight on
          // non-bulk is dropped silently while the method still returns true.
          if(((weight > 0) && (weight != 0))||(Bulk))
          {
            DWW = IsSecondaryDWW(hm);
            tab1 = IsTable1(hm);
            listOfSubs = GetListOfSubs(hm);
            if(listOfSubs.Count >0)
            {MixtureSolution=true;}
            SelectedHM tempSelectedHM = new SelectedHM(hm,GetClassName(hm),Bulk,RQ,LastContained,MarinePollutant,LimitedQuantity,weight,PIH,FivePIH,DWW,tab1,listOfSubs,
            autoSetLiquid,Toxic,Pois,SecPoison,MixtureSolution,Acid, Cyan, Water);

            if(IsPoison(tempSelectedHM))
            {
              MessageBox.Show("POISON!! DO NOT LOAD WITH FOOD.","Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            //add to HMList          
            SelectedHMList.Add(tempSelectedHM);
            //add to treeview
            AddToHMTreeView(tempSelectedHM);
            autoSetLiquid=false;
          }//end if::::::
        }//end DiaglogResult == OK if::::                
      }//end segregation if
      else
      {
        // When segregation fails, the stored messages are shown as errors and the material is not
        // added, yet true is still returned.
        if(WarningsList.Count > 0)
        {
          for(int j=0; j < WarningsList.Count; j++)
          {
            string temp = (string)WarningsList[j];
            MessageBox.Show(temp,"Error!",MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }//end for loop:::::::
        }//end if:::::::
      }//end else:::::

      //clear WarningsList
      WarningsList.Clear();
      return true;
    }//end AddToHMList///////
  }//end class ZalbeRo/////
}//end namespace//
