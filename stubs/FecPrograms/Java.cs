// Stand-in for the Java launcher and the FEC's own programs that the FEC windows start through it
// (FECDataWindow: PBValidate "java -Xmx1024m -jar <FEC>\FECCheck\FECCheck.jar "file"", PBFECPrint
// "java ... -cp .\fecprint.jar;... gov.fec.efo.fecprint.FECPrint "file"", PBUpload
// "java -jar <FEC>\FECLoad\FECLoad.jar "file""). The jar or class named picks the program; a jar
// that is not there fails as Java does. The programs are written from what the windows expect of
// them: each reads the .FEC file handed to it and writes the messages file beside it (X.FEC gives
// X.MSG) that "Display/Print Validator Messages" and the windows' Print Messages show.
using System;
using System.Collections.Generic;
using System.IO;
using XSharp.Internal;

static class Java
{
    static int Main(string[] args)
    {
        string cJar = null, cMain = null;
        var aRest = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            if (a == "-jar" && i + 1 < args.Length) cJar = args[++i];
            else if ((a == "-cp" || a == "-classpath") && i + 1 < args.Length) i++;
            else if (a.StartsWith("-") && aRest.Count == 0 && cMain == null) continue;
            else if (cJar == null && cMain == null) cMain = a;
            else aRest.Add(a);
        }
        if (cJar != null && !File.Exists(PathMap.ToLocal(cJar)))
        {
            Console.Error.WriteLine("Error: Unable to access jarfile " + cJar);
            return 1;
        }
        string cProgram = cJar != null ? Path.GetFileNameWithoutExtension(PathMap.ToLocal(cJar)) : (cMain ?? "").Substring((cMain ?? "").LastIndexOf('.') + 1);
        if (aRest.Count == 0)
        {
            Console.Error.WriteLine("Usage: java -jar FECCheck.jar|FECLoad.jar file.fec, or java -cp ... gov.fec.efo.fecprint.FECPrint file.fec");
            return 1;
        }
        var oFile = new FecFile(PathMap.ToLocal(aRest[0]));
        switch (cProgram.ToUpperInvariant())
        {
            case "FECCHECK":
                oFile.Check();
                oFile.WriteMessages("FEC validation of " + oFile.Name, oFile.Errors == 0 ? "The file is valid." : "The file is NOT valid.");
                return oFile.Errors == 0 ? 0 : 2;
            case "FECPRINT":
                oFile.Check();
                oFile.WritePrintout();
                return 0;
            case "FECLOAD":
                oFile.Check();
                if (oFile.Errors > 0)
                {
                    oFile.WriteMessages("FEC upload of " + oFile.Name, "Upload refused: correct the errors above and validate the file again.");
                    return 2;
                }
                string cKept = Path.Combine(Path.GetDirectoryName(PathMap.ToLocal(cJar)), "Uploaded");
                Directory.CreateDirectory(cKept);
                File.Copy(oFile.FullPath, Path.Combine(cKept, oFile.Name), true);
                oFile.WriteMessages("FEC upload of " + oFile.Name, "Accepted: " + oFile.Summary() + " A copy of the filing is kept in " + cKept + ".");
                return 0;
        }
        Console.Error.WriteLine("Error: Could not find or load main class " + (cMain ?? cJar));
        return 1;
    }
}
