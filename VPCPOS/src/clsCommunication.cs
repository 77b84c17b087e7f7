/*
 * Wraps one serial port behind a COM-visible interface. Port number and baud rate live in the
 * current user's PCPOS_Settings registry key and are read again on every open, while the read
 * timeout in seconds is a static shared by every instance. Callers open, then send or receive,
 * then close. receive blocks for a first byte, then a one-shot thread-pool timer collects the rest
 * of the reply 500 ms later and signals back through a volatile flag.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VPCPOS
{
	[ComClass("9d3ba75f-28a6-4b3e-9361-0947410b5dd5", "ba9644b6-ab60-43a1-b046-3fffb5aa3674", "3ae47138-9530-4782-b956-f5ed14d411df")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("9d3ba75f-28a6-4b3e-9361-0947410b5dd5")]
	public class clsCommunication : clsCommunication._clsCommunication
	{
		[ComVisible(true)]
		[Guid("ba9644b6-ab60-43a1-b046-3fffb5aa3674")]
		public interface _clsCommunication
		{
			[DispId(1)]
			int PortNumber
			{
				[DispId(1)]
				get;
				[DispId(1)]
				set;
			}

			[DispId(2)]
			int BaundRate
			{
				[DispId(2)]
				get;
				[DispId(2)]
				set;
			}

			[DispId(3)]
			int TimeOut
			{
				[DispId(3)]
				get;
				[DispId(3)]
				set;
			}


			[DispId(4)]
			void open();

			[DispId(5)]
			void close();

			[DispId(6)]
			void send(byte[] buffer, int len);

			[DispId(7)]
			byte[] receive();
		}

		public const string ClassId = "9d3ba75f-28a6-4b3e-9361-0947410b5dd5";
		public const string InterfaceId = "ba9644b6-ab60-43a1-b046-3fffb5aa3674";
		public const string EventsId = "3ae47138-9530-4782-b956-f5ed14d411df";

		private const string userRoot = "HKEY_CURRENT_USER";
		private const string subkey = "PCPOS_Settings";
		private const string keyName = "HKEY_CURRENT_USER\\PCPOS_Settings";

		private byte firstByte;

		private SerialPort srPort;

		private int port;

		private int buadrate;

		private byte[] bufOut;

		private volatile bool received;

		private static int _TimeOut;


		/// <summary>
		/// If the key is absent GetValue returns null, and if only the value is absent the -1
		/// default comes back; either case first stores COM1 at 115200, so the port below, 8 data
		/// bits with no parity and one stop bit, is built from stored values.
		/// </summary>
		public clsCommunication()
		{
			if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(Registry.GetValue(keyName, "PortNumber", -1), null, false), Operators.CompareObjectEqual(Registry.GetValue(keyName, "PortNumber", -1), -1, false))))
			{
				COMSetting();
			}
			srPort = new SerialPort("COM" + Registry.GetValue(keyName, "PortNumber", 1).ToString(), Conversions.ToInteger(Registry.GetValue(keyName, "BuadRate", 115200).ToString()), Parity.None, 8, StopBits.One);
		}

		public int PortNumber
		{
			get
			{
				return Conversions.ToInteger(Registry.GetValue(keyName, "PortNumber", 1));
			}
			set
			{
				Registry.SetValue(keyName, "PortNumber", value.ToString());
			}
		}

		public int BaundRate
		{
			get
			{
				return Conversions.ToInteger(Registry.GetValue(keyName, "BuadRate", 1));
			}
			set
			{
				Registry.SetValue(keyName, "BuadRate", value.ToString());
			}
		}

		public int TimeOut
		{
			get
			{
				return _TimeOut;
			}
			set
			{
				_TimeOut = value;
			}
		}


		public static void COMSetting()
		{
			Registry.SetValue(keyName, "PortNumber", 1);
			Registry.SetValue(keyName, "BuadRate", 115200);
		}

		public void open()
		{
			int readTimeout = 0;
			// The port and rate are read again, so settings stored after this object was made apply.
			srPort.PortName = "COM" + Registry.GetValue(keyName, "PortNumber", 1).ToString();
			srPort.BaudRate = Conversions.ToInteger(Registry.GetValue(keyName, "BuadRate", 115200).ToString());
			srPort.WriteBufferSize = 4096;
			srPort.ReadBufferSize = 2048;
			// Seconds become milliseconds, so 30 gives 30000; zero or less leaves reads waiting
			// forever.
			if (_TimeOut > 0)
			{
				readTimeout = checked(_TimeOut * 1000);
			}
			else
			{
				readTimeout = SerialPort.InfiniteTimeout;
			}
			srPort.ReadTimeout = readTimeout;
			srPort.Open();
		}

		public void close()
		{
			srPort.Close();
		}

		public void send(byte[] buffer, int len)
		{
			srPort.Write(buffer, 0, len);
		}

		/// <summary>
		/// Runs on the timer thread: the reply is the bytes already buffered plus the first byte
		/// read by receive, so 3 waiting bytes give a 4-byte array starting with firstByte.
		/// </summary>
		private byte[] comreceive_sub()
		{
			int count = checked(srPort.BytesToRead + 1);
			this.bufOut = new byte[count];
			this.bufOut[0] = this.firstByte;
			for (int i = 1; i <= count - 1; i++)
			{
				this.bufOut[i] = checked((byte)srPort.ReadByte());
			}
			return this.bufOut;
		}

		/// <summary>
		/// The read timeout applies only to this first byte and can surface as TimeoutException;
		/// bytes arriving after the 500 ms collection are not part of this reply.
		/// </summary>
		public byte[] receive()
		{
			do
			{
				this.firstByte = checked((byte)srPort.ReadByte());
			}
			while (this.firstByte < 0);
			this.received = false;
			this.StartTimer(500);
			// The flag is volatile so this spin sees TimerProc's write, and bufOut with it.
			while (!this.received)
			{
			}
			return this.bufOut;
		}

		private void StartTimer(int dueTime)
		{
			// The single-argument constructor makes the timer its own state, which is how
			// TimerProc can dispose it; a period of 0 makes it fire once.
			System.Threading.Timer timer = new System.Threading.Timer(this.TimerProc);
			timer.Change(dueTime, 0);
		}

		private void TimerProc(object state)
		{
			System.Threading.Timer timer = (System.Threading.Timer)state;
			timer.Dispose();
			this.comreceive_sub();
			this.received = true;
		}
	}
}
