// Stand-in for the programs that brilaRio starts and that this machine lacks (Quick Boost,
// Live Update, @BIOS): it only records that it ran, with its arguments, in NAME.log beside itself.
using System;
using System.IO;
using System.Reflection;

static class RecordRun
{
    static void Main(string[] args)
    {
        string exe = Assembly.GetExecutingAssembly().Location;
        // Mono puts the current folder before a program path that starts with '\' (rooted on
        // Windows, as @BIOS's is), giving "/current/\Contoso\..."; the path is the part after it.
        int root = exe.IndexOf("/\\");
        if (root >= 0)
            exe = exe.Substring(root + 1).Replace('\\', '/');
        File.AppendAllText(Path.ChangeExtension(exe, ".log"),
                           Path.GetFileName(exe) + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
