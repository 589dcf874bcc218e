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

        /// <summary>
        /// Walks up from the test output folder until it finds the folder holding
        /// magentoconnection.slnx. If no ancestor has it, GetDirectoryName ends at null and
        /// Path.Combine throws.
        /// </summary>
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
            // Only the literal "localhost:8080" is replaced, so the copied config reaches the
            // store only if the built config contains that text.
            File.WriteAllText(Path.Combine(dir, "magentoconnection.exe.config"), config.Replace("localhost:8080", "localhost:" + port));
            return dir;
        }

        // Runs the program against the stand-in store started under this API key, and gives the folder it ran in.
        static string RunAgainstStore(string apiKey, out string dir, params string[] args)
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the store to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string stub = Path.Combine(Root, "stubs", "MagentoApi");
            string[] storeArgs = { Path.Combine(stub, "bin", "Debug", "net10.0", "MagentoApi.dll"), port.ToString(), "example_apiuser", apiKey, Path.Combine(stub, "customers.csv") };
            using Process store = Process.Start(new ProcessStartInfo("dotnet", storeArgs) { RedirectStandardOutput = true })!;
            // Blocks until the store prints its first line, which it does only after its listener
            // has started, so the program never connects too early.
            store.StandardOutput.ReadLine(); // "Listening on ..." once it is up.
            try
            {
                dir = Install(port);
                return Run(dir, args);
            }
            finally
            {
                // The store loops forever, so it is killed here even when Install or Run throws.
                store.Kill();
            }
        }

        static string Run(string dir, params string[] args)
        {
            // The executable path goes first so that mono receives it before the program's own
            // arguments.
            var info = new ProcessStartInfo("mono", args.Prepend(Path.Combine(dir, "magentoconnection.exe"))) { WorkingDirectory = dir, RedirectStandardOutput = true };
            using Process program = Process.Start(info)!;
            // Reading all output before WaitForExit keeps a full output pipe from stalling the
            // child.
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            return output;
        }

        static string[] EntityIds(string file)
        {
            // Returns entity_id values in file order, for example "2", "3", "4" for the 2024/01/05
            // export.
            return Regex.Matches(File.ReadAllText(file), "<entity_id>(\\d+)</entity_id>").Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void DateExportWritesThatDaysCustomers()
        {
            Assert.Equal("3 results written to out.\n", RunAgainstStore("YOUR_API_KEY", out string dir, "2024/01/05", "out"));
            Assert.Equal(new[] { "2", "3", "4" }, EntityIds(Path.Combine(dir, "out")));
            // A date typed without leading zeros is sent as YYYY/MM/DD.
            Assert.Equal("3 results written to out.\n", RunAgainstStore("YOUR_API_KEY", out dir, "2024/1/5", "out"));
        }

        [Fact]
        public void AllExportWritesEveryCustomer()
        {
            Assert.Equal("5 results written to out.\n", RunAgainstStore("YOUR_API_KEY", out string dir, "ALL", "out"));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, EntityIds(Path.Combine(dir, "out")));
        }

        [Fact]
        public void BadArgumentsStopBeforeAnyConnection()
        {
            // No store is started and the config points at port 1, so these cases pass only if the
            // program stops before connecting.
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
            // A key that differs from the one the store was started with makes Login fail with
            // "Access denied.". The store returns that as a SOAP fault, which the program prints
            // as a FaultException.
            Assert.StartsWith("System.ServiceModel.FaultException: Access denied.", RunAgainstStore("ANOTHER_KEY", out string dir, "2024/01/05", "out"));
            Assert.False(File.Exists(Path.Combine(dir, "out")));
        }
    }
}
