/*
 * Tests authoring a sequence one statement at a time. Each insert at an index shifts later
 * statements down. Getters read one statement's arguments back and throw InvalidOperationException
 * on a statement of another kind. Move shifts by a relative offset, and statement text round-trips
 * through a file via Load. Validate returns an empty string, or a message naming the first fault
 * it finds.
 */
using System;
using System.IO;
using System.Linq;
using Keysight.KtS5040xEx;
using Xunit;

namespace Tests
{
	public class SequencerBuilderTests
	{
		[Fact]
		public void SequenceIsAuthoredReadMovedAndSaved()
		{
			KtS5040xExResourceSequencerBuilder builder = new KtS5040xExResource( "card" ).Sequencer.Builder;
			Assert.Equal( 9, builder.GetSupportedStatements().Split( ',' ).Length );
			builder.Create( "demo" );
			// Every later insert lands at or before this one, pushing NoOperation to index 8.
			builder.InsertNoOperation( 0 );
			builder.InsertLoopBegin( 0, 3 );
			builder.InsertWait( 1, "External" );
			builder.InsertPlay( 2, "ramp", 0 );
			builder.InsertPlaySubset( 3, "sine", 1, 100, 50 );
			builder.InsertConfigureMarker( 4, 2, "Toggle" );
			builder.InsertBreak( 5, "Marker", "Stop" );
			builder.InsertModifyBreak( 6, "SequenceEnd", "Pause" );
			builder.InsertLoopEnd( 7 );

			Assert.Equal( 3, builder.GetLoopCount( 0 ) );
			Assert.Equal( "External", builder.GetWaitTriggerName( 1 ) );
			Assert.Equal( "ramp", builder.GetPlayWaveformName( 2 ) );
			Assert.Equal( 1, builder.GetPlayWaveformType( 3 ) );
			Assert.Equal( new long[] { 100, 50 }, new[] { builder.GetPlayWaveformFirstSample( 3 ), builder.GetPlayWaveformSampleCount( 3 ) } );
			Assert.Equal( "2 Toggle", builder.GetConfigureMarkerArgs( 4 ) );
			Assert.Equal( "Marker Stop", builder.GetBreakEventName( 5 ) + " " + builder.GetBreakMode( 5 ) );
			Assert.Equal( "ModifyBreak SequenceEnd Pause", builder.GetStatement( 6 ) );
			Assert.Equal( "NoOperation", builder.GetStatement( 8 ) );

			// Move takes an offset, not a target index: Play goes from 2 to 4 here, and -2 brings
			// it back.
			builder.Move( 2, 2 );
			Assert.Equal( "Play ramp 0", builder.GetStatement( 4 ) );
			builder.Move( 4, -2 );
			// Removing NoOperation leaves eight statements with the loop still balanced.
			builder.RemoveAt( 8 );
			Assert.Equal( 8, builder.GetStatementCount() );
			Assert.Equal( "", builder.Validate() );

			string path = Path.GetTempFileName();
			string[] lines = Enumerable.Range( 0, builder.GetStatementCount() ).Select( builder.GetStatement ).ToArray();
			File.WriteAllLines( path, lines );
			builder.Reset();
			Assert.Equal( 0, builder.GetStatementCount() );
			builder.Load( path );
			Assert.Equal( lines, Enumerable.Range( 0, builder.GetStatementCount() ).Select( builder.GetStatement ) );
		}

		[Fact]
		public void ValidateNamesFirstFaultAndGettersCheckTheKind()
		{
			KtS5040xExResourceSequencerBuilder builder = new KtS5040xExResource( "card" ).Sequencer.Builder;
			builder.Create( "faults" );
			builder.InsertLoopBegin( 0, 2 );
			builder.InsertLoopBegin( 1, 2 );
			builder.InsertLoopEnd( 2 );
			// The open loop is reported only while no other fault exists; in the next checks the
			// Break at 2, then the Wait at 1, are reported in its place.
			Assert.Equal( "LoopBegin at 0 is left open", builder.Validate() );
			builder.InsertBreak( 2, "Overheat", "Stop" );
			Assert.Equal( "Break at 2 names unknown event Overheat", builder.Validate() );
			builder.InsertWait( 1, "Radio" );
			Assert.Equal( "Wait at 1 names unknown trigger Radio", builder.Validate() );
			builder.RemoveAt( 0 );
			// The list is now LoopEnd, Wait, LoopBegin, Break, LoopEnd: five statements, so index
			// 9 is out of range below.
			builder.InsertLoopEnd( 0 );
			Assert.Equal( "LoopEnd at 0 has no open LoopBegin", builder.Validate() );

			Assert.Throws<InvalidOperationException>( () => builder.GetLoopCount( 0 ) );
			// Moving the first statement back by one would leave the list.
			Assert.Throws<ArgumentOutOfRangeException>( () => builder.Move( 0, -1 ) );
			Assert.Throws<ArgumentOutOfRangeException>( () => builder.GetStatement( 9 ) );
		}
	}
}
