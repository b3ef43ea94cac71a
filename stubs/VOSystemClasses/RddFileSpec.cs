// Stand-in for VOSystemClasses: FileSpec, a file named by one of the program's paths, with the
// facts the callers read about it (full path, name, size, date and time of the last change).
using System;
using System.IO;
using XSharp;
using XSharp.Internal;

namespace VO
{
    public partial class FileSpec
    {
        protected string cLocal;

        public FileSpec(__Usual cPath)
        {
            string given = XSharp.RT.Functions.AsString(cPath).Trim();
            cLocal = Path.GetFullPath(PathMap.ToLocal(given.Length == 0 ? "." : given));
        }

        /// <summary>The full path, written the program's way (drive letter, backslashes).</summary>
        public virtual __Usual FullPath => PathMap.ToProgram(cLocal);
        /// <summary>The file name without its extension.</summary>
        public virtual __Usual FileName => Path.GetFileNameWithoutExtension(cLocal);
        public virtual __Usual Extension => Path.GetExtension(cLocal);
        public virtual __Usual Size => File.Exists(cLocal) ? new FileInfo(cLocal).Length : 0L;
        public virtual __Usual DateChanged => File.Exists(cLocal) ? new __Date(File.GetLastWriteTime(cLocal)) : default(__Date);
        public virtual __Usual TimeChanged => File.Exists(cLocal) ? File.GetLastWriteTime(cLocal).ToString("HH:mm:ss") : "";

        public static implicit operator __Usual(FileSpec f) => __Usual.FromObject(f);
    }
}
