/*
 * Fills the five user-defined field controls on the oTPTABMAS2 page from the current oIvMaster
 * record, picking each slot's control from its type letter in aPudef. Character slots get a width
 * scaled from column 3 of GLOaPUDEF. Character slots that pass the "YX" test are laid out as a
 * code box followed by a description box that stretches to the right edge of the UserDefGB group
 * box. Date slots only receive the field value, while numeric slots are resized and filled. All
 * control properties are read and written late-bound through the ControlPart, SetSize, SetOrigin
 * and SetBuffer helpers.
 */
using VO;
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class CamMasRecord : CamRecordMain
{
    /// <summary>
    /// Walks slots 1 to 5, where slot i pairs aPudef[i - 1] and row i - 1 of GLOaPUDEF with field
    /// fudef i and the controls whose names carry the digit i. A slot whose type is none of "C",
    /// "D" or "N" leaves its controls untouched.
    /// </summary>
    public virtual __Usual FillUdefControls(params __Usual[] x)
    {
        // Counting from 1 lets i - 1 index the zero-based arrays while i matches the numbered
        // controls and fields.
        for (byte i = 1; i <= 5; i++)
        {
            // User Defined Character
            if (__Usual.__InexactEquals(aPudef[i - 1], "C"))
            {
                // Uses the code-plus-description layout when column 1 of this slot's GLOaPUDEF row
                // passes the Instr test against "YX"; otherwise the single UDef character box is
                // filled.
                if (Core.Instr((string)ZipCodes.Functions.GLOaPUDEF[i - 1, 1], "YX"))
                {
                    uint dwCodeLeft;
                    uint dwDescWidth;

                    // Right edge of the group box (its X plus its width), which the description
                    // box is stretched to reach; for example, X 10 and width 400 give 410.
                    dwCodeLeft = (uint)(ControlPart(oTPTABMAS2.UserDefGB, "Size", "Width") + ControlPart(oTPTABMAS2.UserDefGB, "Origin", "X"));

                    if (i == 1)
                    {
                        // The code box must be resized before the description width is computed,
                        // because the next steps read its new width. It gets 12 units per unit of
                        // column 3 and a fixed height of 20, so a value of 5 gives a width of 60.
                        SetSize(oTPTABMAS2.Code1SLE, ZipCodes.Functions.GLOaPUDEF[0, 3] * 12, 20);
                        // Character values are trimmed with AllTrim before display; the date and
                        // numeric values below are passed through unchanged.
                        SetBuffer(oTPTABMAS2.Code1SLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef1)));

                        // Space left between the code box and the group box's right edge after a
                        // 4-unit gap. Continuing the example, a code box at X 100 with width 60
                        // leaves 410 - (100 + 60 + 4) = 246.
                        dwDescWidth = (uint)(dwCodeLeft - (ControlPart(oTPTABMAS2.Code1SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code1SLE, "Size", "Width") + 4));

                        SetSize(oTPTABMAS2.Desc1SLE, dwDescWidth, 20);
                        // Places the description box 4 units right of the code box at the same Y,
                        // so in the example it starts at X 164.
                        SetOrigin(oTPTABMAS2.Desc1SLE, ControlPart(oTPTABMAS2.Code1SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code1SLE, "Size", "Width") + 4, ControlPart(oTPTABMAS2.Code1SLE, "Origin", "Y"));
                    }
                    else if (i == 2)
                    {
                        // Slots 2 to 5 repeat the slot 1 steps, each with its own GLOaPUDEF row,
                        // field, and Code and Desc boxes.
                        SetSize(oTPTABMAS2.Code2SLE, ZipCodes.Functions.GLOaPUDEF[1, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.Code2SLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef2)));

                        dwDescWidth = (uint)(dwCodeLeft - (ControlPart(oTPTABMAS2.Code2SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code2SLE, "Size", "Width") + 4));

                        SetSize(oTPTABMAS2.Desc2SLE, dwDescWidth, 20);
                        SetOrigin(oTPTABMAS2.Desc2SLE, ControlPart(oTPTABMAS2.Code2SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code2SLE, "Size", "Width") + 4, ControlPart(oTPTABMAS2.Code2SLE, "Origin", "Y"));
                    }
                    else if (i == 3)
                    {
                        SetSize(oTPTABMAS2.Code3SLE, ZipCodes.Functions.GLOaPUDEF[2, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.Code3SLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef3)));

                        dwDescWidth = (uint)(dwCodeLeft - (ControlPart(oTPTABMAS2.Code3SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code3SLE, "Size", "Width") + 4));

                        SetSize(oTPTABMAS2.Desc3SLE, dwDescWidth, 20);
                        SetOrigin(oTPTABMAS2.Desc3SLE, ControlPart(oTPTABMAS2.Code3SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code3SLE, "Size", "Width") + 4, ControlPart(oTPTABMAS2.Code3SLE, "Origin", "Y"));
                    }
                    else if (i == 4)
                    {
                        SetSize(oTPTABMAS2.Code4SLE, ZipCodes.Functions.GLOaPUDEF[3, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.Code4SLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef4)));

                        dwDescWidth = (uint)(dwCodeLeft - (ControlPart(oTPTABMAS2.Code4SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code4SLE, "Size", "Width") + 4));

                        SetSize(oTPTABMAS2.Desc4SLE, dwDescWidth, 20);
                        SetOrigin(oTPTABMAS2.Desc4SLE, ControlPart(oTPTABMAS2.Code4SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code4SLE, "Size", "Width") + 4, ControlPart(oTPTABMAS2.Code4SLE, "Origin", "Y"));
                    }
                    else if (i == 5)
                    {
                        SetSize(oTPTABMAS2.Code5SLE, ZipCodes.Functions.GLOaPUDEF[4, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.Code5SLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef5)));

                        dwDescWidth = (uint)(dwCodeLeft - (ControlPart(oTPTABMAS2.Code5SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code5SLE, "Size", "Width") + 4));

                        SetSize(oTPTABMAS2.Desc5SLE, dwDescWidth, 20);
                        SetOrigin(oTPTABMAS2.Desc5SLE, ControlPart(oTPTABMAS2.Code5SLE, "Origin", "X") + ControlPart(oTPTABMAS2.Code5SLE, "Size", "Width") + 4, ControlPart(oTPTABMAS2.Code5SLE, "Origin", "Y"));
                    }
                }
                else
                {
                    if (i == 1)
                    {
                        // Single character box: it gets the same 12-per-unit width and trimmed
                        // value as the code box, but no description box is placed.
                        SetSize(oTPTABMAS2.UDef1CSLE, ZipCodes.Functions.GLOaPUDEF[0, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.UDef1CSLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef1)));
                    }
                    else if (i == 2)
                    {
                        SetSize(oTPTABMAS2.UDef2CSLE, ZipCodes.Functions.GLOaPUDEF[1, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.UDef2CSLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef2)));
                    }
                    else if (i == 3)
                    {
                        SetSize(oTPTABMAS2.UDef3CSLE, ZipCodes.Functions.GLOaPUDEF[2, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.UDef3CSLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef3)));
                    }
                    else if (i == 4)
                    {
                        SetSize(oTPTABMAS2.UDef4CSLE, ZipCodes.Functions.GLOaPUDEF[3, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.UDef4CSLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef4)));
                    }
                    else if (i == 5)
                    {
                        SetSize(oTPTABMAS2.UDef5CSLE, ZipCodes.Functions.GLOaPUDEF[4, 3] * 12, 20);
                        SetBuffer(oTPTABMAS2.UDef5CSLE, Core.AllTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef5)));
                    }
                }
            }
            // User Defined Date 
            else if (__Usual.__InexactEquals(aPudef[i - 1], "D"))
            {
                if (i == 1)
                {
                    // Date boxes keep their designed size; only the field value is set.
                    SetBuffer(oTPTABMAS2.UDef1DSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef1));
                }
                else if (i == 2)
                {
                    SetBuffer(oTPTABMAS2.UDef2DSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef2));
                }
                else if (i == 3)
                {
                    SetBuffer(oTPTABMAS2.UDef3DSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef3));
                }
                else if (i == 4)
                {
                    SetBuffer(oTPTABMAS2.UDef4DSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef4));
                }
                else if (i == 5)
                {
                    SetBuffer(oTPTABMAS2.UDef5DSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef5));
                }
            }
            // User Defined Numeric 
            else if (__Usual.__InexactEquals(aPudef[i - 1], "N"))
            {
                if (i == 1)
                {
                    // Numeric boxes use 10 units per column 3 unit instead of 12, so a value of 8
                    // gives a box 80 wide and 20 high. The field value is set without trimming.
                    SetSize(oTPTABMAS2.UDef1NSLE, ZipCodes.Functions.GLOaPUDEF[0, 3] * 10, 20);
                    SetBuffer(oTPTABMAS2.UDef1NSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef1));
                }
                else if (i == 2)
                {
                    SetSize(oTPTABMAS2.UDef2NSLE, ZipCodes.Functions.GLOaPUDEF[1, 3] * 10, 20);
                    SetBuffer(oTPTABMAS2.UDef2NSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef2));
                }
                else if (i == 3)
                {
                    SetSize(oTPTABMAS2.UDef3NSLE, ZipCodes.Functions.GLOaPUDEF[2, 3] * 10, 20);
                    SetBuffer(oTPTABMAS2.UDef3NSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef3));
                }
                else if (i == 4)
                {
                    SetSize(oTPTABMAS2.UDef4NSLE, ZipCodes.Functions.GLOaPUDEF[3, 3] * 10, 20);
                    SetBuffer(oTPTABMAS2.UDef4NSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef4));
                }
                else if (i == 5)
                {
                    SetSize(oTPTABMAS2.UDef5NSLE, ZipCodes.Functions.GLOaPUDEF[4, 3] * 10, 20);
                    SetBuffer(oTPTABMAS2.UDef5NSLE, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fudef5));
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Reads a nested property by name, such as control.Origin.X, with two late-bound IVarGet
    /// calls: the first fetches the property object and the second fetches its part.
    /// </summary>
    private static __Usual ControlPart(__Usual control, string property, string part)
    {
        return RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(control), property)), part);
    }

    /// <summary>
    /// Replaces the whole Size with a new Dimension rather than changing the width or height in
    /// place.
    /// </summary>
    private static void SetSize(__Usual control, __Usual width, __Usual height)
    {
        RT.IVarPut(__Usual.ToObject(control), "Size", new __Usual(new Dimension(width, height)));
    }

    /// <summary>
    /// Like SetSize, assigns a newly built Point to Origin as a whole.
    /// </summary>
    private static void SetOrigin(__Usual control, __Usual left, __Usual top)
    {
        RT.IVarPut(__Usual.ToObject(control), "Origin", new __Usual(new Point(left, top)));
    }

    /// <summary>
    /// Writes the value to the control's Buffer property as given, with no conversion or trimming
    /// at this point.
    /// </summary>
    private static void SetBuffer(__Usual control, __Usual value)
    {
        RT.IVarPut(__Usual.ToObject(control), "Buffer", value);
    }
}
