// Stand-in for the serial driver's "data received" notification: Mono's SerialPort never raises its
// DataReceived event (on Windows the driver's wait-for-event thread does). Selvotia and ZALBENOR read
// their replies in DataReceived handlers, so a program that uses them under Mono hands the library
// object to Watch, which finds its SerialPort fields and raises DataReceived on a background thread
// whenever more bytes wait to be read than after the handler last ran.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace SerialDataReceived
{
    public static class DataReceivedPump
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>Watches every SerialPort field of the object.</summary>
        public static void Watch(object owner)
        {
            foreach (var field in owner.GetType().GetFields(Hidden))
                if (field.FieldType == typeof(SerialPort))
                    Watch((SerialPort)field.GetValue(owner));
        }

        public static void Watch(SerialPort port)
        {
            new Thread(() => Run(port)) { IsBackground = true }.Start();
        }

        static void Run(SerialPort port)
        {
            var raise = typeof(SerialPort).GetMethod("OnDataReceived", Hidden, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), Hidden, null, new object[] { SerialData.Chars }, null);
            int seen = 0;
            while (true)
            {
                Thread.Sleep(10);
                int waiting = Waiting(port);
                if (waiting == 0) seen = 0;
                if (waiting <= seen) continue;
                try { raise.Invoke(port, new[] { args }); }
                catch (TargetInvocationException) { }
                seen = Waiting(port);
            }
        }

        static int Waiting(SerialPort port)
        {
            try { return port.IsOpen ? port.BytesToRead : 0; }
            catch (Exception) { return 0; }
        }
    }
}
