// Stand-in for an ArcGIS Server 9.3 (see README): answers the provider's SOAP calls on 127.0.0.1 with the
// project's own Ags.Services types, serves each map file of its data folder as a map service, the geometry
// service, the catalog and its token service, and guards the map and geometry services with a user when it is
// given one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using Ags.Services;

namespace AgsServer
{
    /// <summary>
    /// Unlike a real ArcGIS Server 9.3, which also serves REST endpoints under /arcgis/rest, this
    /// stub answers only the SOAP services and the token form, and gives 404 for any other path.
    /// </summary>
    public class Server : IDisposable
    {
        public const string Namespace = "http://www.esri.com/schemas/ArcGIS/9.3";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, MapService> _maps;
        private readonly GeometryService _geometryService = new GeometryService();
        private readonly Dictionary<string, DateTime> _tokens = new Dictionary<string, DateTime>();
        private readonly Dictionary<MethodInfo, XmlSerializer[]> _serializers = new Dictionary<MethodInfo, XmlSerializer[]>();
        private readonly TextWriter _log;
        private readonly string _user;
        private readonly string _password;
        private readonly string _domain;

        public Server(int port, string dataFolder, TextWriter log, string user = null, string password = null, string domain = null)
        {
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/arcgis/", port));
            _maps = Directory.GetFiles(dataFolder, "*.xml").ToDictionary(f => System.IO.Path.GetFileNameWithoutExtension(f), f => new MapService(f), StringComparer.OrdinalIgnoreCase);
            _log = log;
            _user = user;
            _password = password;
            _domain = domain;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) {IsBackground = true}.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            var mapMatch = Regex.Match(path, "^/arcgis/services/([^/]+)/MapServer$", RegexOptions.IgnoreCase);
            var isMapService = mapMatch.Success && _maps.ContainsKey(mapMatch.Groups[1].Value);
            var isGeometryService = path.Equals("/arcgis/services/Geometry/GeometryServer", StringComparison.OrdinalIgnoreCase);
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }
                var isTokenRequest = path.Equals("/arcgis/tokens/generatetoken", StringComparison.OrdinalIgnoreCase);
                Log(isTokenRequest ? path : path + " " + body); // a token request holds a password

                if (isTokenRequest)
                {
                    GenerateToken(context.Response, HttpUtility.ParseQueryString(body));
                }
                else if (path.Equals("/arcgis/services", StringComparison.OrdinalIgnoreCase))
                {
                    Soap(context.Response, body, typeof (Catalog), new CatalogService(context.Request.Url.GetLeftPart(UriPartial.Authority) + "/arcgis/tokens"));
                }
                else if ((isGeometryService || isMapService) && !Authorized(context.Request))
                {
                    context.Response.StatusCode = 401;
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ArcGIS\"");
                }
                else if (isGeometryService)
                {
                    Soap(context.Response, body, typeof (GeometryServer), _geometryService);
                }
                else if (isMapService)
                {
                    Soap(context.Response, body, typeof (MapServer), _maps[mapMatch.Groups[1].Value]);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
            }
            catch (Exception e)
            {
                Log(e.ToString());
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        private void Log(string message)
        {
            if (_log != null)
            {
                lock (_log)
                {
                    _log.WriteLine(message);
                }
            }
        }

        #region Security

        private bool IsUser(string user, string password)
        {
            return password == _password && (user == _user || (_domain != null && user == _domain + "\\" + _user));
        }

        private bool Authorized(HttpListenerRequest request)
        {
            if (_user == null)
            {
                return true;
            }

            DateTime expires;
            var token = request.QueryString["token"];
            lock (_tokens)
            {
                if (token != null && _tokens.TryGetValue(token, out expires) && expires > DateTime.UtcNow)
                {
                    return true;
                }
            }

            var authorization = request.Headers["Authorization"];
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] {':'}, 2);
            return credentials.Length == 2 && IsUser(credentials[0], credentials[1]);
        }

        private void GenerateToken(HttpListenerResponse response, System.Collections.Specialized.NameValueCollection form)
        {
            string json;
            if (_user == null || !IsUser(form["username"], form["password"]))
            {
                response.StatusCode = 403;
                json = "{\"error\":{\"code\":403,\"message\":\"Invalid user name or password\"}}";
            }
            else
            {
                var token = Guid.NewGuid().ToString("N");
                var expires = DateTime.UtcNow.AddMinutes(int.Parse(form["expiration"] ?? "60"));
                lock (_tokens)
                {
                    _tokens[token] = expires;
                }
                json = string.Format("{{\"token\":\"{0}\",\"expires\":{1}}}", token, (long) (expires - new DateTime(1970, 1, 1)).TotalMilliseconds);
            }
            response.ContentType = "application/json";
            var data = Encoding.UTF8.GetBytes(json);
            response.OutputStream.Write(data, 0, data.Length);
        }

        #endregion

        #region SOAP

        /// <summary>
        /// Reads the wrapped request of one of the client's operations, runs the service's method of the same name
        /// and writes its answer as the client expects it; an error answers a SOAP fault.
        /// </summary>
        private void Soap(HttpListenerResponse response, string body, Type clientType, object service)
        {
            object result;
            XmlSerializer[] serializers;
            try
            {
                using (var reader = XmlReader.Create(new StringReader(body)))
                {
                    reader.ReadToFollowing("Body", SoapNamespace);
                    reader.Read();
                    reader.MoveToContent();
                    var method = clientType.GetMethod(reader.LocalName);
                    if (method == null || reader.NamespaceURI != Namespace)
                    {
                        throw new NotSupportedException("Unknown operation " + reader.LocalName);
                    }
                    serializers = Serializers(method);
                    var args = (object[]) serializers[0].Deserialize(reader);
                    result = service.GetType().GetMethod(method.Name).Invoke(service, args);
                }
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException ? e.InnerException : e;
                Log(error.ToString());
                response.StatusCode = 500;
                WriteEnvelope(response, w =>
                                        {
                                            w.WriteStartElement("soap", "Fault", SoapNamespace);
                                            w.WriteElementString("faultcode", "soap:Server");
                                            w.WriteElementString("faultstring", error.Message);
                                            w.WriteEndElement();
                                        });
                return;
            }
            WriteEnvelope(response, w => serializers[1].Serialize(w, new[] {result}));
        }

        private static void WriteEnvelope(HttpListenerResponse response, Action<XmlWriter> writeBody)
        {
            response.ContentType = "text/xml; charset=utf-8";
            using (var writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings {Encoding = new UTF8Encoding(false)}))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The request and response serializers of a client operation, mapped from its own parameters and return value.
        /// </summary>
        private XmlSerializer[] Serializers(MethodInfo method)
        {
            lock (_serializers)
            {
                XmlSerializer[] serializers;
                if (!_serializers.TryGetValue(method, out serializers))
                {
                    var importer = new XmlReflectionImporter();
                    importer.IncludeTypes(method.DeclaringType);
                    var parameters = method.GetParameters()
                                           .Select(p => new XmlReflectionMember {MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p)})
                                           .ToArray();
                    var result = new XmlReflectionMember {MemberName = method.Name + "Result", MemberType = method.ReturnType, XmlAttributes = new XmlAttributes(method.ReturnTypeCustomAttributes)};
                    serializers = XmlSerializer.FromMappings(new[]
                                                             {
                                                                 importer.ImportMembersMapping(method.Name, Namespace, parameters, true),
                                                                 importer.ImportMembersMapping(method.Name + "Response", Namespace, new[] {result}, true)
                                                             });
                    _serializers.Add(method, serializers);
                }
                return serializers;
            }
        }

        #endregion
    }

    /// <summary>The catalog: tells where its token service is.</summary>
    public class CatalogService
    {
        private readonly string _tokenServiceUrl;

        public CatalogService(string tokenServiceUrl)
        {
            _tokenServiceUrl = tokenServiceUrl;
        }

        /// <summary>
        /// This is the only call the stub catalog answers. A real ArcGIS Server catalog also
        /// answers calls such as GetServiceDescriptions and GetFolders. Here those calls find no
        /// method on this class, so Soap ends them with a SOAP fault.
        /// </summary>
        public string GetTokenServiceURL()
        {
            return _tokenServiceUrl;
        }
    }
}
