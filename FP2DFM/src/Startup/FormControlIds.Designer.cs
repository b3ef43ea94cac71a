namespace Startup
{
	internal static class FormControlIds
	{
		internal const int SETUSER_FXHELP = 0x67;
		internal const int SETUSER_PBCANCEL = 0x65;
		internal const int SETUSER_PBSAVE = 100;
		internal const int SETUSER_TABCONTROL = 0x66;
		internal const int TABEMAIL_ACCOUNTSLE = 0x6b;
		internal const int TABEMAIL_FROMSLE = 0x65;
		internal const int TABEMAIL_FXHELP = 0x73;
		internal const int TABEMAIL_FXLABEL1 = 0x6f;
		internal const int TABEMAIL_FXLABEL2 = 0x70;
		internal const int TABEMAIL_FXLABEL3 = 0x71;
		internal const int TABEMAIL_FXLABEL4 = 0x72;
		internal const int TABEMAIL_NAMEFX = 110;
		internal const int TABEMAIL_NAMESLE = 100;
		internal const int TABEMAIL_PASSWORDFX = 0x74;
		internal const int TABEMAIL_PASSWORDSLE = 0x6c;
		internal const int TABEMAIL_PBTEST = 0x6d;
		internal const int TABEMAIL_PORTFX = 0x76;
		internal const int TABEMAIL_PORTSLE = 0x69;
		internal const int TABEMAIL_REPLYSLE = 0x66;
		internal const int TABEMAIL_SECURECBX = 0x6a;
		internal const int TABEMAIL_SIGNMLE = 0x68;
		internal const int TABEMAIL_SMTPSLE = 0x67;
		internal const int TABEMAIL_USER_GB = 0x77;
		internal const int TABEMAIL_USERFX = 0x75;
		internal const int TABUSER_BIRTHDATECBX = 0x68;
		internal const int TABUSER_CLIPPERKEYSCBX = 0x6f;
		internal const int TABUSER_COMBINECBX = 0x67;
		internal const int TABUSER_DECEASEDCBX = 0x69;
		internal const int TABUSER_ELIMDUPSCBX = 0x65;
		internal const int TABUSER_FILENAMESLE = 0x6c;
		internal const int TABUSER_FXHELP = 0x6b;
		internal const int TABUSER_GREETINGCBX = 0x6a;
		internal const int TABUSER_HELPFILEGB = 110;
		internal const int TABUSER_MERGEDEFAULTGB = 100;
		internal const int TABUSER_PBSELECT = 0x6d;
		internal const int TABUSER_RELATEDCBX = 0x66;
	}
}
