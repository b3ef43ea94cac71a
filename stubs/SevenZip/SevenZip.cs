// Stand-in for 7-Zip's command line as the program runs it: "7z a <archive> <file or mask> ...
// [-y] [-tzip]" adds the files (masks such as C:\DATA\*.KSH) to the zip archive, replacing
// entries of the same name, and makes the archive when it is not there; an archive name without
// an extension gets ".zip", as 7-Zip gives it. Paths are the program's Windows paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using XSharp.Internal;

static class SevenZip
{
    static int Main(string[] args)
    {
        var aNames = args.Where(a => !a.StartsWith("-")).ToList();
        if (aNames.Count < 2 || aNames[0] != "a")
        {
            Console.Error.WriteLine("Usage: 7z a archive.zip files... [-y] [-tzip]");
            return 7;
        }
        string cArchive = PathMap.ToLocal(aNames[1]);
        if (Path.GetExtension(cArchive).Length == 0) cArchive += ".zip";
        var aFiles = new List<string>();
        foreach (string cSpec in aNames.Skip(2))
        {
            string cLocal = PathMap.ToLocal(cSpec);
            string cFolder = Path.GetDirectoryName(cLocal);
            if (string.IsNullOrEmpty(cFolder)) cFolder = ".";
            if (!Directory.Exists(cFolder)) continue;
            aFiles.AddRange(Directory.GetFiles(cFolder, Path.GetFileName(cLocal)));
        }
        if (aFiles.Count == 0)
        {
            Console.Error.WriteLine("WARNING: No files to add");
            return 1;
        }
        using (ZipArchive oZip = ZipFile.Open(cArchive, ZipArchiveMode.Update))
        {
            foreach (string cFile in aFiles)
            {
                string cEntry = Path.GetFileName(cFile);
                oZip.GetEntry(cEntry)?.Delete();
                using (var oIn = new FileStream(cFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Stream oOut = oZip.CreateEntry(cEntry).Open())
                {
                    oIn.CopyTo(oOut);
                }
            }
        }
        Console.WriteLine("Everything is Ok");
        return 0;
    }
}
