/*
 * Connects to a server through an FTP or HTTP client object, uploads a local file through it and
 * reports the client's errors in message boxes. A list view shows directory entries and sorts them
 * by a chosen column, flipping direction when the same column is chosen again. A dialog asks for a
 * new directory name and refuses any name already in its file list. XFTPDiag keeps the client in
 * oFTP and its state in lConnected: FtpConnect must succeed before FtpSendFile will transfer, and
 * FTPDisconnect closes the client and clears the flag.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using XSharp.Internal;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;
using WinApi = VOWin32APILibrary.Functions;
using ZipFunctions = ZipCodes.Functions;

public partial class XFTPDiag : XDialogWindow
{
	/// <summary>
	/// Holds the MyHttp or MyFTP client created by FtpConnect. All later calls reach it by name at
	/// run time through Send and IVarGet.
	/// </summary>
	protected object oFTP;

	/// <summary>
	/// Set only from the result of ConnectRemote. While true, FtpConnect does not reconnect; while
	/// false, FtpSendFile refuses to transfer.
	/// </summary>
	protected bool lConnected;

	protected string IniFile;

	protected __Array aSetup;

	protected string cPassword;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XFTPDiag(params __Usual[] args) : base(args)
	{
		// Keeps any value the base constructor may have assigned and otherwise turns null into an
		// empty string.
		IniFile = IniFile ?? "";
		cPassword = cPassword ?? "";
	}

	[ClipperCallingConvention(new string[] { "cServer", "cProxy", "cUser", "cPw", "lUseHttp", "oStatus" })]
	public virtual __Usual FtpConnect(params __Usual[] args)
	{
		// Arguments arrive Clipper style, and missing trailing ones become NIL, so a call with
		// four arguments leaves lUseHttp and oStatus NIL.
		int count = args == null ? 0 : args.Length;
		__Usual cServer = count > 0 ? args[0] : __Usual._NIL;
		__Usual cProxy = count > 1 ? args[1] : __Usual._NIL;
		__Usual cUser = count > 2 ? args[2] : __Usual._NIL;
		__Usual cPw = count > 3 ? args[3] : __Usual._NIL;
		__Usual lUseHttp = count > 4 ? args[4] : __Usual._NIL;
		__Usual oStatus = count > 5 ? args[5] : __Usual._NIL;

		// Both credentials are checked before any client is created, so a missing user or password
		// leaves an existing connection untouched.
		if (RtFunctions.Empty(cUser))
		{
			ZipFunctions.MsgBox("Enter a user name.", "Missing User Name");
			return false;
		}

		if (RtFunctions.Empty(cPw))
		{
			ZipFunctions.MsgBox("Enter a password.", "Missing Password");
			return false;
		}

		// When already connected the method returns true at once and ignores cServer and the
		// credentials, so changing servers needs FTPDisconnect first.
		if (!lConnected)
		{
			if ((bool)lUseHttp)
			{
				oFTP = new MyHttp(new __Usual(this), "VO FTP Client");
			}
			else
			{
				oFTP = new MyFTP(new __Usual(this), "VO FTP Client");
			}

			// oStatus must be an object with a Buffer field, which receives progress text before
			// and after connecting.
			RtFunctions.IVarPut(__Usual.ToObject(oStatus), "Buffer", "Connecting to Server ...");

			// ConnectRemote is called by name on the client, and its result becomes lConnected
			// directly.
			lConnected = (bool)RtFunctions.Send(new __Usual(oFTP), "ConnectRemote", cServer, cUser, cPw);

			if (lConnected)
			{
				RtFunctions.IVarPut(__Usual.ToObject(oStatus), "Buffer", "Connected");
			}
			else
			{
				// The error is shown first, then the client is closed and lConnected is cleared.
				RaiseFTPError();
				FTPDisconnect();
				return false;
			}
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FTPDisconnect(params __Usual[] args)
	{
		// CloseRemote is sent whether or not a connection exists, and the flag is cleared
		// regardless of the outcome.
		RtFunctions.Send(new __Usual(oFTP), "CloseRemote");
		lConnected = false;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cFile", "oFxStatus", "oStatusBar", "lMsgBox" })]
	public virtual __Usual FtpSendFile(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual cFile = count > 0 ? args[0] : __Usual._NIL;
		__Usual oFxStatus = count > 1 ? args[1] : __Usual._NIL;
		__Usual oStatusBar = count > 2 ? args[2] : __Usual._NIL;
		__Usual lMsgBox = count > 3 ? args[3] : __Usual._NIL;
		int nSize;

		// When lMsgBox is not passed it defaults to true, so callers get a success box unless they
		// pass false.
		RtFunctions.Default(ref lMsgBox, true);

		if (!lConnected)
		{
			ZipFunctions.MsgBox("No Connection established", "Error");
			return false;
		}

		if (RtFunctions.Empty(cFile))
		{
			ZipFunctions.MsgBox("You must first select a file", "Missing File Name");
			return false;
		}

		if (!CoreFunctions.File((string)cFile))
		{
			ZipFunctions.MsgBox("The system cannot find " + (string)cFile + ".", "Invalid File Name");
			return false;
		}

		// The file size is narrowed to int and passed with both status objects to PutLowLevel,
		// whose result is tested as a logical.
		nSize = (int)new FileSpec(cFile).Size;

		if (!(bool)PutLowLevel(cFile, nSize, oFxStatus, oStatusBar))
		{
			// On a failed transfer the error is reported, but unlike in FtpConnect the connection
			// stays open.
			RaiseFTPError();
			return false;
		}

		if ((bool)lMsgBox)
		{
			// The file name serves as the caption of the success box.
			ZipFunctions.MsgBox("Transfer Successful", cFile);
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual RaiseFTPError(params __Usual[] args)
	{
		string cError;
		int nError;

		cError = "";

		// The client's Error field is read by name and returned in every case. A value of zero or
		// below means no message is shown.
		nError = (int)RtFunctions.IVarGet(oFTP, "Error");

		if (nError > 0)
		{
			cError = (string)RtFunctions.IVarGet(oFTP, "ErrorMsg");
			if (!RtFunctions.Empty(cError))
			{
				// A box appears only for a positive code with a non-empty message. For example,
				// code 5 yields the caption "FTP Error 5", since NTrim gives the number without
				// padding.
				ZipFunctions.MsgBox(cError, "FTP Error " + RtFunctions.NTrim(nError));
			}
		}
		return nError;
	}
}

public partial class MyFTP : CFtp
{
	/// <summary>
	/// Receives the readable status text through its FTPStatus field.
	/// </summary>
	protected object oOwner;

	[ClipperCallingConvention(new string[] { "nContext", "nStatus", "pStatusInfo", "nStatusLength" })]
	public override __Usual InternetStatus(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual nStatus = count > 1 ? args[1] : __Usual._NIL;
		string cFTPStatus;

		cFTPStatus = "";

		// Ressource control status codes.
		// Indicates that the client resolved the name of the host.
		if (nStatus == 10)
		{
			cFTPStatus = "Resolving Name ... ";
		}
		// Indicates that the client has found and successfully resolved the host name of the server.
		else if (nStatus == 11)
		{
			cFTPStatus = "Name resolved";
		}
		// Indicates that the client is connecting to the server.
		else if (nStatus == 20)
		{
			cFTPStatus = "Connecting to Server ... ";
		}
		// Indicates that the client has successfully connected to a socket.
		else if (nStatus == 21)
		{
			cFTPStatus = "Connected to Server";
		}
		// Indicates that the request has been sent to the server
		else if (nStatus == 30)
		{
			cFTPStatus = "Sending Request ... ";
		}
		// Indicates that the request was successfully sent to the server.
		else if (nStatus == 31)
		{
			cFTPStatus = "Request sent";
		}
		// Indicates that the client is receiving a response from the server.
		else if (nStatus == 40)
		{
			cFTPStatus = "Receiving response ...";
		}
		// Indicates that the client has received a response from the server.
		else if (nStatus == 41)
		{
			cFTPStatus = "Response received";
		}
		// Indicates that a control response has been received.
		else if (nStatus == 42)
		{
			cFTPStatus = "CTL Response received";
		}
		// Indicates that the client is ready to prefetch data.
		else if (nStatus == 43)
		{
			cFTPStatus = "Prefetch";
		}
		// Indicates that the client is closing the connection to the server.
		else if (nStatus == 50)
		{
			cFTPStatus = "Closing Connection ...";
		}
		// Indicates that the client has successfully closed the connection to the server.
		else if (nStatus == 51)
		{
			cFTPStatus = "Connection closed";
		}
		// Indicates that a handle was created for the specified Internet object.
		else if (nStatus == 60)
		{
			cFTPStatus = "Handle created";
			// This code returns early, so neither oOwner nor the debug output ever sees this text.
			return new __Usual(this);
		}
		// Indicates that the client has started to close the handle and its child handles.
		else if (nStatus == 70)
		{
			cFTPStatus = "Closing handle ...";
		}
		// Indicates that the client has finished the request.
		else if (nStatus == 100)
		{
			cFTPStatus = "Request complete";
		}
		// Indicates that the client has recieved a server response indicating that a redirect is about to occur
		else if (nStatus == 110)
		{
			cFTPStatus = "Redirect";
		}
		else
		{
			// Any code not listed still updates oOwner, with the generic text.
			cFTPStatus = "Unkown FTP Status";
		}

		RtFunctions.IVarPut(oOwner, "FTPStatus", cFTPStatus);

		CoreFunctions._DebOut32("FTP Status : " + cFTPStatus);

		return new __Usual(this);
	}
}

public partial class MyListView : ListView
{
	/// <summary>
	/// The current sort column and its direction. Both are read by MySort and __Compare.
	/// </summary>
	protected __Symbol symColumnName;
	protected bool fAscending;

	public virtual __Usual ColumnName
	{
		set
		{
			__Usual symColumn;

			symColumn = value;

			// Choosing the same column again flips the direction, while a new column starts
			// ascending. For example, name then name again gives descending, and then size gives
			// ascending.
			if (__Usual.__InexactEquals((__Usual)symColumnName, symColumn))
			{
				fAscending = !fAscending;
			}
			else
			{
				symColumnName = (__Symbol)symColumn;
				fAscending = true;
			}

			// The items are re-sorted right after every assignment.
			SortItems();
		}
	}

	public virtual __Usual CurrentItemNo
	{
		get
		{
			int ret = 0;

			ListViewItem oLVI;

			// Returns the ItemIndex of the selected item, or 0 when nothing is selected.
			oLVI = (ListViewItem)__Usual.ToObject(GetSelectedItem());

			if (oLVI != null)
			{
				ret = (int)oLVI.ItemIndex;
			}

			return ret;
		}
		set
		{
			__Usual iCurrent = value;

			// NIL becomes 1, and any other non-numeric value is silently ignored.
			RtFunctions.Default(ref iCurrent, 1);

			if (RtFunctions.IsNumeric(iCurrent))
			{
				SelectItem(iCurrent);
			}
		}
	}

	[ClipperCallingConvention(new string[] { "x1", "x2", "y1", "y2" })]
	public virtual __Usual __Compare(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual x1 = count > 0 ? args[0] : __Usual._NIL;
		__Usual x2 = count > 1 ? args[1] : __Usual._NIL;
		__Usual y1 = count > 2 ? args[2] : __Usual._NIL;
		__Usual y2 = count > 3 ? args[3] : __Usual._NIL;
		int n = 0;

		// When the primary keys match under the runtime's inexact equality, the secondary keys
		// break the tie. If either secondary key is NIL the result stays 0. Unequal primary keys
		// never give 0: for example, "b" against "a" gives 1.
		if (__Usual.__InexactEquals(x1, x2))
		{
			if (!RtFunctions.IsNil(y1) && !RtFunctions.IsNil(y2))
			{
				if (y1 < y2)
				{
					n = -1;
				}
				else if (y1 > y2)
				{
					n = 1;
				}
				else
				{
					n = 0;
				}
			}
		}
		else
		{
			//compare object strings
			if (x1 < x2)
			{
				n = -1;
			}
			else
			{
				n = 1;
			}
		}

		//if not ascending reverse the comparison
		if (!fAscending)
		{
			n = n * -1;
		}

		return n;
	}

	[ClipperCallingConvention(new string[] { "aFile", "lSelected" })]
	public virtual __Usual __NewItem(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		// aFile holds name, size, date, time and attribute at positions 0 to 4.
		__Array aFile = (__Array)(count > 0 ? args[0] : __Usual._NIL);
		ListViewItem oLVI;
		string cName, cExt;
		uint n1;

		cExt = "";
		cName = (string)aFile[0];

		// A name containing "[" is treated as a directory: it keeps its full text and gets an
		// empty extension. At2 positions are 1-based, with 0 meaning not found.
		n1 = CoreFunctions.At2("[", cName);

		if (n1 == 0)
		{
			//Its's a file, not a directory
			n1 = CoreFunctions.At2(".", cName);
			if (n1 != 0)
			{
				cExt = CoreFunctions.SubStr2(cName, n1 + 1);
				cName = CoreFunctions.SubStr3(cName, 1, n1 - 1);
			}
			else
			{
				cExt = "";
			}
		}

		//now add this object
		oLVI = new ListViewItem();
		oLVI.SetText(cName, (__Usual)FieldNames._name);
		// The display shows only the base name, but the stored value is the full original name,
		// which GetItemValue returns.
		oLVI.SetValue(aFile[0], (__Usual)FieldNames._name);

		oLVI.SetText(cExt, (__Usual)FieldNames._ext);
		oLVI.SetValue(cExt, (__Usual)FieldNames._ext);

		oLVI.SetText(RtFunctions.AsString(aFile[1]), (__Usual)FieldNames._size);
		// A size given as a string shows as that text but sorts as 0.
		if (RtFunctions.IsString(aFile[1]))
		{
			oLVI.SetValue(0, (__Usual)FieldNames._size);
		}
		else
		{
			oLVI.SetValue(aFile[1], (__Usual)FieldNames._size);
		}

		oLVI.SetText(RtFunctions.AsString(aFile[2]), (__Usual)FieldNames._date);
		// The date's sort value is its DToC string, so date sorting compares these strings, with
		// time as the tie-breaker.
		oLVI.SetValue(RtFunctions.DToC((__Date)aFile[2]), (__Usual)FieldNames._date);

		oLVI.SetText(aFile[3], (__Usual)FieldNames._time);
		oLVI.SetValue(aFile[3], (__Usual)FieldNames._time);

		oLVI.SetText(aFile[4], (__Usual)FieldNames._attr);
		oLVI.SetValue(aFile[4], (__Usual)FieldNames._attr);

		AddItem(new __Usual(oLVI));

		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { "aDir" })]
	public virtual __Usual FillUsing(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual aDir = count > 0 ? args[0] : __Usual._NIL;
		uint n;
		uint i;

		// Existing items are removed first. The loop runs 1-based over aDir but indexes the array
		// 0-based.
		DeleteAll();

		n = RtFunctions.ALen((__Array)aDir);
		for (i = 1; i <= n; i++)
		{
			__NewItem(((__Array)aDir)[(int)i - 1]);
		}

		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override unsafe __Usual FocusChange(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual oEvent = count > 0 ? args[0] : __Usual._NIL;

		// A message is sent to the control's own window only when focus is lost, and base handling
		// always follows.
		if (!(bool)RtFunctions.IVarGet(__Usual.ToObject(oEvent), "GotFocus"))
		{
			WinApi.SendMessage(Handle(), 390u, uint.MaxValue, 0);
		}

		return base.FocusChange(oEvent);
	}

	[ClipperCallingConvention(new string[] { "nVal" })]
	public virtual __Usual GetItemValue(params __Usual[] args)
	{
		string cModel;
		ListViewItem oLVI;

		// nVal is ignored. The result is the full name of the selected item, or an empty string
		// when none is selected.
		oLVI = (ListViewItem)__Usual.ToObject(GetSelectedItem());

		cModel = "";

		if (oLVI != null)
		{
			cModel = (string)oLVI.GetValue((__Usual)FieldNames._name);
		}

		return cModel;
	}

	[ClipperCallingConvention(new string[] { "oLVI1", "oLVI2" })]
	public virtual __Usual MySort(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual oLVI1 = count > 0 ? args[0] : __Usual._NIL;
		__Usual oLVI2 = count > 1 ? args[1] : __Usual._NIL;
		__Usual uVal1, uVal1a, uVal2, uVal2a;
		int n = 0;

		// Compares two items by the column named in symColumnName. Name and extension use each
		// other as tie-breakers, size has no tie-breaker, and date and time use each other. Any
		// other column returns 0.
		if (symColumnName == FieldNames._name)
		{
			uVal1 = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._name);
			uVal2 = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._name);
			uVal1a = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._ext);
			uVal2a = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._ext);
			n = (int)__Compare(uVal1, uVal2, uVal1a, uVal2a);
		}
		else if (symColumnName == FieldNames._ext)
		{
			uVal1 = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._ext);
			uVal2 = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._ext);
			uVal1a = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._name);
			uVal2a = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._name);
			n = (int)__Compare(uVal1, uVal2, uVal1a, uVal2a);
		}
		else if (symColumnName == FieldNames._size)
		{
			uVal1 = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._size);
			uVal2 = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._size);
			n = (int)__Compare(uVal1, uVal2);
		}
		else if (symColumnName == FieldNames._date)
		{
			uVal1 = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._date);
			uVal2 = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._date);
			uVal1a = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._time);
			uVal2a = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._time);
			n = (int)__Compare(uVal1, uVal2, uVal1a, uVal2a);
		}
		else if (symColumnName == FieldNames._time)
		{
			// For the time column, time is the primary key and date the secondary key.
			uVal1a = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._date);
			uVal2a = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._date);
			uVal1 = RtFunctions.Send(oLVI1, "GetValue", (__Usual)FieldNames._time);
			uVal2 = RtFunctions.Send(oLVI2, "GetValue", (__Usual)FieldNames._time);
			n = (int)__Compare(uVal1, uVal2, uVal1a, uVal2a);
		}

		return n;
	}
}

public partial class NewDirDialog : VO_NewDirDialog
{
	/// <summary>
	/// cNewDir holds the accepted name and is empty after Cancel. aFiles is the list of existing
	/// entries that OKButton checks against.
	/// </summary>
	protected string cNewDir;
	protected __Array aFiles;

	public virtual __Usual NewDir
	{
		get
		{
			return cNewDir;
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CancelButton(params __Usual[] args)
	{
		// Clearing cNewDir lets a caller that reads NewDir tell a cancel from an accepted name.
		cNewDir = "";
		EndDialog();
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OKButton(params __Usual[] args)
	{
		// pszList collects the unmanaged strings made by String2Psz, and the finally block
		// releases them even if MessageBox throws.
		List<IntPtr> pszList = new List<IntPtr>();
		NameMatcher nameMatcher = new NameMatcher();
		uint n;

		try
		{
			nameMatcher.cTemp = "";
			// Uppercasing both sides makes the check case-insensitive, so "Docs" matches an
			// existing "DOCS".
			nameMatcher.cTemp = CoreFunctions.Upper((string)((Control)oDCNewDir).TextValue);
			// AScan returns the 1-based position of the first match, or 0 when there is none. The
			// delegate does the matching; the text is only the codeblock's source string.
			n = RtFunctions.AScan(aFiles, new __Usual(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(nameMatcher.MatchesName), " {|a| Upper(a[F_NAME]) == cTemp}")));

			if (n != 0)
			{
				// On a duplicate the dialog stays open so the user can edit the name.
				WinApi.MessageBox(0, new __Psz(CompilerServices.String2Psz("Directory name " + nameMatcher.cTemp + " already exists !", pszList)), new __Psz(CompilerServices.String2Psz("ERROR", pszList)), 0u);
			}
			else
			{
				// The typed name is stored in its original case, not the uppercased copy.
				cNewDir = (string)((Control)oDCNewDir).TextValue;
				EndDialog();
			}
		}
		finally
		{
			CompilerServices.String2PszRelease(pszList);
		}

		return new __Usual(this);
	}

	/// <summary>
	/// Carries the uppercased input into the delegate that AScan calls.
	/// </summary>
	private sealed class NameMatcher
	{
		public string cTemp;

		internal __Usual MatchesName(__Usual a)
		{
			// Compares element 0 of each entry, uppercased, with C#'s exact ordinal string
			// equality.
			return CoreFunctions.Upper((string)((__Array)a)[0]) == cTemp;
		}
	}
}
