using System;
using System.Linq;
using System.IO;
using magentoconnection.MagentoReference;

namespace magentoconnection
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Count() != 2)
            {
                Console.Write("\nUsage: magentoconnection YYYY/MM/DD filename.out\n");
                return;
            }
            // Lower-casing lets "ALL" or "All" match the "all" option.
            string inarg = args[0].Trim().ToLower();
            string filename = args[1].Trim();
            string result = string.Empty;
            DateTime targetDate = new DateTime();
            try
            {
                // When parsing succeeds, the parsed date is sent to the service as YYYY/MM/DD.
                targetDate = DateTime.Parse(inarg);
                inarg = string.Format("{0:0000}/{1:00}/{2:00}", targetDate.Year, targetDate.Month, targetDate.Day); // Re-zero-pad the target date.
            }
            catch
            {
                // A failed parse is accepted only for "all", which is then sent unchanged.
                if (inarg != "all")
                {
                    result = result + "\nA valid date must be supplied.\n"; // "all" is an option to grab all records.
                }
            }
            // Any collected message stops the run before a connection is made.
            if (!string.IsNullOrEmpty(result))
            {
                Console.Write(result);
                return;
            }
            Mage_Api_Model_Server_HandlerPortTypeClient client = new Mage_Api_Model_Server_HandlerPortTypeClient();
            try
            {
                string sessionId = client.login("example_apiuser", "YOUR_API_KEY"); // This is my apiUser and apiKey.
                client.InnerChannel.OperationTimeout = new TimeSpan(0, 30, 0); // Set to 30 minutes. Default is to time out at 1 min. Callback call might take longer than 1 minute for large volumes of orders.
                string xml = client.call(sessionId, "testkitcustomer.customersbydate", inarg).ToString(); // Call the API function.
                // An existing file of this name is overwritten.
                using (StreamWriter outputFile = new StreamWriter(filename))
                {
                    outputFile.Write(xml);
                }
                // Counts newline-separated lines and subtracts two, so a reply of 5 lines reports
                // 3 results; a reply with fewer than 2 lines reports a negative count.
                int rowcount = xml.Split(new[] { '\n' }).Length - 2;
                Console.Write(string.Format("{1} results written to {0}.\n", filename, rowcount));
                client.endSession(sessionId);
                client.Close();
            }
            catch (Exception e)
            {
                Console.Write(e); // End the program with the exception if the Magento API throws an error.
                client.Abort();
            }
        }
    }
}
