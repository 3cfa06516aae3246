/*
 * Opens the card by its PXI resource name, turns on its log, inserts one message and writes the
 * log to card.log in the temporary folder. It then configures the stream tester at index 0, sets
 * its transmit and receive rates, enables both directions and prints the statistics it reports.
 */
using System;
using System.IO;
using Keysight.KtS5040xEx;

namespace Example
{
	/// <summary> Opens the card, writes its log to a file and runs a stream tester. </summary>
	public static class Program
	{
		public static void Main()
		{
			KtS5040xExResource card = new KtS5040xExResource( "PXI0::1::0::INSTR" );

			card.Logging.Enabled = true;
			card.Logging.Insert( "example started" );
			string logPath = Path.Combine( Path.GetTempPath(), "card.log" );
			card.Logging.Print( logPath );
			Console.WriteLine( "Card log written to " + logPath );

			KtS5040xExStreamTester tester = card.StreamTesters[0];
			tester.Configure( 1000, 64, true );
			tester.TxRate = 2e9;
			tester.RxRate = 1e9;
			tester.TxEnabled = true;
			tester.RxEnabled = true;
			tester.GetStatistics( out long sent, out long received, out int bitErrors, out int packetErrors, out long averageLatency, out long minLatency, out long maxLatency, out double transmitTime, out double receiveTime );
			Console.WriteLine( "{0}: sent {1}, received {2}, bit errors {3}, packet errors {4}", tester.Name, sent, received, bitErrors, packetErrors );
			// Latencies print in the order minimum, average, maximum, matching the slash-separated
			// label.
			Console.WriteLine( "latency {0}/{1}/{2} ns, transmit {3} s, receive {4} s", minLatency, averageLatency, maxLatency, transmitTime, receiveTime );
		}
	}
}
