// Stand-in for the order-center client SelsaRo.U8.OrderCenter.Portal.exe (not part of this repository):
// it only shows that it was started, on its console and in Portal.started beside it.
using System;
using System.IO;

class Portal
{
    static void Main(string[] args)
    {
        string line = "order center client started " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " args: " + string.Join(" ", args);
        Console.WriteLine(line);
        // The client starts it by a path written with a backslash, so that is read as a separator here.
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(Portal).Assembly.Location.Replace('\\', '/')), "Portal.started"), line + Environment.NewLine);
    }
}
