// MiblBoard: a stand-in for the MIBL05 brushless-motor driver board, a device that cannot be had
// here. It is NOT the board's firmware: it only answers the P9245 register protocol that the
// program speaks, from a table of 256 32-bit registers, over a pseudo-terminal.
//
// Build: mcs -r:Mono.Posix -out:stubs/bin/MiblBoard.exe stubs/MiblBoard.cs
// Run:   mono stubs/bin/MiblBoard.exe [serial] [vcpIndex]      (defaults 20250001 0)
// The program opens the pty with Mono's SerialPort, which needs stubs/bin/ptyshim.so in LD_PRELOAD.
// A write to the limits and motor registers 0x28..0x36 changes only the setting (low half): the
// maximum (high half) is the board's own. The factory reset (W0F1A2B3C4D) reloads the start values
// but with no motor (NP 0), the factory state; at start the board holds a motor.
// Once ready it prints one line: "MiblBoard ready on <slave path> as \Device\VCP<n> serial <serial>".
// The port is listed under HKLM\HARDWARE\DEVICEMAP\SERIALCOMM while it runs, as a port driver does.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

static class MiblBoard
{
    const string SERIALCOMM = @"HARDWARE\DEVICEMAP\SERIALCOMM";
    const uint RST_RAZ_ALLPARAM = 0x1A2B3C4D;   // W0F1A2B3C4D: factory reset

    static readonly uint[] Reg = new uint[0x100];
    static uint Serial;
    static string ValueName;
    static int Cleaned;
    static volatile bool Stopping;
    static readonly ManualResetEvent Stop = new ManualResetEvent(false);

    // ----- start values: the board's registers at start, and after a factory reset but for NP -----
    static void LoadStartValues()
    {
        Array.Clear(Reg, 0, Reg.Length);
        // identification (CTE)
        Reg[0x00] = 0x00F50001; // W1 = 245 who-am-I (MIBL.IsMe), W0 = 1 mapping index (must not be 0); O0 = REV
        Reg[0x01] = 0x39323435; // PRODUCT, "9245" as four chars
        Reg[0x02] = 0x00000200; // REFCUIVRE = byte 1 = copper reference 2 (MANUFACTURING reads the same word)
        Reg[0x03] = Serial;     // SERIAL, from the command line
        Reg[0x04] = 0x0019010F; // DATE_CODE dYMD: 15/01/2025
        Reg[0x05] = 0x01000000; // BOOT_VERSION v01.00.00.00
        Reg[0x06] = 0x03012000; // VERSIONBRUTE / APP_VERSION v03.01.32.00; byte 1 = 0x20: two-offset analog input
        // configuration
        Reg[0x21] = 0x0000000C; // MODE: CTRL (Q6) 0 = voltage, DIGITAL_INPUT (B28) 0 = analog, SIGNED_nABS (B15) 0, ANA_OFFSET (O0) 12
        Reg[0x22] = 0x01330C00; // ANALOG_R22: ANA_GAIN (O3) 1 = x1.25, ANA_HYST (O2) 51 = 20 %, ANA_POS (O1) 12, ANA_NEG (O0) 0
        Reg[0x25] = 0x00000000; // HW_POLARITY: hall code (Q6) 0 = nominal, all polarities normal
        Reg[0x26] = 0x00000000; // DEFAULT_MASK: no fault inhibited
        // limits: W1 = maximum (CTE), W0 = setting (CFG); the motor is the first one of TELRANEX_Motors.xml
        Reg[0x28] = 0x096004B0; // U: max 2400 = 24.00 V, set 1200 = 12.00 V (hundredths of a volt)
        Reg[0x29] = 0x01F400C8; // I: max 500 = 5.00 A, set 200 = 2.00 A (hundredths of an ampere)
        Reg[0x2A] = 0x03E802EE; // PEAK (debug only): max 1000, set 750
        Reg[0x2B] = 0x03E8012C; // SPEED: max 1000 rd/s, set 300 rd/s
        Reg[0x2C] = 0x03E80064; // ACC_U: max 1000 V/s, set 100
        Reg[0x2D] = 0x03E80064; // ACC_I: max 1000 A/s, set 100
        Reg[0x2E] = 0x138801F4; // ACC_S: max 5000 rd/s2, set 500
        Reg[0x30] = 0x27100096; // RESISTANCE: max 10000, set 150
        Reg[0x31] = 0x27100320; // L (inductance): max 10000, set 800
        Reg[0x32] = 0x4E2004B0; // J (motor inertia): max 20000, set 1200
        Reg[0x33] = 0x03E8000A; // f (debug only): max 1000, set 10
        Reg[0x34] = 0x00100004; // NP pole pairs: max 16, set 4 (0 would mean "factory settings" to the program)
        Reg[0x35] = 0x27100BB8; // K_em: max 10000, set 3000
        Reg[0x36] = 0x27100000; // Jc (load inertia): max 10000, set 0
        // I0, I1, S0, S1: the PI pairs this program computes for that motor (miFormulaire_TELRANEX)
        Reg[0x38] = 5262168;
        Reg[0x39] = unchecked((uint)-4790929);
        Reg[0x3A] = 13060;
        Reg[0x3B] = unchecked((uint)-12073);
        Reg[0x3C] = 0x003203E8; // TS_I (W1) = 50 us current-loop period, TS_S (W0) = 1000 us speed-loop period
        // live values (STA), static except the position
        Reg[0x41] = 0x05008066; // HW_INPUT: halls 3..1 (B26..24) = 101, STOP_IN (B20) 0, ENERGY_IN (B15) 1, DIRECTION_IN (B08) 0, ANA_IN (O0) 102 = 2.00 V
        Reg[0x42] = 2400;       // SUPPLY_VOLTAGE: 24.00 V (hundredths of a volt)
        Reg[0x43] = 35;         // TEMPERATURE: 35
        Reg[0x44] = 150;        // MOTOR_SPEED: 150 rd/s
        Reg[0x48] = 85;         // MOTOR_CURRENT: 0.85 A (hundredths of an ampere)
        Reg[0x49] = 5;          // MOTOR_CODEUR: hall code 101
        Reg[0x51] = 1200;       // MOTOR_POSITION: 1200 counts (6 a revolution per pole pair), grows by 6 at each read
        Reg[0x52] = 0;          // DEFAULT: no fault
        Reg[0x53] = 0;          // DEFAULT_MIRROR: no fault
        Reg[0x58] = 0x00010167; // STATUS_CMD: ENERGY_CMD (B16) 1, DIRECTION_CMD (B08) 1, INPUT_CMD (O0) 103 (ANA_IN past offset, + hysteresis)
        Reg[0x59] = 0x05010180; // STATUS_MOTOR: halls (B26..24 / Q6) 101, ENERGY_MOT (B16) 1, DIRECTION_MOT (B08) 1, PWM (O0) 128 = half duty
        Reg[0x81] = 0;          // CMD_NUM: ENABLE (B16) 0, DIRECTION (B08) 0, cmdNum_VALUE (O0) 0
    }

    // ----- protocol: "Rxx" -> value + ">", "Wxx" + 8 hex -> ">", anything else -> "!>" -----
    static string Answer(string cmd)
    {
        int adr; uint val;
        if (cmd.Length == 3 && cmd[0] == 'R' && Hex(cmd.Substring(1, 2), out adr))
        {
            string reply = Reg[adr].ToString("X8") + ">";
            if (adr == 0x51 && (Reg[0x59] & 0x10000) != 0) Reg[0x51] += 6; // motor energized: it turns
            return reply;
        }
        if (cmd.Length == 11 && cmd[0] == 'W' && Hex(cmd.Substring(1, 2), out adr) && HexU(cmd.Substring(3), out val))
        {
            if (adr == 0x0F && val == RST_RAZ_ALLPARAM)
            {
                LoadStartValues();
                Reg[0x34] &= 0xFFFF0000;   // factory state: no motor (NP 0)
            }
            else if (adr >= 0x28 && adr <= 0x36) Reg[adr] = (Reg[adr] & 0xFFFF0000) | (val & 0xFFFF); // the setting only
            else Reg[adr] = val;
            return ">";
        }
        return "!>";
    }

    static bool Hex(string s, out int v) { uint u; bool ok = HexU(s, out u); v = (int)u; return ok; }
    static bool HexU(string s, out uint v)
    {
        v = 0;
        foreach (char c in s) if (Uri.IsHexDigit(c) == false) return false;  // no sign, no spaces
        return UInt32.TryParse(s, System.Globalization.NumberStyles.AllowHexSpecifier, null, out v);
    }

    // ----- libc -----
    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;

    static void Fail(string what)
    {
        Console.Error.WriteLine("MiblBoard: " + what + " failed, errno " + Marshal.GetLastWin32Error());
        Environment.Exit(1);
    }

    static int Main(string[] args)
    {
        int index = 0;
        Serial = 20250001;
        if (args.Length > 2 || (args.Length > 0 && !UInt32.TryParse(args[0], out Serial))
            || (args.Length > 1 && (!Int32.TryParse(args[1], out index) || index < 0)))
        {
            Console.Error.WriteLine("usage: mono MiblBoard.exe [serial] [vcpIndex]");
            return 2;
        }
        LoadStartValues();

        // pseudo-terminal: the program opens the slave side, the board lives on the master side
        int master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0) Fail("posix_openpt");
        if (grantpt(master) != 0) Fail("grantpt");
        if (unlockpt(master) != 0) Fail("unlockpt");
        string slave = Marshal.PtrToStringAnsi(ptsname(master));
        // The slave stays open here so the master never sees a hang-up while the program closes
        // and reopens the port; it is also where the line is put in raw mode (no echo).
        int keep = Syscall.open(slave, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY);
        if (keep < 0) Fail("open " + slave);
        byte[] tio = new byte[256];
        if (tcgetattr(keep, tio) != 0) Fail("tcgetattr");
        cfmakeraw(tio);
        if (tcsetattr(keep, TCSANOW, tio) != 0) Fail("tcsetattr");

        ValueName = @"\Device\VCP" + index;
        using (RegistryKey k = Registry.LocalMachine.CreateSubKey(SERIALCOMM)) k.SetValue(ValueName, slave);

        // Every way of stopping removes the registry value. Ctrl+C is caught as SIGINT, like kill:
        // Mono's Console.CancelKeyPress only fires on a terminal, and it resets the terminal.
        AppDomain.CurrentDomain.ProcessExit += delegate { Cleanup(); };
        UnixSignal[] signals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGHUP) };
        Start(delegate { UnixSignal.WaitAny(signals); Stop.Set(); });
        // stdin closing (end of file) stops the board, when stdin is a terminal or a pipe; not
        // when it is /dev/null or a file, as for a job started with "&" from a script
        Stat st;
        bool pipe = Syscall.fstat(0, out st) == 0 && ((st.st_mode & FilePermissions.S_IFMT) == FilePermissions.S_IFIFO
                                                      || (st.st_mode & FilePermissions.S_IFMT) == FilePermissions.S_IFSOCK);
        if (pipe || Syscall.isatty(0))
            Start(delegate { byte[] b = new byte[256]; while ((long)read(0, b, (IntPtr)b.Length) > 0) { } Stop.Set(); });
        Start(delegate { Serve(master); });

        Console.WriteLine("MiblBoard ready on " + slave + " as " + ValueName + " serial " + Serial);
        Console.Out.Flush();

        Stop.WaitOne();
        Stopping = true;
        Cleanup();
        Console.WriteLine("MiblBoard stopped");
        Console.Out.Flush();
        Syscall.close(keep);
        Syscall.close(master);
        return 0;
    }

    static void Start(ThreadStart body) { new Thread(body) { IsBackground = true }.Start(); }

    static void Cleanup()
    {
        if (Interlocked.Exchange(ref Cleaned, 1) != 0) return;
        try
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(SERIALCOMM, true))
                if (k != null) k.DeleteValue(ValueName, false);
        }
        catch (Exception e) { Console.Error.WriteLine("MiblBoard: registry clean-up: " + e.Message); }
    }

    // Reads commands ended by CR and/or LF from the master side and answers each one at once.
    static void Serve(int master)
    {
        byte[] buf = new byte[256];
        StringBuilder line = new StringBuilder();
        Pollfd[] pfd = { new Pollfd { fd = master, events = PollEvents.POLLIN } };
        while (!Stopping)
        {
            if (Syscall.poll(pfd, 1, 200) <= 0) continue;
            long n = (long)read(master, buf, (IntPtr)buf.Length);
            if (n <= 0) { Thread.Sleep(50); continue; }   // EIO cannot last: the slave is held open
            for (int i = 0; i < n; i++)
            {
                char c = (char)buf[i];
                if (c != '\r' && c != '\n') { if (line.Length < 64) line.Append(c); continue; }
                if (line.Length == 0) continue;            // empty line, or the LF of a CR LF
                byte[] reply = Encoding.ASCII.GetBytes(Answer(line.ToString()));
                line.Length = 0;
                write(master, reply, (IntPtr)reply.Length);
            }
        }
    }
}
