// Stand-in for the bank's PcPosDll card-terminal SDK, which no registry serves: only the members the
// terminal program's window calls. It really talks to a terminal, over TCP (PcPosIp, PcPosPort) or
// the serial port (ComPortName), in a plain text protocol of one line each way:
//   request  OPERATION key=value;key=value...   (SALE, BILL, INQUIRED, ORGANIZATION, DISCOVER)
//   reply    key=value;key=value...             (the PosResult fields, or a PosDevice's)
// Sync calls return the result, async ones raise OnPcPosResult from a worker thread. The first
// entries of PcPosRetryTimeOut and PcPosResponseTimeout are the connect and answer timeouts in
// milliseconds. AbortPcPosOperation closes the line: a sync call then returns a canceled result and
// an async one raises nothing. PcPosDiscovery asks the hosts named in the PcPosDiscoveryHosts
// setting (host:port, comma separated) instead of broadcasting.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PcPosDll
{
    public enum PcPosConnectionType { PcPosTcpIp, PcPosCom }

    public enum MultiMerchantMode { MultiLegacyPercent, MultiLegacyAmount, MultiNewPercent, MultiNewAmount }

    public class MultiMerchantPosDevider
    {
        public string Value { get; set; }
        public int Index { get; set; }
    }

    public class PosResult
    {
        public string PacketType { get; set; }
        public string ResponseCode { get; set; }
        public string Amount { get; set; }
        public string CardNo { get; set; }
        public string ProccessingCode { get; set; }
        public string TransactionNo { get; set; }
        public string TransactionTime { get; set; }
        public string transactionDate { get; set; }
        public string RRN { get; set; }
        public string ApprovalCode { get; set; }
        public string Terminal { get; set; }
        public string Merchant { get; set; }
        public string OptionalField { get; set; }
        public string PcPosStatus { get; set; }
    }

    public class PosDevice
    {
        public string MerchantName { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string IpAdress { get; set; }
        public string Port { get; set; }
    }

    public delegate void PcPosResultHandler(object sender, PosResult e);

    public delegate void SearchPcPosHandler(object sender, IEnumerable<PosDevice> SearchResult);

    /// <summary>One line out and one line back over TCP or a serial port.</summary>
    static class Line
    {
        public static Dictionary<string, string> Exchange(Stream stream, string request)
        {
            var bytes = Encoding.UTF8.GetBytes(request + "\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            var reply = new MemoryStream();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new IOException("The terminal closed the line.");
                reply.WriteByte((byte)b);
            }
            return Encoding.UTF8.GetString(reply.ToArray()).Trim().Split(';').Where(f => f.Contains('='))
                .Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
        }

        public static TcpClient Connect(string host, int port, int timeout)
        {
            var client = new TcpClient();
            if (!client.ConnectAsync(host, port).Wait(timeout))
            {
                client.Close();
                throw new TimeoutException("No terminal answered at " + host + ":" + port + ".");
            }
            return client;
        }
    }

    public class PcPosBusiness
    {
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        IDisposable line;
        volatile bool aborted;

        public event PcPosResultHandler OnPcPosResult;

        public string PcPosSerialNo { get; set; }
        public string PcPosIp { get; set; }
        public int PcPosPort { get; set; }
        public PcPosConnectionType PcPosMode { get; set; }
        public string Pc2PosAmount { get; set; }
        public string ComPortName { get; set; }
        public int[] PcPosRetryTimeOut { get; set; }
        public int[] PcPosResponseTimeout { get; set; }

        public IEnumerable<string> GetSerialPort()
        {
            return SerialPort.GetPortNames();
        }

        public void SetMultiMerchantsData(List<MultiMerchantPosDevider> merchants, MultiMerchantMode mode)
        {
            fields["multi"] = mode + ":" + string.Join(",", merchants.Select(m => m.Value + "/" + m.Index));
        }

        public void SetBillInfo(string billId, string payId)
        {
            fields["bill"] = billId;
            fields["pay"] = payId;
        }

        public void SetSaleId(string saleId)
        {
            fields["saleid"] = saleId;
        }

        public PosResult SyncPcPosSaleTransaction() { return Run("SALE"); }
        public bool AsyncPcPosSaleTransaction() { return Start("SALE"); }
        public PosResult SyncPcPosBillTransaction() { return Run("BILL"); }
        public bool AsyncPcPosPayBillTransaction() { return Start("BILL"); }
        public PosResult SyncPcPosInquiriedSaleIdentifiedTransaction() { return Run("INQUIRED"); }
        public bool AsyncPcPosInquiriedSaleIdentifiedTransaction() { return Start("INQUIRED"); }
        public PosResult SyncPcPosSaleOrganizationTransaction() { return Run("ORGANIZATION"); }
        public bool AsyncPcPosSaleOrganizationTransaction() { return Start("ORGANIZATION"); }

        public void AbortPcPosOperation()
        {
            aborted = true;
            var open = line;
            if (open != null) open.Dispose();
        }

        bool Start(string operation)
        {
            new Thread(() =>
            {
                var result = Run(operation);
                var handler = OnPcPosResult;
                if (!aborted && handler != null) handler(this, result);
            }) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>Sends the operation with the amount, serial number and data set before it, and reads the terminal's answer.</summary>
        PosResult Run(string operation)
        {
            aborted = false;
            var request = new Dictionary<string, string>(fields) { ["amount"] = Pc2PosAmount ?? "", ["serial"] = PcPosSerialNo ?? "" };
            int connectTimeout = PcPosRetryTimeOut != null && PcPosRetryTimeOut.Length > 0 ? PcPosRetryTimeOut[0] : 5000;
            int answerTimeout = PcPosResponseTimeout != null && PcPosResponseTimeout.Length > 0 ? PcPosResponseTimeout[0] : 180000;
            try
            {
                Dictionary<string, string> reply;
                string text = operation + " " + string.Join(";", request.Select(f => f.Key + "=" + f.Value));
                if (PcPosMode == PcPosConnectionType.PcPosTcpIp)
                {
                    using (var client = Line.Connect(PcPosIp, PcPosPort, connectTimeout))
                    {
                        line = client;
                        client.ReceiveTimeout = answerTimeout;
                        reply = Line.Exchange(client.GetStream(), text);
                    }
                }
                else
                {
                    using (var port = new SerialPort(ComPortName, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = answerTimeout, WriteTimeout = connectTimeout })
                    {
                        line = port;
                        port.Open();
                        reply = Line.Exchange(port.BaseStream, text);
                    }
                }
                var result = new PosResult { PcPosStatus = "OK" };
                foreach (var property in typeof(PosResult).GetProperties())
                    if (reply.ContainsKey(property.Name)) property.SetValue(result, reply[property.Name]);
                return result;
            }
            catch (Exception ex)
            {
                return new PosResult { PcPosStatus = aborted ? "Canceled" : ex.Message };
            }
            finally
            {
                line = null;
            }
        }
    }

    public class PcPosDiscovery
    {
        volatile bool aborted;

        public event SearchPcPosHandler OnSearchPcPos;

        public void SearchPcPos(int hostTimeout, int searchTimeout) { Search(hostTimeout, searchTimeout, d => true); }
        public void SearchPcPosByTerminalId(int hostTimeout, int searchTimeout, string terminalId) { Search(hostTimeout, searchTimeout, d => d.TerminalId == terminalId); }
        public void SearchPcPosByMerchantId(int hostTimeout, int searchTimeout, string merchantId) { Search(hostTimeout, searchTimeout, d => d.MerchantId == merchantId); }
        public void SearchPcPosByMerchantName(int hostTimeout, int searchTimeout, string merchantName) { Search(hostTimeout, searchTimeout, d => d.MerchantName == merchantName); }
        public void SearchPcPosByIp(int hostTimeout, int searchTimeout, string ip) { Search(hostTimeout, searchTimeout, d => d.IpAdress == ip); }

        public void AborSearchOperation()
        {
            aborted = true;
        }

        /// <summary>Asks each configured host on a worker thread and raises OnSearchPcPos once with those that answered.</summary>
        void Search(int hostTimeout, int searchTimeout, Func<PosDevice, bool> match)
        {
            aborted = false;
            var hosts = (ConfigurationManager.AppSettings["PcPosDiscoveryHosts"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            new Thread(() =>
            {
                // Answers are gathered for at least one host timeout, as a broadcast would wait for them.
                Thread.Sleep(hostTimeout);
                var found = new List<PosDevice>();
                var deadline = DateTime.Now.AddMilliseconds(searchTimeout);
                foreach (var host in hosts.Select(h => h.Trim().Split(':')))
                {
                    if (aborted || DateTime.Now > deadline) break;
                    try
                    {
                        using (var client = Line.Connect(host[0], int.Parse(host[1]), Math.Max(hostTimeout, 1)))
                        {
                            client.ReceiveTimeout = searchTimeout;
                            var reply = Line.Exchange(client.GetStream(), "DISCOVER");
                            var device = new PosDevice();
                            foreach (var property in typeof(PosDevice).GetProperties())
                                if (reply.ContainsKey(property.Name)) property.SetValue(device, reply[property.Name]);
                            if (match(device)) found.Add(device);
                        }
                    }
                    catch (Exception) { }
                }
                var handler = OnSearchPcPos;
                if (!aborted && handler != null) handler(this, found);
            }) { IsBackground = true }.Start();
        }
    }
}
