/*
 * Holds one WiFi network configuration and converts it to and from a BinConfigWiFi block of an RXD
 * configuration. The IP settings live in IPAddress fields exposed as strings, so text is parsed on
 * set and printed on get. AddToRXD creates the block, adds it to the given rxd and fills its
 * properties, writing each text's length alongside the text. FromRXD reads the same properties
 * back and skips the length fields.
 */
using System.Net;
using RXD.Blocks;

namespace EllaNor.Objects
{
	public class WiFi
	{
		public string Name { get; set; }
		public bool UseDHCP { get; set; }
		public string SSID { get; set; }
		private IPAddress _StaticIP { get; set; } = new IPAddress(0);
		public string StaticIP { get => _StaticIP.ToString(); set => _StaticIP = StringToIp(value); }
		private IPAddress _Mask { get; set; } = new IPAddress(0);
		public string Mask { get => _Mask.ToString(); set => _Mask = StringToIp(value); }
		private IPAddress _Gateway { get; set; } = new IPAddress(0);
		public string Gateway { get => _Gateway.ToString(); set => _Gateway = StringToIp(value); }
		private IPAddress _DNS { get; set; } = new IPAddress(0);
		public string DNS { get => _DNS.ToString(); set => _DNS = StringToIp(value); }
		/// <summary>
		/// Unparsable text gives the zero address, the same as the initial value.
		/// </summary>
		private IPAddress StringToIp(string value)
        {
			IPAddress ip;
			if (!IPAddress.TryParse(value, out ip))
				ip = new IPAddress(0);
			return ip;
        }
		public byte Security { get; set; }
		public string PSK { get; set; } = "";
		public byte RealTimeSource { get; set; }
		public string NtpServer { get; set; }
		public uint Timeout { get; set; }
		public FennoRel.Generic.RemoteStorageType StorageType { get; set; }
		public RXD.Blocks.BinConfigWiFi AddToRXD(RXD.Base.BinRXD rxd, ushort UID)
		{
			var res = new RXD.Blocks.BinConfigWiFi(null);
			// The UID supplied by the caller becomes the block's header unique id, and the block
			// is added to rxd before its fields are filled.
			res.header.uniqueid = UID;
			rxd.Add(res);
			// Each size is written before its text; Name and SSID must be non-null or Length throws.
			// An open network keeps the empty PSK.
			res[RXD.Blocks.BinConfigWiFi.BinProp.NameSize] = Name.Length;
			res[RXD.Blocks.BinConfigWiFi.BinProp.Name] = Name;
			res[RXD.Blocks.BinConfigWiFi.BinProp.SSIDSize] = SSID.Length;
			res[RXD.Blocks.BinConfigWiFi.BinProp.SSID] = SSID;
			res[RXD.Blocks.BinConfigWiFi.BinProp.StaticIP] = _StaticIP;
			res[RXD.Blocks.BinConfigWiFi.BinProp.Mask] = _Mask;
			res[RXD.Blocks.BinConfigWiFi.BinProp.Gateway] = _Gateway;
			res[RXD.Blocks.BinConfigWiFi.BinProp.DNS] = _DNS;
			res[RXD.Blocks.BinConfigWiFi.BinProp.UseDHCP] = UseDHCP;
			res[RXD.Blocks.BinConfigWiFi.BinProp.SecurityType] = Security;
			res[RXD.Blocks.BinConfigWiFi.BinProp.PSKSize] = PSK.Length;
			res[RXD.Blocks.BinConfigWiFi.BinProp.PSK] = PSK;
			res[RXD.Blocks.BinConfigWiFi.BinProp.RealTimeSource] = RealTimeSource;
			// Timeout is in minutes and is multiplied by 60000, so 5 is written as 300000; above
			// 71582 the uint product wraps in an unchecked context.
			res[RXD.Blocks.BinConfigWiFi.BinProp.NoCommunicationRestartTimeOut] = Timeout * 1000 * 60;
			res[RXD.Blocks.BinConfigWiFi.BinProp.RemoteStorageType] = StorageType;
			return res;
		}
		public void FromRXD(BinConfigWiFi binWiFi)
        {
			Name = binWiFi[BinConfigWiFi.BinProp.Name];
			SSID = binWiFi[BinConfigWiFi.BinProp.SSID];
			_StaticIP = binWiFi[BinConfigWiFi.BinProp.StaticIP];
			_Mask = binWiFi[BinConfigWiFi.BinProp.Mask];
			_Gateway = binWiFi[BinConfigWiFi.BinProp.Gateway];
			_DNS = binWiFi[BinConfigWiFi.BinProp.DNS];
			UseDHCP = binWiFi[BinConfigWiFi.BinProp.UseDHCP];
			Security = (byte)binWiFi[BinConfigWiFi.BinProp.SecurityType];
			PSK = binWiFi[BinConfigWiFi.BinProp.PSK];
			RealTimeSource = (byte)binWiFi[BinConfigWiFi.BinProp.RealTimeSource];
			// Reverses the factor of 60000 used in AddToRXD, turning 300000 back into 5.
			Timeout = (binWiFi[BinConfigWiFi.BinProp.NoCommunicationRestartTimeOut] / 1000) / 60;
			StorageType = binWiFi[BinConfigWiFi.BinProp.RemoteStorageType];
		}
	}
}
