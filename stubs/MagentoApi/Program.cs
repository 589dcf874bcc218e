// Stand-in for a Magento store's SOAP API v1, not the store itself: it serves only what
// magentoconnection calls, login, call(testkitcustomer.customersbydate) and endSession, over SOAP 1.1,
// with the customers read from a CSV file.
// Usage: MagentoApi PORT APIUSER APIKEY customers.csv
using System.Globalization;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

// Serves one SOAP request at a time on the given localhost port. Sessions live in memory and are
// dropped only by endSession, and customer rows come from the CSV file, whose header names each
// element. Any other operation or error comes back as a fault with status 500.
if (args.Length != 4)
{
    Console.Error.WriteLine("Usage: MagentoApi PORT APIUSER APIKEY customers.csv");
    return 1;
}
string[] rows = File.ReadAllLines(args[3]).Where(line => line.Trim() != "").ToArray();
string[] fields = rows[0].Split(',');
List<string[]> customers = rows.Skip(1).Select(line => line.Split(',')).ToList();
int createdAt = Array.IndexOf(fields, "created_at");
var sessions = new HashSet<string>();

var listener = new HttpListener();
listener.Prefixes.Add($"http://localhost:{args[0]}/");
listener.Start();
Console.WriteLine($"Listening on http://localhost:{args[0]}/");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string body;
    try
    {
        // Parts are read by local name: Mono qualifies them with urn:Magento, .NET Framework does not.
        XElement operation = XDocument.Load(context.Request.InputStream).Root!
            .Elements().First(e => e.Name.LocalName == "Body").Elements().First();
        string Part(string name) => operation.Elements().First(e => e.Name.LocalName == name).Value;
        string name = operation.Name.LocalName;
        string result = name switch
        {
            "login" => Login(Part("username"), Part("apiKey")),
            "call" => Call(Part("sessionId"), Part("resourcePath"), Part("args")),
            "endSession" => sessions.Remove(Part("sessionId")) ? "true" : "false",
            _ => throw new NotSupportedException($"{name} is not served by this stand-in."),
        };
        body = $"<ns1:{name}Response><ns1:{name}Return xsi:type=\"xsd:string\">{SecurityElement.Escape(result)}</ns1:{name}Return></ns1:{name}Response>";
        context.Response.StatusCode = 200;
    }
    catch (Exception e)
    {
        body = $"<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>{SecurityElement.Escape(e.Message)}</faultstring></SOAP-ENV:Fault>";
        context.Response.StatusCode = 500;
    }
    byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
        + "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns1=\"urn:Magento\""
        + " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
        + $"<SOAP-ENV:Body>{body}</SOAP-ENV:Body></SOAP-ENV:Envelope>");
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.OutputStream.Write(reply);
    context.Response.Close();
}

string Login(string username, string apiKey)
{
    if (username != args[1] || apiKey != args[2])
    {
        throw new InvalidOperationException("Access denied.");
    }
    string sessionId = Guid.NewGuid().ToString("N");
    sessions.Add(sessionId);
    return sessionId;
}

string Call(string sessionId, string resourcePath, string filter)
{
    if (!sessions.Contains(sessionId))
    {
        throw new InvalidOperationException("Session expired. Try to relogin.");
    }
    if (resourcePath != "testkitcustomer.customersbydate")
    {
        throw new InvalidOperationException("Invalid api path.");
    }
    // "all" sends every customer; else the filter is a YYYY/MM/DD date and only that day's customers are sent.
    bool all = filter == "all";
    bool isDate = DateTime.TryParseExact(filter, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime day);
    var lines = new List<string> { "<customers>" };
    foreach (string[] customer in customers)
    {
        if (all || (isDate && DateTime.Parse(customer[createdAt], CultureInfo.InvariantCulture).Date == day.Date))
        {
            lines.Add("<customer>" + string.Concat(fields.Select((field, i) =>
                $"<{field}>{SecurityElement.Escape(customer[i])}</{field}>")) + "</customer>");
        }
    }
    lines.Add("</customers>");
    return string.Join("\n", lines);
}
