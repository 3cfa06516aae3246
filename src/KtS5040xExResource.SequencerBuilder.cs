using System;
using System.Linq;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> An instance of this class is obtained from KtS5040xExResourceSequencer.Builder and is used to author a sequence. </summary>
	public class KtS5040xExResourceSequencerBuilder : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary>Instantiates the node object.</summary>
		internal KtS5040xExResourceSequencerBuilder( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject ) {}

		/// <summary> Specifies start a new sequence. </summary>
		/// <param name="name">Specifies a name that for the new sequence.</param>
		public void Create(string name)
		{
			// This starts a new sequence for the statements that follow. Every Insert, Get and
			// Move call acts on the sequence started last.
			CppApi.Create( name );
		}

		/// <summary> Returns the loop count applied to a statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>Number of iterations.</returns>
		public Int32 GetLoopCount(Int32 statementIndex)
		{
			return CppApi.GetLoopCount( statementIndex );
		}

		/// <summary> Returns the waveform name for the statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>The name of the waveform referred by that statement.</returns>
		public string GetPlayWaveformName(int statementIndex)
		{
			return CppApi.GetPlayWaveformName (statementIndex);
		}

		/// <summary> Returns the statement at index as text for listings and debugging. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>Statement as text.</returns>
		public string GetStatement(Int32 statementIndex)
		{
			return CppApi.GetStatement( statementIndex );
		}

		/// <returns>Returns the number of statements in the current sequence.</returns>
		public Int32 GetStatementCount()
		{
			return CppApi.GetStatementCount(  );
		}

		/// <summary> Returns the wait trigger name for the statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>Trigger Name to wait for.</returns>
		public string GetWaitTriggerName(int statementIndex)
		{
			return CppApi.GetWaitTriggerName (statementIndex);
		}

		/// <summary> Inserts a \c Loop statement at the index. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <param name="loopCount">Loop repeat count.</param>
		public void InsertLoopBegin(Int32 statementIndex, Int32 loopCount)
		{
			// Each loop begin needs a matching InsertLoopEnd at a later index. Pairing is only
			// checked when Validate is called, not by this wrapper.
			CppApi.InsertLoopBegin( statementIndex,  loopCount);
		}

		/// <summary> Inserts a \c EndLoop statement at the index. </summary>
		/// <param name="statementIndex">Statement index.</param>
		public void InsertLoopEnd(Int32 statementIndex)
		{
			CppApi.InsertLoopEnd( statementIndex );
		}

		/// <summary> Inserts a \c Play statement at the index. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <param name="waveformName">Waveform to play.</param>
		public void InsertPlay(Int32 statementIndex, string waveformName, int waveformType)
		{
			// The waveform type is a plain int here and is passed through with no enum check.
			CppApi.InsertPlay (statementIndex, waveformName, waveformType);
		}

		/// <summary> Inserts a \c WaitTrigger statement at the index. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <param name="triggerName">Trigger to wait for.</param>
		public void InsertWait(Int32 statementIndex, string triggerName)
		{
			CppApi.InsertWait( statementIndex, triggerName);
		}

		/// <param name="path">Path of the sequence descriptor.</param>
		public void Load(string path)
		{
			CppApi.Load (path);
		}

		/// <summary> Moves an instruction around in the current sequence. </summary>
		/// <param name="statementIndex">Zero base instruction index to move.</param>
		/// <param name="offset">How many location the instruction will move.</param>
		public void Move(Int32 statementIndex, Int32 offset)
		{
			// The offset is relative to the statement's current index. Its sign and range checks
			// are left to the bridge.
			CppApi.Move( statementIndex,  offset);
		}

		/// <summary> Removes a statement at the index. </summary>
		/// <param name="statementIndex">Statement index.</param>
		public void RemoveAt(Int32 statementIndex)
		{
			// Removing a statement shifts the indexes of the statements after it down by one, so
			// any index held for them becomes stale.
			CppApi.RemoveAt( statementIndex );
		}

		public void Reset()
		{
			CppApi.Reset(  );
		}

		/// <summary>
		/// This returns a text result from the bridge and does not throw for an invalid sequence in
		/// this wrapper.
		/// </summary>
		public string Validate()
		{
			return CppApi.Validate (  );
		}

		public void InsertBreak(
			int statementIndex, 
			string eventName, 
			string breakMode)
		{
			// The break mode is a free-form string. Valid names come from the bridge, see
			// GetSupportedEvents for the event names.
			CppApi.InsertBreak (
				statementIndex, 
				eventName, 
				breakMode);
		}

		public string GetBreakEventName(int statementIndex)
		{
			return CppApi.GetBreakEventName (statementIndex);
		}

		/// <summary> Returns the break mode for the statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		public string GetBreakMode(int statementIndex)
		{
			return CppApi.GetBreakMode (statementIndex);
		}

		public string GetSupportedStatements()
		{
			return CppApi.GetSupportedStatements ();
		}

		public string GetSupportedEvents()
		{
			return CppApi.GetSupportedEvents ();
		}

		public string GetSupportedTriggers()
		{
			return CppApi.GetSupportedTriggers ();
		}

		/// <summary> Inserts a NoOperation statement at the index. </summary>
		/// <param name="statementIndex">Statement index</param>
		public void InsertNoOperation(Int32 statementIndex)
		{
			CppApi.InsertNoOperation( statementIndex );
		}

		public void InsertModifyBreak(
			int statementIndex, 
			string eventName, 
			string breakMode)
		{
			CppApi.InsertModifyBreak (
				statementIndex, 
				eventName, 
				breakMode);
		}

		/// <summary> Returns the waveform type for the statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		public int GetPlayWaveformType(int statementIndex)
		{
			return CppApi.GetPlayWaveformType (statementIndex);
		}

		/// <summary> Gets the arguments to a ConfigureMarker statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>ConfigureMarker call arguments.</returns>
		public string GetConfigureMarkerArgs(int statementIndex)
		{
			// The arguments come back as a single string, not as the marker and mode values given
			// to InsertConfigureMarker.
			return CppApi.GetConfigureMarkerArgs (statementIndex);
		}

		public void InsertConfigureMarker(
			int statementIndex, 
			int marker, 
			string mode)
		{
			CppApi.InsertConfigureMarker (
				statementIndex, 
				marker, 
				mode);
		}

		public void InsertPlaySubset(
			int statementIndex, 
			string waveformName, 
			int waveformType, 
			long firstSample, 
			long sampleCount)
		{
			// firstSample and sampleCount pick a range within the waveform. For example, 100 and
			// 50 play samples 100 through 149.
			CppApi.InsertPlaySubset (
				statementIndex, 
				waveformName, 
				waveformType, 
				firstSample, 
				sampleCount);
		}

		/// <summary> Gets the first played sample of a PlaySubset statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>First sample that is played by the statement.</returns>
		public Int64 GetPlayWaveformFirstSample(Int32 statementIndex)
		{
			return CppApi.GetPlayWaveformFirstSample( statementIndex );
		}

		/// <summary> Gets the count of samples played by a PlaySubset statement. </summary>
		/// <param name="statementIndex">Statement index.</param>
		/// <returns>Number of samples played by the statement.</returns>
		public Int64 GetPlayWaveformSampleCount(Int32 statementIndex)
		{
			return CppApi.GetPlayWaveformSampleCount( statementIndex );
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencerBuilder CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencerBuilder; } }
	}
}
