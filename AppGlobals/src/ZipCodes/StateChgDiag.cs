/*
 * Two FTP dialogs. FTPTransferDiag keeps the server, proxy and user ID in fixed-text fields, and
 * takes the file name and password through write-only properties. Its start, send and connect
 * methods pass these values to FtpConnect along with the status text control. They then call
 * FtpSendFile with the status and progress bar controls so that both can show progress.
 * OverWriteDiag shows a caller-supplied message and closes with the number held in its radio
 * group's value.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
	// FTPTransferDiag
	public partial class FTPTransferDiag : XFTPDiag
	{
		protected XFixedText10Bold oDCServerFx;
		protected XFixedText10Bold oDCUserIDFx;
		protected XFixedText10Bold oDCStatusFx;
		protected XProgressBar oDCFTPBar;
		protected XFixedText10 oDCFxStatus;
		protected XFixedText10Bold ProxyField;
		protected XPushButtonBold oCCPBCancel;
		protected XFixedText10 oDCFxServer;
		protected XFixedText10 oDCFxProxy;
		protected XFixedText10 oDCFxUserID;
		protected XPushButtonBold oCCPBStart;
		/// <summary>
		/// Set through FileToSend and uploaded by PBStart and SendAFile; SendFileArray takes its
		/// file names from its argument instead.
		/// </summary>
		protected string cFile;

		public virtual __Usual FileToSend
		{
			set
			{
				cFile = (string)value;
			}
		}

		public virtual __Usual FTPBar
		{
			get
			{
				return new __Usual(oDCFTPBar);
			}
		}

		public virtual __Usual FTPStatus
		{
			get
			{
				return new __Usual(oDCFxStatus);
			}
			set
			{
				oDCFxStatus.Buffer = value;
			}
		}

		public virtual __Usual FxProxy
		{
			get
			{
				return oDCFxProxy.Buffer;
			}
			set
			{
				oDCFxProxy.Buffer = value;
			}
		}

		public virtual __Usual FxServer
		{
			get
			{
				// Trimmed on read, so FtpConnect and the "Cannot Connect" message get the server
				// name without surrounding spaces.
				return XSharp.Core.Functions.AllTrim((string)oDCFxServer.Buffer);
			}
			set
			{
				oDCFxServer.Buffer = value;
			}
		}

		public virtual __Usual FxUserID
		{
			get
			{
				return oDCFxUserID.Buffer;
			}
			set
			{
				oDCFxUserID.Buffer = value;
			}
		}

		public virtual __Usual Password
		{
			set
			{
				cPassword = (string)value;
			}
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBStart(params __Usual[] args)
		{
			((Control)oCCPBCancel).Show();
			// The upload runs only when the connect call returns true.
			if ((bool)FtpConnect(FxServer, FxProxy, FxUserID, cPassword, false, new __Usual(oDCFxStatus)))
			{
				if ((bool)FtpSendFile(cFile, new __Usual(oDCFxStatus), new __Usual(oDCFTPBar)))
				{
					// The window closes only when the upload succeeds; a failed upload leaves it
					// open and shows no message here.
					CloseWindow();
				}
			}
			else
			{
				Functions.MsgBox((__Usual)"Cannot Connect to " + FxServer, "Connection error");
			}

			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
		public override __Usual PostInit(params __Usual[] args)
		{
			lConnected = false;
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual SendAFile(params __Usual[] args)
		{
			// Makes no FtpConnect call of its own. It returns false only when the upload fails and
			// the user answers no, and true otherwise, so a caller can stop a batch.
			if (!(bool)FtpSendFile(cFile, new __Usual(oDCFxStatus), new __Usual(oDCFTPBar), false))
			{
				if (!(bool)Functions.YesNoBox("Cannot upload " + cFile + ".  Do you wish to continue? "))
				{
					return false;
				}
			}
			return true;
		}

		[ClipperCallingConvention(new string[] { "aFiles" })]
		public virtual __Usual SendFileArray(params __Usual[] args)
		{
			// The file list comes from the first argument, or NIL if none is given.
			__Usual aFiles = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
			uint nLen;
			uint nI;
			nLen = XSharp.RT.Functions.ALen((__Array)aFiles);
			((Control)oCCPBCancel).Show();
			if ((bool)FtpConnect(FxServer, FxProxy, FxUserID, cPassword, false, new __Usual(oDCFxStatus)))
			{
				// nI counts from 1 while the indexer counts from 0, so with three files nI runs 1
				// to 3 and reads indexes 0 to 2.
				for (nI = 1; nI <= nLen; nI++)
				{
					if (!(bool)FtpSendFile(((IIndexer)aFiles)[(int)nI - 1], new __Usual(oDCFxStatus), new __Usual(oDCFTPBar)))
					{
						if (!(bool)Functions.YesNoBox((__Usual)"Cannot upload " + ((IIndexer)aFiles)[(int)nI - 1] + (__Usual)".  Do you wish to continue? "))
						{
							// Answering no skips every file after this one; the window stays open.
							break;
						}
					}
				}
			}
			else
			{
				Functions.MsgBox((__Usual)"Cannot Connect to " + FxServer, "Connection error");
			}

			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual XConnect(params __Usual[] args)
		{
			bool lReturn;
			lReturn = (bool)FtpConnect(FxServer, FxProxy, FxUserID, cPassword, false, new __Usual(oDCFxStatus));
			if (!lReturn)
			{
				Functions.MsgBox((__Usual)"Cannot Connect to " + FxServer, "Connection error");
			}
			// Returns the connection result so the caller can decide whether to send.
			return lReturn;
		}
	}

	// OverWriteDiag
	public partial class OverWriteDiag : XFTPDiag
	{
		protected XFixedText oDCFxMessage;
		protected RadioButtonGroup oDCOverwriteRBG;
		protected RadioButton oCCYesRB;
		protected RadioButton oCCYesToAllRB;
		protected RadioButton NoButton;
		protected RadioButton oCCNoToAllRB;
		protected PushButton OkButton;

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual OkClicked(params __Usual[] args)
		{
			// The selected button's value string becomes a number, so "3" gives a dialog result of
			// 3.
			EndDialog(XSharp.RT.Functions.Val((string)((Control)oDCOverwriteRBG).Value));
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
		public override __Usual PostInit(params __Usual[] args)
		{
			__Usual uExtra = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
			((TextControl)oDCFxMessage).CurrentText = uExtra;
			((Control)oDCOverwriteRBG).Value = "3";
			return __Usual._NIL;
		}
	}
}
