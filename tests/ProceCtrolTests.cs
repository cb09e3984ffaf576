/*
 * xUnit tests that start real processes on a Unix-like host and check that ProceCtrol finds, ends
 * or launches them. Each process test runs copies of /bin/sleep renamed to a fresh random name, so
 * lookups by name touch only the test's own processes. StartExe is checked by running a shell
 * script that records its working directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using tordania.Common;
using Xunit;

namespace Tests
{
    // The tests that start processes stay in one class, so that they never run at once.
    public class ProceCtrolTests
    {
        // Starts copies of /bin/sleep under a name of their own, never "sleep" itself.
        static Process[] StartSleeps(string name, int count)
        {
            // Copying into a new folder makes the process name equal the random file name.
            string path = Path.Combine(NewFolder(), name);
            File.Copy("/bin/sleep", path);
            Process[] sleeps = new Process[count];
            for (int i = 0; i < count; i++)
            {
                sleeps[i] = Process.Start(path, "60");
            }
            // Gives the copies time to start before they are looked up by name.
            Thread.Sleep(200);
            return sleeps;
        }

        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        static string NewName()
        {
            // Yields "dt" plus 10 hex digits, 12 characters that no other process is likely to
            // use.
            return "dt" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        static void AssertEnded(Process[] sleeps)
        {
            foreach (Process p in sleeps)
            {
                // Each copy gets up to 5000 ms to exit, so a slow kill still passes.
                Assert.True(p.WaitForExit(5000));
            }
        }

        [Fact]
        public void StartExeRunsInFolder()
        {
            string folder = NewFolder();
            string script = Path.Combine(NewFolder(), "pwd.sh");
            // Writing to pwd.tmp and then renaming means pwd.txt only appears once complete, so
            // the polling loop never reads a partial file.
            File.WriteAllText(script, "#!/bin/sh\npwd > pwd.tmp && mv pwd.tmp pwd.txt\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            ProceCtrol.StartExe(folder, script);
            string result = Path.Combine(folder, "pwd.txt");
            // Polls at most 50 times at 100 ms, about 5 seconds, for the script to finish.
            for (int i = 0; i < 50 && !File.Exists(result); i++)
            {
                Thread.Sleep(100);
            }
            // pwd prints the working directory, so this holds only if StartExe runs the script in
            // folder.
            Assert.Equal(folder, File.ReadAllText(result).Trim());
        }

        [Fact]
        public void IfExistFindsRunningCopy()
        {
            string name = NewName();
            Process[] sleeps = StartSleeps(name, 1);
            Assert.True(ProceCtrol.IfExist(name));
            Assert.False(ProceCtrol.IfExist(NewName()));
            // Ends the copy the test started.
            sleeps[0].Kill();
        }

        [Fact]
        public void CloseExeEndsEveryCopy()
        {
            string name = NewName();
            Process[] sleeps = StartSleeps(name, 2);
            ProceCtrol.CloseExe(name);
            AssertEnded(sleeps);
        }

        [Fact]
        public void KillProcessMatchesNameWithExeIgnoringCase()
        {
            string name = NewName();
            Process[] sleeps = StartSleeps(name, 2);
            new ProceCtrol().KillProcess(name);
            // The bare name must end neither copy: this is false only if sleeps[0] still runs
            // after 300 ms and sleeps[1] has not exited.
            Assert.False(sleeps[0].WaitForExit(300) || sleeps[1].HasExited);
            // Uppercase name plus ".EXE" is expected to end both copies.
            new ProceCtrol().KillProcess(name.ToUpper() + ".EXE");
            AssertEnded(sleeps);
        }

        [Fact]
        public void CleseProEndsEveryCopy()
        {
            string name = NewName();
            Process[] sleeps = StartSleeps(name, 2);
            ProceCtrol.ClesePro(name);
            AssertEnded(sleeps);
        }
    }
}
