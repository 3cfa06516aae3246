using System;
using System.Linq;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> Accesses the card sequencer. </summary>
	public class KtS5040xExResourceSequencer : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary>Instantiates the node object.</summary>
		internal KtS5040xExResourceSequencer( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
			// The children share the bridge objects Builder_ and Channel_ of this node, so they
			// act on the same native sequencer rather than on copies.
			Builder = new KtS5040xExResourceSequencerBuilder( "", this, CppApi.Builder_ );
			// Both children are created once here with empty names and never replaced, so callers
			// can hold onto them for the life of this node.
			Channel = new KtS5040xExResourceSequencerChannel( "", this, CppApi.Channel_ );
		}

		/// <summary> Gets the sequence builder object. </summary>
		public KtS5040xExResourceSequencerBuilder Builder { get; private set; }
		/// <summary> Gets the card sequencer object. </summary>
		public KtS5040xExResourceSequencerChannel Channel { get; private set; }
		/// <summary> Reports the amount of memory available for download to the Sequencer. </summary>
		public long AvailableMemory
		{
			get
			{
				return CppApi.AvailableMemory;
			}
		}

		/// <summary> Reports the handles of sequences that are resident in card memory. </summary>
		public string SequenceCatalog
		{
			get
			{
				return CppApi.SequenceCatalog;
			}
		}

		/// <summary> Reports the handles of waveforms that are resident in card memory. </summary>
		public string WaveformCatalog
		{
			get
			{
				return CppApi.WaveformCatalog;
			}
		}

		/// <param name="path">File Path.</param>
		/// <param name="segmentName">Logical name of the segment.</param>
		/// <param name="maxLength">Maximum length for the memory descriptor.</param>
		/// <param name="channels">Channels designated for waveform storage.</param>
		/// <param name="forceSingleSegment">Forces a single segment.</param>
		public void AddWaveformSegment(string path, string segmentName, Int64 maxLength, Int32[] channels, Boolean forceSingleSegment)
		{
			CppApi.AddWaveformSegment( path,  segmentName,  maxLength,  channels,  forceSingleSegment);
		}

		/// <param name="path">Where the file resides.</param>
		/// <param name="sequenceName">Logical name of the sequence.</param>
		public void AddSequence(string path, string sequenceName)
		{
			CppApi.AddSequence( path,  sequenceName);
		}

		/// <summary> Queries the sequencer upon the depth of a sequence. </summary>
		/// <param name="handle">Handle of the sequence.</param>
		/// <returns>Maximum nested loop depth.</returns>
		public Int32 GetSequenceNestingDepth(Int32 handle)
		{
			return CppApi.GetSequenceNestingDepth( handle );
		}

		/// <summary> Queries the sequencer for a waveform length. </summary>
		/// <param name="handle">Handle of the target waveform.</param>
		/// <returns>Number of samples in that waveform.</returns>
		public Int64 GetWaveformSampleCount(Int32 handle)
		{
			return CppApi.GetWaveformSampleCount( handle );
		}

		/// <param name="handle">Logical handle obtained from SequenceCatalog or WaveformCatalog.</param>
		public void RemoveEntry(Int32 handle)
		{
			CppApi.RemoveEntry( handle );
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencer CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceSequencer; } }
	}
}
