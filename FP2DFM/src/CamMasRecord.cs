/*
 * Fills a tab page of up to 24 poll question labels and their answer fields from the current
 * record of the global data server ZipCodes.Functions.GLOoIVSETSYS, and hides the pairs that have
 * no question. FillPoll first joins the 24 question fields and tests the result with Empty, so one
 * non-blank field is enough to take the filling path. On that path each label's CurrentText is set
 * from its field. Each label's own text then decides whether its pair is hidden or its answer
 * field gets a tooltip and the HelpText value. With no question data at all, all 48 controls are
 * hidden. Every control is reached through oTPTABMAS3 and late-bound name strings, so the record
 * must be positioned before the call.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class CamMasRecord : CamRecordMain
{
    /// <summary>
    /// Declared with the Clipper calling convention and no named parameters, so late-bound callers
    /// may pass any number of arguments. The body reads none of them and returns a logical wrapped
    /// in a usual, true when at least one question field was non-blank.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillPoll(params __Usual[] args)
    {
        // Result flag, set once on each branch of the emptiness test below and returned unchanged
        // at the end.
        bool lRetVal;
        // All question texts come from this one data server. FIELDGET reads the current record by
        // field symbol, so fields dpq1 to dpq24 come from whatever record is current when FillPoll
        // runs. Moving the record pointer before the call changes what is shown.
        VO.DataServer oFile = ZipCodes.Functions.GLOoIVSETSYS;

        //  Set up each question/response
        if (!RT.Empty(oFile.FIELDGET(SymbolTable._dpq1) + oFile.FIELDGET(SymbolTable._dpq2) + oFile.FIELDGET(SymbolTable._dpq3) + oFile.FIELDGET(SymbolTable._dpq4) +
                      oFile.FIELDGET(SymbolTable._dpq5) + oFile.FIELDGET(SymbolTable._dpq6) + oFile.FIELDGET(SymbolTable._dpq7) + oFile.FIELDGET(SymbolTable._dpq8) +
                      oFile.FIELDGET(SymbolTable._dpq9) + oFile.FIELDGET(SymbolTable._dpq10) + oFile.FIELDGET(SymbolTable._dpq11) + oFile.FIELDGET(SymbolTable._dpq12) +
                      oFile.FIELDGET(SymbolTable._dpq13) + oFile.FIELDGET(SymbolTable._dpq14) + oFile.FIELDGET(SymbolTable._dpq15) + oFile.FIELDGET(SymbolTable._dpq16) +
                      oFile.FIELDGET(SymbolTable._dpq17) + oFile.FIELDGET(SymbolTable._dpq18) + oFile.FIELDGET(SymbolTable._dpq19) + oFile.FIELDGET(SymbolTable._dpq20) +
                      oFile.FIELDGET(SymbolTable._dpq21) + oFile.FIELDGET(SymbolTable._dpq22) + oFile.FIELDGET(SymbolTable._dpq23) + oFile.FIELDGET(SymbolTable._dpq24)))
        {
            // Reached when the 24 fields joined end to end are not blank. Empty treats a string of
            // only spaces as empty, so three fields of three spaces each join to a blank
            // nine-character string and count as no data. A single field with any visible
            // character makes the whole join non-empty and sets the result to true.
            lRetVal = true;

            // Each label shows its field from the sixth character on, with trailing blanks
            // removed. SubStr2 starts at the 1-based position 6, so the first five characters of a
            // field never reach the screen. For example 'Q01  Favourite colour    ' becomes
            // 'Favourite colour'.
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ1DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq1), 6u)));
            // Same mapping for question 2. The number in each control name matches the number of
            // its field symbol, and a mismatch in any of these lines would put one question's text
            // on another question's label.
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ2DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq2), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ3DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq3), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ4DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq4), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ5DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq5), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ6DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq6), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ7DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq7), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ8DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq8), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ9DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq9), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ10DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq10), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ11DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq11), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ12DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq12), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ13DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq13), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ14DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq14), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ15DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq15), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ16DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq16), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ17DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq17), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ18DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq18), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ19DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq19), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ20DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq20), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ21DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq21), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ22DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq22), 6u)));
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ23DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq23), 6u)));
            // Last of the 24 label fills. All labels are filled before any visibility test,
            // because the tests below read the text back from the controls rather than from the
            // fields.
            RT.IVarPut(__Usual.ToObject(oTPTABMAS3.FQ24DFx), "CurrentText", Core.RTrim(Core.SubStr2((string)oFile.FIELDGET(SymbolTable._dpq24), 6u)));

            //  Question response  for Tab #1
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ1DFx), "CurrentText")))
            {
                // The test reads CurrentText back from the label set above. A field that is blank
                // after its first five characters, such as 'ABCDE' followed by spaces, leaves an
                // empty label, and both the label and its answer field PQ1SLE are hidden.
                RT.Send(oTPTABMAS3.FQ1DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ1SLE, "Hide");
            }
            else
            {
                // For a non-empty question the answer field's tooltip is the fixed prompt plus the
                // label text, e.g. 'Enter the appropriate response for Favourite colour'. RTrim is
                // applied again to the text read back from the label.
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ1SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ1DFx), "CurrentText")));
                // The answer field also receives this object's HelpText value as ParentFx. Only
                // Hide is ever sent in this method, never Show, so a pair with text keeps whatever
                // visibility it had before the call.
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ1SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #2
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ2DFx), "CurrentText")))
            {
                // Pair 2 follows the same rule as pair 1: an empty label hides FQ2DFx and PQ2SLE
                // together, so on this path a question and its answer field are hidden only as a
                // pair.
                RT.Send(oTPTABMAS3.FQ2DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ2SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ2SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ2DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ2SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #3
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ3DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ3DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ3SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ3SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ3DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ3SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #4
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ4DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ4DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ4SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ4SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ4DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ4SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #5
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ5DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ5DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ5SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ5SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ5DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ5SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #6
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ6DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ6DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ6SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ6SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ6DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ6SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #7
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ7DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ7DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ7SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ7SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ7DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ7SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #8
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ8DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ8DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ8SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ8SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ8DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ8SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #9
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ9DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ9DFx, "Hide");
                // The hidden controls stay hidden for the rest of this call. Later pairs do not
                // depend on earlier ones, so the 24 blocks can be read and changed independently
                // as long as each keeps its own number.
                RT.Send(oTPTABMAS3.PQ9SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ9SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ9DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ9SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #10
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ10DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ10DFx, "Hide");
                // Numbering reaches two digits here. FQ10DFx and PQ10SLE still pair with field
                // dpq10 by the same number, as in the single-digit blocks above.
                RT.Send(oTPTABMAS3.PQ10SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ10SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ10DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ10SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #11
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ11DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ11DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ11SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ11SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ11DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ11SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #12
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ12DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ12DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ12SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ12SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ12DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ12SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #13
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ13DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ13DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ13SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ13SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ13DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ13SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #14
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ14DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ14DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ14SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ14SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ14DFx), "CurrentText")));
                // Every answer field that keeps its question receives the same HelpText value, so
                // ParentFx is identical across all visible answer fields after this method.
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ14SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #15
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ15DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ15DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ15SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ15SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ15DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ15SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #16
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ16DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ16DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ16SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ16SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ16DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ16SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #17
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ17DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ17DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ17SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ17SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ17DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ17SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #18
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ18DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ18DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ18SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ18SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ18DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ18SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #19
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ19DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ19DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ19SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ19SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ19DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ19SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #20
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ20DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ20DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ20SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ20SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ20DFx), "CurrentText")));
                // As in every block, the tooltip is built only when the label is not empty. An
                // empty label never gets a tooltip, though any tooltip set by an earlier call is
                // left in place.
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ20SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #21
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ21DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ21DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ21SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ21SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ21DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ21SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #22
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ22DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ22DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ22SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ22SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ22DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ22SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #23
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ23DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ23DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ23SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ23SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ23DFx), "CurrentText")));
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ23SLE), "ParentFx", HelpText);
            }
            //  Question response  for Tab #24
            if (RT.Empty(RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ24DFx), "CurrentText")))
            {
                RT.Send(oTPTABMAS3.FQ24DFx, "Hide");
                RT.Send(oTPTABMAS3.PQ24SLE, "Hide");
            }
            else
            {
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ24SLE), "ToolTipText", "Enter the appropriate response for " + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oTPTABMAS3.FQ24DFx), "CurrentText")));
                // Pair 24 is the last. After it the method returns true, even when every label
                // turned out empty after the five-character cut and all 48 controls were hidden,
                // e.g. when every filled field held only five characters.
                RT.IVarPut(__Usual.ToObject(oTPTABMAS3.PQ24SLE), "ParentFx", HelpText);
            }
        }
        else
        {
            // No question field holds any visible character, so the result is false and nothing is
            // written to the labels. Their CurrentText keeps any earlier value, but the controls
            // are hidden below.
            lRetVal = false;

            // Not any data so don't bothered to try and display
            RT.Send(oTPTABMAS3.PQ1SLE, "Hide");
            // All 24 answer fields are hidden first, then all 24 labels. Unlike the filling path,
            // this branch hides every control without reading any text back.
            RT.Send(oTPTABMAS3.PQ2SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ3SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ4SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ5SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ6SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ7SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ8SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ9SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ10SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ11SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ12SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ13SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ14SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ15SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ16SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ17SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ18SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ19SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ20SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ21SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ22SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ23SLE, "Hide");
            RT.Send(oTPTABMAS3.PQ24SLE, "Hide");

            // Each Send calls the method named by the string 'Hide' at run time, so a misspelled
            // method name in these lines is not caught by the compiler and fails only when this
            // branch runs.
            RT.Send(oTPTABMAS3.FQ1DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ2DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ3DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ4DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ5DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ6DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ7DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ8DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ9DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ10DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ11DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ12DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ13DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ14DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ15DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ16DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ17DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ18DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ19DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ20DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ21DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ22DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ23DFx, "Hide");
            RT.Send(oTPTABMAS3.FQ24DFx, "Hide");
        }

        // The bool converts implicitly to the usual return type. It tells callers whether the
        // record held any poll question data, which is not the same as having at least one visible
        // pair.
        return lRetVal;
    }
}
