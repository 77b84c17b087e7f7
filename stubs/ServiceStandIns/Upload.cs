// Stand-in for the sefaresh upload web service (sendfile calls it), on 127.0.0.1. It answers the
// SOAP call Savepicture(settings, picture): the settings string holds four names each followed by
// ';' (a;b;c;d;), and the picture is stored as <folder>/a/b/c/d. The result is "saved <bytes> bytes
// as a/b/c/d", or "refused: ..." for settings without four names.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ServiceStandIns
{
    class Upload
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Service = "http://tempuri.org/";
        readonly int port;
        readonly string folder;

        public Upload(int port, string folder)
        {
            this.port = port;
            this.folder = Path.GetFullPath(folder);
        }

        public void Run()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                string result;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    var call = XDocument.Parse(reader.ReadToEnd()).Descendants(Service + "Savepicture").First();
                    result = Save((string)call.Element(Service + "settings"), Convert.FromBase64String((string)call.Element(Service + "picture") ?? ""));
                }
                var reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body", new XElement(Service + "SavepictureResponse", new XElement(Service + "SavepictureResult", result)))));
                var body = Encoding.UTF8.GetBytes(reply.Declaration + reply.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        string Save(string settings, byte[] picture)
        {
            var names = (settings ?? "").Split(';');
            if (names.Length != 5 || names.Take(4).Any(name => name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name == ".."))
                return "refused: settings must be four names each followed by ';'";
            string relative = string.Join("/", names.Take(4));
            string path = Path.Combine(folder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, picture);
            Console.WriteLine("saved " + picture.Length + " bytes as " + relative);
            return "saved " + picture.Length + " bytes as " + relative;
        }
    }
}
