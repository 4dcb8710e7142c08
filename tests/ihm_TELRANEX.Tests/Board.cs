using System;
using System.Diagnostics;
using System.IO;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// Runs the board stand-in (stubs/bin/MiblBoard.exe, built by stubs/build.sh) for one test.
    /// Closing its standard input stops it, and it then removes its port from the registry.
    /// </summary>
    sealed class Board : IDisposable
    {
        readonly Process Proc;
        public readonly string Port;
        public readonly uint Serial;

        public Board(uint _serial = 20250001, int _vcp = 0)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            Serial = _serial;
            Proc = Process.Start(new ProcessStartInfo("mono", Path.Combine(root, "stubs", "bin", "MiblBoard.exe") + " " + _serial + " " + _vcp)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
            // "MiblBoard ready on /dev/pts/N as \Device\VCPn serial S"
            Port = Proc.StandardOutput.ReadLine().Split(' ')[3];
        }

        public void Dispose()
        {
            Proc.StandardInput.Close();
            Proc.WaitForExit(5000);
        }
    }
}
