/*
 * Declares protected fields on an XDataWindow subclass for two push buttons, two fixed-text labels
 * and a multi-line edit.
 */
using XSharp;


public partial class DosPrintWindow2 : XDataWindow
{

    protected XPushButton10 oCCPBCancelAbort;
    protected XPushButton10 oCCPBOK;
    protected XFixedText oDCFxHelp;
    protected XFixedText10 oDCPrnFileFx;
    protected VO.MultiLineEdit oDCMultiLineEdit1;
}
