/*
 * Menu commands on the main shell window call these loaders to open child windows. Most loaders
 * share one pattern. They ask FindChildWindows for a window tied to the current MenuID. If none
 * comes back, they build a new window owned by this shell and show it. Otherwise they restore it
 * with Show when it is minimized, or give it focus. LoadSpecialImport first derives a Tip code and
 * chooses between two window classes, and LoadStateDCRep passes control to a per-state report
 * loader. The stat, system-info and update loaders skip the lookup and always create a new window.
 */
using XSharp;
using XSharp.Internal;
using System.Runtime.CompilerServices;

    public partial class MainShellWindow : XShellWindow
    {
		/// <summary>
		/// Works out a Tip code from the uppercased branch name and the profile global, then opens
		/// either SpecialImport or MergeFrom with that Tip. If a window is already found for
		/// MenuID, no new Tip is applied and that window is only restored or focused.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadSpecialImport(params __Usual[] i)
		{
			object oWin;

			string cTip = "";
			string cTemp = "";
			cTip = XSharp.Core.Functions.Space(0);
			// Uppercasing the branch name lets the uppercase literals below match whatever case
			// the name is stored in.
			cTemp = XSharp.Core.Functions.Upper(ZipCodes.Functions.XBranchName());
			// The first matching branch wins. Profile 2 is tested second, so a profile-2 branch
			// gets "2" even if its name also contains one of the later substrings.
			if (XSharp.Core.Functions.Instr("ADVANCED ACOUSTIC", cTemp))
			{
				cTip = "00";
			}
			else if (ZipCodes.Functions.GLOnPROFILE == 2)
			{
				cTip = "2";
			}
			else if (XSharp.Core.Functions.Instr("JANE DOE", cTemp) || XSharp.Core.Functions.Instr("LIBERTY PAC", cTemp))
			{
				cTip = "4";
			}
			else if (XSharp.Core.Functions.Instr("SMITH", cTemp))
			{
				cTip = "5";
			}
			else if (XSharp.Core.Functions.Instr("JONES", cTemp))
			{
				cTip = "6";
			}
			else if (XSharp.Core.Functions.Instr("BROWN", cTemp))
			{
				cTip = "10";
			}
			else
			{
				// A branch that matches none of the tests above gets "11", which leads to
				// SpecialImport.
				cTip = "11";
			}

			// The lookup result is kept as a plain object, so the calls that follow go through
			// late-bound IVarPut and Send rather than typed members.
			oWin = __Usual.ToObject(FindChildWindows(MenuID));
			if (oWin == null)
			{
				// Instr asks whether cTip occurs anywhere in the slash-separated string, so this
				// is a substring test and not an exact list match. Tracing it: "00", "5", "6",
				// "10" and "11" all occur and open SpecialImport. "2" and "4" do not occur, so
				// those branches get MergeFrom.
				if (XSharp.Core.Functions.Instr(cTip, "00/5/6/07/10/11"))
				{
					oWin = new SpecialImport(new __Usual((object)this));
				}
				else
				{
					oWin = new MergeFrom(new __Usual((object)this));
				}
				// Tip is assigned by name through IVarPut because oWin is typed as object. It is
				// set before Show is sent, whichever class was chosen.
				XSharp.RT.Functions.IVarPut(oWin, "Tip", cTip);
				XSharp.RT.Functions.Send(new __Usual(oWin), "Show");
			}
			else
			{
				// A minimized window is brought back with Show. A window that is already visible
				// only receives focus, so a second menu click never creates a duplicate.
				if (XSharp.RT.Functions.Send(new __Usual(oWin), "IsIconic"))
				{
					XSharp.RT.Functions.Send(new __Usual(oWin), "Show");
				}
				else
				{
					XSharp.RT.Functions.Send(new __Usual(oWin), "SetFocus");
				}
			}

			return __Usual._NIL;
		}

		/// <summary>
		/// Opens or re-activates the SpecOccWin. The explicit cast passes null through unchanged,
		/// but it throws InvalidCastException if the window found for MenuID is of another class.
		/// The same holds for every typed loader below.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadSpecOccWin(params __Usual[] i)
		{
			SpecOccWin Win;

			Win = (SpecOccWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new SpecOccWin(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadStandardizeWin(params __Usual[] i)
		{
			StandardizeWin Win;

			Win = (StandardizeWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new StandardizeWin(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Opens the StateChangeDiag only when the demo flag is set. When the flag is off, the user
		/// sees a message box and no window is looked up or created.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadStateChangeDiag(params __Usual[] i)
		{
			StateChangeDiag oDiag;

			if (!ZipCodes.Functions.GLOlDEMO)
			{
				ZipCodes.Functions.MsgBox("This is usable only in demonstration programs.", "Cannot Run Program");
			}
			else
			{
				oDiag = (StateChangeDiag)__Usual.ToObject(FindChildWindows(MenuID));
				if (oDiag == null)
				{
					// The dialog is built with an extra true argument that only this loader
					// passes.
					oDiag = new StateChangeDiag(new __Usual((object)this), true);
					oDiag.Show();
				}
				else
				{
					if (oDiag.IsIconic())
					{
						oDiag.Show();
					}
					else
					{
						oDiag.SetFocus();
					}
				}
			}

			return __Usual._NIL;
		}

		/// <summary>
		/// Picks the state report window from the branch's two-letter state code. Each named loader
		/// does its own MenuID lookup, so the reuse or focus behaviour comes from that loader. Any
		/// code not listed, including an empty one, falls through to the generic LoadSTRepWindow.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadStateDCRep(params __Usual[] i)
		{
			if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "AK"))
				LoadAKRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "CA"))
				LoadCalF460Window();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "DE"))
				LoadDERepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "FL"))
				LoadFLRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "ID"))
				LoadIDRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "IN"))
				LoadINRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "MD"))
				LoadMDRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "MS"))
				LoadMSRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "ND"))
				LoadNDRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "NE"))
				LoadNERepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "NY"))
				LoadNYRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "OH"))
				LoadOHRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "OR"))
				LoadORRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "OK"))
				LoadOKRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "PA"))
				LoadPARepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "TN"))
				LoadTNRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "TX"))
				LoadTXRepWindow();
			else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "VA"))
				LoadVARepWindow();
			else
				LoadSTRepWindow();
			return __Usual._NIL;
		}

		/// <summary>
		/// Skips the FindChildWindows lookup, so each call creates and shows a new StatWindow, even
		/// if one is already open.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadStatWindow(params __Usual[] i)
		{
			StatWindow oWin;

			oWin = new StatWindow(new __Usual((object)this));
			oWin.Show();
			return __Usual._NIL;
		}

		/// <summary>
		/// Opens the street file fix window with its Tip set to the _street symbol. The Tip is
		/// assigned only when the window is newly created. A reused window keeps whatever Tip it
		/// already has.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadStreetFileFix(params __Usual[] i)
		{
			StreetFileFix Win;

			Win = (StreetFileFix)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new StreetFileFix(new __Usual((object)this));
				Win.Tip = WindowSymbols._street;
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Generic state report window. LoadStateDCRep also reaches it for any state code without a
		/// dedicated loader.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadSTRepWindow(params __Usual[] i)
		{
			STRepWindow Win;

			Win = (STRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new STRepWindow(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadSupervoterWin(params __Usual[] i)
		{
			SupervoterWin Win;

			Win = (SupervoterWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new SupervoterWin(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Like LoadStatWindow, this always builds a fresh SystemInfoWindow without checking for an
		/// open one.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadSystemInfoWindow(params __Usual[] i)
		{
			SystemInfoWindow oWin;
			oWin = new SystemInfoWindow(new __Usual((object)this));
			oWin.Show();
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadTNRepWindow(params __Usual[] i)
		{
			TNRepWindow Win;

			Win = (TNRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new TNRepWindow(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadTransRepWin(params __Usual[] i)
		{
			TransRepWin Win;

			Win = (TransRepWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new TransRepWin(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// The Texas report class is spelled TxRepWindow, even though the loader's name uses TX.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadTXRepWindow(params __Usual[] i)
		{
			TxRepWindow Win;

			Win = (TxRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new TxRepWindow(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUniqueIDWindow(params __Usual[] i)
		{
			UniqueIDWindow Win;

			Win = (UniqueIDWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UniqueIDWindow(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Builds the update window with oParent as owner rather than this shell, and skips the
		/// MenuID lookup. Destroy is called as soon as Show returns.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUpdateDiag(params __Usual[] i)
		{
			XUpdateWindow oWin;
			oWin = new XUpdateWindow(new __Usual((object)oParent));
			oWin.Show();
			oWin.Destroy();
			// The local is cleared only while the runtime's garbage collector is not running, as
			// reported by InCollect.
			if (!XSharp.RT.Functions.InCollect())
			{
				oWin = null;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// User code sets 1 to 5 all open UserCodeCodeWindow and differ only in the number passed
		/// as the third constructor argument. The second argument is NIL in every case.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUser1Codes(params __Usual[] i)
		{
			UserCodeCodeWindow Win;

			// The lookup does not check which number an open window was built with. Whatever
			// window FindChildWindows returns for the current MenuID is reused as it is.
			Win = (UserCodeCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UserCodeCodeWindow(new __Usual((object)this), __Usual._NIL, 1);
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUser2Codes(params __Usual[] i)
		{
			UserCodeCodeWindow Win;

			Win = (UserCodeCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UserCodeCodeWindow(new __Usual((object)this), __Usual._NIL, 2);
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUser3Codes(params __Usual[] i)
		{
			UserCodeCodeWindow Win;

			Win = (UserCodeCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UserCodeCodeWindow(new __Usual((object)this), __Usual._NIL, 3);
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUser4Codes(params __Usual[] i)
		{
			UserCodeCodeWindow Win;

			Win = (UserCodeCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UserCodeCodeWindow(new __Usual((object)this), __Usual._NIL, 4);
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUser5Codes(params __Usual[] i)
		{
			UserCodeCodeWindow Win;

			Win = (UserCodeCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new UserCodeCodeWindow(new __Usual((object)this), __Usual._NIL, 5);
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Opens MergeFrom with Tip "U". This is the letter code, unlike the numeric codes
		/// LoadSpecialImport may give the same class. As in the other loaders, the Tip is set only
		/// on first creation.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadUserImportWindow(params __Usual[] i)
		{
			MergeFrom Win;

			Win = (MergeFrom)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new MergeFrom(new __Usual((object)this));
				Win.Tip = "U";
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Virginia report window, reached directly or through LoadStateDCRep when the branch state
		/// is "VA". It follows the same find, create, restore or focus pattern.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual LoadVARepWindow(params __Usual[] i)
		{
			VARepWindow Win;

			Win = (VARepWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (Win == null)
			{
				Win = new VARepWindow(new __Usual((object)this));
				Win.Show();
			}
			else
			{
				if (Win.IsIconic())
				{
					Win.Show();
				}
				else
				{
					Win.SetFocus();
				}
			}
			return __Usual._NIL;
		}
    }
