// Stand-in for the Windows Script Host interop (IWshRuntimeLibrary, not served by any registry). The uninstaller
// imports the namespace but calls none of its members, so it holds only the shell object's name.
namespace IWshRuntimeLibrary
{
    public class WshShell
    {
    }
}
