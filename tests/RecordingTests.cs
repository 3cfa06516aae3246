/*
 * xUnit tests of the card's recording queue. One test records four commands, checks the buffer
 * text, round-trips it through a temporary file and plays it; the other checks the idle state, a
 * timed-out playback and a stop.
 */
using System;
using System.IO;
using Keysight.KtS5040xEx;
using ModuleEventEx = Keysight.KtS5040x.Bridge.ModuleEventEx;
using PlaybackStatusEx = Keysight.KtS5040x.Bridge.PlaybackStatusEx;
using Xunit;

namespace Tests
{
	public class RecordingTests
	{
		[Fact]
		public void QueueIsRecordedSavedLoadedAndPlayed()
		{
			KtS5040xExResourceRecording recording = new KtS5040xExResource( "card" ).Recording;
			recording.Stall( 0.1 );
			recording.WaitForEvent( ModuleEventEx.Marker, 50 );
			recording.WaitForRead( 16, 0, -256, 1 );
			recording.Synchronize();
			string buffer = recording.Buffer;
			// Arguments are written with the invariant culture, so 0.1 keeps its dot and -256 its
			// minus sign.
			Assert.Equal( string.Join( Environment.NewLine, "Stall 0.1", "WaitForEvent Marker 50", "WaitForRead 16 0 -256 1", "Synchronize" ), buffer );

			string path = Path.GetTempFileName();
			recording.Save( path );
			recording.Clear();
			Assert.Equal( "", recording.Buffer );
			recording.Load( path );
			Assert.Equal( buffer, recording.Buffer );

			// The single 0.1 s stall lets the 1000 ms timeout hold 10 passes, so all 3 iterations
			// play and the status is Done.
			recording.Start( 3, 1000 );
			Assert.Equal( PlaybackStatusEx.Done, recording.WaitUntilDone( 1000, out int iteration ) );
			Assert.Equal( 3, iteration );
		}

		[Fact]
		public void PlaybackIdlesTimesOutAndStops()
		{
			KtS5040xExResourceRecording recording = new KtS5040xExResource( "card" ).Recording;
			Assert.Equal( PlaybackStatusEx.Idle, recording.WaitUntilDone( 0, out int iteration ) );
			Assert.Equal( 0, iteration );

			recording.Stall( 0.1 );
			recording.Stall( 0.2 );
			// The stalls add up to 0.3 s a pass, and 900 ms holds floor(0.9 / 0.3) = 3 of the 5
			// passes, so the status is TimedOut at iteration 3.
			recording.Start( 5, 900 );
			Assert.Equal( PlaybackStatusEx.TimedOut, recording.WaitUntilDone( 0, out iteration ) );
			Assert.Equal( 3, iteration );

			// Stop changes only the status, so the iteration count stays at 3.
			recording.Stop();
			Assert.Equal( PlaybackStatusEx.Stopped, recording.WaitUntilDone( 0, out iteration ) );
			Assert.Equal( 3, iteration );
		}
	}
}
