// Stand-in for the restart helper: waits until brilaRio has exited, then starts brilaRio.exe
// from the current folder again.
using System.Diagnostics;
using System.IO;
using System.Threading;

static class Program
{
    static void Main()
    {
        for (int i = 0; i < 60 && Process.GetProcessesByName("brilaRio").Length > 0; i++)
            Thread.Sleep(500);
        Process.Start(Path.GetFullPath("brilaRio.exe"));
    }
}
