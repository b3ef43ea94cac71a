// Stand-in for VOInternetClasses: CSession with CFtp (an FTP client whose server is a folder of
// this machine, see CFtp),
// CHttp, CEmail (a mail message) and CSmtp (sends a CEmail with System.Net.Mail's SmtpClient).
// Errors are kept in Error / ErrorMsg as the program reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    /// <summary>An internet session: owner, agent name, proxy, the last error.</summary>
    public partial class CSession
    {
        protected object oOwner;
        protected string cAgent = "";
        protected string cProxy = "";
        protected int nError;
        protected string cErrorMsg = "";

        public CSession() { }

        [ClipperCallingConvention(new string[] { "oOwner", "cAgent" })]
        public CSession(params __Usual[] args)
        {
            oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
            cAgent = args != null && args.Length >= 2 && IsString(args[1]) ? (string)args[1] : "";
        }

        public virtual __Usual Proxy { get => cProxy; set => cProxy = AsString(value); }
        public virtual __Usual Error => nError;
        public virtual __Usual ErrorMsg => cErrorMsg;

        /// <summary>The status of a transfer: nContext, nStatus, pStatusInfo, nStatusLength.</summary>
        [ClipperCallingConvention(new string[] { "nContext", "nStatus", "pStatusInfo", "nStatusLength" })]
        public virtual __Usual InternetStatus(params __Usual[] args) => __Usual._NIL;

        protected void SetError(Exception e)
        {
            nError = e is WebException we && we.Response is FtpWebResponse r ? (int)r.StatusCode : 12002;
            cErrorMsg = e.Message;
        }

        public static implicit operator __Usual(CSession s) => __Usual.FromObject(s);
    }

    /// <summary>
    /// An FTP client on a plain stand-in for the server: the servers are folders of this machine,
    /// each named as its server, under the folder the setting FTP_ROOT names (the system's temp
    /// folder's "ftp" when not set). ConnectRemote finds the server's folder (any user and
    /// password is let in); the files are copied to and from its folders.
    /// </summary>
    public partial class CFtp : CSession
    {
        protected string cServer = "";
        protected string cUser = "";
        protected string cPassword = "";
        protected string cCurDir = "/";
        protected bool lConnected;

        public CFtp() { }
        [ClipperCallingConvention(new string[] { "oOwner", "cAgent" })]
        public CFtp(params __Usual[] args) : base(args) { }

        /// <summary>The folder of this machine that stands for the server.</summary>
        private string Root => Path.Combine(Environment.GetEnvironmentVariable("FTP_ROOT") ?? Path.Combine(Path.GetTempPath(), "ftp"), cServer);

        private string PathOf(string name) => name.StartsWith("/") ? name : (cCurDir.EndsWith("/") ? cCurDir : cCurDir + "/") + name;

        private string Local(string path) => Path.Combine(Root, path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

        private bool Run(Action action)
        {
            try
            {
                if (!lConnected) throw new IOException("Not connected");
                action();
                nError = 0; cErrorMsg = "";
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                // Every failure, whatever its cause, gives the same code here, and only the
                // exception's message tells failures apart.
                nError = 550; cErrorMsg = e.Message;
                return false;
            }
        }

        /// <summary>cServer, cUser, cPassword: true when the server's folder is there.</summary>
        [ClipperCallingConvention(new string[] { "cServer", "cUser", "cPassword" })]
        public virtual __Usual ConnectRemote(params __Usual[] args)
        {
            cServer = args.Length > 0 ? AsString(args[0]).Trim() : "";
            cUser = args.Length > 1 && !IsNil(args[1]) ? AsString(args[1]).Trim() : "anonymous";
            cPassword = args.Length > 2 && !IsNil(args[2]) ? AsString(args[2]).Trim() : "";
            cCurDir = "/";
            lConnected = cServer.Length > 0 && System.IO.Directory.Exists(Root);
            nError = lConnected ? 0 : 12007;
            cErrorMsg = lConnected ? "" : "The server name or address could not be resolved";
            return lConnected;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CloseRemote(params __Usual[] args) { lConnected = false; return true; }

        [ClipperCallingConvention(new string[] { "cDir" })]
        public virtual __Usual SetCurDir(params __Usual[] args)
        {
            string d = args.Length > 0 ? AsString(args[0]).Trim().Replace('\\', '/') : "";
            string path = d == ".." ? cCurDir.TrimEnd('/').Substring(0, Math.Max(0, cCurDir.TrimEnd('/').LastIndexOf('/'))) + "/" : PathOf(d).TrimEnd('/') + "/";
            if (!Run(() => { if (!System.IO.Directory.Exists(Local(path))) throw new IOException("No such folder: " + path); })) return false;
            cCurDir = path;
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetCurDir(params __Usual[] args) => cCurDir;

        [ClipperCallingConvention(new string[] { "cDir" })]
        public virtual __Usual CreateDir(params __Usual[] args) => Run(() => System.IO.Directory.CreateDirectory(Local(PathOf(AsString(args[0]).Trim()))));

        [ClipperCallingConvention(new string[] { "cDir" })]
        public virtual __Usual RemoveDir(params __Usual[] args) => Run(() => System.IO.Directory.Delete(Local(PathOf(AsString(args[0]).Trim()))));

        [ClipperCallingConvention(new string[] { "cFile" })]
        public virtual __Usual DeleteFile(params __Usual[] args) => Run(() => File.Delete(Local(PathOf(AsString(args[0]).Trim()))));

        /// <summary>cRemoteFile, cLocalFile: downloads the file.</summary>
        [ClipperCallingConvention(new string[] { "cRemoteFile", "cLocalFile" })]
        public virtual __Usual GetFile(params __Usual[] args)
        {
            string remote = AsString(args[0]).Trim(), local = PathMap.ToLocal(args.Length > 1 && !IsNil(args[1]) ? AsString(args[1]).Trim() : remote);
            return Run(() => File.Copy(Local(PathOf(remote)), local, true));
        }

        /// <summary>cLocalFile, cRemoteFile: uploads the file.</summary>
        [ClipperCallingConvention(new string[] { "cLocalFile", "cRemoteFile" })]
        public virtual __Usual PutFile(params __Usual[] args)
        {
            string local = PathMap.ToLocal(AsString(args[0]).Trim());
            string remote = args.Length > 1 && !IsNil(args[1]) ? AsString(args[1]).Trim() : Path.GetFileName(local);
            return Run(() => File.Copy(local, Local(PathOf(remote)), true));
        }

        /// <summary>The folders and files of the current folder matching the pattern, as Directory() gives them: {name, size, date, time, attributes}.</summary>
        [ClipperCallingConvention(new string[] { "cFileSpec" })]
        public virtual __Usual Directory(params __Usual[] args)
        {
            var rows = new List<__Usual>();
            string pattern = args.Length > 0 && !IsNil(args[0]) ? AsString(args[0]).Trim() : "*.*";
            Run(() =>
            {
                var dir = new DirectoryInfo(Local(cCurDir));
                foreach (DirectoryInfo d in dir.GetDirectories())
                    rows.Add(new __Array(new __Usual[] { d.Name, 0, new __Date(d.LastWriteTime), d.LastWriteTime.ToString("HH:mm:ss"), "D" }));
                foreach (FileInfo f in dir.GetFiles(pattern == "*.*" ? "*" : pattern))
                    rows.Add(new __Array(new __Usual[] { f.Name, f.Length, new __Date(f.LastWriteTime), f.LastWriteTime.ToString("HH:mm:ss"), "" }));
            });
            return new __Array(rows.ToArray());
        }
    }

    public partial class CHttp : CSession
    {
        public CHttp() { }
        [ClipperCallingConvention(new string[] { "oOwner", "cAgent" })]
        public CHttp(params __Usual[] args) : base(args) { }

        /// <summary>An HTTP "connection" only checks that the server answers.</summary>
        [ClipperCallingConvention(new string[] { "cServer", "cUser", "cPassword" })]
        public virtual __Usual ConnectRemote(params __Usual[] args)
        {
            string server = args.Length > 0 ? AsString(args[0]).Trim() : "";
            try
            {
                var r = (HttpWebRequest)WebRequest.Create(server.Contains("://") ? server : "http://" + server);
                r.Timeout = 30000;
                if (cProxy.Length > 0) r.Proxy = new WebProxy(cProxy);
                using (r.GetResponse()) { }
                return true;
            }
            catch (Exception e) when (e is WebException || e is UriFormatException)
            {
                SetError(e);
                return false;
            }
        }

        /// <summary>
        /// Nothing is closed because ConnectRemote keeps no connection open; the library's
        /// CloseRemote releases the connection it opened.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CloseRemote(params __Usual[] args) => true;
    }

    /// <summary>A mail message.</summary>
    public partial class CEmail
    {
        public CEmail() { }
        public virtual __Usual Subject { get; set; }
        public virtual __Usual FromName { get; set; }
        public virtual __Usual FromAddress { get; set; }
        public virtual __Usual ReplyTo { get; set; }
        public virtual __Usual DestList { get; set; }
        public virtual __Usual CCList { get; set; }
        public virtual __Usual BCCList { get; set; }
        public virtual __Usual MailBody { get; set; }
        public virtual __Usual AttachmentFileList { get; set; }

        public static implicit operator __Usual(CEmail e) => __Usual.FromObject(e);
    }

    /// <summary>Sends a CEmail through an SMTP server: oEmail, cServer, nPort.</summary>
    public partial class CSmtp
    {
        protected CEmail oEmail;
        protected string cServer;
        protected int nPort;
        protected string cReply = "";

        [ClipperCallingConvention(new string[] { "oEmail", "cServer", "nPort" })]
        public CSmtp(params __Usual[] args)
        {
            oEmail = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as CEmail : null;
            cServer = args != null && args.Length >= 2 ? AsString(args[1]).Trim() : "";
            nPort = args != null && args.Length >= 3 && IsNumeric(args[2]) && (int)args[2] > 0 ? (int)args[2] : 25;
        }

        public virtual __Usual SecureSMTP { get; set; }
        public virtual __Usual UserName { get; set; }
        public virtual __Usual PassWord { get; set; }
        public virtual __Usual ReplyString => cReply;

        private static IEnumerable<string> List(__Usual u)
        {
            if (IsArray(u)) foreach (__Usual x in ((__Array)u).ToArray()) { string s = AsString(x).Trim(); if (s.Length > 0) yield return s; }
            else if (IsString(u)) foreach (string s in ((string)u).Split(',', ';')) if (s.Trim().Length > 0) yield return s.Trim();
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SendMail(params __Usual[] args)
        {
            if (oEmail == null) { cReply = "No message"; return false; }
            try
            {
                using (var m = new System.Net.Mail.MailMessage())
                {
                    m.From = new System.Net.Mail.MailAddress(AsString(oEmail.FromAddress).Trim(), AsString(oEmail.FromName).Trim());
                    if (IsString(oEmail.ReplyTo) && ((string)oEmail.ReplyTo).Trim().Length > 0) m.ReplyToList.Add(((string)oEmail.ReplyTo).Trim());
                    foreach (string s in List(oEmail.DestList)) m.To.Add(s);
                    foreach (string s in List(oEmail.CCList)) m.CC.Add(s);
                    foreach (string s in List(oEmail.BCCList)) m.Bcc.Add(s);
                    m.Subject = AsString(oEmail.Subject);
                    m.Body = AsString(oEmail.MailBody);
                    foreach (string f in List(oEmail.AttachmentFileList)) m.Attachments.Add(new System.Net.Mail.Attachment(PathMap.ToLocal(f)));
                    using (var c = new System.Net.Mail.SmtpClient(cServer, nPort))
                    {
                        c.EnableSsl = IsLogic(SecureSMTP) && (bool)SecureSMTP;
                        if (IsString(UserName) && ((string)UserName).Length > 0) c.Credentials = new NetworkCredential((string)UserName, AsString(PassWord));
                        c.Send(m);
                    }
                }
                // A fixed text stands in for the server's reply because SmtpClient does not hand
                // back the server's answer. After a sent message, ReplyString and CheckReply see
                // this text; after a failed one, they see the exception's message.
                cReply = "250 OK";
                return true;
            }
            catch (Exception e) when (e is System.Net.Mail.SmtpException || e is FormatException || e is IOException || e is InvalidOperationException)
            {
                cReply = e.Message;
                return false;
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CheckReply(params __Usual[] args) => cReply.StartsWith("2");

        /// <summary>
        /// Nothing is closed because each SendMail opens and disposes its own SmtpClient.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Close(params __Usual[] args) => true;
    }
}
