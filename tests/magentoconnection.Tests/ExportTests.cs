using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace magentoconnection.Tests
{
    // Runs the built magentoconnection.exe under mono, as its users do, against the stand-in store of stubs/.
    public class ExportTests
    {
        static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "magentoconnection.slnx")))
            {
                dir = Path.GetDirectoryName(dir)!;
            }
            return dir;
        }

        // A copy of the program in a new folder, its config pointing at the store on this port.
        static string Install(int port)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string bin = Path.Combine(Root, "src", "bin", "Debug", "net48");
            File.Copy(Path.Combine(bin, "magentoconnection.exe"), Path.Combine(dir, "magentoconnection.exe"));
            string config = File.ReadAllText(Path.Combine(bin, "magentoconnection.exe.config"));
            File.WriteAllText(Path.Combine(dir, "magentoconnection.exe.config"), config.Replace("localhost:8080", "localhost:" + port));
            return dir;
        }

        static Process StartStore(string apiKey, out int port)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string stub = Path.Combine(Root, "stubs", "MagentoApi");
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            foreach (string arg in new[] { Path.Combine(stub, "bin", "Debug", "net10.0", "MagentoApi.dll"), port.ToString(), "example_apiuser", apiKey, Path.Combine(stub, "customers.csv") })
            {
                info.ArgumentList.Add(arg);
            }
            Process store = Process.Start(info)!;
            store.StandardOutput.ReadLine(); // "Listening on ..." once it is up.
            return store;
        }

        static string Run(string dir, params string[] args)
        {
            var info = new ProcessStartInfo("mono") { WorkingDirectory = dir, RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(dir, "magentoconnection.exe"));
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            using Process program = Process.Start(info)!;
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            return output;
        }

        static string[] EntityIds(string file)
        {
            return Regex.Matches(File.ReadAllText(file), "<entity_id>(\\d+)</entity_id>").Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void DateExportWritesThatDaysCustomers()
        {
            Process store = StartStore("YOUR_API_KEY", out int port);
            try
            {
                string dir = Install(port);
                Assert.Equal("3 results written to out.\n", Run(dir, "2024/01/05", "out"));
                Assert.Equal(new[] { "2", "3", "4" }, EntityIds(Path.Combine(dir, "out")));
            }
            finally
            {
                store.Kill();
            }
        }

        [Fact]
        public void AllExportWritesEveryCustomer()
        {
            Process store = StartStore("YOUR_API_KEY", out int port);
            try
            {
                string dir = Install(port);
                Assert.Equal("5 results written to out.\n", Run(dir, "ALL", "out"));
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, EntityIds(Path.Combine(dir, "out")));
            }
            finally
            {
                store.Kill();
            }
        }

        [Fact]
        public void BadArgumentsStopBeforeAnyConnection()
        {
            string dir = Install(1);
            string usage = "\nUsage: magentoconnection YYYY/MM/DD filename.out\n";
            Assert.Equal(usage, Run(dir));
            Assert.Equal(usage, Run(dir, "all", "out", "extra"));
            Assert.Equal("\nA valid date must be supplied.\n", Run(dir, "notadate", "out"));
            Assert.False(File.Exists(Path.Combine(dir, "out")));
        }

        [Fact]
        public void StoreFaultIsPrintedAndNoFileWritten()
        {
            Process store = StartStore("ANOTHER_KEY", out int port);
            try
            {
                string dir = Install(port);
                Assert.StartsWith("System.ServiceModel.FaultException: Access denied.", Run(dir, "2024/01/05", "out"));
                Assert.False(File.Exists(Path.Combine(dir, "out")));
            }
            finally
            {
                store.Kill();
            }
        }
    }
}
