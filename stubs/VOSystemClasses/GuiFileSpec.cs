// Stand-in for VOSystemClasses: FileSpec:Move, moving the file to another folder or name.
using System.IO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class FileSpec
    {
        /// <summary>cTarget: a folder (ending in a backslash or existing) or a full name; false when the move fails.</summary>
        public virtual __Usual Move(__Usual cTarget)
        {
            string target = PathMap.ToLocal(AsString(cTarget).Trim());
            if (System.IO.Directory.Exists(target) || target.EndsWith("/")) target = Path.Combine(target, Path.GetFileName(cLocal));
            try
            {
                if (File.Exists(target)) File.Delete(target);
                File.Move(cLocal, target);
                cLocal = Path.GetFullPath(target);
                return true;
            }
            catch (IOException) { return false; }
            catch (System.UnauthorizedAccessException) { return false; }
        }
    }
}
