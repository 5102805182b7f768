/*
 * Runs a node script from a stubs folder as a child process and blocks until it prints a line
 * starting with "listening". Every other output line goes into Lines. Stop kills the process and
 * waits for it to exit, so tests can restart a server on the same port. The assembly attribute
 * turns off parallel test runs, because the test classes share fixed ports.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVVIVO.Tests
{
    /// <summary>
    /// Runs one of the node stand-ins in stubs/ on a port of this machine; each line it prints is kept.
    /// </summary>
    public sealed class StubServer : IDisposable
    {
        private readonly string script;
        private readonly int port;
        private Process process;

        public BlockingCollection<string> Lines { get; private set; }

        public StubServer(string script, int port)
        {
            this.script = script;
            this.port = port;
            Start();
        }

        public void Start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one directory at a time until an ancestor holds the stubs folder. Trimming
            // the trailing '/' makes GetDirectoryName return the parent instead of the same
            // directory.
            while (!File.Exists(Path.Combine(dir, "stubs", script)))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // A fresh collection on each Start keeps lines from an earlier run out.
            Lines = new BlockingCollection<string>();
            var ready = new BlockingCollection<string>();
            process = Process.Start(new ProcessStartInfo("node", "stubs/" + script + " " + port)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The handler captures this local, so lines from this process still go to its own
            // collection after a later Start replaces Lines.
            BlockingCollection<string> lines = Lines;
            process.OutputDataReceived += (sender, e) =>
            {
                // Null data marks the end of the output stream.
                if (e.Data == null)
                    return;
                if (e.Data.StartsWith("listening"))
                    ready.Add(e.Data);
                else
                    lines.Add(e.Data);
            };
            process.BeginOutputReadLine();
            Assert.True(ready.TryTake(out _, 10000), script + " did not start");
        }

        public void Stop()
        {
            process.Kill();
            // Waiting for exit makes sure the process is gone before Stop returns.
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
