/*
 * Builds and returns one of three fixed table layouts, chosen by the first argument: 1, 2 or 3. A
 * layout is an xBase-style array with one row of the form {name, type, width, decimals} per
 * column. Each branch appends its rows with AAdd, so the row order is the column order. Any other
 * argument, or no argument at all, matches no branch and yields an empty array. The method reads
 * no instance state and builds new arrays on every call, so callers may change the result without
 * affecting later calls.
 */
using XSharp;
using static XSharp.RT.Functions;

public partial class VoterFileImport : MergeImport
{
	/// <summary>
	/// Virtual, so a subclass can override it. Only args[0] is read and any further arguments are
	/// ignored. The __Array built below is returned through the __Usual return type. For example,
	/// RNCStructure(1) gives 60 rows, RNCStructure(2) gives 203, RNCStructure(3) gives 179 and
	/// RNCStructure() gives 0.
	/// </summary>
	public virtual __Usual RNCStructure(params __Usual[] args)
	{
		// A null or empty argument list is turned into NIL instead of indexing past the end. NIL
		// equals none of 1, 2 or 3, so that call falls through every branch and returns the empty
		// array created next.
		__Usual nStru = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		__Array aStr;
		// Starts empty so that each branch only has to append. This same empty array is the result
		// when no branch matches, so the method returns an array with no rows, not NIL.
		aStr = new __Array(new __Usual[0]);

		// The branches are tested in the order 1, 2, 3 using xBase inexact equality, and their
		// values differ, so at most one branch runs. A number that matches none of them builds
		// nothing.
		if (__Usual.__InexactEquals(nStru, 1))
		{
			// Each row holds a name padded with spaces to ten characters, a type letter ("C" for
			// character or "N" for numeric in xBase), a width and a decimal count. The decimal
			// count is 0 in every row of every layout. Layout 1 uses only "C" columns: 60 rows
			// whose widths add up to 378.
			AAdd(aStr, new __Array(new __Usual[] { "ID        ", "C", 10, 0 }));
			// VOTERID is 13 wide here, while VOTERID1 at the end of this layout is 10 wide. The
			// two are separate columns, and changing one width does not change the other.
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID   ", "C", 13, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FIPS      ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PCTCODE   ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CD_NEW    ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SD_NEW    ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LD_NEW    ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VTD       ", "C", 4, 0 }));
			// HHSEQ is character here but numeric N 9 in layouts 2 and 3. Likewise IIH is C 2 here
			// but N 1 there. Code that copies values between layouts has to convert between text
			// and number for these columns.
			AAdd(aStr, new __Array(new __Usual[] { "HHSEQ     ", "C", 9, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HRSEQ     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "IIH       ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ     ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX       ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN        ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN        ", "C", 15, 0 }));
			// LN is C 25 in all three layouts, so surnames carry over between them without
			// trimming or padding.
			AAdd(aStr, new __Array(new __Usual[] { "LN        ", "C", 25, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX       ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE     ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MOB       ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DOB       ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "YOB       ", "C", 4, 0 }));
			// SAL is 45 wide, the second widest column in this layout after RADDRESS.
			AAdd(aStr, new __Array(new __Usual[] { "SAL       ", "C", 45, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RODD      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHNUM     ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHSFX     ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPRE    ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTNAME   ", "C", 28, 0 }));
			// In this layout RSTTYPE comes before RSTPOST. Layouts 2 and 3 put RSTPOST first, so
			// position-based code cannot assume the same street-column order in every layout.
			AAdd(aStr, new __Array(new __Usual[] { "RSTTYPE   ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPOST   ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RAPT      ", "C", 8, 0 }));
			// RADDRESS, at 57 characters, is the widest column in any layout and exists only in
			// layout 1. Layouts 2 and 3 keep the separate R-prefixed street columns but have no
			// combined one.
			AAdd(aStr, new __Array(new __Usual[] { "RADDRESS  ", "C", 57, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RCITY     ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTA      ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RZIP5     ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TAC       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TEL       ", "C", 7, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TRC       ", "C", 1, 0 }));
			// Layout 1 carries only three of the SR series, SR01, SR02 and SR25, one character
			// each. Layout 3 carries SR01 through SR50.
			AAdd(aStr, new __Array(new __Usual[] { "SR01      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR02      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR25      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE     ", "C", 8, 0 }));
			// Sixteen one-character VH columns run from here through VH94P, adding 16 to the
			// record width. Their order is fixed by the AAdd order, so inserting one shifts the
			// position of every later column.
			AAdd(aStr, new __Array(new __Usual[] { "VH02M     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02S     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01M     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01S     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00M     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00S     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH94G     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH94P     ", "C", 1, 0 }));
			// This is the final row of layout 1, row 60. The running width is 368 before this row
			// and 378 after its 10 characters.
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID1  ", "C", 10, 0 }));
		}
		else if (__Usual.__InexactEquals(nStru, 2))
		{
			// Layout 2 opens with 47 shared rows, from STA through FTC. Four numbered blocks
			// follow, suffixed 1 to 4, each with the same 39 column shapes. That gives 47 + 4 × 39
			// = 203 rows.
			AAdd(aStr, new __Array(new __Usual[] { "STA       ", "C", 2, 0 }));
			// An N column of width 3 with 0 decimals holds whole numbers from 0 to 999. A minus
			// sign takes one of the three positions, so the most negative value is -99.
			AAdd(aStr, new __Array(new __Usual[] { "CY        ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MUNI      ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CNTY      ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TWN       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "WD        ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PR        ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BB        ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PNAME     ", "C", 24, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODA       ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODB       ", "C", 5, 0 }));
			// CD and SD are N 2, so they hold 0 to 99, while LD is N 3 and holds up to 999. Their
			// counterparts in layout 1 (CD_NEW, SD_NEW, LD_NEW) are character columns.
			AAdd(aStr, new __Array(new __Usual[] { "CD        ", "N", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SD        ", "N", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LD        ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LDS       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODC       ", "C", 5, 0 }));
			// HHSEQ is N 9 here, so it holds up to 999999999. In layout 1 the same width is stored
			// as text.
			AAdd(aStr, new __Array(new __Usual[] { "HHSEQ     ", "N", 9, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HRSEQ     ", "N", 1, 0 }));
			// IIH is a single numeric digit here, 0 to 9, while layout 1 gives it two characters.
			// A value of 10 or more from layout 1 does not fit this width.
			AAdd(aStr, new __Array(new __Usual[] { "IIH       ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LN        ", "C", 25, 0 }));
			// MADR1 through MLOT have no counterpart in layout 1. These ten rows together add
			// 30+30+20+2+5+4+3+4+7+1 = 106 characters, counting COA.
			AAdd(aStr, new __Array(new __Usual[] { "MADR1     ", "C", 30, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MADR2     ", "C", 30, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MCITY     ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MSTA      ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MZIP5     ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MZIP4     ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MDC       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MCR       ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MLOT      ", "C", 7, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "COA       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RODD      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHNUM     ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHSFX     ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPRE    ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTNAME   ", "C", 28, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPOST   ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTTYPE   ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RAPT      ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RCITY     ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTA      ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RZIP5     ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TAC       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TEL       ", "C", 7, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TSC       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TML       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TRC       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FTC       ", "C", 1, 0 }));

			// Block 1 starts here. Its width works out as 10+1+4+15+15+4+1+8+1+1+8+1+1+1 = 71 for
			// RNCID1 through PBF1. The 24 one-character rows from VH04G1 to VHC1 bring it to 95,
			// and VOTERID1 brings it to 105. The four blocks together take 420 characters.
			AAdd(aStr, new __Array(new __Usual[] { "RNCID1    ", "N", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ1    ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX1      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN1       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN1       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX1      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE1    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DEMO1     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE1    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ACT1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ABS1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PBF1      ", "C", 1, 0 }));
			// Each block lists its 24 one-character columns in the same order: VH04G, VH04P and
			// VH04PP, then G and P for 03 down to 96 with PP after 00 and 96, and then VHA, VHB
			// and VHC. Keeping that order identical across blocks means that column k of one block
			// lines up with column k of every other block.
			AAdd(aStr, new __Array(new __Usual[] { "VH04G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHA1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHB1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHC1      ", "C", 1, 0 }));
			// VOTERID1 is C 10 here, the same width as the VOTERID1 row at the end of layout 1.
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID1  ", "C", 10, 0 }));

			// Block 2 repeats block 1 row for row and width for width, with only the suffix
			// changed to 2. An edit to one block needs the same edit in the other three to keep
			// them in step.
			AAdd(aStr, new __Array(new __Usual[] { "RNCID2    ", "N", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ2    ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX2      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN2       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN2       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX2      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE2    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DEMO2     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE2    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ACT2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ABS2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PBF2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04PP2   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP2   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P2    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP2   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHA2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHB2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHC2      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID2  ", "C", 10, 0 }));

			// Block 3 is the same 39-row pattern with suffix 3.
			AAdd(aStr, new __Array(new __Usual[] { "RNCID3    ", "N", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ3    ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX3      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN3       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN3       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX3      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE3    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DEMO3     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE3    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ACT3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ABS3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PBF3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04PP3   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP3   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P3    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP3   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHA3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHB3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHC3      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID3  ", "C", 10, 0 }));

			// Block 4 is the same 39-row pattern with suffix 4 and is the last block of layout 2.
			AAdd(aStr, new __Array(new __Usual[] { "RNCID4    ", "N", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ4    ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX4      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN4       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN4       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX4      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE4    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DEMO4     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE4    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ACT4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ABS4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PBF4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04PP4   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP4   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P4    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP4   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHA4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHB4      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHC4      ", "C", 1, 0 }));
			// This is the final row of layout 2, row 203.
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID4  ", "C", 10, 0 }));
		}
		else if (__Usual.__InexactEquals(nStru, 3))
		{
			// Layout 3 repeats the first 16 rows of layout 2, from STA to ODC, with the same types
			// and widths. It then inserts CENSUS, LON, LAT and GLEV before the HHSEQ group.
			AAdd(aStr, new __Array(new __Usual[] { "STA       ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CY        ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MUNI      ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CNTY      ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TWN       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "WD        ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PR        ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BB        ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PNAME     ", "C", 24, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODA       ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODB       ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CD        ", "N", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SD        ", "N", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LD        ", "N", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LDS       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ODC       ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CENSUS    ", "C", 15, 0 }));
			// LON and LAT are character columns of 11 and 10, not numeric ones. Their values are
			// stored as text, and any arithmetic on them needs a conversion first.
			AAdd(aStr, new __Array(new __Usual[] { "LON       ", "C", 11, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LAT       ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "GLEV      ", "C", 1, 0 }));
			// HHSEQ, HRSEQ, IIH and LN keep the same numeric types and widths they have in layout
			// 2.
			AAdd(aStr, new __Array(new __Usual[] { "HHSEQ     ", "N", 9, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HRSEQ     ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "IIH       ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "LN        ", "C", 25, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MADR1     ", "C", 30, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MADR2     ", "C", 30, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MCITY     ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MSTA      ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MZIP5     ", "C", 5, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MZIP4     ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MDC       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MCR       ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MLOT      ", "C", 7, 0 }));
			// ADF exists only in layout 3 and sits just before COA. Every column after it
			// therefore lies one position further along than in layout 2.
			AAdd(aStr, new __Array(new __Usual[] { "ADF       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "COA       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RODD      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHNUM     ", "C", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RHSFX     ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPRE    ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTNAME   ", "C", 28, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTPOST   ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTTYPE   ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RAPT      ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RCITY     ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RSTA      ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RZIP5     ", "C", 5, 0 }));
			// RDSF, C 9, exists only in layout 3. It sits between RZIP5 and TAC.
			AAdd(aStr, new __Array(new __Usual[] { "RDSF      ", "C", 9, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TAC       ", "C", 3, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TEL       ", "C", 7, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TSC       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TML       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "TRC       ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FTC       ", "C", 1, 0 }));
			// SR01 through SR25 form 25 one-character rows here. The series resumes with SR26 to
			// SR50 after the person block, so the 50 SR columns are not contiguous.
			AAdd(aStr, new __Array(new __Usual[] { "SR01      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR02      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR03      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR04      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR05      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR06      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR07      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR08      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR09      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR10      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR11      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR12      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR13      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR14      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR15      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR16      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR17      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR18      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR19      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR20      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR21      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR22      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR23      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR24      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR25      ", "C", 1, 0 }));
			// CO01 to CO03 sit here, while CO04 to CO15 appear after the person block. Like the SR
			// series, the CO columns are split in two.
			AAdd(aStr, new __Array(new __Usual[] { "CO01      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO02      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO03      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HMIX      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ETETH     ", "C", 2, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ETREL     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ETGRP     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ETLAN     ", "C", 2, 0 }));
			// FILL and FILLA are ordinary character columns of 1 and 8 and take part in the record
			// width like any other.
			AAdd(aStr, new __Array(new __Usual[] { "FILL      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FILLA     ", "C", 8, 0 }));
			// PROCDATE and FILECODE close the shared part of layout 3, which runs to 90 rows, from
			// STA to FILECODE.
			AAdd(aStr, new __Array(new __Usual[] { "PROCDATE  ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FILECODE  ", "C", 1, 0 }));

			// Layout 3 has a single person block with suffix 1, not four. It is 39 rows like a
			// block in layout 2, but its contents differ: METH1 is added and VH04G1 moves to the
			// last row of the layout.
			AAdd(aStr, new __Array(new __Usual[] { "RNCID1    ", "N", 10, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "HTSEQ1    ", "N", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PFX1      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "FN1       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "MN1       ", "C", 15, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SFX1      ", "C", 4, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SEX1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "BDATE1    ", "C", 8, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DEMO1     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PARTY1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RDATE1    ", "C", 8, 0 }));
			// METH1 appears only in layout 3, placed between RDATE1 and ACT1. From here on, row
			// positions in this block differ by one from block 1 of layout 2.
			AAdd(aStr, new __Array(new __Usual[] { "METH1     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ACT1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "ABS1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PBF1      ", "C", 1, 0 }));
			// The VH run in this block starts at VH04P1. Counting VH04P1 through VHC1 gives 23
			// one-character rows, one fewer than in layout 2.
			AAdd(aStr, new __Array(new __Usual[] { "VH04P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH04PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH03P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH02P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH01P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH00PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH99P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH98P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH97P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96G1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96P1    ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VH96PP1   ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHA1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHB1      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "VHC1      ", "C", 1, 0 }));
			// VOTERID1, C 10, ends the 39-row block, the same as in layout 2.
			AAdd(aStr, new __Array(new __Usual[] { "VOTERID1  ", "C", 10, 0 }));
			// Fifty further rows follow the block, from OTHA1 to VH04G1. This gives the layout 90
			// + 39 + 50 = 179 rows.
			AAdd(aStr, new __Array(new __Usual[] { "OTHA1     ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "OTHB1     ", "C", 9, 0 }));
			// MPCITY and RPCITY are C 20, the same width as MCITY and RCITY.
			AAdd(aStr, new __Array(new __Usual[] { "MPCITY    ", "C", 20, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "RPCITY    ", "C", 20, 0 }));
			// RNCPRECID and PREVPARTY have nine characters each, the longest names in any layout.
			// They still fit inside the ten-character padding and the ten-character field-name
			// limit of xBase tables.
			AAdd(aStr, new __Array(new __Usual[] { "RNCPRECID ", "C", 10, 0 }));
			// DE01 to DE05 appear only in layout 3, one character each.
			AAdd(aStr, new __Array(new __Usual[] { "DE01      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DE02      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DE03      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DE04      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "DE05      ", "C", 1, 0 }));
			// CO04 to CO15 continue the CO series started at CO01 to CO03. That makes 15
			// one-character CO columns in all.
			AAdd(aStr, new __Array(new __Usual[] { "CO04      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO05      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO06      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO07      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO08      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO09      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO10      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO11      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO12      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO13      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO14      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "CO15      ", "C", 1, 0 }));
			// SR26 to SR50 continue the series started at SR01 to SR25, making 50 one-character SR
			// columns in this layout.
			AAdd(aStr, new __Array(new __Usual[] { "SR26      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR27      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR28      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR29      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR30      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR31      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR32      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR33      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR34      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR35      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR36      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR37      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR38      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR39      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR40      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR41      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR42      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR43      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR44      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR45      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR46      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR47      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR48      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR49      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "SR50      ", "C", 1, 0 }));
			AAdd(aStr, new __Array(new __Usual[] { "PREVPARTY ", "C", 1, 0 }));
			// G00P_RP mixes a digit and an underscore, which xBase field names allow. At six
			// characters it is the widest column in this tail after OTHB1, MPCITY, RPCITY and
			// RNCPRECID.
			AAdd(aStr, new __Array(new __Usual[] { "G00P_RP   ", "C", 6, 0 }));
			// This is the final row of layout 3, row 179. VH04G1 is placed here and not inside the
			// person block, so it is the last column of the layout.
			AAdd(aStr, new __Array(new __Usual[] { "VH04G1    ", "C", 1, 0 }));
		}

		// Returns whichever array was built. When no branch matched, the result is the empty array
		// from the start, so callers can test its length rather than checking for NIL.
		return aStr;
	}
}
