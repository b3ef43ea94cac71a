/*
 * Writes FEC Form 1, the statement of organization, as a delimited export file and also lays out a
 * printed copy of the same form. PrinterExpose drives the whole job. It builds the file name from
 * the amended flag and the date, creates the file into pHandle and writes a header line. It then
 * calls FECF1 for the data lines, FECTitle and FECTitleBot for the printed layout, and closes the
 * handle last. Every value is read late-bound from controls on tab pages of oParentWD through the
 * TabGet helpers. Bank addresses are looked up in oMaster, which InitValues sets from its third
 * argument.
 */
using System;
using XSharp;
using Functions = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using static AlvaFen.Functions;


public unsafe class FECForm1Print : FECPrintBase
{
    /// <summary>
    /// The ASCII file separator character (0x1C). Each field is written as its value followed by
    /// FS, so an empty field is a lone FS and a run of empty fields is FS repeated.
    /// </summary>
    private const string FS = "\u001C";

    /// <summary>
    /// Set from the first two InitValues arguments.
    /// </summary>
    XUseFile oBranch;
    XUseFile oNotePad;

    public FECForm1Print(params __Usual[] x) : base(x)  // oWindow, cJobName, sOutDevice, nReportNo
    {
    }

    /// <summary>
    /// Returns NIL instead of indexing past the end when the argument array is null or too short.
    /// For example, with five arguments ParamAt(x, 6) gives NIL.
    /// </summary>
    private static __Usual ParamAt(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Two late-bound steps: the tab page object is fetched from oParentWD by name, then the named
    /// control from that page. The names are resolved at run time, so the compiler does not check
    /// them.
    /// </summary>
    private __Usual TabGet(string tabName, string controlName)
    {
        return RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, tabName)), controlName);
    }

    /// <summary>
    /// Goes one level deeper than the two-argument overload to a property of the control, such as
    /// Buffer, Checked, Value or ArrayIdx.
    /// </summary>
    private __Usual TabGet(string tabName, string controlName, string propertyName)
    {
        return RT.IVarGet(__Usual.ToObject(TabGet(tabName, controlName)), propertyName);
    }

    /// <summary>
    /// The data server behind a browser control. FECF1 and FECTitle move its record pointer with
    /// GoTop and Skip, and they leave it wherever their loops end.
    /// </summary>
    private __Usual BrowserServer(string tabName, string browserName)
    {
        return TabGet(tabName, browserName, "Server");
    }

    /// <summary>
    /// The argument is not read. The order of the FWrite calls is the file layout, so adding,
    /// removing or reordering one write shifts every later field. The method writes one F1 line,
    /// then one F1S line per TabForm4 record or extra bank, whichever count is larger.
    /// </summary>
    public virtual __Usual FECF1(params __Usual[] x)  // cFECFileName
    {
        int nLoop;
        int nMaxDet;
        uint nRecID;
        string cName2 = "";

        // The record type starts the line. PrinterExpose makes the same "F1A"/"F1N" choice for the
        // file name, so the two stay consistent.
        if (TabGet("TabForm1", "AmendedCBX", "Checked") == true)
        {
            Functions.FWrite((IntPtr)pHandle, "F1A" + FS);
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, "F1N" + FS);
        }

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "FECIDSLE", "Buffer")) + FS);
        // Change check boxes become "X" when checked and an empty field otherwise. The same
        // pattern is used for every flag below.
        Functions.FWrite((IntPtr)pHandle, (TabGet("TabForm1", "NameChangeCBX", "Checked") == true ? "X" : "") + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "NameFx", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, (TabGet("TabForm1", "AddrChangeCBX", "Checked") == true ? "X" : "") + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "StreetSLE", "Buffer")) + FS);
        // This field is always written empty between the street and the city.
        Functions.FWrite((IntPtr)pHandle, FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "CitySLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "StateSLE", "Buffer")) + FS);
        // The ZIP buffer is spliced from characters 1 to 5 and 7 to 10, which drops position 6.
        // For example, "12345-6789" becomes "123456789".
        Functions.FWrite((IntPtr)pHandle, Functions.SubStr3((string)TabGet("TabForm1", "ZipSLE", "Buffer"), 1, 5) + Functions.SubStr3((string)TabGet("TabForm1", "ZipSLE", "Buffer"), 7, 4) + FS);
        Functions.FWrite((IntPtr)pHandle, (TabGet("TabForm1", "EmailChangeCBX", "Checked") == true ? "X" : "") + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "EmailSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, (TabGet("TabForm1", "WebChangeCBX", "Checked") == true ? "X" : "") + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm1", "WebsiteSLE", "Buffer")) + FS);
        // DToS gives the date as eight digits: year, month, day.
        Functions.FWrite((IntPtr)pHandle, RT.DToS((__Date)TabGet("TabForm1", "DateSLE", "Buffer")) + FS);

        // XFEC2AName splits the treasurer's name into an array. Its elements are written in the
        // order 3, 1, 2, 0, 4, and that order is part of the layout.
        __Array aTreas = ZipCodes.Functions.XFEC2AName((string)TabGet("TabForm6", "TreasFECName"));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas[3] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas[1] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas[2] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas[0] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas[4] + FS));

        Functions.FWrite((IntPtr)pHandle, RT.DToS((__Date)TabGet("TabForm1", "SubDateSLE", "Buffer")) + FS);

        // cName2 keeps the committee type code. The party fields and the lobbyist and leadership
        // flags further down compare it with "D" through "H".
        cName2 = (string)TabGet("TabForm2", "CmteType");
        Functions.FWrite((IntPtr)pHandle, cName2 + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "CandIDSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "LNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "FNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "MNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "PrefixSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "SuffixSLE", "Buffer")) + FS);
        // Only the first character of the office text is exported.
        Functions.FWrite((IntPtr)pHandle, Functions.SubStr3((string)TabGet("TabForm2", "OfficeSLE", "Buffer"), 1, 1) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm2", "CandStateSLE", "Buffer")) + FS);

        // A positive district is written as two digits: Str2(7,2) gives " 7", LTrim gives "7", and
        // PadL gives "07". Zero or less gives an empty field.
        if (TabGet("TabForm2", "DistrictSLE", "Buffer") > 0)
        {
            Functions.FWrite((IntPtr)pHandle, RT.PadL(Functions.LTrim(RT.Str2((__Float)TabGet("TabForm2", "DistrictSLE", "Buffer"), 2)), 2, "0") + FS);
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, FS);
        }

        // Instr tests whether the type code occurs in "ABCD". Those types get the party value, and
        // type D also gets the party committee level. Every other type gets two empty fields, so
        // the positions still match.
        if (Functions.Instr((string)TabGet("TabForm2", "CmteType"), "ABCD"))
        {
            Functions.FWrite((IntPtr)pHandle, (string)(TabGet("TabForm2", "PartySLE", "Value") + FS));

            if (__Usual.__InexactEquals(TabGet("TabForm2", "CmteType"), "D"))
            {
                Functions.FWrite((IntPtr)pHandle, (string)(TabGet("TabForm2", "PartyCommRBG", "Value") + FS));
            }
            else
            {
                Functions.FWrite((IntPtr)pHandle, FS);
            }
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, FS + FS);
        }

        // For any type other than E, the combo box in the window is cleared before it is written.
        // The exported field is therefore empty, and the on-screen value is changed as a side
        // effect.
        if (__Usual.__InexactNotEquals(TabGet("TabForm2", "CmteType"), "E"))
        {
            RT.IVarPut(__Usual.ToObject(TabGet("TabForm2", "OrgTypeCMB")), "Value", Functions.Space(0));
        }

        Functions.FWrite((IntPtr)pHandle, (string)(TabGet("TabForm2", "OrgTypeCMB", "Value") + FS));

        // Each of these five flags can be "X" only for its own committee type. Type E reads the
        // lobbyist box on TabForm3, while types F, G and H read the one on TabForm2.
        Functions.FWrite((IntPtr)pHandle, ((cName2 == "E" && TabGet("TabForm3", "LobbyistCBX", "Checked") == true) ? "X" : "") + FS);

        Functions.FWrite((IntPtr)pHandle, ((cName2 == "F" && TabGet("TabForm2", "LobbyistCBX", "Checked") == true) ? "X" : "") + FS);

        Functions.FWrite((IntPtr)pHandle, ((cName2 == "F" && TabGet("TabForm2", "LeadershipCBX", "Checked") == true) ? "X" : "") + FS);

        Functions.FWrite((IntPtr)pHandle, ((cName2 == "G" && TabGet("TabForm2", "LobbyistCBX", "Checked") == true) ? "X" : "") + FS);

        Functions.FWrite((IntPtr)pHandle, ((cName2 == "H" && TabGet("TabForm2", "LobbyistCBX", "Checked") == true) ? "X" : "") + FS);

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "CommIDSLE", "Buffer")) + FS);

        // An empty affiliate name gives an empty field. A filled name is passed through FECStr.
        if (RT.Empty(TabGet("TabForm3", "AffilNameSLE", "Buffer")))
        {
            if (!RT.Empty(TabGet("TabForm3", "PrefixSLE", "Buffer") + TabGet("TabForm3", "FNameSLE", "Buffer") + TabGet("TabForm3", "MNameSLE", "Buffer") + TabGet("TabForm3", "LNameSLE", "Buffer") + TabGet("TabForm3", "SuffixSLE", "Buffer")))
            {
                Functions.FWrite((IntPtr)pHandle, FS);
            }
            else
            {
                Functions.FWrite((IntPtr)pHandle, FS);
            }
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "AffilNameSLE", "Buffer")) + FS);
        }

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "CandIDSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "LNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "FNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "MNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "PrefixSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "SuffixSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "AffilAddrSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "AffilCitySLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "AffilStateSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm3", "AffilZipSLE", "Buffer")) + FS);

        // The relationship value is exported only when a list entry is chosen (ArrayIdx above 0).
        // Otherwise the field is empty.
        if (TabGet("TabForm3", "RelationshipSLE", "ArrayIdx") > 0)
        {
            Functions.FWrite((IntPtr)pHandle, (string)(TabGet("TabForm3", "RelationshipSLE", "Value") + FS));
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, FS);
        }

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "LNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "FNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "MNameSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "PrefixSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "SuffixSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "CustAddrSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "CustCitySLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "CustStateSLE", "Buffer")) + FS);
        // The custodian ZIP uses the same 5+4 splice as the committee ZIP, but it is trimmed so a
        // five-digit ZIP carries no trailing blanks.
        Functions.FWrite((IntPtr)pHandle, Functions.Trim(Functions.SubStr3((string)TabGet("TabForm5", "CustZipSLE", "Buffer"), 1, 5) + Functions.SubStr3((string)TabGet("TabForm5", "CustZipSLE", "Buffer"), 7, 4)) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "CustTitleSLE", "Buffer")) + FS);
        // The phone digits are taken from positions 2–4, 6–8 and 10–13. For example,
        // "(555)123-4567" becomes "5551234567".
        Functions.FWrite((IntPtr)pHandle, Functions.SubStr3((string)TabGet("TabForm5", "CustPhoneSLE", "Buffer"), 2, 3) + Functions.SubStr3((string)TabGet("TabForm5", "CustPhoneSLE", "Buffer"), 6, 3) + Functions.SubStr3((string)TabGet("TabForm5", "CustPhoneSLE", "Buffer"), 10, 4) + FS);

        // The treasurer name is split again for the treasurer block, with the same element order
        // as above.
        __Array aTreas2 = ZipCodes.Functions.XFEC2AName((string)TabGet("TabForm6", "TreasFECName"));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas2[3] + FS));

        Functions.FWrite((IntPtr)pHandle, (string)(aTreas2[1] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas2[2] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas2[0] + FS));
        Functions.FWrite((IntPtr)pHandle, (string)(aTreas2[4] + FS));

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm6", "TAddressSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FS);

        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm6", "TCitySLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm6", "TStateSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, Functions.Trim(Functions.SubStr3((string)TabGet("TabForm6", "TZipSLE", "Buffer"), 1, 5) + Functions.SubStr3((string)TabGet("TabForm6", "TZipSLE", "Buffer"), 7, 4)) + FS);
        Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm6", "TTitleSLE", "Buffer")) + FS);
        Functions.FWrite((IntPtr)pHandle, Functions.SubStr3((string)TabGet("TabForm6", "TPhoneSLE", "Buffer"), 2, 3) + Functions.SubStr3((string)TabGet("TabForm6", "TPhoneSLE", "Buffer"), 6, 3) + Functions.SubStr3((string)TabGet("TabForm6", "TPhoneSLE", "Buffer"), 10, 4) + FS);

        // When an agent last name is entered on TabForm5, the agent fields come from TabForm5.
        // Otherwise the assistant treasurer fields from TabForm6 fill the same positions. Both
        // branches write twelve fields, so everything after them stays aligned.
        if (!RT.Empty(TabGet("TabForm5", "AgentLNameSLE", "Buffer")))
        {
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentLNameSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentFNameSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentMNameSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentPrefixSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentSuffixSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentAddrSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentCitySLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentStateSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, Functions.Trim(Functions.SubStr3((string)TabGet("TabForm5", "AgentZipSLE", "Buffer"), 1, 5) + Functions.SubStr3((string)TabGet("TabForm5", "AgentZipSLE", "Buffer"), 7, 4)) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr((string)TabGet("TabForm5", "AgentTitleSLE", "Buffer")) + FS);
            Functions.FWrite((IntPtr)pHandle, Functions.SubStr3((string)TabGet("TabForm5", "AgentPhoneSLE", "Buffer"), 2, 3) + Functions.SubStr3((string)TabGet("TabForm5", "AgentPhoneSLE", "Buffer"), 6, 3) + Functions.SubStr3((string)TabGet("TabForm5", "AgentPhoneSLE", "Buffer"), 10, 4) + FS);
        }
        else
        {
            // The assistant treasurer's ZIP and phone are spliced the same way as the custodian's,
            // then AllTrimmed when written.
            __Array aTreasFec = ZipCodes.Functions.XFEC2AName((string)TabGet("TabForm6", "ATreasFECName"));
            string cAddress1 = (string)TabGet("TabForm6", "AAddressSLE", "Buffer");
            string cCity = (string)TabGet("TabForm6", "ACitySLE", "Buffer");
            string cState = (string)TabGet("TabForm6", "AStateSLE", "Buffer");
            string cZip = Functions.SubStr3((string)TabGet("TabForm6", "AZipSLE", "Buffer"), 1, 5) + Functions.SubStr3((string)TabGet("TabForm6", "AZipSLE", "Buffer"), 7, 4);
            string cTitle = (string)TabGet("TabForm6", "ATitleSLE", "Buffer");
            string cPhone = Functions.SubStr3((string)TabGet("TabForm6", "APhoneSLE", "Buffer"), 2, 3) + Functions.SubStr3((string)TabGet("TabForm6", "APhoneSLE", "Buffer"), 6, 3) + Functions.SubStr3((string)TabGet("TabForm6", "APhoneSLE", "Buffer"), 10, 4);
            Functions.FWrite((IntPtr)pHandle, (string)(aTreasFec[3] + FS));
            Functions.FWrite((IntPtr)pHandle, (string)(aTreasFec[1] + FS));
            Functions.FWrite((IntPtr)pHandle, (string)(aTreasFec[2] + FS));
            Functions.FWrite((IntPtr)pHandle, (string)(aTreasFec[0] + FS));
            Functions.FWrite((IntPtr)pHandle, (string)(aTreasFec[4] + FS));

            Functions.FWrite((IntPtr)pHandle, FECStr(cAddress1) + FS);
            Functions.FWrite((IntPtr)pHandle, FS);
            Functions.FWrite((IntPtr)pHandle, FECStr(cCity) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr(cState) + FS);
            Functions.FWrite((IntPtr)pHandle, Functions.AllTrim(cZip) + FS);
            Functions.FWrite((IntPtr)pHandle, FECStr(cTitle) + FS);
            Functions.FWrite((IntPtr)pHandle, Functions.AllTrim(cPhone) + FS);
        }

        // The first bank goes on the F1 line itself: its name cut to 38 characters by XReduce,
        // then five address fields from oMaster. The final Skip leaves the browser on the second
        // bank for the F1S loop. With no banks, six empty fields stand in for the name and the
        // address.
        RT.Send(BrowserServer("TabForm7", "bForm7"), "GoTop");
        if (RT.IVarGet(__Usual.ToObject(BrowserServer("TabForm7", "bForm7")), "RECCOUNT") > 0)
        {
            // Seek below searches for the bank's bano value, so the master file must be in the
            // FILE order first.
            oMaster.SetOrder("FILE");
            nRecID = (uint)RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bano);
            Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.XReduce((string)RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bname), 38, true, false)) + FS);

            if ((bool)oMaster.Seek(nRecID, false, false))
            {
                Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._faddr1)) + FS);
                Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._faddr2)) + FS);
                Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._fcity)) + FS);
                Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._fstate)) + FS);
                Functions.FWrite((IntPtr)pHandle, Functions.RTrim(Functions.SubStr3((string)oMaster.FIELDGET(FormSymbols._fzip), 1, 5) + Functions.SubStr3((string)oMaster.FIELDGET(FormSymbols._fzip), 7, 4)) + FS);
            }
            else
            {
                // A bank missing from the master file gets five empty address fields, keeping the
                // line length the same.
                Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 5));
            }

            RT.Send(BrowserServer("TabForm7", "bForm7"), "Skip", 1);
        }
        else
        {
            Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 6));
        }

        // Five empty fields close the F1 line before CR LF ends it.
        Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 5));

        Functions.FWrite((IntPtr)pHandle, "\r\n");

        // nRECCNT1 is the number of TabForm4 rows and nMaxDet the number of banks. Together they
        // set how many F1S lines follow.
        int nRECCNT1 = (int)RT.IVarGet(__Usual.ToObject(BrowserServer("TabForm4", "bForm4")), "RECCOUNT");

        RT.Send(BrowserServer("TabForm4", "bForm4"), "GoTop");

        nMaxDet = (int)RT.IVarGet(__Usual.ToObject(BrowserServer("TabForm7", "bForm7")), "RECCOUNT");

        // nLoop is the number of the bank that goes on the current F1S line. It starts at 2
        // because bank 1 was already written on the F1 line.
        nLoop = 2;  // Don't ask why!
        if (nRECCNT1 > 0 || nMaxDet > 1)
        {
            for (int nLoop1 = 1; nLoop1 <= Math.Max(nRECCNT1, nMaxDet - 1); nLoop1++)
            {
                // A TabForm4 row is written while rows remain. After that the line is padded so
                // the bank part still starts at the same field.
                if (!(nLoop1 > nRECCNT1))
                {
                    Functions.FWrite((IntPtr)pHandle, "F1S" + FS + FECStr((string)TabGet("TabForm1", "FECIDSLE", "Buffer")) + FS);

                    __Array aDetail = (__Array)FecDataArr(RT.Send(BrowserServer("TabForm4", "bForm4"), "FIELDGET", FormSymbols._bano));
                    // Rows with relation code "JFP" put the name first, then aDetail[3], then 14
                    // empty fields. Other rows use two empty fields, aDetail[3], the name, six
                    // empty fields, five address fields and the relation code. Both layouts write
                    // 16 fields.
                    if (__Usual.__InexactEquals(RT.Send(BrowserServer("TabForm4", "bForm4"), "FIELDGET", FormSymbols._brelcode), "JFP"))
                    {
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)RT.Send(BrowserServer("TabForm4", "bForm4"), "FIELDGET", FormSymbols._bname)) + FS);

                        Functions.FWrite((IntPtr)pHandle, (string)(aDetail[3] + FS));
                        Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 14));
                    }
                    else
                    {
                        Functions.FWrite((IntPtr)pHandle, FS + FS);
                        Functions.FWrite((IntPtr)pHandle, (string)(aDetail[3] + FS));
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)RT.Send(BrowserServer("TabForm4", "bForm4"), "FIELDGET", FormSymbols._bname)) + FS);
                        Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 6));
                        Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.C_ADDR1) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.C_ADDR2) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.C_CITY) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.C_STATE) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.C_ZIP) + FS);
                        Functions.FWrite((IntPtr)pHandle, (string)(RT.Send(BrowserServer("TabForm4", "bForm4"), "FIELDGET", FormSymbols._brelcode) + FS));  // Re-Disb Relation
                    }
                    RT.Send(BrowserServer("TabForm4", "bForm4"), "Skip", 1);
                }
                else
                {
                    // The padding line has 17 separators: one closes the FEC ID, and the other 16
                    // match the row layouts above.
                    Functions.FWrite((IntPtr)pHandle, "F1S" + FS + FECStr((string)TabGet("TabForm1", "FECIDSLE", "Buffer")) + Functions.Replicate(FS, 17));
                }

                //empty filler field
                Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 12));

                // The bank part is filled while banks remain. Because nLoop starts at 2, line k
                // carries bank k+1. The browser is already positioned on that bank, since each
                // branch advances it with Skip.
                if (nLoop <= nMaxDet)
                {
                    nRecID = (uint)RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bano);
                    Functions.FWrite((IntPtr)pHandle, FECStr(ZipCodes.Functions.XReduce((string)RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bname), 38, true, false)) + FS);

                    if ((bool)oMaster.Seek(nRecID, false, false))
                    {
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._faddr1)) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._faddr2)) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._fcity)) + FS);
                        Functions.FWrite((IntPtr)pHandle, FECStr((string)oMaster.FIELDGET(FormSymbols._fstate)) + FS);
                        Functions.FWrite((IntPtr)pHandle, Functions.RTrim(Functions.SubStr3((string)oMaster.FIELDGET(FormSymbols._fzip), 1, 5) + Functions.SubStr3((string)oMaster.FIELDGET(FormSymbols._fzip), 7, 4)));
                    }
                    else
                    {
                        Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 4));
                    }

                    RT.Send(BrowserServer("TabForm7", "bForm7"), "Skip", 1);
                }
                else
                {
                    Functions.FWrite((IntPtr)pHandle, Functions.Replicate(FS, 5));
                }

                // Each F1S line ends with CR LF. nLoop advances once per line, whether or not a
                // bank was written.
                Functions.FWrite((IntPtr)pHandle, "\r\n");

                nLoop++;

            }
        }

        return __Usual._NIL;
    }

    public virtual __Usual FECTitle(params __Usual[] x)  // cFECFileName
    {
        string cWn;
        string cName2;
        ushort nDet;

        nLineNo = 2;
        nPageNo = 1;
        FcSay(nLineNo, 48, "STATEMENT OF ORGANIZATION", __Usual._NIL, 3, true, false, 3);
        AddLine(1);
        FcSay(nLineNo, 48, "(FEC FORM 1)", __Usual._NIL, 3, true, false, 2);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "1. Commitee: ", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 14, TabGet("TabForm1", "NameFx", "Buffer"), __Usual._NIL, 1, false, false, 2);

        // The amended label and its mark are placed relative to nMaxUnt rather than fixed columns,
        // so they follow the right edge of the page width.
        FcSay(nLineNo, nMaxUnt - 2, "4. Amended:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, nMaxUnt, (TabGet("TabForm1", "AmendedCBX", "Checked") == true ? "X" : Functions.Space(1)), __Usual._NIL, 1, false, false, 2);  // Checked Amended X
        AddLine(1);

        BaseCSay(nLineNo, 14, TabGet("TabForm1", "StreetSLE", "Buffer"));
        FcSay(nLineNo, nMaxUnt - 2, "Address Change:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, nMaxUnt, (TabGet("TabForm1", "AddrChangeCBX", "Checked") == true ? "X" : Functions.Space(1)), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        BaseCSay(nLineNo, 14, Functions.RTrim((string)TabGet("TabForm1", "CitySLE", "Buffer")) + "  " + TabGet("TabForm1", "StateSLE", "Buffer") + "  " + TabGet("TabForm1", "ZipSLE", "Buffer"));
        FcSay(nLineNo, nMaxUnt - 2, "Name Change:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, nMaxUnt, (TabGet("TabForm1", "NameChangeCBX", "Checked") == true ? "X" : Functions.Space(1)), __Usual._NIL, 1, false, false, 2);

        AddLine(2);

        FcSay(nLineNo, nBegCol, "2. Date Submitted: ", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 20, ZipCodes.Functions.XDateSpell((__Date)TabGet("TabForm1", "DateSLE", "Buffer"), false, true), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, nMaxUnt - 15, "3. FEC Identification Number:", __Usual._NIL, 2, true, false);
        FcSay(nLineNo, nMaxUnt - 13, TabGet("TabForm1", "FECIDSLE", "Buffer"), __Usual._NIL, 1, false, false);
        AddLine(2);

        FcSay(nLineNo, 6, "Committee Email: ", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 20, TabGet("TabForm1", "EmailSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 6, "Website/URL: ", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 20, TabGet("TabForm1", "WebsiteSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        Midline(1);
        FcSay(nLineNo, nBegCol, "5. Type of Committee", __Usual._NIL, 1, true, false, 2);
        cName2 = (string)TabGet("TabForm2", "CmteType");

        // The type code selects one descriptive sentence. A code outside "A" to "H" prints only
        // the section heading.
        if (cName2 == "A")  // Principal Campaign
        {
            FcSay(nLineNo, 24, "(a) This committee is a principal campaign committee.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "B")
        {
            FcSay(nLineNo, 24, "(b) This committee is an authorized committe, and is NOT a principal campaign committee..", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "C")
        {
            FcSay(nLineNo, 24, "(c) This committee supports/opposes only one candidate, and is NOT an authorized committee.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "D")
        {
            // For type D, the level word comes from PartyCommRBG: "NAT", "STA" or "SUB". Any other
            // value leaves the word empty, and the sentence then has a double space.
            string cNatSubState = Functions.Space(0);
            if (__Usual.__InexactEquals(TabGet("TabForm2", "PartyCommRBG", "Value"), "NAT"))
            {
                cNatSubState = "NATIONAL";
            }
            else if (__Usual.__InexactEquals(TabGet("TabForm2", "PartyCommRBG", "Value"), "STA"))
            {
                cNatSubState = "STATE";
            }
            else if (__Usual.__InexactEquals(TabGet("TabForm2", "PartyCommRBG", "Value"), "SUB"))
            {
                cNatSubState = "SUBORDINATE";
            }

            FMleSay(nLineNo, 24, "(d) This committee is a " + cNatSubState + " committee of the Republican Party.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "E")
        {
            FcSay(nLineNo, 24, "(e) This committee is a separate segregated fund.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "F")
        {
            FMleSay(nLineNo, 24, "(f) This committee supports/opposes more than one federal candidate and is NOT a separate segregated fund or party committee.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "G")
        {
            FMleSay(nLineNo, 24, "(g) Joint Fundraising Representative for two or more political committees, at least one of which is authorized.", __Usual._NIL, 1, false, false, 2);
        }
        else if (cName2 == "H")
        {
            FMleSay(nLineNo, 24, "(h) Joint Fundraising Representative for two or more political committees, none of which is authorized.", __Usual._NIL, 1, false, false, 2);
        }

        // The candidate's name is printed for types A, B and C. Party, office, state and district
        // are printed only for A and B.
        if (Functions.Instr(cName2, "ABC"))
        {
            AddLine(1);
            FcSay(nLineNo, 46, "Name of Candidate:", __Usual._NIL, 2, true, false, 2);
            FcSay(nLineNo, 48, ZipCodes.Functions.XMakeName((string)TabGet("TabForm2", "PrefixSLE", "Buffer"), (string)TabGet("TabForm2", "FNameSLE", "Buffer"), "", (string)TabGet("TabForm2", "LNameSLE", "Buffer"), (string)TabGet("TabForm2", "SuffixSLE", "Buffer"), 0, 2), __Usual._NIL, 1, false, false, 2);

            if (Functions.Instr(cName2, "AB"))
            {
                FcSay(nLineNo, 80, "Party Affiliation:", __Usual._NIL, 2, true, false, 2);
                FcSay(nLineNo, 82, TabGet("TabForm2", "PartySLE", "Buffer"), __Usual._NIL, 1, false, false, 2);

                AddLine(1);
                FcSay(nLineNo, 46, "Office Sought:", __Usual._NIL, 2, true, false, 2);
                FcSay(nLineNo, 48, Functions.RTrim((string)TabGet("TabForm2", "OfficeSLE", "Buffer")), __Usual._NIL, 1, false, false, 2);

                FcSay(nLineNo, 80, "State:", __Usual._NIL, 2, true, false, 2);
                FcSay(nLineNo, 82, TabGet("TabForm2", "CandStateSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);

                FcSay(nLineNo, 92, "District:", __Usual._NIL, 2, true, false, 2);
                // The district is padded to two digits as in the export, so 7 prints as "07".
                FcSay(nLineNo, 94, RT.PadL(Functions.LTrim(RT.Str2((__Float)TabGet("TabForm2", "DistrictSLE", "Buffer"), 2)), 2, "0"), __Usual._NIL, 1, false, false, 2);
            }
        }

        AddLine(1);

        Midline(1);
        FcSay(nLineNo, nBegCol, "6. Name of Any Connected Organization or Affiliated Committee", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, TabGet("TabForm3", "AffilNameSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "Mailing Address:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 24, TabGet("TabForm3", "AffilAddrSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 24, Functions.RTrim((string)TabGet("TabForm3", "AffilCitySLE", "Buffer")) + "  " + Functions.RTrim((string)TabGet("TabForm3", "AffilStateSLE", "Buffer")) + "  " + TabGet("TabForm3", "AffilZipSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "Relationship:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 24, TabGet("TabForm3", "RelationshipSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "Type of Connected Organization:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 40, TabGet("TabForm2", "OrgTypeCMB", "Textvalue"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        Midline(1);
        FcSay(nLineNo, nBegCol, "7. Custodian of Records", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, TabGet("TabForm5", "CustName"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "Mailing Address:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm5", "CustAddrSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 25, Functions.RTrim((string)TabGet("TabForm5", "CustCitySLE", "Buffer")) + "  " + Functions.RTrim((string)TabGet("TabForm5", "CustStateSLE", "Buffer")) + "  " + TabGet("TabForm5", "CustZipSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "Title or Position:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm5", "CustTitleSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);

        FcSay(nLineNo, 82, "Telephone Number:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, 84, TabGet("TabForm5", "CustPhoneSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        Midline(1);
        FcSay(nLineNo, nBegCol, "8. Treasurer", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, TabGet("TabForm6", "TreasName"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "Mailing Address:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm6", "TAddressSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        FcSay(nLineNo, 25, Functions.RTrim((string)TabGet("TabForm6", "TCitySLE", "Buffer")) + "  " + Functions.RTrim((string)TabGet("TabForm6", "TStateSLE", "Buffer")) + "  " + TabGet("TabForm6", "TZipSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "Title or Position:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm6", "TTitleSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, 82, "Telephone Number:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, 84, TabGet("TabForm6", "TPhoneSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Designated Agent or Assistant Treasurer", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, TabGet("TabForm6", "ATreasName"), __Usual._NIL, 1, false, false, 2);

        AddLine(1);
        FcSay(nLineNo, 10, "Mailing Address:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm6", "AAddressSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 25, Functions.RTrim((string)TabGet("TabForm6", "ACitySLE", "Buffer")) + "  " + Functions.RTrim((string)TabGet("TabForm6", "AStateSLE", "Buffer")) + "  " + TabGet("TabForm6", "AZipSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "Title or Position:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 25, TabGet("TabForm6", "ATitleSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, 82, "Telephone Number:", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, 84, TabGet("TabForm6", "APhoneSLE", "Buffer"), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        Midline(1);
        FcSay(nLineNo, nBegCol, "9. Banks or Other Depositories", __Usual._NIL, 1, true, false, 2);
        AddLine(2);

        // Banks are listed from the top of the TabForm7 browser until Eof. Addresses are found by
        // seeking each bank's bano in the master file, which uses the FILE order.
        oMaster.SetOrder("FILE");
        RT.Send(BrowserServer("TabForm7", "bForm7"), "GoTop");

        nDet = 0;
        while (!(bool)RT.IVarGet(__Usual.ToObject(BrowserServer("TabForm7", "bForm7")), "Eof"))
        {
            // Within two lines of nMaxLin, PageHeader starts a new page and the section heading is
            // repeated as continued, so no bank row is split from its heading.
            if (nLineNo >= nMaxLin - 2)
            {
                PageHeader("FEC Form 1: Statement of Organization");

                FcSay(nLineNo, nBegCol, "9. Banks or Other Depositories (continued)", __Usual._NIL, 1, true, false, 2);
                AddLine(2);
            }

            // nDet is incremented before printing, which numbers the banks from 1. Str2(1,3) gives
            // "  1", which prints as "1.".
            FcSay(nLineNo, 6, Functions.LTrim(RT.Str2(++nDet, 3)) + ".", __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, 10, RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bname), __Usual._NIL, 1, false, false, 2);

            uint nRecID1 = (uint)RT.Send(BrowserServer("TabForm7", "bForm7"), "FIELDGET", FormSymbols._bano);
            if ((bool)oMaster.Seek(nRecID1, false, false))  // Record ID
            {
                cWn = !RT.Empty(oMaster.FIELDGET(FormSymbols._faddr1)) ? Functions.RTrim((string)oMaster.FIELDGET(FormSymbols._faddr1)) + ", " : Functions.Space(0);
                cWn = (string)(cWn + Functions.RTrim((string)oMaster.FIELDGET(FormSymbols._fcity)) + Functions.Space(2) + oMaster.FIELDGET(FormSymbols._fstate) + Functions.Space(2) + oMaster.FIELDGET(FormSymbols._fzip));
                FcSay(nLineNo, 45, cWn, __Usual._NIL, 1, false, false, 2);
            }

            AddLine(1);
            RT.Send(BrowserServer("TabForm7", "bForm7"), "Skip", 1);
        }

        AddLine(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Takes seven positional arguments, and ParamAt turns any missing one into NIL. The fifth
    /// becomes SupplementFile, and the last two become the help text and the progress bar that
    /// PrinterExpose writes status messages to.
    /// </summary>
    public virtual __Usual InitValues(params __Usual[] x)  // oBranch, oNotePad, oMaster, oMastr2, oMasSup, oFxHelp, oPrintBar
    {
        __Usual poBranch = ParamAt(x, 0);
        __Usual poNotePad = ParamAt(x, 1);
        __Usual poMaster = ParamAt(x, 2);
        __Usual poMastr2 = ParamAt(x, 3);
        __Usual poMasSup = ParamAt(x, 4);
        __Usual poFxHelp = ParamAt(x, 5);
        __Usual poPrintBar = ParamAt(x, 6);

        oBranch = (XUseFile)__Usual.ToObject(poBranch);
        oNotePad = (XUseFile)__Usual.ToObject(poNotePad);
        oMaster = (XUseFile)__Usual.ToObject(poMaster);
        oMastr2 = (XUseFile)__Usual.ToObject(poMastr2);
        SupplementFile = (XUseFile)__Usual.ToObject(poMasSup);
        oFxHelp = (XFixedText)__Usual.ToObject(poFxHelp);
        oPrintBar = (XProgressBar)__Usual.ToObject(poPrintBar);
        return __Usual._NIL;
    }

    /// <summary>
    /// The file name is "F1A" or "F1N" plus characters 5 to 8 of the yyyymmdd date, the month and
    /// day. For example, month 03, day 05 on an unamended filing gives "F1N0305.FEC" in the
    /// GLOcDCLPPATH folder.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        string cFECFileName = "";
        if (TabGet("TabForm1", "AmendedCBX", "Checked") == true)
        {
            cFECFileName = ZipCodes.Functions.GLOcDCLPPATH + "F1A" + Functions.SubStr3(RT.DToS((__Date)TabGet("TabForm1", "DateSLE", "Buffer")), 5, 4) + ".FEC";
        }
        else
        {
            cFECFileName = ZipCodes.Functions.GLOcDCLPPATH + "F1N" + Functions.SubStr3(RT.DToS((__Date)TabGet("TabForm1", "DateSLE", "Buffer")), 5, 4) + ".FEC";
        }

        // Any earlier file of that name is erased before FCreate opens a new one. pHandle is the
        // handle every FWrite in FECF1 writes to.
        Functions.FErase(cFECFileName);
        pHandle = (void*)Functions.FCreate(cFECFileName, 0);

        // The header line holds the program name, then the version and " R" plus the build number,
        // then the original filing entry and the amendment sequence. For example, build 57 gives
        // "R57", because Str2(57,4) yields "  57" before LTrim.
        Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.GLOcPROGNAME + FS + ZipCodes.Functions.GLOcVERSION + " R" + Functions.LTrim(RT.Str2((__Float)ZipCodes.Functions.GLOnBUILDNUM, 4)) + FS); // Header

        Functions.FWrite((IntPtr)pHandle, Functions.Trim((string)TabGet("TabForm1", "OriginalSLE", "Buffer")) + FS);
        // NtoC with three places and no decimals, then LTrim, writes an amendment sequence of 2 as
        // "2".
        Functions.FWrite((IntPtr)pHandle, Functions.LTrim(ZipCodes.Functions.NtoC((__Float)TabGet("TabForm1", "AmendSeqSLE", "Buffer"), 3, 0)) + FS);
        Functions.FWrite((IntPtr)pHandle, "\r\n");
        // The file name is handed to the parent window's FECFileName, so it knows which file was
        // just written.
        RT.IVarPut(oParentWD, "FECFileName", cFECFileName);

        ReCalc(96);
        RT.IVarPut(oFxHelp, "CurrentText", "GENERATING OUTPUT FILE " + cFECFileName);

        // FECF1 must run while the handle is open, since it writes all the data lines. The handle
        // is closed only after all three steps, and the return value reports whether anything was
        // printed.
        FECF1(cFECFileName);
        FECTitle(cFECFileName);
        FECTitleBot(cFECFileName);
        Functions.FClose((IntPtr)pHandle);

        RT.IVarPut(oFxHelp, "CurrentText", "The contents of this report have been exported to " + cFECFileName + ".  This is the file that is printed, validated and uploaded to the FEC.");
        return lSomethingPrinted;
    }
}
