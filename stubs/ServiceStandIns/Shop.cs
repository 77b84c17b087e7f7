// Stand-in for the shop's web API (b1631 calls it), reached as an HTTP proxy on 127.0.0.1, since
// the program's URL is fixed. It holds a catalogue given at its start (code:stock:price):
//   ?quantity=&productsCode=&price=  answers true and keeps the order when the product is known,
//                                    the quantity is in stock and the price is the catalogue's;
//                                    else false.
//   ?from=&to=                       answers the kept orders numbered from..to, one a line
//                                    (number;productCode;quantity;price), or nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ServiceStandIns
{
    /// <summary>
    /// Serves one connection at a time on the thread that calls Run, so the catalogue and order
    /// list are never touched by two requests at once. It reads only the request line and the
    /// headers, ignores any body, and answers every request with 200 and a plain-text body, even
    /// when the answer is false or empty.
    /// </summary>
    class Shop
    {
        readonly int port;
        readonly Dictionary<string, long[]> catalogue = new Dictionary<string, long[]>();
        readonly List<string[]> orders = new List<string[]>();

        public Shop(int port, IEnumerable<string> products)
        {
            this.port = port;
            foreach (var product in products.Select(p => p.Split(':')))
                catalogue[product[0]] = new[] { long.Parse(product[1]), long.Parse(product[2]) };
        }

        public void Run()
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    string target = requestLine.Split(' ').Skip(1).FirstOrDefault() ?? "";
                    var body = Encoding.UTF8.GetBytes(Answer(Query(target)));
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        static Dictionary<string, string> Query(string target)
        {
            int question = target.IndexOf('?');
            return (question < 0 ? "" : target.Substring(question + 1)).Split('&').Where(pair => pair.Contains('='))
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
        }

        string Answer(Dictionary<string, string> query)
        {
            string code;
            long quantity, price, from, to;
            if (query.TryGetValue("productsCode", out code))
            {
                long[] product;
                if (!catalogue.TryGetValue(code, out product) || !long.TryParse(query["quantity"], out quantity) || !long.TryParse(query["price"], out price)
                    || quantity < 1 || quantity > product[0] || price != product[1])
                    return "false";
                // An accepted order takes its quantity out of the catalogue's stock.
                product[0] -= quantity;
                orders.Add(new[] { (orders.Count + 1).ToString(), code, quantity.ToString(), price.ToString() });
                return "true";
            }
            if (long.TryParse(query.ContainsKey("from") ? query["from"] : "", out from) && long.TryParse(query.ContainsKey("to") ? query["to"] : "", out to))
                return string.Join("\n", orders.Where(o => long.Parse(o[0]) >= from && long.Parse(o[0]) <= to).Select(o => string.Join(";", o)));
            return "";
        }
    }
}
