// Stand-in for the Protegrity tokenisation server. It answers Protegrity's legacy REST/JSON payload
// ("protect" / "unprotect", values in base64) and the SOAP operations xcProtect, xcUnProtect, xcBulkProtect and
// xcBulkUnProtect (told apart by the SOAPAction) on the loopback ports given as arguments. Tokens are made here:
// digits only, the length of the value, kept in memory per data element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProtegrityServer
{
    public class Program
    {
        private static readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private static readonly Random _random = new Random();
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Service = "http://xc.protegrity.com/ApplicationProtectorWS";

        public static void Main(string[] args)
        {
            foreach (var port in args)
            {
                Start(int.Parse(port));
            }
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Protegrity stand-in listening on http://127.0.0.1:{port}/");
            new Thread(() => Serve(listener)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                try
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(state => Answer(context));
                }
                catch (Exception) when (!listener.IsListening)
                {
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            try
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string soapAction = context.Request.Headers["SOAPAction"];
                // Only the "Basic " prefix is checked here, so any user name and password pass,
                // where the real server verifies them.
                if (soapAction == null && context.Request.Headers["Authorization"]?.StartsWith("Basic ") != true)
                {
                    context.Response.StatusCode = 401;
                }
                else
                {
                    bool fault = false;
                    byte[] answer = Encoding.UTF8.GetBytes(soapAction == null ? AnswerJson(body) : AnswerSoap(soapAction.Trim('"'), body, out fault));
                    context.Response.StatusCode = fault ? 500 : 200;
                    context.Response.ContentType = soapAction == null ? "application/json" : "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Bad request: {ex.Message}");
                context.Response.StatusCode = 400;
            }
            context.Response.Close();
        }

        private static string AnswerJson(string body)
        {
            var operation = (JProperty)JObject.Parse(body).First;
            bool protect = operation.Name == "protect";
            string dataElement = (string)operation.Value["dataelementname"];
            var data = new JArray();
            foreach (var entry in operation.Value["bulk"]["data"])
            {
                string result = ProtectOrUnprotect(protect, dataElement, Encoding.UTF8.GetString(Convert.FromBase64String((string)entry["content"])));
                data.Add(result == null
                    ? new JObject { ["id"] = entry["id"], ["returntype"] = "error", ["returncode"] = "44" }
                    : new JObject { ["id"] = entry["id"], ["returntype"] = "success", ["returncode"] = protect ? "6" : "8",
                        ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(result)) });
            }
            Console.WriteLine($"REST {operation.Name} {operation.Value["policyusername"]}/{dataElement}: {data.Count} value(s)");
            var bulk = new JObject { ["id"] = operation.Value["bulk"]["id"], ["returntype"] = data.All(entry => (string)entry["returntype"] == "success") ? "success" : "error", ["data"] = data };
            return new JObject { [operation.Name] = new JObject { ["bulk"] = bulk } }.ToString(Formatting.None);
        }

        private static string AnswerSoap(string action, string body, out bool fault)
        {
            string operation = action.Substring(action.IndexOf('#') + 1);
            bool protect = operation == "xcProtect" || operation == "xcBulkProtect";
            var part = XDocument.Parse(body).Descendants(Soap + "Body").Elements().Single().Elements().Single();
            string dataElement = (string)part.Element("dataElement");
            Console.WriteLine($"SOAP {operation} {part.Element("policyUser")?.Value}/{dataElement}");
            fault = false;
            object[] result;
            if (operation == "xcBulkProtect" || operation == "xcBulkUnProtect")
            {
                result = new object[] { new XElement("dataArray", part.Element("dataArray").Elements("dataItem").Select(item => ProtectOrUnprotect(protect, dataElement, Decode(item)))
                    .Select(value => value == null
                        ? new XElement("dataItem", new XElement("length", 0), new XElement("errorCode", 44))
                        : new XElement("dataItem", new XElement("length", Encoding.UTF8.GetByteCount(value)), Encode(value), new XElement("errorCode", protect ? 6 : 8)))) };
            }
            else if (operation == "xcProtect" || operation == "xcUnProtect")
            {
                string value = ProtectOrUnprotect(protect, dataElement, Decode(part));
                fault = value == null;
                result = fault ? null : new object[] { new XElement("length", Encoding.UTF8.GetByteCount(value)), Encode(value) };
            }
            else
            {
                throw new NotSupportedException($"SOAP operation {operation} is not served here");
            }
            var answer = fault
                ? new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", $"{operation} failed for data element {dataElement}"))
                : new XElement(Service + (operation + "Response"), new XElement(Service + (operation + "Response"), result));
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer)).ToString(SaveOptions.DisableFormatting);
        }

        private static string Decode(XElement item)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String((string)item.Element("data")));
        }

        private static XElement Encode(string value)
        {
            return new XElement("data", Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
        }

        /// <summary>
        /// Protects a value into its token (made once per data element and value), or unprotects a token back into
        /// its value; null where there is nothing to protect or the token is unknown.
        /// </summary>
        private static string ProtectOrUnprotect(bool protect, string dataElement, string value)
        {
            lock (_tokens)
            {
                string result;
                if (!protect)
                {
                    return _values.TryGetValue(dataElement + "\n" + value, out result) ? result : null;
                }
                if (value.Length == 0)
                {
                    return null;
                }
                if (_tokens.TryGetValue(dataElement + "\n" + value, out result))
                {
                    return result;
                }
                do
                {
                    var digits = new char[value.Length];
                    for (int i = 0; i < digits.Length; i++)
                    {
                        digits[i] = (char)('0' + _random.Next(10));
                    }
                    result = new string(digits);
                }
                while (result == value || _values.ContainsKey(dataElement + "\n" + result));
                _tokens[dataElement + "\n" + value] = result;
                _values[dataElement + "\n" + result] = value;
                return result;
            }
        }
    }
}
