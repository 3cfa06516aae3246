// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's sequence builder.
using System;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> Authors the card's sequences. </summary>
	public class KtS5040xExResourceSequencerBuilder
	{
		public void Create( string name ) { throw new NotImplementedException(); }

		public Int32 GetLoopCount( Int32 statementIndex ) { throw new NotImplementedException(); }

		public string GetPlayWaveformName( int statementIndex ) { throw new NotImplementedException(); }

		public string GetStatement( Int32 statementIndex ) { throw new NotImplementedException(); }

		public Int32 GetStatementCount() { throw new NotImplementedException(); }

		public string GetWaitTriggerName( int statementIndex ) { throw new NotImplementedException(); }

		public void InsertLoopBegin( Int32 statementIndex, Int32 loopCount ) { throw new NotImplementedException(); }

		public void InsertLoopEnd( Int32 statementIndex ) { throw new NotImplementedException(); }

		public void InsertPlay( Int32 statementIndex, string waveformName, int waveformType ) { throw new NotImplementedException(); }

		public void InsertWait( Int32 statementIndex, string triggerName ) { throw new NotImplementedException(); }

		public void Load( string path ) { throw new NotImplementedException(); }

		public void Move( Int32 statementIndex, Int32 offset ) { throw new NotImplementedException(); }

		public void RemoveAt( Int32 statementIndex ) { throw new NotImplementedException(); }

		public void Reset() { throw new NotImplementedException(); }

		public string Validate() { throw new NotImplementedException(); }

		public void InsertBreak( int statementIndex, string eventName, string breakMode ) { throw new NotImplementedException(); }

		public string GetBreakEventName( int statementIndex ) { throw new NotImplementedException(); }

		public string GetBreakMode( int statementIndex ) { throw new NotImplementedException(); }

		public string GetSupportedStatements() { throw new NotImplementedException(); }

		public string GetSupportedEvents() { throw new NotImplementedException(); }

		public string GetSupportedTriggers() { throw new NotImplementedException(); }

		public void InsertNoOperation( Int32 statementIndex ) { throw new NotImplementedException(); }

		public void InsertModifyBreak( int statementIndex, string eventName, string breakMode ) { throw new NotImplementedException(); }

		public int GetPlayWaveformType( int statementIndex ) { throw new NotImplementedException(); }

		public string GetConfigureMarkerArgs( int statementIndex ) { throw new NotImplementedException(); }

		public void InsertConfigureMarker( int statementIndex, int marker, string mode ) { throw new NotImplementedException(); }

		public void InsertPlaySubset( int statementIndex, string waveformName, int waveformType, long firstSample, long sampleCount ) { throw new NotImplementedException(); }

		public Int64 GetPlayWaveformFirstSample( Int32 statementIndex ) { throw new NotImplementedException(); }

		public Int64 GetPlayWaveformSampleCount( Int32 statementIndex ) { throw new NotImplementedException(); }
	}
}
