/*
 * Runs the Net2 server as a separate dotnet process for the tests of one xUnit collection, on two
 * ports found free at construction. The constructor finds the newest built server DLL and starts
 * it with the web port, the OEM port and a temporary outbox file on its command line. It then
 * blocks until the server prints its start banner. While the server runs, Printed counts the lines
 * collected from its standard output and LastCode reads the last line of the outbox; Dispose kills
 * the process and deletes that file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Net2IOTool.Tests
{
    /// <summary>
    /// Starts the Net2 server stand-in (stubs/Net2Server, built with the solution) on free ports
    /// for the tests of the "Net2 server" collection, and stops it after them
    /// </summary>
    public sealed class Net2ServerFixture : IDisposable
    {
        private readonly Process server;
        private readonly List<string> output = new List<string>();
        private readonly string outbox = Path.GetTempFileName();

        public int WebPort { get; } = FreePort();
        public int OemPort { get; } = FreePort();

        public Net2ServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the parent directories from the test binaries' folder until one of them
            // holds the solution file.
            while (!File.Exists(Path.Combine(root, "Net2IOTool.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // Several build configurations may each hold a copy; the most recently written one is
            // used.
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "Net2Server", "bin"), "Net2Server.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            var started = new ManualResetEventSlim();
            server = new Process();
            server.StartInfo = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --web-port {1} --oem-port {2} --outbox \"{3}\"", dll, WebPort, OemPort, outbox))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            server.OutputDataReceived += (sender, e) =>
            {
                // The handler runs on a thread-pool thread, so the list is locked here and in
                // Printed. The null that marks the end of output is stored too, which is why
                // Printed skips nulls.
                lock (output)
                    output.Add(e.Data);
                if (e.Data != null && e.Data.StartsWith("Net2 server stand-in"))
                    started.Set();
            };
            server.Start();
            server.BeginOutputReadLine();
            if (!started.Wait(30000))
            {
                // The constructor throws, so xUnit gets no fixture to dispose; the process and the
                // outbox file are cleaned up here instead.
                Dispose();
                throw new InvalidOperationException("the Net2 server stand-in did not start");
            }
        }

        /// <summary>
        /// The code of the second sign-in step that the stand-in sent last, by challenge type
        /// </summary>
        public string LastCode(string challengeType)
        {
            // Each outbox line is tab-separated: field 1 is the challenge type, checked against
            // the argument, and field 2 is the code.
            string[] fields = File.ReadAllLines(outbox).Last().Split('\t');
            Assert.Equal(challengeType, fields[1]);
            return fields[2];
        }

        /// <summary>
        /// How many lines the stand-in printed that start so
        /// </summary>
        public int Printed(string start)
        {
            // Gives output printed just before the call time to arrive through the asynchronous
            // reader.
            Thread.Sleep(200);
            lock (output)
                return output.Count(line => line != null && line.StartsWith(start));
        }

        public void Dispose()
        {
            if (!server.HasExited)
                server.Kill();
            server.Dispose();
            File.Delete(outbox);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused port, which is read back and then released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// Ties the collection name to the fixture, so one server serves every test class in that
    /// collection and is disposed after the last of them.
    /// </summary>
    [CollectionDefinition("Net2 server")]
    public class Net2ServerCollection : ICollectionFixture<Net2ServerFixture>
    {
    }
}
