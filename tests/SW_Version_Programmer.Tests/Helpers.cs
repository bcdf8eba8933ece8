/*
 * Supplies shared test plumbing: a child process that serves the bootloader on a linked pty path,
 * reflection helpers that read private fields and call private handlers, builders for S-record
 * files, a console-mode start, and polling waits. Tests create a Bootloader, write an image with
 * Image or Mot, and start FormMain. They then poll with Wait_until or Wait_for_result, and read
 * the last line of the results file with Last_result_line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Global_Files;
using SW_Version_Programmer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SW_Version_Programmer.Tests
{
    /// <summary>
    /// Runs stubs/bootloader.py, the robot bootloader's stand-in, on a pty linked at the given path.
    /// </summary>
    sealed class Bootloader : IDisposable
    {
        public readonly string Link;
        /// <summary>
        /// This is the flash file the process keeps; Flash reads it back whole.
        /// </summary>
        private readonly string m_flash_path = Path.GetTempFileName();
        private readonly Process m_process;

        public Bootloader(string link = null)
        {
            // Without a given path, the link gets a unique temporary name so that successive
            // instances do not clash.
            Link = link ?? Path.Combine(Path.GetTempPath(), "ttyROBOT_" + Guid.NewGuid().ToString("N"));
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one directory at a time from the test output directory until it finds one
            // that contains stubs.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // Any file left at the link path is removed first, so the wait below only sees the
            // link the new process creates.
            File.Delete(Link);
            m_process = Process.Start(new ProcessStartInfo("python3", $"\"{root}/stubs/bootloader.py\" \"{Link}\" \"{m_flash_path}\"") { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about five seconds, for the link to appear. If it
            // never appears, the constructor goes on without an error.
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
                Thread.Sleep(50);
        }

        public byte[] Flash() => File.ReadAllBytes(m_flash_path);

        public void Dispose()
        {
            // Kill is followed by WaitForExit so that the process has ended before its link is
            // deleted.
            m_process.Kill();
            m_process.WaitForExit();
            File.Delete(Link);
        }
    }

    static class Helpers
    {
        /// <summary>
        /// Looks the field up by name on the object's runtime type, public or not. A private field
        /// declared on a base class is not found this way.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);

        /// <summary>Writes an S-record file with S2 data records, each checksum right.</summary>
        public static string Mot(params KeyValuePair<int, byte[]>[] records)
        {
            // Builds one record: a count byte of data length plus 4 (three address bytes and the
            // checksum), the 24-bit address high byte first, the data, and then the one's
            // complement of the low byte of the sum. Example: address 0xF0000 with data 01 gives
            // body 05 0F 00 00 01, sum 0x15, checksum EA.
            Func<string, int, byte[], string> record = (type, address, data) =>
            {
                byte[] body = new[] { (byte)(data.Length + 4), (byte)(address >> 16), (byte)(address >> 8), (byte)address }.Concat(data).ToArray();
                return type + BitConverter.ToString(body).Replace("-", "") + ((byte)~body.Sum(b => b)).ToString("X2");
            };
            string path = Path.Combine(Path.GetTempPath(), "fw_" + Guid.NewGuid().ToString("N") + ".mot");
            // The file is a fixed S0 header, then the S2 records in the given order, then an S8
            // record carrying 0xF0000 and no data.
            File.WriteAllLines(path, new[] { "S00600004844521B" }
                .Concat(records.Select(r => record("S2", r.Key, r.Value)))
                .Concat(new[] { record("S8", 0xF0000, new byte[0]) }));
            return path;
        }

        public static KeyValuePair<int, byte[]> Record(int address, params byte[] data) => new KeyValuePair<int, byte[]>(address, data);

        /// <summary>An image at 0xF0000 with the reset vector at 0xFFFFC, and the flash it leaves.</summary>
        public static string Image(out byte[] flash)
        {
            // The flash starts as 0x100000 bytes of 0xFF. The code bytes 0 to 47 and the reset
            // vector are copied to where the records will place them.
            flash = Enumerable.Repeat((byte)0xFF, 0x100000).ToArray();
            byte[] code = Enumerable.Range(0, 48).Select(i => (byte)i).ToArray();
            byte[] reset_vector = { 0x00, 0x00, 0x0F, 0x00 };
            code.CopyTo(flash, 0xF0000);
            reset_vector.CopyTo(flash, 0xFFFFC);
            // The 48 code bytes are split 32 and 16 across records at 0xF0000 and 0xF0020, so the
            // conversion has to join adjacent records.
            return Mot(Record(0xF0000, code.Take(32).ToArray()), Record(0xF0020, code.Skip(32).ToArray()), Record(0xFFFFC, reset_vector));
        }

        public static FormMain Console_mode(params string[] args)
        {
            FormMain form_main = new FormMain(args);
            form_main.Start_programming();
            return form_main;
        }

        public static void Wait_until(Func<bool> condition)
        {
            // Polls every 20 ms and fails the test once 30 seconds have passed.
            Stopwatch stop_watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(stop_watch.Elapsed.TotalSeconds < 30, "the programmer did not get there");
                Thread.Sleep(20);
            }
        }

        /// <summary>Waits, as FormMain's timer does before it closes, for INIT with a result.</summary>
        public static void Wait_for_result(FormMain form_main)
        {
            Programmer programmer = Field<Programmer>(form_main, "m_programmer");
            // Both conditions must hold: the state is back at INIT and m_result is no longer
            // in_progress.
            Wait_until(() => programmer.m_programmer_state == Programmer.Programmer_state_type.PROGRAMMER_STATE_INIT && form_main.m_result != (int)Result.in_progress);
        }

        /// <summary>
        /// The results file is comma separated, and its last line belongs to the latest run.
        /// </summary>
        public static string Last_result_line() =>
            File.ReadAllLines(String.Format(@"{0}\Files\Results.csv", FormMain.application_direcory)).Last();
    }
}
