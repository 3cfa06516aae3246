// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's sequencer memory and
// its generating channel.
using System;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's sequencer: waveforms and sequences in card memory. </summary>
	public class KtS5040xExResourceSequencer
	{
		public readonly KtS5040xExResourceSequencerBuilder Builder_ = new KtS5040xExResourceSequencerBuilder();
		public readonly KtS5040xExResourceSequencerChannel Channel_ = new KtS5040xExResourceSequencerChannel();

		public long AvailableMemory { get { throw new NotImplementedException(); } }

		public string SequenceCatalog { get { throw new NotImplementedException(); } }

		public string WaveformCatalog { get { throw new NotImplementedException(); } }

		public void AddWaveformSegment( string path, string segmentName, Int64 maxLength, Int32[] channels, Boolean forceSingleSegment ) { throw new NotImplementedException(); }

		public void AddSequence( string path, string sequenceName ) { throw new NotImplementedException(); }

		public Int32 GetSequenceNestingDepth( Int32 handle ) { throw new NotImplementedException(); }

		public Int64 GetWaveformSampleCount( Int32 handle ) { throw new NotImplementedException(); }

		public void RemoveEntry( Int32 handle ) { throw new NotImplementedException(); }
	}

	/// <summary> The card's generating channel. </summary>
	public class KtS5040xExResourceSequencerChannel
	{
		public void AbortGeneration() { throw new NotImplementedException(); }

		public Int32 GetBurstCount() { throw new NotImplementedException(); }

		public Boolean GetContinuousMode() { throw new NotImplementedException(); }

		public void InitiateGeneration() { throw new NotImplementedException(); }

		public void Load( int handle ) { throw new NotImplementedException(); }

		public void SetBurstCount( Int32 count ) { throw new NotImplementedException(); }

		public void SetContinuousMode( Boolean enable ) { throw new NotImplementedException(); }

		public int GetStatus( out bool halted, out bool busy, out bool error, out string state, out long pc ) { throw new NotImplementedException(); }
	}
}
