using XSharp;
using static XSharp.XSharpDialect;
using static XSharp.RT.Functions;
namespace ZipCodes
{
    internal static class FileSizeLookup
    {
        internal static int __GetSize(__Array aFiles, string cFile)
        {
            var nRow = AScan(aFiles, new __Usual((object)new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aSub => (__Usual)__Usual.__InexactEquals(((IIndexer)aSub)[0], cFile)), " {|aSub| ASub[F_NAME] = cFile}")));

            var result = 0;
            if (nRow != 0)
            {
                result = (int)aFiles[(int)nRow - 1, 1];
            }

            return result;
        }
    }
}
