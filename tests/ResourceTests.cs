/*
 * Tests the card's licensing, logging and stream tester parts. Licensing lists nothing and refuses
 * every check and removal. The log keeps only messages inserted while it is enabled. A configured
 * run yields statistics that follow from the packet count, packet size and rates, unless loopback
 * has switched transmit and receive off.
 */
using System;
using System.IO;
using Keysight.KtS5040xEx;
using Xunit;

namespace Tests
{
	public class ResourceTests
	{
		[Fact]
		public void LicencesAreRefused()
		{
			KtS5040xExResourceLicensing licensing = new KtS5040xExResource( "card" ).Licensing;
			licensing.RestartLicenseConnection();

			Assert.Equal( "", licensing.CoreReplacementLicenses + licensing.ModuleAssignments + licensing.UpgradeLicenses );
			Assert.False( licensing.ValidateCoreReplacementLicense( "core", "SN1", "new" ) );
			Assert.False( licensing.ValidateUpgradeLicense( "upgrade", "SN1" ) );
			Assert.False( licensing.RemoveCoreReplacementLicense( "core", "SN1", "new" ) );
			Assert.False( licensing.RemoveUpgradeLicense( "upgrade", "SN1" ) );
		}

		[Fact]
		public void LogPrintsMessagesInsertedWhileEnabled()
		{
			KtS5040xExResourceLogging logging = new KtS5040xExResource( "card" ).Logging;
			string path = Path.GetTempFileName();
			logging.Enabled = true;
			logging.Insert( "kept" );
			logging.Enabled = false;
			logging.Insert( "dropped" );
			// Print writes the kept message as the file's only line; the message inserted after
			// disabling is absent.
			logging.Print( path );

			Assert.Equal( new[] { "kept" }, File.ReadAllLines( path ) );
		}

		[Fact]
		public void StatisticsFollowFromConfiguredRun()
		{
			// Index 1 is the second tester, which is named StreamTester2 below.
			KtS5040xExStreamTester tester = new KtS5040xExResource( "card" ).StreamTesters[1];
			tester.Configure( 500, 100, false );
			tester.TxRate = 1e6;
			tester.RxRate = 5e5;
			tester.TxEnabled = true;
			tester.RxEnabled = true;
			tester.GetStatistics( out long sent, out long received, out int bitErrors, out int packetErrors, out long averageLatency, out long minLatency, out long maxLatency, out double transmitTime, out double receiveTime );

			Assert.Equal( "StreamTester2", tester.Name );
			// Every sent packet is received, with no bit or packet errors.
			Assert.Equal( new long[] { 500, 500, 0, 0 }, new long[] { sent, received, bitErrors, packetErrors } );
			// 200000 equals one packet's receive time, 100 / 5e5 = 0.0002 s, counted in
			// nanoseconds.
			Assert.Equal( new long[] { 200000, 200000, 200000 }, new[] { minLatency, averageLatency, maxLatency } );
			// Transmit time is 500 × 100 / 1e6 = 0.05 s; receiving at half that rate takes 0.1 s.
			Assert.Equal( 0.05, transmitTime, 9 );
			Assert.Equal( 0.1, receiveTime, 9 );
		}

		[Fact]
		public void LoopbackTurnsTxAndRxOffSoNothingIsSent()
		{
			KtS5040xExResource card = new KtS5040xExResource( "card" );
			KtS5040xExStreamTester tester = card.StreamTesters[0];
			tester.Configure( 10, 64, true );
			tester.TxEnabled = true;
			tester.RxEnabled = true;
			// Enabling loopback clears TxEnabled and RxEnabled, so the run sends and receives
			// nothing and latency stays 0.
			tester.LoopbackEnabled = true;
			tester.GetStatistics( out long sent, out long received, out int bitErrors, out int packetErrors, out long averageLatency, out long minLatency, out long maxLatency, out double transmitTime, out double receiveTime );

			Assert.Equal( 2, card.StreamTesters.Count );
			Assert.False( tester.TxEnabled || tester.RxEnabled );
			Assert.Equal( new long[] { 0, 0, 0 }, new[] { sent, received, averageLatency } );
		}
	}
}
