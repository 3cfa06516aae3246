using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> Controls for a card sequencer. </summary>
	public class KtS5040xExResourceSequencerChannel : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary>Instantiates the node object.</summary>
		internal KtS5040xExResourceSequencerChannel( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
		}

		/// <summary>
		/// Generation is controlled by the native channel, and this call does not reset the burst
		/// count or continuous mode.
		/// </summary>
		public void AbortGeneration()
		{
			CppApi.AbortGeneration (  );
		}

		/// <summary> Gets the number of repetitions for a generation event. </summary>
		public Int32 GetBurstCount()
		{
			return CppApi.GetBurstCount(  );
		}

		/// <summary> Gets the state of ContinuousMode for this sequencer. </summary>
		public Boolean GetContinuousMode()
		{
			return CppApi.GetContinuousMode(  );
		}

		public void InitiateGeneration()
		{
			CppApi.InitiateGeneration (  );
		}

		public void Load(int handle)
		{
			// The handle should be one reported in SequenceCatalog. This wrapper does not look it
			// up.
			CppApi.Load (handle);
		}

		/// <summary> Sets the number of repetitions for a generation event. </summary>
		/// <param name="count">Number of repetitions.</param>
		public void SetBurstCount(Int32 count)
		{
			CppApi.SetBurstCount( count );
		}

		/// <summary> Sets the state of ContinuousMode for this sequencer. </summary>
		/// <param name="enable">Sequencer behavior.</param>
		public void SetContinuousMode(Boolean enable)
		{
			CppApi.SetContinuousMode( enable );
		}

		public int GetStatus(
			out bool halted, 
			out bool busy, 
			out bool error, 
			out string state, 
			out long pc)
		{
			// All five out values are set by the bridge. The int it returns is passed on unchanged
			// next to them.
			return CppApi.GetStatus (
				out halted, 
				out busy, 
				out error, 
				out state, 
				out pc);
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencerChannel CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencerChannel; } }
	}
}
