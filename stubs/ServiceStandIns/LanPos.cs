// Stand-in for a card terminal on the LAN (the terminal program reaches it through PcPosDll), on
// 127.0.0.1. One line in, one line out, as PcPosDll sends them. After a second (the customer at the
// terminal) it answers from the request: a sale, identified or organization sale within
// Program's limit of 50,000,000 is approved (00) and a larger one declined (51); a bill is paid for
// the amount its payment id carries (its digits before the last five, in thousands). DISCOVER is
// answered with the terminal's own merchant, terminal, address and port.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServiceStandIns
{
    class LanPos
    {
        const long MaxApproved = 50000000;
        readonly int port;
        int sequence;

        public LanPos(int port)
        {
            this.port = port;
        }

        public void Run()
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Answer(client)) { IsBackground = true }.Start();
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.UTF8);
                string request = reader.ReadLine() ?? "";
                int space = request.IndexOf(' ');
                string operation = space < 0 ? request : request.Substring(0, space);
                var fields = (space < 0 ? "" : request.Substring(space + 1)).Split(';').Where(f => f.Contains('='))
                    .Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
                string reply;
                if (operation == "DISCOVER")
                    reply = "MerchantName=Stand-in shop;MerchantId=123456789;TerminalId=21000001;IpAdress=127.0.0.1;Port=" + port;
                else
                {
                    Thread.Sleep(1000);
                    long amount;
                    string field;
                    if (operation == "BILL")
                    {
                        string pay = fields.TryGetValue("pay", out field) ? field : "";
                        amount = long.Parse("0" + (pay.Length > 5 ? pay.Substring(0, pay.Length - 5) : "")) * 1000;
                    }
                    else
                        long.TryParse(fields.TryGetValue("amount", out field) ? field : "", out amount);
                    int number = Interlocked.Increment(ref sequence);
                    bool approved = amount > 0 && amount <= MaxApproved;
                    reply = "PacketType=" + operation + ";ResponseCode=" + (approved ? "00" : "51") + ";Amount=" + amount
                        + ";CardNo=6037991234567890;ProccessingCode=" + (operation == "BILL" ? "170000" : "000000")
                        + ";TransactionNo=" + number.ToString("D6") + ";TransactionTime=" + DateTime.Now.ToString("HHmmss")
                        + ";transactionDate=" + DateTime.Now.ToString("yyyyMMdd") + ";RRN=" + (amount % 1000000).ToString("D6") + number.ToString("D6")
                        + ";ApprovalCode=" + (approved ? (number % 1000000).ToString("D6") : "") + ";Terminal=21000001;Merchant=123456789"
                        + ";OptionalField=" + (fields.TryGetValue("saleid", out field) ? field : fields.TryGetValue("bill", out field) ? field : "");
                }
                var bytes = Encoding.UTF8.GetBytes(reply + "\n");
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
