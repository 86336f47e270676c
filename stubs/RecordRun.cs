// Stand-in for the programs that brilaRio starts and that this machine lacks (Quick Boost,
// Live Update): it only records that it ran, with its arguments, in NAME.log beside itself.
using System;
using System.IO;
using System.Reflection;

static class RecordRun
{
    static void Main(string[] args)
    {
        string exe = Assembly.GetExecutingAssembly().Location;
        File.AppendAllText(Path.ChangeExtension(exe, ".log"),
                           Path.GetFileName(exe) + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
