using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;


namespace Keysight.KtS5040xEx
{
	/// <summary> Represents a StreamTester repeated capability object. </summary>
	public class KtS5040xExStreamTester : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary>Instantiates the node object.</summary>
		internal KtS5040xExStreamTester( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject ) {}

		/// <summary> Enables a loopback through the device. When enabled the PRBS TX and RX will be disabled. </summary>
		public bool LoopbackEnabled
		{
			get
			{
				return CppApi.LoopbackEnabled;
			}
			set
			{
				// Turning loopback on disables PRBS TX and RX on the device, so TxEnabled and
				// RxEnabled may read false afterwards.
				CppApi.LoopbackEnabled = value;
			}
		}

		/// <summary> Enables or disables the PRBS RX. </summary>
		public bool RxEnabled
		{
			get
			{
				return CppApi.RxEnabled;
			}
			set
			{
				CppApi.RxEnabled = value;
			}
		}

		/// <summary> Sets or gets the PRBS analysis rate (in Hz). </summary>
		public double RxRate
		{
			get
			{
				return CppApi.RxRate;
			}
			set
			{
				// The rate is in Hz and reaches the bridge unchanged. Limits are enforced
				// natively.
				CppApi.RxRate = value;
			}
		}

		/// <summary> Enables or disables the PRBS TX. </summary>
		public bool TxEnabled
		{
			get
			{
				return CppApi.TxEnabled;
			}
			set
			{
				CppApi.TxEnabled = value;
			}
		}

		/// <summary> Sets or read the PRBS generation rate (in Hz). </summary>
		public double TxRate
		{
			get
			{
				return CppApi.TxRate;
			}
			set
			{
				CppApi.TxRate = value;
			}
		}

		/// <summary> Retrieves the name of this repeated capability item. </summary>
		public string Name
		{
			get
			{
				return CppApi.Name;
			}
		}

		/// <summary> Reads the current results for the PRBS transmitter and receiver. </summary>
		/// <param name="packetsSent">The current number of packets transmitted.</param>
		/// <param name="packetsReceived">The current number of packets received.</param>
		/// <param name="bitErrors">The current number of bit errors received.</param>
		/// <param name="packetErrors">The current number of packet errors received.</param>
		/// <param name="averageLatency">Computed average latency between the TX and RX.</param>
		/// <param name="minLatency">Computed minimum latency between the TX and RX.</param>
		/// <param name="maxLatency">Computed maximum latency between the TX and RX.</param>
		/// <param name="transmitTime">The amount of time (in seconds) spent transmitting packets.</param>
		/// <param name="receiveTime">The amount of time (in seconds) spent receiving packets.</param>
		public void GetStatistics(out Int64 packetsSent, out Int64 packetsReceived, out Int32 bitErrors, out Int32 packetErrors, out Int64 averageLatency, out Int64 minLatency, out Int64 maxLatency, out double transmitTime, out double receiveTime)
		{
			// The counters are cumulative and are read in one call, so they form a single
			// snapshot. Bit and packet errors are Int32, while the packet totals are Int64.
			CppApi.GetStatistics( out packetsSent, out packetsReceived, out bitErrors, out packetErrors, out averageLatency, out minLatency, out maxLatency, out transmitTime, out receiveTime);
		}

		/// <summary> Sets the number of packets transmitted as well as the packet size. </summary>
		/// <param name="packetsCount">The number of packets to transmit.</param>
		/// <param name="packetSize">The packet size.</param>
		/// <param name="randomPatternEnabled">If enabled the PRBS engine will randomize the transmitted data.</param>
		public void Configure(long packetsCount, int packetSize, bool randomPatternEnabled)
		{
			// The packet count is a long and the size is an int. Call this before enabling TX so
			// the run uses these settings.
			CppApi.Configure (packetsCount, packetSize, randomPatternEnabled);
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExStreamTester CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExStreamTester; } }
	}

		/// <summary> Represents a StreamTester collection object. </summary>
		public class KtS5040xExStreamTesterCollection : Keysight.ApiCoreLibraries.KapiCollectionRepeatedCapability<KtS5040xExStreamTester>
	{
		/// <summary>Instantiates the node object.</summary>
		internal KtS5040xExStreamTesterCollection( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject ) {}

		/// <summary> Gets the number of stream testers contained in the collection. </summary>
		public int Count
		{
			get
			{
				// The count comes from the native collection every time it is read, so it follows
				// any changes made by the driver.
				return CppApi.Count;
			}
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExStreamTesterCollection CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExStreamTesterCollection; } }
	}
}
