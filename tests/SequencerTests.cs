/*
 * Tests the card's sequencer memory and playback channel. Sequences and waveforms are added from
 * text files and get handles, shown as handle:name in their catalogs. Waveform samples use up
 * AvailableMemory until the entry is removed, and a failed add takes no memory. A channel loaded
 * with a sequence runs a burst to a halt, or runs continuously until aborted. Unknown handles and
 * handles of the wrong kind throw ArgumentException.
 */
using System;
using System.IO;
using Keysight.KtS5040xEx;
using Xunit;

namespace Tests
{
	public class SequencerTests
	{
		private static string Write( params string[] lines )
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines( path, lines );
			return path;
		}

		private static KtS5040xExResourceSequencer Sequencer()
		{
			KtS5040xExResourceSequencer sequencer = new KtS5040xExResource( "card" ).Sequencer;
			// The two nested LoopBegins give the nesting depth of 2 checked later; the sequence
			// has six statements.
			sequencer.AddSequence( Write( "LoopBegin 2", "LoopBegin 3", "Play ramp 0", "LoopEnd", "LoopEnd", "NoOperation" ), "nested" );
			return sequencer;
		}

		[Fact]
		public void WaveformsAndSequencesAreKeptInCardMemory()
		{
			KtS5040xExResourceSequencer sequencer = Sequencer();
			long free = sequencer.AvailableMemory;
			sequencer.AddWaveformSegment( Write( "0", "0.5", "1", "-0.5" ), "ramp", 100, new[] { 1 }, false );

			Assert.Equal( "1:nested", sequencer.SequenceCatalog );
			Assert.Equal( "2:ramp", sequencer.WaveformCatalog );
			// Each of the four sample lines takes one unit of memory, and removal gives all four
			// back.
			Assert.Equal( free - 4, sequencer.AvailableMemory );
			Assert.Equal( 4, sequencer.GetWaveformSampleCount( 2 ) );
			Assert.Equal( 2, sequencer.GetSequenceNestingDepth( 1 ) );

			sequencer.RemoveEntry( 2 );
			Assert.Equal( "", sequencer.WaveformCatalog );
			Assert.Equal( free, sequencer.AvailableMemory );
		}

		[Fact]
		public void ChannelGeneratesLoadedSequence()
		{
			KtS5040xExResourceSequencer sequencer = Sequencer();
			KtS5040xExResourceSequencerChannel channel = sequencer.Channel;
			channel.Load( 1 );
			channel.SetBurstCount( 4 );
			channel.InitiateGeneration();
			Assert.Equal( 0, channel.GetStatus( out bool halted, out bool busy, out bool error, out string state, out long pc ) );
			// After the burst finishes, the program counter is 6, one past the last of the six
			// statements.
			Assert.Equal( ( true, false, false, "Halted", 6L ), ( halted, busy, error, state, pc ) );
			Assert.Equal( 4, channel.GetBurstCount() );

			channel.SetContinuousMode( true );
			channel.InitiateGeneration();
			channel.GetStatus( out halted, out busy, out error, out state, out pc );
			Assert.Equal( ( false, true, "Running" ), ( halted, busy, state ) );
			channel.AbortGeneration();
			channel.GetStatus( out halted, out busy, out error, out state, out pc );
			Assert.Equal( ( true, false, "Halted" ), ( halted, busy, state ) );
			Assert.True( channel.GetContinuousMode() );
		}

		[Fact]
		public void OversizedWaveformsUnknownHandlesAndEmptyChannelFail()
		{
			KtS5040xExResourceSequencer sequencer = Sequencer();
			long free = sequencer.AvailableMemory;
			// Three sample lines with 2 as the third argument fail, and the memory stays
			// unchanged.
			Assert.Throws<ArgumentException>( () => sequencer.AddWaveformSegment( Write( "1", "2", "3" ), "long", 2, new[] { 1 }, true ) );
			Assert.Equal( free, sequencer.AvailableMemory );
			Assert.Throws<ArgumentException>( () => sequencer.RemoveEntry( 9 ) );
			// Handle 1 is a sequence, so asking it for a waveform sample count fails.
			Assert.Throws<ArgumentException>( () => sequencer.GetWaveformSampleCount( 1 ) );

			sequencer.AddWaveformSegment( Write( "1" ), "dot", 1, new[] { 1 }, true );
			// Handle 2 is refused, so the channel starts with nothing loaded and then reports -1
			// and Error.
			Assert.Throws<ArgumentException>( () => sequencer.Channel.Load( 2 ) );
			sequencer.Channel.InitiateGeneration();
			Assert.Equal( -1, sequencer.Channel.GetStatus( out bool halted, out bool busy, out bool error, out string state, out long pc ) );
			Assert.Equal( ( true, "Error" ), ( error, state ) );
		}
	}
}
