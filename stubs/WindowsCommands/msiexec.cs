// Stand-in for Windows Installer, run by the msiexec.exe script beside it. The package is a zip: its entries ProductCode and
// ProductName name the product, every other entry is a file to lay down under TARGETDIR.
//   msiexec.exe /i <package> TARGETDIR=<folder> [/qn]  lays the files down and registers the product
// The record is the product's key under the Windows uninstall list in HKLM, as Windows keeps it.
using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Win32;

class Msiexec
{
    const string Uninstall = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";

    static int Main(string[] args)
    {
        string target = "";
        foreach (string arg in args)
            if (arg.StartsWith("TARGETDIR=", StringComparison.OrdinalIgnoreCase)) target = arg.Substring(10).Trim('"');
        if (args.Length > 1 && args[0].Equals("/i", StringComparison.OrdinalIgnoreCase))
            return Install(args[1], target);
        Console.WriteLine("msiexec: usage /i <package> TARGETDIR=<folder>");
        return 1639;
    }

    static int Install(string package, string target)
    {
        if (!File.Exists(package))
        {
            Console.WriteLine("msiexec: cannot open package " + package);
            return 1619;
        }
        string productCode, productName;
        using (ZipArchive zip = ZipFile.OpenRead(package))
        {
            productCode = Read(zip, "ProductCode");
            productName = Read(zip, "ProductName");
            foreach (ZipArchiveEntry entry in zip.Entries)
            {
                if (entry.FullName == "ProductCode" || entry.FullName == "ProductName" || entry.Name == "") continue;
                string file = Path.Combine(target, entry.FullName.Replace('\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                entry.ExtractToFile(file, true);
                Console.WriteLine("msiexec: laid down " + file);
            }
        }
        RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall + productCode);
        key.SetValue("DisplayName", productName);
        key.SetValue("InstallLocation", target);
        key.SetValue("UninstallString", "MsiExec.exe /X" + productCode);
        key.Close();
        Console.WriteLine("msiexec: registered " + productCode);
        return 0;
    }

    static string Read(ZipArchive zip, string name)
    {
        using (StreamReader reader = new StreamReader(zip.GetEntry(name).Open()))
            return reader.ReadToEnd().Trim();
    }
}
