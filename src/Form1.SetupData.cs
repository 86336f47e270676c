/*
 * Builds the setup tables for the form from a text export of firmware settings, and serves a few
 * helper tasks around them. ProcBiosFile reads the file named by biosfile into frames (lstFT) and
 * setup items (lstIT). The position in the frame tree is carried in the shared members curNode,
 * mitNode, advmsNode, fid, iid and bIgnore. ProcItemData must run after ProcBiosFile, because it
 * only works on items that ProcBiosFile flagged; it finishes them from lstTkn and aryItm and then
 * sets Program.bDataReady, which ChkDataReady polls. The rest takes CPU text over a named pipe
 * into cpuInfo, maps English UI labels to XML-backed translations, and reads memory size and slot
 * counts.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Text;
using System.Security.AccessControl;
using System.Management;

namespace brilaRio
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// Completes the items that ProcBiosFile flagged with iNeedPatch 1, which are those that
        /// had a plain "value" line. Each is paired with an aryItm entry through the token list
        /// lstTkn, and a completed item gets iNeedPatch 2. Matching goes by description: the token
        /// text, cut at its first run of seven (or else five) blanks, must equal the item's Desc
        /// ignoring case. This is the same cut ProcBiosFile applies, so both sides compare only the
        /// label text. Program.bDataReady is set at the end even if nothing matched.
        /// </summary>
        public void ProcItemData()
        {
            for (int i = 0; i < lstIT.Count; i++)
            {
                DITEMTABLE dit = lstIT[i];
                bool bSameToken = false;
                // Items with iNeedPatch 0 (option lists) or 2 (already completed) are passed over,
                // so running this twice does not redo finished items.
                if (dit.iNeedPatch != 0x01)
                    continue;
                // The search is bounded by numToken, not by lstTkn.Count, so only the first
                // numToken tokens are candidates.
                for (int j = 0; j < numToken; j++)
                {
                    string tkn;
                    StringBuilder sbTkn = new StringBuilder(512);
                    int fndD;

                    tkn = lstTkn[j].Desc;
                    // Example: "CPU Clock Ratio       [Auto]" has its seven-blank run at index 15,
                    // so tkn becomes "CPU Clock Ratio". A five-blank run is only tried when no
                    // seven-blank run exists; with neither, the whole description is compared as
                    // it stands, without Trim.
                    fndD = tkn.IndexOf("       "); // 7 blanks
                    if (fndD == -1)
                        fndD = tkn.IndexOf("     "); // 5 blanks
                    if (fndD != -1)
                    {
                        tkn = tkn.Substring(0, fndD);
                        tkn = tkn.Trim();
                    }

                    // A description shared by several tokens does not end the search on the first
                    // hit. If that token yields no aryItm match, the j loop goes on to the next
                    // token with the same description.
                    if (dit.Desc.ToLower() == tkn.ToLower())
                    {
                        // The token number from lstTkn is the key into aryItm; only its first il
                        // entries are scanned.
                        uint iOffset = (uint)lstTkn[j].iToken;
                        for (int k = 0; k < il; k++)
                        {
                            if (aryItm[k].Token == iOffset)
                            {
                                // A token hit whose Value differs from the item's Offset ends the
                                // aryItm scan for this token with bSameToken still false. The next
                                // token with an equal description then gets its chance.
                                if (dit.Offset != aryItm[k].Value)
                                    break;  // need info !!

                                // The cast keeps the low 16 bits of the token number.
                                dit.pToken = (ushort)iOffset;
                                dit.DefValue = aryItm[k].DefValue;
                                dit.Relation = aryItm[k].Relation;
                                dit.RelationValue = aryItm[k].RelationValue;
                                dit.SFOD = aryItm[k].SFOD;
                                // Copies exactly as many bytes as aryItm[k].TxtItem holds into the
                                // item's existing buffer; for value items that buffer is the
                                // 280-byte array made in ProcBiosFile, and bytes past the copied
                                // length stay zero.
                                Array.Copy(aryItm[k].TxtItem, dit.TxtItem, aryItm[k].TxtItem.Length);

                                // Setting 2 keeps this item out of the iNeedPatch check on any
                                // later run.
                                dit.iNeedPatch = 0x02;
                                // Writing dit back at index i keeps the changes in the list
                                // however DITEMTABLE is declared.
                                lstIT[i] = dit;

                                bSameToken = true;
                                break;
                            }
                        }
                        // The first successful aryItm match ends the token search for this item.
                        if (bSameToken)
                            break;
                    }
                }

            }
            // Set after the whole list is walked, whether or not any item matched; ChkDataReady
            // waits on this flag.
            Program.bDataReady = true;
            Program.DbgStr("bDataReady is true");
            logfile.wrLog("ProcItemData finish !!");
            // for debug
            for (int ii = 0; ii < lstIT.Count; ii++)
            {
                // Logs items still at iNeedPatch 1 with Relation 0x500, which means no token match
                // was made and their default came from the "= value" form of the default line in
                // ProcBiosFile. Completed items are not logged because they now carry iNeedPatch
                // 2.
                if (lstIT[ii].Relation == 0x500 && lstIT[ii].iNeedPatch == 0x01)
                    logfile.wrLog(string.Format("Add Desc= {0}, Node= {1}, Relation= {2:X}, iNeedPatch= {3}, pToken= {4:X} FrameTable",
                                    lstIT[ii].Desc, lstIT[ii].Node, lstIT[ii].Relation, lstIT[ii].iNeedPatch, lstIT[ii].pToken));
            }
        }

        /// <summary>
        /// Blocks the caller, polling once per second, until Program.bDataReady is set; it returns
        /// at once when bPatchData is false. There is no timeout, so if ProcItemData never runs, a
        /// caller with bPatchData set waits indefinitely.
        /// </summary>
        public void ChkDataReady()
        {
            if (bPatchData)
            {
                while (!Program.bDataReady)
                    System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Parses the export line by line, keyed on three header kinds: form sets become root
        /// frames, forms become child frames, and setup questions become items. Parent links come
        /// from curNode, mitNode, advmsNode and the local vcoreNode. fid and iid hand out TUIDs and
        /// keep counting across calls, as does bIgnore, which stays set between calls.
        /// </summary>
        public void ProcBiosFile()
        {
            // Tells the options branch whether the option list ended on a line without '[' (true)
            // or at end of file (false).
            bool bFormHelp = false;
            int fnd, fnd2;
            string str, strKey, strData;
            string strFT = "";
            // Local, so it is 0 on every call; voltage forms met before the "advanced volt" form
            // get parent node 0.
            ushort vcoreNode = 0;

            // With no file the form is closed and nothing is parsed; lstFT and lstIT keep whatever
            // they held.
            if(!File.Exists(biosfile))
            {
                MessageBox.Show("BIOS export file is not exist", "ProcBiosFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            FileStream fs = new FileStream(biosfile, FileMode.Open, FileAccess.Read);
            // Closing flstr in the finally block also closes fs.
            StreamReader flstr = new StreamReader(fs);
            try
            {
                Program.DbgStr(" ==============(())==============> ");

                // Only lines containing "form set", "form id" or "setup ques" (tested on the
                // lowercased text) start work; other lines are skipped here. The inner loops read
                // from the same reader, so each header's body lines are consumed before this loop
                // sees the next line.
                while ((str = flstr.ReadLine()) != null) // line
                {
                    bFormHelp = false;
                    string lstr = str.ToLower();
                    if (lstr.Contains("form set"))
                    {
                        // A form set is a root frame: its parent node is 1.
                        DFRAMETABLE ft = new DFRAMETABLE();
                        ft.Node = 0x01; // ROOT
                        // fid grows by 100 per form set and by 1 per added form. Example: from fid
                        // 0, a set gets TUID 100, its next two forms get 101 and 102, and the next
                        // set gets 202.
                        ft.TUID = fid += 100;

                        while ((str = flstr.ReadLine()) != null)
                        {
                            lstr = str.ToLower();
                            // "title" is tested before "help", so a line containing both counts as
                            // a title.
                            if (lstr.Contains("title"))
                            {
                                // A set titled with "system" or "save" sets bIgnore, which then
                                // skips every later form and question until a later form set's
                                // title clears it.
                                if (lstr.Contains("system") || lstr.Contains("save"))
                                {
                                    bIgnore = true;
                                    break;
                                }
                                // bIgnore is cleared only here, so a form set that has no title
                                // line keeps the previous state.
                                bIgnore = false;
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                {
                                    ft.Desc = str.Substring(fnd + 1);
                                    ft.Desc = ft.Desc.Trim();
                                    // strFT holds the current set title so that a form repeating
                                    // it is not added as a separate frame.
                                    strFT = ft.Desc;
                                    curNode = ft.TUID;
                                    // This is an exact, case-sensitive comparison on the trimmed
                                    // title; mitNode becomes the parent for the settings forms
                                    // listed further down.
                                    if (ft.Desc == "M.I.T.")
                                        mitNode = ft.TUID;
                                }
                            }
                            else if (lstr.Contains("help"))
                            {
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                    ft.HDesc = str.Substring(fnd + 1);
                                // The frame is added only when its help line is read; a set whose
                                // help line never comes before end of file is not added.
                                lstFT.Add(ft);
                                Program.DbgStr(string.Format("Add Node={0}, TUID= {1}, Desc={2} in FrameTable",
                                                            ft.Node, ft.TUID, ft.Desc));
                                // Set again so the set becomes the current parent even when its
                                // title line had no '='.
                                curNode = ft.TUID;
                                break;
                            }
                        }
                        if (bIgnore)
                        {
                            continue;
                        }
                    }
                    else if (lstr.Contains("form id"))
                    {
                        if (bIgnore)
                            continue;
                        else
                        {
                            DFRAMETABLE ft = new DFRAMETABLE();
                            // Default parent is the current node; it is replaced once a usable
                            // title line is found.
                            ft.Node = curNode;

                            while ((str = flstr.ReadLine()) != null)
                            {
                                lstr = str.ToLower();
                                // Only a title line with '=' ends this loop, so any other lines
                                // met first are consumed here, header lines included.
                                if (lstr.Contains("title"))
                                {
                                    fnd = lstr.IndexOf('=', 0);
                                    if (fnd != -1)
                                    {
                                        // A "network stac" title sets bIgnore, which also skips
                                        // every later form and question until the next form set
                                        // clears it.
                                        if (lstr.Contains("network stac"))
                                        {
                                            bIgnore = true;
                                            break;
                                        }
                                        ft.Desc = str.Substring(fnd + 1);
                                        ft.Desc = ft.Desc.Trim();
                                        // A form titled like its form set is not added and changes
                                        // neither curNode nor fid.
                                        if (ft.Desc == strFT)
                                            break;

                                        // The parent is chosen by title keyword: the listed
                                        // settings pages go under mitNode, "channel" forms go
                                        // under advmsNode, "pc health" goes under root 1, and
                                        // voltage-control forms go under vcoreNode. Any other form
                                        // goes under curNode, which after each added form is that
                                        // form, so unlisted forms nest under the one before.
                                        if (lstr.Contains("m.i.t. cur") || lstr.Contains("advanced freq") || lstr.Contains("advanced mem") ||
                                            lstr.Contains("advanced volt") || lstr.Contains("miscell"))
                                        {
                                            ft.Node = mitNode;
                                        }
                                        else if (lstr.Contains("channel"))
                                        {
                                            ft.Node = advmsNode;
                                        }
                                        else if (lstr.Contains("pc health"))
                                        {
                                            ft.Node = 0x01;
                                        }
                                        else if (lstr.Contains("3d power") || lstr.Contains("cpu core volt") ||
                                                 lstr.Contains("dram voltage cont") || lstr.Contains("chipset volt"))
                                        {
                                            ft.Node = vcoreNode;
                                        }
                                        else
                                        {
                                            ft.Node = curNode;
                                        }
                                        ft.TUID = fid += 0x01;
                                        // vcoreNode, and advmsNode below, take this form's own
                                        // TUID after its parent was chosen, so they only affect
                                        // forms that come later.
                                        if (lstr.Contains("advanced volt"))
                                            vcoreNode = ft.TUID;
                                        // Every added form becomes the parent of the following
                                        // questions and of later unlisted forms.
                                        curNode = ft.TUID;
                                        lstFT.Add(ft);
                                        Program.DbgStr(string.Format("Add Node={0}, TUID= {1}, Desc={2} in FrameTable",
                                                                    ft.Node, ft.TUID, ft.Desc));
                                        logfile.wrLog(string.Format("Desc= {0}, Node= {1}, TUID= {2} in FrameTable",
                                                      ft.Desc, ft.Node, ft.TUID));
                                        if (lstr.Contains("advanced mem"))
                                            advmsNode = ft.TUID;
 
                                        break;
                                    }
                                }
                            }
                            if (bIgnore)
                            {
                                continue;
                            }
                        }
                    }
                    else if (lstr.Contains("setup ques"))
                    {
                        int fndK = 0, fndD = 0;
                        string tmpDesc = null;
                        if (bIgnore)
                            continue;

                        DITEMTABLE dit = new DITEMTABLE();
                        dit.TxtItem = new byte[280];
                        dit.Node = curNode;
                        // iid advances even when the question is then dropped for "N/A", a missing
                        // '=', or a missing options or value line.
                        dit.TUID = iid += 0x01;

                        fnd = lstr.IndexOf('=', 0);
                        if (fnd != -1)
                        {
                            tmpDesc = str.Substring(fnd + 1);
                            tmpDesc = tmpDesc.Trim();
                            // Same cut as in ProcItemData, so the two descriptions compare equal.
                            // Because tmpDesc is already trimmed and a blank run is cut at its
                            // start, no trailing blanks remain; for example "Halt On     [All]"
                            // yields "Halt On".
                            fndD = tmpDesc.IndexOf("       "); // 7 blanks
                            if (fndD == -1)
                                fndD = tmpDesc.IndexOf("     "); // 5 blanks
                            if (fndD != -1)
                                dit.Desc = tmpDesc.Substring(0, fndD);
                            else
                                dit.Desc = tmpDesc;
                            // For a dropped question the outer loop reads its attribute lines as
                            // ordinary lines and ignores them.
                            if (dit.Desc == "N/A")
                                continue;
                        }
                        else
                            continue;

                        // Attribute lines are matched by keyword in this order: token, offset,
                        // width, bios defa, options, value, listorder; the first keyword found
                        // decides how a line is read. An item reaches lstIT only through the
                        // options or value branch, so a listorder line, or end of file first,
                        // drops it.
                        while ((str = flstr.ReadLine()) != null)
                        {
                            lstr = str.ToLower();
                            if (lstr.Contains("token"))
                            {
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                {
                                    fnd++;
                                    // The token text lies between '=' and a trailing "//" comment,
                                    // read as hex: "Token = 1A2 // x" gives 0x1A2. A token line
                                    // with no "//" makes Substring throw, which ends the whole
                                    // parse in the catch below.
                                    fnd2 = lstr.IndexOf("//", fnd);
                                    strKey = lstr.Substring(fnd, fnd2 - fnd);
                                    strKey = strKey.Trim();
                                    dit.Token = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                            }
                            else if (lstr.Contains("offset"))
                            {
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                {
                                    fnd++;
                                    strKey = lstr.Substring(fnd);
                                    strKey = strKey.Trim();
                                    // All text after '=' is read as bare hex, for example "Offset
                                    // = 3C" gives 60; a "0x" prefix is not accepted by
                                    // AllowHexSpecifier and would throw.
                                    dit.Offset = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                            }
                            else if (lstr.Contains("width"))
                            {
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                {
                                    fnd++;
                                    strKey = lstr.Substring(fnd);
                                    strKey = strKey.Trim();
                                    dit.Width = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                            }
                            else if (lstr.Contains("bios defa"))
                            {
                                // There are two default forms: a bracketed "[hex]" gives a 16-bit
                                // DefValue with Relation 0x300, and "= hex" gives a 32-bit
                                // DefValue with Relation 0x500.
                                fnd = lstr.IndexOf('[', 0);
                                if (fnd != -1)
                                {
                                    fnd++;
                                    fndK = lstr.IndexOf(']', fnd);
                                    strKey = lstr.Substring(fnd, fndK - fnd);
                                    dit.DefValue = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    dit.Relation = 0x300;
                                }
                                else
                                {
                                    fnd = lstr.IndexOf('=', 0);
                                    if (fnd != -1)
                                    {
                                        fnd++;
                                        strKey = lstr.Substring(fnd);
                                        strKey = strKey.Trim();
                                        dit.DefValue = UInt32.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                        dit.Relation = 0x500;
                                    }
                                    else
                                    {
                                        // The item is still built and may be added; only the
                                        // default stays unset.
                                        MessageBox.Show("Get bios default value fail !!", "ProcBiosFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                // Moves on to the next attribute line of the same question.
                                continue;
                            }
                            else if (lstr.Contains("options"))
                            {
                                bool bDef = false;
                                fnd2 = fnd = 0;
                                fnd = lstr.IndexOf('[', 0);
                                // An options line without '[' adds the item with TxtItem still the
                                // 280-byte empty buffer and ends the question.
                                if (fnd == -1)
                                {
                                    lstIT.Add(dit);
                                    break;
                                }
                                // A '*' right before '[' marks the option that is the current
                                // value; its bracketed hex goes into dit.Value.
                                if (lstr[fnd - 1] == '*')
                                    bDef = true;
                                fnd++;
                                fndK = lstr.IndexOf(']', fnd);
                                // Positions found in lstr are used on str, so keys and option text
                                // keep their original case.
                                strKey = str.Substring(fnd, fndK - fnd);
                                if (bDef)
                                    dit.Value = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                // Each option adds "key:text@". For example, lines "[00] Disabled"
                                // and "*[01] Enabled" build "00:Disabled@01:Enabled@" and set
                                // Value to 1.
                                strData = strKey + ":";
                                fnd = fndK + 1;
                                fnd2 = lstr.IndexOf("//", fnd);
                                if (fnd2 != -1) strKey = str.Substring(fnd, fnd2 - fnd);
                                else strKey = str.Substring(fnd);
                                strKey = strKey.Trim();

                                // For these two items, each UTF-8 replacement-character sequence
                                // EF BF BD becomes 20 C2 B0, which is a space followed by the
                                // UTF-8 degree sign. The swap keeps the byte count, so the indexes
                                // stay aligned.
                                if (dit.Desc.ToLower().Contains("cpu warning temp") || dit.Desc.ToLower().Contains("slope pw"))
                                {
                                    int k = 0;
                                    byte[] bytesW = System.Text.Encoding.UTF8.GetBytes(strKey);
                                    for (; k < bytesW.Length; k++)
                                    {
                                        if (bytesW[k] == 0xef && bytesW[k + 1] == 0xbf && bytesW[k + 2] == 0xbd)
                                        {
                                            bytesW[k] = 0x20;
                                            bytesW[k + 1] = 0xc2;
                                            bytesW[k + 2] = 0xb0;
                                        }
                                    }
                                    strKey = System.Text.Encoding.UTF8.GetString(bytesW);
                                }
                                strData = strData + strKey + "@";
                                // TxtItem is replaced by a new array sized to strData, so the
                                // 280-byte buffer is dropped for option items.
                                dit.TxtItem = System.Text.Encoding.UTF8.GetBytes(strData);

                                // Follow-on option lines are parsed from the raw line, after the
                                // same degree-sign swap for the two special items.
                                while ((str = flstr.ReadLine()) != null)
                                {
                                    if (dit.Desc.ToLower().Contains("cpu warning temp") || dit.Desc.ToLower().Contains("slope pw"))
                                    {
                                        int k = 0;
                                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
                                        for (; k < bytes.Length; k++)
                                        {
                                            if (bytes[k] == 0xef && bytes[k + 1] == 0xbf && bytes[k + 2] == 0xbd)
                                            {
                                                bytes[k] = 0x20;
                                                bytes[k + 1] = 0xc2;
                                                bytes[k + 2] = 0xb0;
                                            }
                                        }
                                        str = System.Text.Encoding.UTF8.GetString(bytes);
                                    }
                                    fnd2 = fnd = 0;
                                    fnd = str.IndexOf('[', fnd);
                                    // The first line without '[' ends the list; it is consumed
                                    // here and not re-examined as a header by the outer loop.
                                    if (fnd == -1)
                                    {
                                        bFormHelp = true;
                                        break;
                                    }
                                    // The default flag is recomputed per line, so if several lines
                                    // are starred, the last one decides dit.Value.
                                    if (fnd > 0 && str[fnd - 1] == '*')
                                        bDef = true;
                                    else
                                        bDef = false;
                                    fnd++;
                                    fndK = str.IndexOf(']', fnd);
                                    strKey = str.Substring(fnd, fndK - fnd);
                                    if (bDef)
                                        dit.Value = UInt16.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    strData = strData + strKey;
                                    strData = strData + ":";
                                    fnd = fndK + 1;
                                    fnd2 = str.IndexOf("//", fnd);
                                    if (fnd2 != -1) strKey = str.Substring(fnd, fnd2 - fnd);
                                    else strKey = str.Substring(fnd);
                                    strKey = strKey.Trim();
                                    strData = strData + strKey;
                                    strData = strData + "@";
                                    // Re-encoded after every option, so TxtItem always holds the
                                    // full list read so far.
                                    dit.TxtItem = System.Text.Encoding.UTF8.GetBytes(strData);
                                }
                                // 0 keeps option items out of ProcItemData.
                                dit.iNeedPatch = 0x00;
                                
                                lstIT.Add(dit);
                                Program.DbgStr(string.Format("Add Node= {0}, TUID= {1}, Desc= {2}, Token= {3:X}, Offset= {4:X}, Width= {5} in ItemTable",
                                           dit.Node, dit.TUID, dit.Desc, dit.Token, dit.Offset, dit.Width));
                                // At end of file bFormHelp is still false, and continue lets the
                                // next null read end the inner loop; otherwise break hands control
                                // back to the outer loop.
                                if (!bFormHelp)
                                    continue;
                                break;
                            }
                            else if (lstr.Contains("value"))
                            {
                                fnd = lstr.IndexOf('=', 0);
                                if (fnd != -1)
                                {
                                    fnd++;
                                    strKey = lstr.Substring(fnd);
                                    strKey = strKey.Trim();
                                    // A value line is read as 32-bit hex and the item is flagged 1
                                    // so that ProcItemData completes it later.
                                    dit.Value = UInt32.Parse(strKey, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    dit.iNeedPatch = 0x01;
                                    lstIT.Add(dit);
                                    Program.DbgStr(string.Format("Add Node= {0}, TUID= {1}, Desc= {2}, Token= {3:X}, Offset= {4:X}, Width= {5} in ItemTable",
                                               dit.Node, dit.TUID, dit.Desc, dit.Token, dit.Offset, dit.Width));
                               }
                                else
                                {
                                    // Without '=' the item is not added; the break still ends the
                                    // question.
                                    MessageBox.Show("Get bios value fail !!", "ProcBiosFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                break;
                            }
                            else if (lstr.Contains("listorder"))
                            {
                                // A listorder line ends the question without adding the item.
                                break;
                            }
                        }
                    }
                }
                Program.DbgStr(" <==============(())============== ");
            }
            catch (Exception e)
            {
                // Any exception, such as a bad hex number or a missing ']' or "//", stops parsing.
                // Frames and items added before it stay in lstFT and lstIT.
                MessageBox.Show(e.Message, "try1", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on normal completion and after the early return from the catch.
                flstr.Close();
            }
        }

        /// <summary>
        /// Stores Timer/Run in Program.inifile and, when enabling, launches PipeClient after the
        /// flag is written. Disabling only writes "0"; no process is stopped here.
        /// </summary>
        public void Enable_PipeClient(bool bEnable)
        {
            if (bEnable)
            {
                Program.WritePrivateProfileString("Timer", "Run", "1", Program.inifile);

                try
                {
                    System.Diagnostics.Process.Start(PipeClient);
                }
                catch (Exception e)
                {
                    // A launch failure is only shown; the INI flag stays "1".
                    MessageBox.Show(e.Message);
                }
             }
            else
                Program.WritePrivateProfileString("Timer", "Run", "0", Program.inifile);
        }

        /// <summary>
        /// Runs a message-mode server on pipe "GetCpuInfo". Each chunk a client sends is decoded as
        /// UTF-8 into cpuInfo and answered with "OK" plus a NUL. WaitForConnection blocks and the
        /// loop has no exit, so the method ties up its thread until an exception occurs; the
        /// exception is swallowed, the pipe is closed, and no further clients are served.
        /// </summary>
        public void Pipe_GetCPUInfo()
        {
            NamedPipeServerStream pipeServer = null;
            try
            {
                string PipeName = "GetCpuInfo";

                PipeSecurity ps = new PipeSecurity();
                // Grants read and write on the pipe to the account named "Everyone", so other
                // processes can connect and send.
                ps.SetAccessRule(new PipeAccessRule("Everyone", PipeAccessRights.ReadWrite, AccessControlType.Allow));

                // -1 is NamedPipeServerStream.MaxAllowedServerInstances. Message mode is what
                // makes IsMessageComplete tell when a client's message has been fully read, and
                // BUFFER_SIZE sizes both the in and out buffers.
                pipeServer = new NamedPipeServerStream(PipeName, PipeDirection.InOut, -1, PipeTransmissionMode.Message, 
                                                    PipeOptions.None, BUFFER_SIZE, BUFFER_SIZE, ps);

                while(true)
                {
                    pipeServer.WaitForConnection();
                    // One buffer per connection, reused for every read on it.
                    byte[] buf = new byte[BUFFER_SIZE];
                    do
                    {
                        int numBytecount = BUFFER_SIZE;

                        // Read from the pipe.
                        pipeServer.Read(buf, 0, numBytecount);
                        // The whole buffer is decoded and trailing NULs are trimmed. A message
                        // longer than BUFFER_SIZE arrives in several reads; each overwrites
                        // cpuInfo and gets its own "OK" reply.
                        cpuInfo = System.Text.Encoding.UTF8.GetString(buf).TrimEnd('\0');

                        // Encodes to three bytes, the NUL included.
                        string str = "OK\0";
                        byte[] resp = System.Text.Encoding.UTF8.GetBytes(str);
                        numBytecount = resp.Length;
                        pipeServer.Write(resp, 0, numBytecount);

                    } while (!pipeServer.IsMessageComplete);

                    // Flush the pipe and wait for the client to finish reading.
                    pipeServer.Flush();
                    // Disconnect frees the server instance so the next WaitForConnection can
                    // accept a new client.
                    pipeServer.Disconnect();
                }
            }
            catch (Exception)
            {
            }
            finally 
            { 
                if (pipeServer != null) pipeServer.Close(); 
            }
        }

        #region 國際化字串
        /// <summary>
        /// Maps the lowercased eng_str to a fixed index and lets get_ml_string fetch the
        /// translation, falling back to eng_str. Case labels must be all lowercase for a match; for
        /// example "Enabled" becomes "enabled" and uses index 146. Index 150 is not used by any
        /// case.
        /// </summary>
        public string GetMultiLangString(string eng_str)
        {
            string ml_str = null;
            // ToLower follows the current culture; the labels include "°", which lowercasing
            // leaves as it is.
            switch (eng_str.ToLower())
            {
                case "exit":
                    ml_str = get_ml_string(0, eng_str);
                    break;
                case "help":
                    ml_str = get_ml_string(1, eng_str);
                    break;
                case "live update":
                    ml_str = get_ml_string(2, eng_str);
                    break;
                case "information":
                    ml_str = get_ml_string(3, eng_str);
                    break;
                case "restart":
                    ml_str = get_ml_string(4, eng_str);
                    break;
                case "previous page":
                    ml_str = get_ml_string(5, eng_str);
                    break;
                case "modify icons":
                    ml_str = get_ml_string(6, eng_str);
                    break;
                case "snapshot":
                    ml_str = get_ml_string(7, eng_str);
                    break;
                case "bookmark":
                    ml_str = get_ml_string(8, eng_str);
                    break;
                case "home":
                    ml_str = get_ml_string(9, eng_str);
                    break;
                case "overclock":
                    ml_str = get_ml_string(10, eng_str);
                    break;
                case "boot disk":
                    ml_str = get_ml_string(11, eng_str);
                    break;
                case "quick boost":
                    ml_str = get_ml_string(12, eng_str);
                    break;
                case "pc status":
                    ml_str = get_ml_string(13, eng_str);
                    break;
                case "@bios":
                    ml_str = get_ml_string(14, eng_str);
                    break;
                case "integrated hardware":
                    ml_str = get_ml_string(15, eng_str);
                    break;
                case "power management":
                    ml_str = get_ml_string(16, eng_str);
                    break;
                case "load optimized defaults":
                    ml_str = get_ml_string(17, eng_str);
                    break;
                case "set supervisor password":
                    ml_str = get_ml_string(18, eng_str);
                    break;
                case "m.i.t. current status":
                    ml_str = get_ml_string(19, eng_str);
                    break;
                case "advanced frequency settings":
                    ml_str = get_ml_string(20, eng_str);
                    break;
                case "advanced memory settings":
                    ml_str = get_ml_string(21, eng_str);
                    break;
                case "advanced voltage settings":
                    ml_str = get_ml_string(22, eng_str);
                    break;
                case "miscellaneous settings":
                    ml_str = get_ml_string(23, eng_str);
                    break;
                case "bios version":
                    ml_str = get_ml_string(24, eng_str);
                    break;
                case "bclk":
                    ml_str = get_ml_string(25, eng_str);
                    break;
                case "cpu frequency":
                    ml_str = get_ml_string(26, eng_str);
                    break;
                case "memory frequency":
                    ml_str = get_ml_string(27, eng_str);
                    break;
                case "total memory size":
                    ml_str = get_ml_string(28, eng_str);
                    break;
                case "cpu temperature":
                    ml_str = get_ml_string(29, eng_str);
                    break;
                case "vcore":
                    ml_str = get_ml_string(30, eng_str);
                    break;
                case "dram voltage":
                    ml_str = get_ml_string(31, eng_str);
                    break;
                case "cpu name":
                    ml_str = get_ml_string(32, eng_str);
                    break;
                case "cpuid":
                    ml_str = get_ml_string(33, eng_str);
                    break;
                case "update revision":
                    ml_str = get_ml_string(34, eng_str);
                    break;
                case "turbo frequency(mhz)":
                    ml_str = get_ml_string(35, eng_str);
                    break;
                case "non-turbo frequency(mhz)":
                    ml_str = get_ml_string(36, eng_str);
                    break;
                case "core temperature(°c)":
                    ml_str = get_ml_string(37, eng_str);
                    break;
                case "dimm slot(mb)":
                    ml_str = get_ml_string(38, eng_str);
                    break;
                case "advanced cpu core features":
                    ml_str = get_ml_string(39, eng_str);
                    break;
                case "cpu clock ratio":
                    ml_str = get_ml_string(40, eng_str);
                    break;
                case "bclk/dmi/peg clock control":
                    ml_str = get_ml_string(41, eng_str);
                    break;
                case "bclk/dmi/peg frequency":
                    ml_str = get_ml_string(42, eng_str);
                    break;
                case "system memory multiplier":
                    ml_str = get_ml_string(43, eng_str);
                    break;
                case "pwm frequency control":
                    ml_str = get_ml_string(44, eng_str);
                    break;
                case "cpu over current protection":
                    ml_str = get_ml_string(45, eng_str);
                    break;
                case "internal cpu pll overvoltage":
                    ml_str = get_ml_string(46, eng_str);
                    break;
                case "real-time ratio changes in os":
                    ml_str = get_ml_string(47, eng_str);
                    break;
                case "intel(r) turbo boost tech.":
                    ml_str = get_ml_string(48, eng_str);
                    break;
                case "turbo ratio (1-core)":
                    ml_str = get_ml_string(49, eng_str);
                    break;
                case "turbo ratio (2-core)":
                    ml_str = get_ml_string(50, eng_str);
                    break;
                case "turbo ratio (3-core)":
                    ml_str = get_ml_string(51, eng_str);
                    break;
                case "turbo ratio (4-core)":
                    ml_str = get_ml_string(52, eng_str);
                    break;
                case "turbo ratio (5-core)":
                    ml_str = get_ml_string(53, eng_str);
                    break;
                case "turbo ratio (6-core)":
                    ml_str = get_ml_string(54, eng_str);
                    break;
                case "turbo ratio (7-core)":
                    ml_str = get_ml_string(55, eng_str);
                    break;
                case "turbo ratio (8-core)":
                    ml_str = get_ml_string(56, eng_str);
                    break;
                case "turbo power limit (watts)":
                    ml_str = get_ml_string(57, eng_str);
                    break;
                case "core current limit (amps)":
                    ml_str = get_ml_string(58, eng_str);
                    break;
                case "cpu cores enabled":
                    ml_str = get_ml_string(59, eng_str);
                    break;
                case "cpu multi-threading":
                    ml_str = get_ml_string(60, eng_str);
                    break;
                case "cpu enhanced halt (c1e)":
                    ml_str = get_ml_string(61, eng_str);
                    break;
                case "c3/c6 state support":
                    ml_str = get_ml_string(62, eng_str);
                    break;
                case "cpu thermal monitor":
                    ml_str = get_ml_string(63, eng_str);
                    break;
                case "cpu eist function":
                    ml_str = get_ml_string(64, eng_str);
                    break;
                case "bi-directional prochot":
                    ml_str = get_ml_string(65, eng_str);
                    break;
                case "channel a timing settings":
                    ml_str = get_ml_string(66, eng_str);
                    break;
                case "channel b timing settings":
                    ml_str = get_ml_string(67, eng_str);
                    break;
                case "extreme memory profile (x.m.p.)":
                    ml_str = get_ml_string(68, eng_str);
                    break;
                case "dram timing selectable":
                    ml_str = get_ml_string(69, eng_str);
                    break;
                case "channel interleaving":
                    ml_str = get_ml_string(70, eng_str);
                    break;
                case "rank interleaving":
                    ml_str = get_ml_string(71, eng_str);
                    break;
                case "mother board voltage control":
                    ml_str = get_ml_string(72, eng_str);
                    break;
                case "multi-steps load-line":
                    ml_str = get_ml_string(73, eng_str);
                    break;
                case "cpu vcore":
                    ml_str = get_ml_string(74, eng_str);
                    break;
                case "dynamic vcore(dvid)":
                    ml_str = get_ml_string(75, eng_str);
                    break;
                case "qpi/vtt voltage":
                    ml_str = get_ml_string(76, eng_str);
                    break;
                case "system agent voltage":
                    ml_str = get_ml_string(77, eng_str);
                    break;
                case "cpu pll":
                    ml_str = get_ml_string(78, eng_str);
                    break;
                case "dram vref.":
                    ml_str = get_ml_string(79, eng_str);
                    break;
                case "dram termination":
                    ml_str = get_ml_string(80, eng_str);
                    break;
                case "ch-a data vref.":
                    ml_str = get_ml_string(81, eng_str);
                    break;
                case "ch-b data vref.":
                    ml_str = get_ml_string(82, eng_str);
                    break;
                case "ch-a address vref.":
                    ml_str = get_ml_string(83, eng_str);
                    break;
                case "ch-b address vref.":
                    ml_str = get_ml_string(84, eng_str);
                    break;
                case "isochronous support":
                    ml_str = get_ml_string(85, eng_str);
                    break;
                case "virtualization technology":
                    ml_str = get_ml_string(86, eng_str);
                    break;
                case "halt on":
                    ml_str = get_ml_string(87, eng_str);
                    break;
                case "quick boot":
                    ml_str = get_ml_string(88, eng_str);
                    break;
                case "cd/dvd boot option":
                    ml_str = get_ml_string(89, eng_str);
                    break;
                case "first boot device":
                    ml_str = get_ml_string(90, eng_str);
                    break;
                case "second boot device":
                    ml_str = get_ml_string(91, eng_str);
                    break;
                case "third boot device":
                    ml_str = get_ml_string(92, eng_str);
                    break;
                case "hdd s.m.a.r.t. capability":
                    ml_str = get_ml_string(93, eng_str);
                    break;
                case "limit cpuid max. to 3":
                    ml_str = get_ml_string(94, eng_str);
                    break;
                case "no-execute memory protect":
                    ml_str = get_ml_string(95, eng_str);
                    break;
                case "delay for hdd (secs)":
                    ml_str = get_ml_string(96, eng_str);
                    break;
                case "full screen logo show":
                    ml_str = get_ml_string(97, eng_str);
                    break;
                case "init display first":
                    ml_str = get_ml_string(98, eng_str);
                    break;
                case "current system temperature":
                    ml_str = get_ml_string(99, eng_str);
                    break;
                case "current cpu temperature":
                    ml_str = get_ml_string(100, eng_str);
                    break;
                case "current cpu fan speed":
                    ml_str = get_ml_string(101, eng_str);
                    break;
                case "current power fan speed":
                    ml_str = get_ml_string(102, eng_str);
                    break;
                case "current system fan1 speed":
                    ml_str = get_ml_string(103, eng_str);
                    break;
                case "current system fan2 speed":
                    ml_str = get_ml_string(104, eng_str);
                    break;
                case "current system fan3 speed":
                    ml_str = get_ml_string(105, eng_str);
                    break;
                case "current system fan speed":
                    ml_str = get_ml_string(106, eng_str);
                    break;
                case "cpu warning temperature":
                    ml_str = get_ml_string(107, eng_str);
                    break;
                case "cpu fan fail warning":
                    ml_str = get_ml_string(108, eng_str);
                    break;
                case "system fan2 fail warning":
                    ml_str = get_ml_string(109, eng_str);
                    break;
                case "power fan fail warning":
                    ml_str = get_ml_string(110, eng_str);
                    break;
                case "system fan1 fail warning":
                    ml_str = get_ml_string(111, eng_str);
                    break;
                case "cpu smart fan control":
                    ml_str = get_ml_string(112, eng_str);
                    break;
                case "slope pwm":
                    ml_str = get_ml_string(113, eng_str);
                    break;
                case "cpu smart fan mode":
                    ml_str = get_ml_string(114, eng_str);
                    break;
                case "usb controllers":
                    ml_str = get_ml_string(115, eng_str);
                    break;
                case "usb legacy function":
                    ml_str = get_ml_string(116, eng_str);
                    break;
                case "usb storage function":
                    ml_str = get_ml_string(117, eng_str);
                    break;
                case "orom ui and banner":
                    ml_str = get_ml_string(118, eng_str);
                    break;
                case "r_usb30 controller":
                    ml_str = get_ml_string(119, eng_str);
                    break;
                case "r_usb30 turbo":
                    ml_str = get_ml_string(120, eng_str);
                    break;
                case "f_usb30 controller":
                    ml_str = get_ml_string(121, eng_str);
                    break;
                case "onboard h/w lan":
                    ml_str = get_ml_string(122, eng_str);
                    break;
                case "onboard lan boot rom":
                    ml_str = get_ml_string(123, eng_str);
                    break;
                case "extreme hard drive (xhd)":
                    ml_str = get_ml_string(124, eng_str);
                    break;
                case "pch sata control mode":
                    ml_str = get_ml_string(125, eng_str);
                    break;
                case "sata port0-3 native mode":
                    ml_str = get_ml_string(126, eng_str);
                    break;
                case "gsata3 controller":
                    ml_str = get_ml_string(127, eng_str);
                    break;
                case "gsata3 ctrl mode":
                    ml_str = get_ml_string(128, eng_str);
                    break;
                case "esata controller":
                    ml_str = get_ml_string(129, eng_str);
                    break;
                case "esata ctrl mode":
                    ml_str = get_ml_string(130, eng_str);
                    break;
                case "azalia codec":
                    ml_str = get_ml_string(131, eng_str);
                    break;
                case "onboard h/w 1394":
                    ml_str = get_ml_string(132, eng_str);
                    break;
                case "onboard serial port 1":
                    ml_str = get_ml_string(133, eng_str);
                    break;
                case "acpi suspend type":
                    ml_str = get_ml_string(134, eng_str);
                    break;
                case "soft-off by pwr-bttn":
                    ml_str = get_ml_string(135, eng_str);
                    break;
                case "pme event wake up":
                    ml_str = get_ml_string(136, eng_str);
                    break;
                case "power on by ring":
                    ml_str = get_ml_string(137, eng_str);
                    break;
                case "hpet support":
                    ml_str = get_ml_string(138, eng_str);
                    break;
                case "hpet mode":
                    ml_str = get_ml_string(139, eng_str);
                    break;
                case "power on by mouse":
                    ml_str = get_ml_string(140, eng_str);
                    break;
                case "power on by keyboard":
                    ml_str = get_ml_string(141, eng_str);
                    break;
                case "ac back function":
                    ml_str = get_ml_string(142, eng_str);
                    break;
                case "erp support":
                    ml_str = get_ml_string(143, eng_str);
                    break;
                case "confirm":
                    ml_str = get_ml_string(144, eng_str);
                    break;
                case "save cmos":
                    ml_str = get_ml_string(145, eng_str);
                    break;
                // Both spellings share one entry, and likewise "disable"/"disabled" below.
                case "enable":
                case "enabled":
                    ml_str = get_ml_string(146, eng_str);
                    break;
                case "disable":
                case "disabled":
                    ml_str = get_ml_string(147, eng_str);
                    break;
                case "auto":
                    ml_str = get_ml_string(148, eng_str);
                    break;
                case "hard disk":
                    ml_str = get_ml_string(149, eng_str);
                    break;
                case "password":
                    ml_str = get_ml_string(151, eng_str);
                    break;
                case "confirm password":
                    ml_str = get_ml_string(152, eng_str);
                    break;
                case "please input password":
                    ml_str = get_ml_string(153, eng_str);
                    break;
                case "enable password success":
                    ml_str = get_ml_string(154, eng_str);
                    break;
                case "confirm password fail":
                    ml_str = get_ml_string(155, eng_str);
                    break;
                case "disable password success":
                    ml_str = get_ml_string(156, eng_str);
                    break;
                case "disable password fail":
                    ml_str = get_ml_string(157, eng_str);
                    break;
                case "input password":
                    ml_str = get_ml_string(158, eng_str);
                    break;
                case "ok":
                    ml_str = get_ml_string(159, eng_str);
                    break;
                case "cancel":
                    ml_str = get_ml_string(160, eng_str);
                    break;
                case "password incorrect":
                    ml_str = get_ml_string(161, eng_str);
                    break;
                case "do you want to restart now":
                    ml_str = get_ml_string(162, eng_str);
                    break;
                // Unknown labels come back exactly as passed in, original case kept.
                default:
                    ml_str = eng_str;
                    break;
            }
            return ml_str;
        }

        /// <summary>
        /// 從 XML 檔載入國際化字串, 輸入的字串是統一用英文對應非英文的語言, 如果沒有在 XML 檔找到, 則直接回傳原本輸入的英文 
        /// </summary>
        /// <param name="num">XML 檔中的對應值</param>
        /// <param name="defstring">預設字串, 通常是英文</param>
        /// <returns></returns>
        public string get_ml_string(int num, string defstring)
        {
            // A new UI_XML is made for every lookup; no instance is kept between calls.
            brilaRio.XML.UI_XML uixml = new brilaRio.XML.UI_XML();
            string ret_str = uixml.Get_XML_Str(num, 0, BUFSIZE);
            // Only an empty string falls back to defstring; a null result does not equal "" and
            // would be returned as null.
            if (ret_str == "")
            {
                return defstring;
            }
            return ret_str;
        }
        #endregion

        /// <summary>
        /// Sums the Capacity of every Win32_PhysicalMemory instance through WMI and shows the total
        /// in MB in val_TotMemSize.
        /// </summary>
        public void GetTotalMemSize()
        {
            // The default ManagementScope targets the local machine's root\cimv2 namespace, where
            // Win32_PhysicalMemory lives.
            ManagementScope oMs = new ManagementScope();
            // get Capacity
            ObjectQuery oQuery2 = new ObjectQuery("SELECT Capacity FROM Win32_PhysicalMemory");
            //Execute the query
            ManagementObjectSearcher oSearcher2 = new ManagementObjectSearcher(oMs, oQuery2);
            ManagementObjectCollection oReturnCollection2 = oSearcher2.Get();

            long capacity = 0;
            foreach (ManagementObject oReturn in oReturnCollection2)
            {
                // Capacity in Bytes
                long mem2 = Convert.ToInt64(oReturn["Capacity"]);
                // Capacity is in bytes per module, so the sum is in bytes too.
                capacity += mem2;
            }

            // convert capacity from Byte to MB
            capacity = capacity / 1048576;

            // Integer division by 1048576 (2^20) truncates. Two 8 GiB modules give 17179869184 /
            // 1048576 = 16384 MB, and no modules give "0 MB".
            val_TotMemSize.Text = capacity.ToString() + " MB";
        }

        /// <summary>
        /// Calls Program.pfSPDFunc twice with selectors 1 and 57 and parses the decimal text it
        /// leaves in ddr_id into numDIMM and numMemSlot. The same builder is reused, so the second
        /// call's text replaces the first. int.Parse throws on non-numeric text and nothing here
        /// catches it, and archType is passed but never read.
        /// </summary>
        public void GetNumOfMemSlot()
        {
            StringBuilder ddr_id = new StringBuilder(BUFSIZE);
            StringBuilder archType = new StringBuilder(BUFSIZE);

            Program.pfSPDFunc(1, 0, ddr_id, IntPtr.Zero, archType);
            numDIMM = int.Parse(ddr_id.ToString());

            Program.pfSPDFunc(57, 0, ddr_id, IntPtr.Zero, archType);
            numMemSlot = int.Parse(ddr_id.ToString());
        }

        public void GetCpuClkRatio()
        {
        }
    }
}
