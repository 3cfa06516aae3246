// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's two stream testers.
// There is no link to measure, so the statistics are computed from the configured run and rates.
using System;
using System.Collections.ObjectModel;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> One stream tester of the card. </summary>
	public class KtS5040xExStreamTester
	{
		private bool _loopbackEnabled;
		private long _packetsCount;
		private int _packetSize;
		private bool _randomPatternEnabled;

		internal KtS5040xExStreamTester( string name )
		{
			Name = name;
		}

		public string Name { get; private set; }

		public bool RxEnabled { get; set; }

		public bool TxEnabled { get; set; }

		public double RxRate { get; set; } = 1e9;

		public double TxRate { get; set; } = 1e9;

		/// <summary> Turning loopback on turns PRBS TX and RX off. </summary>
		public bool LoopbackEnabled
		{
			get
			{
				return _loopbackEnabled;
			}
			set
			{
				_loopbackEnabled = value;
				if ( value )
				{
					TxEnabled = false;
					RxEnabled = false;
				}
			}
		}

		public void Configure( long packetsCount, int packetSize, bool randomPatternEnabled )
		{
			_packetsCount = packetsCount;
			_packetSize = packetSize;
			_randomPatternEnabled = randomPatternEnabled;
		}

		public void GetStatistics( out Int64 packetsSent, out Int64 packetsReceived, out Int32 bitErrors, out Int32 packetErrors, out Int64 averageLatency, out Int64 minLatency, out Int64 maxLatency, out double transmitTime, out double receiveTime )
		{
			packetsSent = TxEnabled ? _packetsCount : 0;
			packetsReceived = RxEnabled ? packetsSent : 0;
			bitErrors = 0;
			packetErrors = 0;
			transmitTime = (double)packetsSent * _packetSize / TxRate;
			receiveTime = (double)packetsReceived * _packetSize / RxRate;
			averageLatency = packetsReceived == 0 ? 0 : (long)Math.Round( _packetSize * 1e9 / RxRate );
			minLatency = averageLatency;
			maxLatency = averageLatency;
		}
	}

	/// <summary> The card's stream testers, StreamTester1 and StreamTester2. </summary>
	public class KtS5040xExStreamTesterCollection : ReadOnlyCollection<KtS5040xExStreamTester>
	{
		internal KtS5040xExStreamTesterCollection() : base( new[] { new KtS5040xExStreamTester( "StreamTester1" ), new KtS5040xExStreamTester( "StreamTester2" ) } )
		{
		}
	}
}
