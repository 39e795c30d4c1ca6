/*
 * Holds the form's logic for narrowing a list of candidate hazardous material entries by asking
 * the user questions, for checking one material against the already selected ones for loading
 * incompatibility and separation, and for the placard paint handler. Filter cuts its candidate
 * list step by step: packing group, poison zone, class, a PIH yes/no question, proper shipping
 * name, then solid or liquid. It stops as soon as one entry is left. Segregate turns class labels
 * into indices with ClassToIndex and looks them up in SegregationTable. For explosive pairings it
 * goes on through GetCompatibilityGroup and ClassToIndexX into ExplosiveSegTable. Every finding
 * goes through AddToWarningsList into the shared WarningsList, which skips duplicates regardless
 * of case.
 */
namespace PritaVia
{
    using PritaVia.Classes;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ZalbeRo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a fixed series of narrowing steps and returns at the first point where exactly one
        /// candidate is left. Each step is skipped when the candidates already agree on that
        /// property. The result can still hold several entries, or none, when the steps run out.
        /// </summary>
        public System.Collections.ArrayList Filter(System.Collections.ArrayList candidates)
        {
            // candidates is the caller's list object, so the RemoveAt calls further down shrink the
            // caller's list as well.
            //First, if there is only one product, return that product. 
            if (candidates.Count == 1)
            {
                // A single candidate needs no questions, so the user is never prompted.
                return candidates;
            }
            //Second, check the PG's. 
            if (!PGSame(candidates))
            {
                // PGList is set from the current candidates right before the prompt. Every later
                // step uses the same order: fill the list field, then ask, then filter with
                // GetFullHM.
                PGList = this.GetPGList(candidates);

                candidates = this.GetFullHM("pg", this.GetPGFromUser(), candidates);
                // A PG answer that matches exactly one entry ends the search here, and no further
                // questions are asked.
                if (candidates.Count == 1)
                {
                    return candidates;
                }
            }
            //Third, check the PIH's.
            if (AllHmPIH(candidates))
            {
                // This zone step runs only when every remaining candidate is a PIH. Mixed lists
                // are handled further down by the yes/no question.
                PoisonZoneList = GetPoisonZoneList(candidates);
                candidates = this.GetFullHM("zone", this.GetPoisonZoneFromUser(), candidates);
                if (candidates.Count == 1)
                {
                    return candidates;
                }
            }
            //Third, check the classes. 
            if (!SameClass(candidates))
            {
                // The class list is rebuilt from whatever survived the PG and zone steps, so it
                // offers only classes still present.
                ClassList = GetClassList(candidates);
                candidates = this.GetFullHM("classID", this.GetClassIDFromUser(), candidates);
                if (candidates.Count == 1)
                {
                    return candidates;
                }
            }
            //Check pih
            if (!AllHmPIH(candidates) && AtLeastOnePIH(candidates))
            {
                // The question is asked only when the list mixes PIH and non-PIH entries. If all
                // are PIH or none are, asking would not narrow anything.
                System.Windows.Forms.DialogResult pihResult = System.Windows.Forms.MessageBox.Show("Is It a PIH?",
                   "PIH", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                if (pihResult == System.Windows.Forms.DialogResult.Yes)
                {
                    //Called again because PGsame check may have already been done. 
                    PoisonZoneList.Clear();
                    // The zone list is rebuilt from the current candidates, because an earlier
                    // zone step may have filled it from a larger list.
                    PoisonZoneList = GetPoisonZoneList(candidates);
                    // With exactly one zone, the filter is applied without prompting. With no
                    // zones at all, neither branch runs and the candidates are left as they are.
                    if (PoisonZoneList.Count == 1)
                    {
                        candidates = this.GetFullHM("zone", (string)PoisonZoneList[0], candidates);
                    }
                    else
                        if (PoisonZoneList.Count > 1)
                        {
                            candidates = this.GetFullHM("zone", this.GetPoisonZoneFromUser(), candidates);
                        }

                    if (candidates.Count == 1)
                    {
                        return candidates;
                    }
                }
                else
                    if (pihResult == DialogResult.No)
                    {
                        /*User is saying that they do not want any HM that 'is' 
                       * a 'PIH'. Which means...we remove ALL such HM's.
                       * */
                        int i = 0;
                        // This loop drops every PIH entry. After each removal the index goes back
                        // to 0, so the scan starts over on the shorter list. Example: with [PIH,
                        // plain, PIH], the scan removes index 0, restarts, keeps plain at 0, then
                        // removes the PIH now at index 1, leaving [plain].
                        while (i < candidates.Count)
                        {
                            HM thisHM = (HM)candidates[i];

                            // IsPIH returning a non-null value is treated as "is a PIH". The same
                            // test is used for the hm side in Segregate.
                            if (IsPIH(thisHM.Provisions) != null)
                            {
                                candidates.RemoveAt(i);
                                //retry from begining of while loop, with new candidates
                                i = 0;
                            }
                            else
                            {
                                i++;
                            }
                        }

                        // Removing the PIH entries can leave one entry, which ends the search, or
                        // can leave none. In that case the later steps run on an empty list.
                        if (candidates.Count == 1)
                        {
                            return candidates;
                        }
                    }
            }
            //Fourth, check the proper shipping names. 
            if (!ProperNameSame(candidates))
            {
                // The proper shipping name step runs after the PIH handling, so the names offered
                // come only from the entries that survived it.
                ProperNameList = GetProperNameList(candidates);
                candidates = this.GetFullHM("properName", this.GetProperNameFromUser(), candidates);
                if (candidates.Count == 1)
                {
                    return candidates;
                }
            }
            //Fifth, check for like solids and liquids. 
            if (candidates.Count == 2 && IsSolidOrLiquid(candidates))
            {
                // The user's answer is matched as text inside each shipping name with Found.
                string state = GetStateFromUser();

                HM thisHM = (HM)candidates[0];
                // The first candidate wins when its name contains the answer. Only if it does not
                // is the second candidate tested. If neither name matches, both are returned.
                if (Found(thisHM.ShippingName, state))
                {
                    candidates.RemoveAt(1);
                    return candidates;
                }

                thisHM = (HM)candidates[1];
                if (Found(thisHM.ShippingName, state))
                {
                    candidates.RemoveAt(0);
                    return candidates;
                }
            }
            // Reached when no step brought the list down to one. The caller may get several
            // entries or an empty list.
            return candidates;
        }

        /// <summary>
        /// Returns true as soon as one hard incompatibility is found: a cyanide/acid pairing, an
        /// "X" code, or the fireworks rule. That message is added and the rest of hmList is not
        /// checked. Otherwise it returns false after two full passes. The first pass looks for
        /// refusals and adds explosive notes. The second adds "O" separation warnings. The liquid
        /// flag describes hm, while each SelectedHM carries its own Liquid and PIH values.
        /// </summary>
        private bool Segregate(HM hm, System.Collections.ArrayList hmList, bool liquid)
        {
            /*This Sub procedure adds the segregation or incompatibility warning to 
             * the WarningsList.
            */

            //This HM
            string hmClass = null;
            string otherClass = null;

            /*This and the next HM that may, or may not match this HM.*/
            ArrayList properNames = new System.Collections.ArrayList();
            string hmName = null;
            string otherName = null;
            string msg = null;

            //declared once for use in for-next loop two
            SelectedHM selhm;

            // segregationCode and both indices are reused for every pair in both passes, and each
            // lookup overwrites them.
            string segregationCode = null;
            int classColIndex = 0;
            int classRowIndex = 0;

            /* Matchup HM's to hmList member-by-member.
             */
            System.Collections.ArrayList hmClasses = new System.Collections.ArrayList();
            System.Collections.ArrayList otherClasses = new System.Collections.ArrayList();

            // Both passes sit inside this check. If GetListOfAllSubs returns an empty list for hm,
            // no pair is examined and the method returns false without adding warnings.
            hmClasses = GetListOfAllSubs(hm);
            if (hmClasses.Count > 0)
            {
                // The main ClassID is added to the subsidiary list only when HasClass reports it
                // missing, so that class is not compared twice.
                if (!HasClass(hm, hmClasses))
                {
                    hmClasses.Add(hm.ClassID);
                }

                int hmClassIndex = 0;
                int i = 0;
                int it = 0;
                int itj = 0;
                int otherClassIndex = 0;
                // First pass: every class of hm is paired with every class of every selected
                // entry, and the pass stops at the first hard refusal.
                for (hmClassIndex = 0; hmClassIndex < hmClasses.Count; hmClassIndex++)
                {
                    hmClass = (string)hmClasses[hmClassIndex];

                    for (i = 0; i < hmList.Count; i++)
                    {
                        selhm = (SelectedHM)hmList[i];
                        // Selected entries whose main ClassID equals hm's main ClassID are skipped
                        // completely, including their subsidiary classes.
                        if (selhm.Hm.ClassID != hm.ClassID)
                        {
                            // The other entry's class list is built the same way as hm's: its
                            // subsidiaries, plus its main class if missing.
                            otherClasses = GetListOfAllSubs(selhm.Hm);
                            if (!HasClass(selhm.Hm, otherClasses))
                            {
                                otherClasses.Add(selhm.Hm.ClassID);
                            }

                            int otherClassCount = otherClasses.Count;
                            for (otherClassIndex = 0; otherClassIndex < otherClassCount; otherClassIndex++)
                            {
                                otherClass = (string)otherClasses[otherClassIndex];

                                // The cyanide/acid test does not depend on the classes. It sits
                                // inside the class loop, so it is evaluated on the first pairing
                                // with this entry and returns at once if it matches. The message
                                // adds the text held in _177_848_c.
                                if ((selhm.Cyan && this.HasAcid(hm.ShippingName)) || (selhm.Acid && this.HasCyan(hm.ShippingName)))
                                {
                                    hmName = (string)GetProper(hm.ShippingName)[0];
                                    otherName = (string)GetProper(selhm.Hm.ShippingName)[0];
                                    msg = "INCOMPATIBILITY. CANNOT LOAD " + hmName + " " + hm.ClassID + " " + GetClassName(hm) + " " + hm.ID
                                        + " with " + otherName + " " + selhm.Hm.ClassID + " " + GetClassName(selhm.Hm) + " " +
                                        selhm.Hm.ID + ". " + _177_848_c;
                                    AddToWarningsList(msg);
                                    return true;
                                }

                                // These nested gates decide whether a class takes part in the
                                // table lookup. Class 8 counts only when that side is liquid.
                                // Class 2.3 counts only when its PIH value is "1" or "2". Class
                                // 6.1 counts only when liquid. For example, a solid hm of class
                                // "8" is skipped for that class, but its other classes are still
                                // checked.
                                if (hmClass != "8" || liquid)
                                {
                                    if (otherClass != "8" || selhm.Liquid)
                                    {
                                        if (hmClass != "2.3" || IsPIH(hm.Provisions) == "2" || IsPIH(hm.Provisions) == "1")
                                        {
                                            if (otherClass != "2.3" || selhm.PIH == "2" || selhm.PIH == "1")
                                            {
                                                if (hmClass != "6.1" || liquid)
                                                {
                                                    if (otherClass != "6.1" || selhm.Liquid)
                                                    {
                                                        // hm supplies the column and the other entry
                                                        // supplies the row. A label that ClassToIndex cannot
                                                        // place maps to index 0.
                                                        classColIndex = ClassToIndex(hm, hmClass);
                                                        classRowIndex = ClassToIndex(selhm.Hm, otherClass);
                                                        segregationCode = SegregationTable[classColIndex, classRowIndex];

                                                        // The ammonium nitrate exemption is checked before
                                                        // the "X" test. When it matches, the method adds the
                                                        // exemption note and goes on to the other material's next
                                                        // class, so this pair is not refused and later pairs are
                                                        // still examined.
                                                        if (hm.ID == "UN1942" || (this.Found(hm.ShippingName, "ammonium") && this.Found(hm.ShippingName, "nitrate") && this.Found(hm.ShippingName, "fertilizer")))
                                                        {
                                                            if (otherClass.StartsWith("1.1") || otherClass.StartsWith("1.5"))
                                                            {
                                                                msg = "177.848(e)(5)...notwithstanding the requirements of the letter “X”, ammonium nitrate (UN 1942) and ammonium nitrate fertilizer may be loaded " +
                                                                    "or stored with Division 1.1 (explosive) or Division 1.5 materials.";
                                                                this.AddToWarningsList(msg);
                                                                continue;
                                                            }
                                                        }

                                                        // This is the mirror of the exemption above, for
                                                        // when the other entry is the ammonium nitrate. The
                                                        // explosive division is then tested on hm's class.
                                                        if (selhm.Hm.ID == "UN1942" || (this.Found(selhm.Hm.ShippingName, "ammonium") && this.Found(selhm.Hm.ShippingName, "nitrate") && this.Found(selhm.Hm.ShippingName, "fertilizer")))
                                                        {
                                                            if (hmClass.StartsWith("1.1") || hmClass.StartsWith("1.5"))
                                                            {
                                                                msg = "177.848(e)(5)...notwithstanding the requirements of the letter “X”, ammonium nitrate (UN 1942) and ammonium nitrate fertilizer may be loaded " +
                                                                    "or stored with Division 1.1 (explosive) or Division 1.5 materials.";
                                                                this.AddToWarningsList(msg);
                                                                continue;
                                                            }
                                                        }

                                                        // "X" from the general table is a refusal. The
                                                        // proper names come from the first element GetProper
                                                        // returns for each shipping name.
                                                        if (segregationCode == "X")
                                                        {
                                                            properNames = GetProper(hm.ShippingName);
                                                            hmName = (string)properNames[0];
                                                            properNames.Clear();
                                                            properNames = GetProper(selhm.Hm.ShippingName);
                                                            otherName = (string)properNames[0];
                                                            properNames.Clear();

                                                            msg = "INCOMPATIBILITY. CANNOT LOAD " + hmName + " " + hm.ClassID + " " + GetClassName(hm) + " " + hm.ID
                                                                 + " with " + otherName + " " + selhm.Hm.ClassID + " " + GetClassName(selhm.Hm) + " " + selhm.Hm.ID;

                                                            AddToWarningsList(msg);
                                                            return true;
                                                        }

                                                        // "*" marks an explosive pairing that is settled by
                                                        // a second lookup. The lookup uses compatibility
                                                        // group letters instead of class indices.
                                                        if (segregationCode == "*")
                                                        {
                                                            // The indices are overwritten with compatibility
                                                            // group positions. GetCompatibilityGroup may merge
                                                            // C, D and E into E or D, based on everything in
                                                            // SelectedHMList.
                                                            classColIndex = ClassToIndexX(GetCompatibilityGroup(hm, hmClass));
                                                            classRowIndex = ClassToIndexX(GetCompatibilityGroup(selhm.Hm, otherClass));
                                                            segregationCode = ExplosiveSegTable[classColIndex, classRowIndex];

                                                            // Both fireworks checks run only when hm's class
                                                            // label has four characters, such as "1.4S". If hm's
                                                            // label is shorter, the check on the other side is
                                                            // never reached, even when the other label is
                                                            // "1.4S".
                                                            if (hmClass.Length == 4)
                                                            {
                                                                if (hmClass.StartsWith("1.4S"))
                                                                {
                                                                    // A 1.4S class counts as fireworks only when the
                                                                    // shipping name contains "fireworks". A 1.4S
                                                                    // material without that word falls through to the
                                                                    // explosive table code.
                                                                    if (this.Found(hm.ShippingName, "fireworks"))
                                                                    {
                                                                        if (otherClass.StartsWith("1.1") || otherClass.StartsWith("1.2"))
                                                                        {
                                                                            msg = "177.848(g)(3)(v)...Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
                                                                            AddToWarningsList(msg);
                                                                            return true;
                                                                        }
                                                                    }
                                                                }

                                                                if (otherClass.StartsWith("1.4S"))
                                                                {
                                                                    if (this.Found(selhm.Hm.ShippingName, "fireworks"))
                                                                    {
                                                                        if (hmClass.StartsWith("1.1") || hmClass.StartsWith("1.2"))
                                                                        {
                                                                            msg = "177.848(g)(3)(v)...Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
                                                                            AddToWarningsList(msg);
                                                                            return true;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // Codes "1" through "6" only add explanatory notes
                                                            // and do not return. The loop goes on, so a later
                                                            // pairing can still produce a refusal.
                                                            if (segregationCode == "1")
                                                            {
                                                                msg = "177.848(g)(3)(i)...an explosive from compatibility group L shall only be carried on the same transport vehicle with an identical explosive.";
                                                                AddToWarningsList(msg);
                                                            }
                                                            else
                                                                if (segregationCode == "2")
                                                                {
                                                                    msg = "177.848(g)(3)(ii)...any combination of explosives from compatibility groups C, D, or E is assigned to compatibility group E.";
                                                                    AddToWarningsList(msg);
                                                                }
                                                                else
                                                                    if (segregationCode == "3")
                                                                    {
                                                                        msg = "177.848(g)(3)(iii)...any combination of explosives from compatibility groups C, D, or E with those in compatibility group N is assigned to compatibility group D.";
                                                                        AddToWarningsList(msg);
                                                                    }
                                                                    else
                                                                        if (segregationCode == "4")
                                                                        {
                                                                            msg = "177.848(g)(3)(iv)...see §177.835(g) when transporting detonators.";
                                                                            AddToWarningsList(msg);
                                                                        }
                                                                        else
                                                                            if (segregationCode == "4.5")
                                                                            {
                                                                                msg = "177.848(g)(3)(v)...see §177.835(g) when transporting detonators. Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
                                                                                AddToWarningsList(msg);
                                                                            }
                                                                            else
                                                                                if (segregationCode == "6")
                                                                                {
                                                                                    msg = "177.848(g)(3)(vi)...(i) When Division 1.5 materials, compatibility group D, are transported in the same freight container as Division 1.2 (explosive) materials, compatibility group D, the shipment must be transported as Division 1.1 (explosive) materials, compatibility group D.";
                                                                                    msg += "(h) Except as provided in paragraph (i) of this section, explosives of the same compatibility group but of different divisions may be transported together provided that the whole shipment is transported as though its entire contents were of the lower numerical division (i.e., Division 1.1 being lower than Division 1.2). For example, a mixed shipment of Division 1.2 (explosive) materials and Division 1.4 (explosive) materials, both of compatibility group D, must be transported as Division 1.2 (explosive) materials.";
                                                                                    msg += " (i) When Division 1.5 materials, compatibility group D, are transported in the same freight container as Division 1.2 (explosive) materials, compatibility group D, the shipment must be transported as Division 1.1 (explosive) materials, compatibility group D.";
                                                                                    AddToWarningsList(msg);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // An "X" from the explosive table is refused in the
                                                                                    // same way as an "X" from the general table.
                                                                                    if (segregationCode == "X")
                                                                                    {
                                                                                        properNames = GetProper(hm.ShippingName);
                                                                                        hmName = (string)properNames[0];
                                                                                        properNames.Clear();

                                                                                        properNames = GetProper(selhm.Hm.ShippingName);
                                                                                        otherName = (string)properNames[0];
                                                                                        properNames.Clear();

                                                                                        msg = "INCOMPATIBILITY. CANNOT LOAD " + hmName + " " + hm.ClassID + " " + GetClassName(hm) + " " + hm.ID
                                                                                            + " with " + otherName + " " + selhm.Hm.ClassID + " " + GetClassName(selhm.Hm) + " " + selhm.Hm.ID;

                                                                                        AddToWarningsList(msg);
                                                                                        return true;
                                                                                    }
                                                                                }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Second pass: it runs only when the first pass found no refusal, and it walks the
                // same pairs again to collect "O" separation warnings.
                int hmClassCount = hmClasses.Count;
                for (it = 0; it < hmClassCount; it++)
                {
                    hmClass = (string)hmClasses[it];

                    for (itj = 0; itj < hmList.Count; itj++)
                    {
                        selhm = (SelectedHM)hmList[itj];
                        if (selhm.Hm.ClassID != hm.ClassID)
                        {

                            otherClasses = GetListOfAllSubs(selhm.Hm);
                            if (!HasClass(selhm.Hm, otherClasses))
                            {
                                otherClasses.Add(selhm.Hm.ClassID);
                            }


                            for (otherClassIndex = 0; otherClassIndex < otherClasses.Count; otherClassIndex++)
                            {
                                otherClass = (string)otherClasses[otherClassIndex];

                                if (hmClass != "8" || liquid)
                                {
                                    if (otherClass != "8" || selhm.Liquid)
                                    {
                                        // The same test as the next line: a 2.3 on hm's side takes
                                        // part in zone 1 or 2, as on the other side.
                                        if (hmClass != "2.3" || IsPIH(hm.Provisions) == "2" || IsPIH(hm.Provisions) == "1")
                                        {
                                            if (hmClass != "2.3" || IsPIH(hm.Provisions) == "2" || IsPIH(hm.Provisions) == "1")
                                            {
                                                if (otherClass != "2.3" || selhm.PIH == "2" || selhm.PIH == "1")
                                                {
                                                    if (hmClass != "6.1" || liquid || hm.PG == "I" || IsPIH(hm.Provisions) == "1")
                                                    {
                                                        if (otherClass != "6.1" || selhm.Liquid || selhm.Hm.PG == "I" || selhm.PIH == "1")
                                                        {

                                                            classColIndex = this.ClassToIndex(hm, hmClass);
                                                            classRowIndex = this.ClassToIndex(selhm.Hm, otherClass);
                                                            segregationCode = SegregationTable[classColIndex, classRowIndex];

                                                            // "O" adds a 4-foot separation warning for the pair
                                                            // and moves on. Several such warnings can build up
                                                            // for one hm.
                                                            if (segregationCode == "O")
                                                            {
                                                                properNames = GetProper(hm.ShippingName);
                                                                hmName = (string)properNames[0];
                                                                properNames.Clear();
                                                                properNames = GetProper(selhm.Hm.ShippingName);
                                                                otherName = (string)properNames[0];
                                                                properNames.Clear();
                                                                msg = hmName + " " + hm.ClassID + " " + GetClassName(hm) + " " + hm.ID
                                                                    + " must be separated at least 4 feet from " + otherName + " " + selhm.Hm.ClassID + " " + GetClassName(selhm.Hm) + " " + selhm.Hm.ID;

                                                                AddToWarningsList(msg);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reaching this point always means no hard incompatibility was found. "O" warnings
            // may still have been added.
            return false;
        }

        /// <summary>
        /// Maps a class or division label to its row or column in SegregationTable. Index 0 is
        /// returned for null, empty or unknown labels, and for 2.3 or 6.1 materials outside the
        /// cases handled below.
        /// </summary>
        private int ClassToIndex(HM hm, string label)
        {
            int ret = 0;
            string z = null;
            if (label != null && label != "")
            {
                // A four-character explosive label loses its compatibility letter, for example
                // "1.4S" becomes "1.4" and maps to 3. Only labels starting with "1" are cut this
                // way.
                if (label.Length == 4 && label.StartsWith("1"))
                {
                    label = label.Substring(0, 3);
                }

                switch (label)
                {
                    // Divisions 1.1 and 1.2 share index 1, so they always get the same table
                    // result.
                    case "1.1":
                        return 1;
                    case "1.2":
                        return 1;
                    case "1.3":
                        return 2;
                    case "1.4":
                        return 3;
                    case "1.5":
                        return 4;
                    case "1.6":
                        return 5;
                    case "2.1":
                        return 6;
                    case "2.2":
                        return 7;
                    case "2.3":
                        // For 2.3 the index depends on the zone GetZone reads from the provisions:
                        // zone "1" gives 8, zone "2" gives 9, and anything else gives 0.
                        z = GetZone(hm.Provisions);
                        if (z == "1")
                        {
                            return 8;
                        }
                        else
                            if (z == "2")
                            {
                                return 9;
                            }
                            else
                            {
                                return 0;
                            }
                    case "3":
                        return 10;
                    case "4.1":
                        return 11;
                    case "4.2":
                        return 12;
                    case "4.3":
                        return 13;
                    case "5.1":
                        return 14;
                    case "5.2":
                        return 15;
                    case "6.1":
                        // 6.1 gets index 16 only when the zone is "1" and the packing group is
                        // "I". Every other 6.1 gets 0.
                        z = GetZone(hm.Provisions);
                        if (z == "1" && hm.PG == "I")
                        {
                            return 16;
                        }
                        else
                        {
                            return 0;
                        }
                    case "7":
                        return 17;
                    case "8":
                        return 18;
                    case "9":
                        return 19;
                }

                // Reached only when a non-empty label matches no case, so ret is still 0.
                return ret;
            }
            else
            {
                return 0;
            }
        }

        private int ClassToIndexX(string group)
        {
            if (group != null)
            {
                int ret;
                try
                {
                    switch (group.ToUpper())
                    {
                        case "A":
                            ret = 0;
                            break;
                        case "B":
                            ret = 1;
                            break;
                        case "C":
                            ret = 2;
                            break;
                        case "D":
                            ret = 3;
                            break;
                        case "E":
                            ret = 4;
                            break;
                        case "F":
                            ret = 5;
                            break;
                        case "G":
                            ret = 6;
                            break;
                        case "H":
                            ret = 7;
                            break;
                        case "J":
                            ret = 8;
                            break;
                        case "K":
                            ret = 9;
                            break;
                        case "L":
                            ret = 10;
                            break;
                        case "N":
                            ret = 11;
                            break;
                        case "S":
                            ret = 12;
                            break;
                        default:
                            ret = -1;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // If the switch throws, the message is shown to the user and -1 is returned,
                    // the same as for an unknown letter.
                    System.Windows.Forms.MessageBox.Show(e.Message, "error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return -1;
                }

                return ret;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the compatibility group letter of a four-character explosive label. C, D and E
        /// can be merged when SelectedHMList holds a mix of them. Labels of any other length give
        /// null. label must not be null, because Length is read before the try block.
        /// </summary>
        private string GetCompatibilityGroup(HM inHM, string label)
        {
            bool foundC = false;
            bool foundD = false;
            bool foundE = false;
            bool foundN = false;
            string classID = null;
            string otherGroup = null;
            System.Collections.ArrayList classes = new System.Collections.ArrayList();
            string group = null;

            if (label.Length == 4)
            {
                try
                {
                    // The fourth character is the group, for example "1.1D" gives "D".
                    group = label.Substring(3, 1);
                    // Only C, D, E and N take part in the merging rule. Any other letter is
                    // returned as it is, without looking at the list.
                    if (group != "C" && group != "D" && group != "E" && group != "N")
                    {
                        return group;
                    }

                    SelectedHM selhm;
                    int i;
                    int j;
                    // Scans all classes, main and subsidiary, of every selected entry. Only
                    // four-character labels contribute groups.
                    for (i = 0; i < SelectedHMList.Count; i++)
                    {
                        selhm = (SelectedHM)SelectedHMList[i];

                        classes = GetListOfAllSubs(selhm.Hm);
                        if (!HasClass(selhm.Hm, classes))
                        {
                            classes.Add(selhm.Hm.ClassID);
                        }

                        for (j = 0; j < classes.Count; j++)
                        {
                            classID = (string)classes[j];
                            if (classID.Length == 4)
                            {
                                otherGroup = classID.Substring(3, 1);
                                // The flag for inHM's own group is also set here. So the label's
                                // group counts as found as soon as the list holds any
                                // four-character class, even one from another group.
                                if (otherGroup == "C" || group == "C")
                                {
                                    foundC = true;
                                }

                                if (otherGroup == "D" || group == "D")
                                {
                                    foundD = true;
                                }

                                if (otherGroup == "E" || group == "E")
                                {
                                    foundE = true;
                                }

                                if (otherGroup == "N" || group == "N")
                                {
                                    foundN = true;
                                }
                            }
                        }
                    }

                    // At least two of C, D and E must be present. Example: label "1.1D" with a
                    // selected "1.4C" sets foundC and foundD, so the result is "E". If an N class
                    // is present as well, the result is "D".
                    if ((foundC && foundD) || (foundC && foundE) || (foundD && foundE) || (foundC && foundD && foundE))
                    {
                        if (!foundN)
                        {
                            return "E";
                        }
                        else
                            if (foundN)
                            {
                                return "D";
                            }
                    }
                    else
                    {
                        // Fewer than two of C, D and E: the label's own letter stands.
                        return group;
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, "error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Reached for labels that are not four characters long, or after an exception was
            // shown to the user.
            return null;
        }

        /// <summary>
        /// Appends a warning to the shared WarningsList unless an equal string is already there.
        /// The comparison uses ToUpper on both sides, so messages that differ only in case count as
        /// duplicates.
        /// </summary>
        private void AddToWarningsList(string msg)
        {
            //Check for duplicates.
            string tmpStr = null;
            bool found = false;

            if (WarningsList.Count == 0)
            {
                WarningsList.Add(msg);
            }
            else
            {
                if (WarningsList.Count > 0)
                {
                    for (int i = 0; i < WarningsList.Count; i++)
                    {
                        tmpStr = (string)WarningsList[i];
                        // The first match ends the scan, and found stays true so the message is
                        // not added.
                        if (tmpStr.ToUpper() == msg.ToUpper())
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        WarningsList.Add(msg);
                    }
                }
            }
        }

        /// <summary>
        /// Empties every container list and the TableIIOver, ZoneB2Over, ZoneA2Over and Zone2Array
        /// lists. It removes their contents and keeps the same list objects, so other references to
        /// these lists see the empty state.
        /// </summary>
        private void ClearContainers()
        {
            //This method clears all the arrayLists of any objects they might contain. 
            //Used when not auto placarding. 
            this.ExplosiveOneContainer.Clear();
            this.ExplosiveTwoContainer.Clear();
            this.ExplosiveThreeContainer.Clear();
            this.ExplosiveFourContainer.Clear();
            this.ExplosiveFiveContainer.Clear();
            this.ExplosiveSixContainer.Clear();
            this.FlammableContainer.Clear();
            this.FlammableSolidContainer.Clear();
            this.CombustibleContainer.Clear();
            this.SpontaneouslyCombustibleContainer.Clear();
            this.DangerousWhenWetContainer.Clear();
            this.FlammableGasContainer.Clear();
            this.NonFlammableGasContainer.Clear();
            this.OxygenContainer.Clear();
            this.PoisonGasContainer.Clear();
            this.OxidizerContainer.Clear();
            this.OrganicPeroxideContainer.Clear();
            this.OrganicPeroxideTableIContainer.Clear();
            this.PIHContainer.Clear();
            this.PoisonContainer.Clear();
            this.PoisonPGIIIContainer.Clear();
            this.RadioActiveContainer.Clear();
            this.CorrosiveContainer.Clear();
            this.Class_9_Container.Clear();
            this.SubsidiaryContainer.Clear();
            this.SubAndTableIWithSubContainer.Clear();
            this.SubAndTableIContainer.Clear();
            this.DangerousContainer.Clear();
            this.TableIIOver.Clear();
            this.ZoneB2Over.Clear();
            this.ZoneA2Over.Clear();
            this.Zone2Array.Clear();
        }

        private void ZalbeRo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // With no placards, the "no placarding required" label is shown, the alternate placard
            // text is blanked, and nothing is drawn. This handler never hides that label again.
            if (g_PlacardList.Count == 0)
            {
                NoPlcrdngRqrdMsg.Visible = true;
                AlternatePlacardLabel.Text = "";
                return;
            }
            // Drawing uses a Graphics object from CreateGraphics rather than the one in the paint
            // arguments. The using block disposes it after DrawAllPlacards returns.
            using (Graphics graph = this.CreateGraphics())
            {
                this.DrawAllPlacards(graph);
            }
        }
    }
}
