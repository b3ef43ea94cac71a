/*
 * Declares protected fields on a DialogWindow subclass for one fixed-text label, one single-line
 * edit and two push buttons.
 */
using XSharp;


public partial class VO_NewDirDialog : VO.DialogWindow
{

    protected XFixedText10 oDCFixedText1;
    protected VO.SingleLineEdit oDCNewDir;
    protected VO.PushButton oCCOKButton;
    protected VO.PushButton oCCCanceButton;
}
