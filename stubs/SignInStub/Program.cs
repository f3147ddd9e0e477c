// Stand-in for the WS-Trust sign-in service (an ADFS-style usernamemixed endpoint), so that
// BaseStartupInfo.AquireToken can be run here. It issues an unsigned JWT for the one password it
// is given, and answers a SOAP 1.2 fault to any other.
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SignInStub
{
    /// <summary>
    /// Usage: SignInStub.exe http://127.0.0.1:PORT/ PASSWORD
    /// </summary>
    public static class Program
    {
        const string Path = "/services/trust/13/usernamemixed";
        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Addressing = "http://www.w3.org/2005/08/addressing";
        static readonly XNamespace Trust = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
        static readonly XNamespace Security = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        static readonly XNamespace Utility = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("Sign-in stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers requests on a background thread until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string prefix, string password)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    Answer(context, password);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context, string password)
        {
            var response = context.Response;
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith(Path))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }

            XDocument request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = XDocument.Parse(reader.ReadToEnd());
            XElement account = request.Root.Element(Soap + "Header").Element(Security + "Security").Element(Security + "UsernameToken");
            string username = (string)account.Element(Security + "Username");
            string given = (string)account.Element(Security + "Password");
            string audience = (string)request.Root.Element(Soap + "Body").Element(Trust + "RequestSecurityToken").Element("{http://schemas.xmlsoap.org/ws/2004/09/policy}AppliesTo").Element(Addressing + "EndpointReference").Element(Addressing + "Address");

            XElement answer;
            // Only the password is compared; any user name passes, where a real sign-in service
            // checks the account as well.
            if (given != password)
            {
                response.StatusCode = 500;
                answer = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                    new XElement(Soap + "Body",
                        new XElement(Soap + "Fault",
                            new XElement(Soap + "Code", new XElement(Soap + "Value", "s:Sender")),
                            new XElement(Soap + "Reason", new XElement(Soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), "The user name or password is not valid.")))));
            }
            else
            {
                DateTime expires = DateTime.UtcNow.AddHours(1);
                // The token is unsigned ("alg":"none", nothing after the last dot), unlike a real
                // service's signed token, so only its claims can be checked.
                string jwt = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"none\",\"typ\":\"JWT\"}")) + "." +
                    Base64Url(Json(new Claims { sub = username, aud = audience, exp = (long)(expires - new DateTime(1970, 1, 1)).TotalSeconds })) + ".";
                answer = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                    new XElement(Soap + "Header",
                        new XElement(Security + "Security",
                            new XElement(Utility + "Timestamp",
                                new XElement(Utility + "Created", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                                new XElement(Utility + "Expires", expires.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"))))),
                    new XElement(Soap + "Body",
                        new XElement(Trust + "RequestSecurityTokenResponseCollection",
                            new XElement(Trust + "RequestSecurityTokenResponse",
                                new XElement(Trust + "RequestedSecurityToken",
                                    new XElement(Security + "BinarySecurityToken", new XAttribute("ValueType", "urn:ietf:params:oauth:token-type:jwt"),
                                        Convert.ToBase64String(Encoding.UTF8.GetBytes(jwt))))))));
            }

            byte[] body = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
            response.ContentType = "application/soap+xml; charset=utf-8";
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        [DataContract]
        class Claims
        {
            [DataMember] public string sub;
            [DataMember] public string aud;
            [DataMember] public long exp;
        }

        static byte[] Json(Claims claims)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(Claims)).WriteObject(stream, claims);
                return stream.ToArray();
            }
        }

        static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
