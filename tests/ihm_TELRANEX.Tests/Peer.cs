using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// A raw peer on a pseudo-terminal, for the link's own rules: each command the link sends
    /// (ended by CR, or by ETX in the framed protocols) goes to Answer, and its text, unless null,
    /// is written back as it is. The link opens the pty under the pty shim, as it does the board's.
    /// </summary>
    sealed class Peer : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [StructLayout(LayoutKind.Sequential)] struct PollFd { public int fd; public short events, revents; }
        const int O_RDWR_NOCTTY = 2 | 0x100, POLLIN = 1;

        readonly int Master, Slave;
        public readonly string Port;
        public volatile Func<string, string> Answer;
        volatile bool Stopping;

        public Peer(Func<string, string> _answer)
        {
            Answer = _answer;
            Master = posix_openpt(O_RDWR_NOCTTY);
            grantpt(Master);
            unlockpt(Master);
            Port = Marshal.PtrToStringAnsi(ptsname(Master));
            // held open, so the line stays up between opens, and set raw (no echo)
            Slave = open(Port, O_RDWR_NOCTTY);
            byte[] tio = new byte[256];
            tcgetattr(Slave, tio);
            cfmakeraw(tio);
            tcsetattr(Slave, 0, tio);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Only this thread reads and closes the master, so no file opened later under the same
        /// number is read here.
        /// </summary>
        void Serve()
        {
            byte[] buf = new byte[512];
            StringBuilder cmd = new StringBuilder();
            PollFd[] pfd = { new PollFd { fd = Master, events = POLLIN } };
            while (!Stopping)
            {
                if (poll(pfd, 1, 50) <= 0) continue;
                long n = (long)read(Master, buf, (IntPtr)buf.Length);
                if (n <= 0) break;
                for (int i = 0; i < n; i++)
                {
                    if (buf[i] != '\r' && buf[i] != 3) { cmd.Append((char)buf[i]); continue; }
                    string reply = Answer(cmd.ToString());
                    cmd.Length = 0;
                    if (reply != null) write(Master, Encoding.ASCII.GetBytes(reply), (IntPtr)reply.Length);
                }
            }
            close(Master);
        }

        public void Dispose()
        {
            if (Stopping) return;
            Stopping = true;
            close(Slave);
        }
    }
}
