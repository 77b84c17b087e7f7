/*
 * Turns a clsrequests object into a framed byte message sealed with a DES-based MAC, sends it
 * through clsCommunication, and parses the reply into clsresponses. CreateMessage validates the
 * request and appends fields into a scratch buffer at bufferLen, derives a key from the frame and
 * the terminal ID, and appends the MAC; ParseMessage walks the reply the same way and checks its
 * MAC. A six-digit STAN kept in the registry numbers each request and advances only on an
 * approved, MAC-verified reply. request must be set before SendMessage, which builds the message
 * itself.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography;
using System.Text;
namespace VPCPOS
{
	[ComClass("3dd0c242-2a69-43f3-97db-b0a5610a05f3", "882d860d-365b-4949-98d5-22eb325199ff", "30ad70d6-a661-4339-a5f7-5d578708a0c1")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("3dd0c242-2a69-43f3-97db-b0a5610a05f3")]
	public class clsMessage : clsMessage._clsMessage
	{
		public enum msgType
		{
			Sale,
			BalanceInquiry,
			BillPayment,
			SpecialPayment,
			StanReq
		}


		[ComVisible(true)]
		[Guid("882d860d-365b-4949-98d5-22eb325199ff")]
		public interface _clsMessage
		{
			[DispId(1)]
			bool MACActive
			{
				[DispId(1)]
				get;
				[DispId(1)]
				set;
			}

			[DispId(2)]
			clsrequests request
			{
				[DispId(2)]
				get;
				[DispId(2)]
				set;
			}

			[DispId(3)]
			clsresponses response
			{
				[DispId(3)]
				get;
			}


			[DispId(4)]
			int CreateMessage();

			[DispId(5)]
			int SendMessage();

			[DispId(6)]
			int ReceiveMessage();
		}

		public const string ClassId = "3dd0c242-2a69-43f3-97db-b0a5610a05f3";
		public const string InterfaceId = "882d860d-365b-4949-98d5-22eb325199ff";
		public const string EventsId = "30ad70d6-a661-4339-a5f7-5d578708a0c1";

		private const string userRoot = "HKEY_CURRENT_USER";
		private const string subkey = "PCPOS_Settings";
		private const string keyName = "HKEY_CURRENT_USER\\PCPOS_Settings";
		private clsCommunication com;

		private byte[] bufOrg;

		private bool _MACActive;

		private clsrequests _request;

		private clsresponses _response;

		private int _messageLen;

		/// <summary>
		/// Write position shared by bufApp, bufReset and generateMAC; generateMAC pads up to this
		/// length rather than to the array's length, so it must be right before a MAC is computed.
		/// </summary>
		private int bufferLen;

		public clsMessage()
		{
			this._response = new clsresponses();
			this._messageLen = 0;
			this.bufferLen = 0;
			this.com = new clsCommunication();
		}

		public bool MACActive
		{
			get
			{
				return this._MACActive;
			}
			set
			{
				this._MACActive = value;
			}
		}

		public clsrequests request
		{
			get
			{
				return this._request;
			}
			set
			{
				this._request = value;
			}
		}

		public clsresponses response
		{
			get
			{
				return this._response;
			}
		}

		private int MessageLen
		{
			get
			{
				return this._messageLen;
			}
		}

		/// <summary>
		/// Packs two ASCII digits per byte: the outer cast keeps only the low nibble of the shifted
		/// first character, so "0024" gives 0x00 0x24; an odd-length string throws at chars[i + 1].
		/// </summary>
		private byte[] str2bcd(string str)
		{
			char[] chars = str.ToCharArray();
			byte[] result = new byte[checked((int)Math.Round(str.Length / 2.0 - 1.0) + 1)];
			byte high = 0;
			byte low = 0;
			int index = 0;
			for (int i = 0; i <= str.Length - 1; i += 2)
			{
				high = (byte)(checked((byte)chars[i]) << 4);
				low = checked((byte)((byte)chars[i + 1] - 48));
				high = checked((byte)(high + low));
				result[index] = high;
				index++;
			}
			return result;
		}

		/// <summary>
		/// Inverse of str2bcd: each nibble becomes '0' plus the nibble, so 0x00 0x30 gives "0030".
		/// </summary>
		private string bcd2str(byte[] buf)
		{
			byte[] chars = new byte[checked(buf.Length * 2)];
			ASCIIEncoding asciiencoding = new ASCIIEncoding();
			for (int i = 0; i <= buf.Length - 1; i++)
			{
				byte value = buf[i];
				byte high = checked((byte)((value >> 4) + 48));
				byte low = checked((byte)((value & 15) + 48));
				chars[checked(i * 2)] = high;
				chars[checked(i * 2 + 1)] = low;
			}
			return asciiencoding.GetString(chars);
		}

		/// <summary>
		/// XORs the first size bytes into a fresh 8-byte array; every caller passes 8.
		/// </summary>
		private byte[] xore(byte[] data1, byte[] data2, int size)
		{
			byte[] result = new byte[8];
			for (int i = 0; i <= size - 1; i++)
			{
				int left = data1[i];
				int right = data2[i];
				result[i] = checked((byte)(left ^ right));
			}
			return result;
		}

		/// <summary>
		/// Each of the first eight terminal ID characters, read as one hex digit, picks the byte at
		/// dataOffset plus that digit, so with offset 12 an ID of "00000123" takes data[12] five
		/// times, then data[13], data[14] and data[15]. A non-hex character or an ID shorter than
		/// eight throws.
		/// </summary>
		private byte[] generateKey(byte[] data, string terminalID, int dataOffset)
		{
			byte[] key = new byte[8];
			char[] chars = terminalID.ToCharArray();
			int i = 0;
			do
			{
				int position = Convert.ToByte(Conversions.ToString(chars[i]), 16);
				key[i] = data[checked(dataOffset + position)];
				i = checked(i + 1);
			}
			while (i <= 7);
			return key;
		}

		/// <summary>
		/// Chained MAC with a zero starting block: each 8-byte block is XORed with chain and handed
		/// to Encryption.stdDES with chain as the first argument, and the MAC is chain after the
		/// last block. Coverage is bufferLen rounded up to a multiple of 8, so 93 becomes 96, and
		/// positions past the end of data count as zero.
		/// </summary>
		private int generateMAC(byte[] data, byte[] key, ref byte[] mac)
		{
			byte[] block = new byte[8];
			byte[] chain = new byte[16];
			DES des = DES.Create();
			des.Mode = CipherMode.ECB;
			des.KeySize = 64;
			des.BlockSize = 64;
			des.Key = key;
			ICryptoTransform cryptoTransform = des.CreateEncryptor();
			int paddedLen;
			if (this.bufferLen % 8 != 0)
			{
				paddedLen = checked(this.bufferLen + (8 - this.bufferLen % 8));
			}
			else
			{
				paddedLen = this.bufferLen;
			}
			for (int i = 0; i <= 7; i++)
			{
				chain[i] = 0;
			}
			for (int offset = 0; offset <= paddedLen - 1; offset = checked(offset + 8))
			{
				for (int i = 0; i <= 7; i++)
				{
					if (checked(offset + i) < data.Length)
					{
						block[i] = data[checked(offset + i)];
					}
					else
					{
						block[i] = 0;
					}
				}
				byte[] xored = xore(chain, block, 8);
				Encryption.stdDES(chain, xored, key);
			}
			mac = new byte[8];
			for (int i = 0; i <= 7; i++)
			{
				mac[i] = chain[i];
			}
			return 1;
		}

		/// <summary>
		/// ASCII encoding gives one byte per character, so field.Length matches the bytes written;
		/// writing past the 1025-byte buffer throws.
		/// </summary>
		private void bufApp(byte[] buf, string field)
		{
			ASCIIEncoding asciiencoding = new ASCIIEncoding();
			byte[] bytes = asciiencoding.GetBytes(field);
			for (int i = 0; i <= field.Length - 1; i++)
			{
				buf[checked(this.bufferLen + i)] = bytes[i];
			}
			this.bufferLen = checked(this.bufferLen + field.Length);
		}

		private void bufApp(byte[] buf, byte[] field)
		{
			for (int i = 0; i <= field.Length - 1; i++)
			{
				buf[checked(this.bufferLen + i)] = field[i];
			}
			this.bufferLen = checked(this.bufferLen + field.Length);
		}

		private void bufReset(byte[] buf, int len)
		{
			for (int i = 0; i <= len - 1; i++)
			{
				buf[i] = 0;
			}
			this.bufferLen = 0;
		}

		/// <summary>
		/// Mod-11 check: weights 2 to 7, repeating, run leftward from the character just before the
		/// check digit, which sits flag places from the end. For "12343" with flag 1:
		/// 4·2+3·3+2·4+1·5 = 30, 30 % 11 = 8, 11−8 = 3, matching the final '3', so 0. A remainder
		/// of 0 or 1 expects '0'; a non-digit throws.
		/// </summary>
		private int pmtCheckDigit(char[] id, int flag)
		{
			int sum = 0;
			int position = checked(id.Length - 1 - flag);
			int weight = 2;
			while (position >= 0)
			{
				if (weight > 7)
				{
					weight = 2;
				}
				sum = checked(sum + Conversions.ToByte(id[position].ToString()) * weight);
				position = checked(position - 1);
				weight = checked(weight + 1);
			}
			byte checkDigit;
			if (sum % 11 > 1)
			{
				checkDigit = checked((byte)(11 - sum % 11));
			}
			else
			{
				checkDigit = 0;
			}
			return (checked((byte)(checkDigit + 48)) == id[id.Length - flag]) ? 0 : -1;
		}

		/// <summary>
		/// A null from GetValue means the key itself is missing, and "000001" is used.
		/// </summary>
		private string getStan()
		{
			string stan = (string)Registry.GetValue(keyName, "stan", "000001");
			if (stan == null)
			{
				stan = "1".PadLeft(6, '0');
			}
			return stan;
		}

		private void incrStan()
		{
			string text = this.getStan();
			// Wraps after 999999: 999999 % 999999 + 1 gives "000001", while "000041" becomes
			// "000042".
			text = checked(Convert.ToInt64(text) % 999999L + 1L).ToString().PadLeft(6, '0');
			Registry.SetValue(keyName, "stan", text);
		}

		/// <summary>
		/// Returns -1 for a rejected request, otherwise the frame length. Layout: 12-character bank
		/// application name, 4-character type code, terminal ID, 12-digit amount (zeros except for
		/// sales), 6-digit STAN, 24-character print text, an extra field behind a 2-byte BCD
		/// length, then the 8-byte MAC.
		/// </summary>
		public int CreateMessage()
		{
			this._request.terminalID = this._request.terminalID.PadLeft(8, '0');
			this._request._amount = this._request._amount.PadLeft(12, '0');
			this._request._printStr = this._request._printStr.PadRight(24, ' ');
			if (this._request.msgTyp == msgType.Sale && Operators.CompareString(this._request.amount, "000000000000", false) == 0)
			{
				return -1;
			}
			if (this._request.msgTyp == msgType.BillPayment)
			{
				if (this._request.billID.Trim().Length < 6 || this._request.paymentID.Trim().Length < 6)
				{
					return -1;
				}
			}
			if (this._request.msgTyp == msgType.SpecialPayment)
			{
				if (this._request.spPaymentID.Trim().Length < 10 || this._request.spPaymentID.Trim().Length > 18)
				{
					return -1;
				}
			}
			if (this._request.msgTyp == msgType.SpecialPayment)
			{
				if (this._request.spServiceID.Trim().Length < 9 || this._request.spServiceID.Trim().Length > 18)
				{
					return -1;
				}
			}
			byte[] buffer = new byte[1024 + 1];
			this.bufReset(buffer, 1024);
			string appName = "IR000500_Dar";
			// Unlisted IDs keep the first name; every name is exactly 12 characters, so the type
			// code always starts at offset 12.
			switch (this._request.bankId)
			{
			case 0:
				appName = "IR000500_Dar";
				break;
			case 1:
				appName = "TEJARAT_BANK";
				break;
			case 2:
				appName = "Day_Bank    ";
				break;
			case 3:
				appName = "PasargadBank";
				break;
			case 4:
				appName = "_KESHAVARZI_";
				break;
			}
			this.bufApp(buffer, appName);
			switch (this._request.msgTyp)
			{
			case msgType.Sale:
				this.bufApp(buffer, "0200");
				break;
			case msgType.BalanceInquiry:
				this.bufApp(buffer, "0231");
				break;
			case msgType.BillPayment:
				this.bufApp(buffer, "0217");
				break;
			case msgType.SpecialPayment:
				this.bufApp(buffer, "0220");
				break;
			case msgType.StanReq:
				this.bufApp(buffer, "0500");
				break;
			}
			this.bufApp(buffer, this._request.terminalID);
			if (this._request.msgTyp == msgType.Sale)
			{
				this.bufApp(buffer, this._request._amount);
			}
			else
			{
				this.bufApp(buffer, "0".PadLeft(12, '0'));
			}
			// The STAN is only read here; ParseMessage advances it, so a request resent before an
			// approval reuses the same number.
			this.bufApp(buffer, this.getStan());
			this.bufApp(buffer, this._request._printStr);
			if (this._request.msgTyp == msgType.BillPayment)
			{
				// The bill ID's last character and the payment ID's second-to-last are check
				// digits, and the two joined must also pass with the last character as check
				// digit.
				int check = this.pmtCheckDigit(this._request._billID.ToCharArray(), 1);
				if (check < 0)
				{
					return -1;
				}
				check = this.pmtCheckDigit(this._request._paymentID.ToCharArray(), 2);
				if (check < 0)
				{
					return -1;
				}
				string combined = this._request._billID + this._request._paymentID;
				check = this.pmtCheckDigit(combined.ToCharArray(), 1);
				if (check < 0)
				{
					return -1;
				}
				string billLen = this._request._billID.Length.ToString().PadLeft(4, '0');
				string paymentLen = this._request._paymentID.Length.ToString().PadLeft(4, '0');
				// Each sub-field has its own 2-byte length, so the total adds 2 per sub-field: a
				// 13-character bill ID and 13-character payment ID give "0030", then "0013" before
				// each ID.
				string totalLen = Convert.ToString(checked(2 + this._request._billID.Length + 2 + this._request._paymentID.Length)).PadLeft(4, '0');
				this.bufApp(buffer, this.str2bcd(totalLen));
				this.bufApp(buffer, this.str2bcd(billLen));
				this.bufApp(buffer, this._request._billID);
				this.bufApp(buffer, this.str2bcd(paymentLen));
				this.bufApp(buffer, this._request._paymentID);
			}
			else if (this._request.msgTyp == msgType.SpecialPayment)
			{
				string serviceLen = this._request._spServiceID.Length.ToString().PadLeft(4, '0');
				string paymentLen = this._request._spPaymentID.Length.ToString().PadLeft(4, '0');
				// Three sub-fields add three 2-byte prefixes to the total, though the account
				// number and amount are appended without their own prefixes.
				string totalLen = Convert.ToString(checked(2 + this._request._spServiceID.Length + 2 + this._request._spPaymentID.Length + 2 + this._request._spAmount.Length)).PadLeft(4, '0');
				this.bufApp(buffer, this.str2bcd(totalLen));
				this.bufApp(buffer, this.str2bcd(serviceLen));
				this.bufApp(buffer, this._request._spServiceID);
				this.bufApp(buffer, this.str2bcd(paymentLen));
				this.bufApp(buffer, this._request._spPaymentID);
				this.bufApp(buffer, this._request._spAccountNo.PadLeft(2, '0'));
				this.bufApp(buffer, this._request._spAmount);
			}
			else if (this._request.msgTyp == msgType.Sale & this._request.MultiAccEnable)
			{
				string multiAccLen = this._request.MultiAccData.Length.ToString().PadLeft(4, '0');
				this.bufApp(buffer, this.str2bcd(multiAccLen));
				this.bufApp(buffer, this._request.MultiAccData);
			}
			else
			{
				// Other messages carry an empty extra field: a BCD length of zero.
				this.bufApp(buffer, this.str2bcd("0000"));
			}
			byte[] mac = null;
			// The key is drawn from offset 12, the start of the type code; the MAC covers all
			// bufferLen bytes written so far.
			this.generateMAC(buffer, this.generateKey(buffer, this._request.terminalID, 12), ref mac);
			this.bufApp(buffer, mac);
			this.bufOrg = new byte[this.bufferLen];
			for (int i = 0; i <= this.bufferLen - 1; i++)
			{
				this.bufOrg[i] = buffer[i];
			}
			this._messageLen = this.bufferLen;
			return this.bufOrg.Length;
		}

		/// <summary>
		/// The reply starts with a flag byte and carries response codes, PAN, time, date, trace and
		/// approval fields, an optional length-prefixed field, a 12-character serial and an 8-byte
		/// MAC over everything before it. Returns -1 for short or unknown replies or any read
		/// error, -2 for a MAC mismatch, else 0.
		/// </summary>
		private int ParseMessage(byte[] buffer)
		{
			ASCIIEncoding asciiencoding = new ASCIIEncoding();
			int pos = 0;
			if (buffer.Length <= 8)
			{
				return -1;
			}
			byte[] payload = new byte[checked(buffer.Length - 8)];
			try
			{
				for (int i = 0; i <= buffer.Length - 9; i++)
				{
					payload[i] = buffer[i];
				}
				byte oldFlag = buffer[0];
				pos = checked(pos + 1);
				if (oldFlag == 1)
				{
					this._response.oldResponse = Conversions.ToString(true);
				}
				else
				{
					this._response.oldResponse = Conversions.ToString(false);
				}
				this._response.BankingAppName = asciiencoding.GetString(buffer, pos, 12);
				pos = checked(pos + 12);
				string text = asciiencoding.GetString(buffer, pos, 4);
				if (Operators.CompareString(text, "0200", false) == 0)
				{
					this._response.msgTyp = msgType.Sale;
				}
				else if (Operators.CompareString(text, "0231", false) == 0)
				{
					this._response.msgTyp = msgType.BalanceInquiry;
				}
				else if (Operators.CompareString(text, "0217", false) == 0)
				{
					this._response.msgTyp = msgType.BillPayment;
				}
				else if (Operators.CompareString(text, "0220", false) == 0)
				{
					this._response.msgTyp = msgType.SpecialPayment;
				}
				else if (Operators.CompareString(text, "0500", false) == 0)
				{
					this._response.msgTyp = msgType.StanReq;
				}
				else
				{
					return -1;
				}
				pos = checked(pos + 4);
				this._response.AppResponseCode = asciiencoding.GetString(buffer, pos, 2);
				pos = checked(pos + 2);
				this._response.SwitchResponseCode = asciiencoding.GetString(buffer, pos, 2);
				pos = checked(pos + 2);
				this._response.TerminalID = asciiencoding.GetString(buffer, pos, 8);
				pos = checked(pos + 8);
				this._response.Amount = asciiencoding.GetString(buffer, pos, 12);
				pos = checked(pos + 12);
				this._response.STAN = asciiencoding.GetString(buffer, pos, 6);
				pos = checked(pos + 6);
				this._response.PAN = asciiencoding.GetString(buffer, pos, 19);
				pos = checked(pos + 19);
				this._response.Timee = asciiencoding.GetString(buffer, pos, 6);
				pos = checked(pos + 6);
				this._response.Datee = asciiencoding.GetString(buffer, pos, 8);
				pos = checked(pos + 8);
				this._response.SystemTraceNumber = asciiencoding.GetString(buffer, pos, 12);
				pos = checked(pos + 12);
				this._response.ApprovalCode = asciiencoding.GetString(buffer, pos, 6);
				pos = checked(pos + 6);
				byte[] bytes = new byte[]
				{
					buffer[pos],
					buffer[checked(pos + 1)]
				};
				text = this.bcd2str(bytes);
				pos = checked(pos + 2);
				// The outer length only decides whether an inner field is read; for bill and
				// special payments a second BCD length then gives that field's size.
				int fieldLen = Convert.ToInt16(text);
				if (fieldLen != 0)
				{
					if (this._response.msgTyp == msgType.BillPayment)
					{
						bytes = new byte[]
						{
							buffer[pos],
							buffer[checked(pos + 1)]
						};
						text = this.bcd2str(bytes);
						pos = checked(pos + 2);
						fieldLen = Convert.ToInt16(text);
						this._response.BillPaidDate = asciiencoding.GetString(buffer, pos, fieldLen);
						pos = checked(pos + fieldLen);
					}
					else if (this._response.msgTyp == msgType.SpecialPayment)
					{
						bytes = new byte[]
						{
							buffer[pos],
							buffer[checked(pos + 1)]
						};
						text = this.bcd2str(bytes);
						pos = checked(pos + 2);
						fieldLen = Convert.ToInt16(text);
						this._response.PaymentCode = asciiencoding.GetString(buffer, pos, fieldLen);
						pos = checked(pos + fieldLen);
					}
				}
				this._response.POSSerialNo = asciiencoding.GetString(buffer, pos, 12);
				pos = checked(pos + 12);
				// generateMAC pads to bufferLen, so it is set to the covered length first.
				this.bufferLen = payload.Length;
				byte[] mac = new byte[8];
				// Offset 13 because of the leading flag byte, so the key comes from the same
				// relative bytes as in CreateMessage.
				byte[] key = this.generateKey(payload, this._response.TerminalID, 13);
				this.generateMAC(payload, key, ref mac);
				for (int i = 0; i <= 7; i++)
				{
					if (buffer[checked(pos + i)] != mac[i])
					{
						return -2;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return -1;
			}
			// Reached only after the MAC matched; an application approval moves the STAN on for
			// the next request.
			if (Operators.CompareString(this._response.AppResponseCode, "00", false) == 0)
			{
				this.incrStan();
			}
			// An application approval that the switch did not also approve is reported as "98".
			if (Operators.CompareString(this._response.AppResponseCode, "00", false) == 0 & Operators.CompareString(this._response.SwitchResponseCode, "00", false) != 0)
			{
				this._response.AppResponseCode = "98";
			}
			return 0;
		}

		private string byte2str(byte[] buf)
		{
			string text = "";
			foreach (byte b in buf)
			{
				text += string.Format("{0:X} ", b);
			}
			return text;
		}

		/// <summary>
		/// Rebuilds the frame on every call, so changes to request since the last call are sent;
		/// the port is closed even if the write throws.
		/// </summary>
		public int SendMessage()
		{
			int length = this.CreateMessage();
			if (length < 0)
			{
				return -1;
			}
			this.com.open();
			try
			{
				this.com.send(this.bufOrg, this.bufferLen);
			}
			finally
			{
				this.com.close();
			}
			return 0;
		}

		/// <summary>
		/// Returns ParseMessage's code, -1 for no data, or -5 when the first byte misses the read
		/// timeout; other exceptions close the port and propagate.
		/// </summary>
		public int ReceiveMessage()
		{
			int result;
			try
			{
				this.com.open();
				byte[] buf = this.com.receive();
				this.com.close();
				if (buf == null)
				{
					return -1;
				}
				result = this.ParseMessage(buf);
			}
			catch (TimeoutException ex)
			{
				ProjectData.SetProjectError(ex);
				this.com.close();
				result = -5;
				ProjectData.ClearProjectError();
			}
			catch (Exception)
			{
				this.com.close();
				throw;
			}
			return result;
		}
	}
}
