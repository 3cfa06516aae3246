// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's sequencer memory and
// its generating channel. Waveforms and sequences are kept in memory under handles; there is no
// signal to generate, so a burst is played at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's sequencer: waveforms and sequences in card memory. </summary>
	public class KtS5040xExResourceSequencer
	{
		/// <summary> The card's memory, in samples. </summary>
		private const long Memory = 1 << 20;

		private sealed class Entry
		{
			public string Name;
			public double[] Samples;
			public List<string> Statements;
		}

		public readonly KtS5040xExResourceSequencerBuilder Builder_ = new KtS5040xExResourceSequencerBuilder();
		public readonly KtS5040xExResourceSequencerChannel Channel_;

		private readonly SortedDictionary<int, Entry> _entries = new SortedDictionary<int, Entry>();
		private int _lastHandle;

		public KtS5040xExResourceSequencer()
		{
			Channel_ = new KtS5040xExResourceSequencerChannel( this );
		}

		public long AvailableMemory
		{
			get { return Memory - _entries.Values.Where( e => e.Samples != null ).Sum( e => (long)e.Samples.Length ); }
		}

		public string SequenceCatalog { get { return Catalog( true ); } }

		public string WaveformCatalog { get { return Catalog( false ); } }

		/// <summary> Reads a waveform file, one sample a line, into card memory. </summary>
		public void AddWaveformSegment( string path, string segmentName, Int64 maxLength, Int32[] channels, Boolean forceSingleSegment )
		{
			double[] samples = CardText.ReadLines( path ).Select( l => double.Parse( l, CultureInfo.InvariantCulture ) ).ToArray();
			if ( samples.Length > maxLength || samples.Length > AvailableMemory )
			{
				throw new ArgumentException( "Waveform " + segmentName + " has " + samples.Length + " samples, more than its maximum length " + maxLength + " or the free memory " + AvailableMemory );
			}
			_entries.Add( ++_lastHandle, new Entry { Name = segmentName, Samples = samples } );
		}

		public void AddSequence( string path, string sequenceName )
		{
			_entries.Add( ++_lastHandle, new Entry { Name = sequenceName, Statements = CardText.ReadLines( path ) } );
		}

		public Int32 GetSequenceNestingDepth( Int32 handle )
		{
			int depth = 0;
			int deepest = 0;
			foreach ( string kind in Sequence( handle ).Select( s => s.Split( ' ' )[0] ) )
			{
				if ( kind == "LoopBegin" )
				{
					deepest = Math.Max( deepest, ++depth );
				}
				else if ( kind == "LoopEnd" )
				{
					depth--;
				}
			}
			return deepest;
		}

		public Int64 GetWaveformSampleCount( Int32 handle )
		{
			return Find( handle, false ).Samples.Length;
		}

		public void RemoveEntry( Int32 handle )
		{
			if ( !_entries.Remove( handle ) )
			{
				throw new ArgumentException( "Unknown handle: " + handle );
			}
		}

		/// <summary> Gets the statements of the sequence under the handle. </summary>
		internal List<string> Sequence( int handle )
		{
			return Find( handle, true ).Statements;
		}

		private Entry Find( int handle, bool sequence )
		{
			Entry entry;
			if ( !_entries.TryGetValue( handle, out entry ) || ( entry.Statements != null ) != sequence )
			{
				throw new ArgumentException( "Unknown " + ( sequence ? "sequence" : "waveform" ) + " handle: " + handle );
			}
			return entry;
		}

		private string Catalog( bool sequences )
		{
			return string.Join( ",", _entries.Where( e => ( e.Value.Statements != null ) == sequences ).Select( e => e.Key + ":" + e.Value.Name ) );
		}
	}

	/// <summary> The card's generating channel. </summary>
	public class KtS5040xExResourceSequencerChannel
	{
		private readonly KtS5040xExResourceSequencer _sequencer;
		private List<string> _sequence;
		private int _burstCount = 1;
		private bool _continuousMode;
		private string _state = "Halted";
		private long _pc;

		internal KtS5040xExResourceSequencerChannel( KtS5040xExResourceSequencer sequencer )
		{
			_sequencer = sequencer;
		}

		public void AbortGeneration()
		{
			SetStatus( "Halted", _pc );
		}

		public Int32 GetBurstCount()
		{
			return _burstCount;
		}

		public Boolean GetContinuousMode()
		{
			return _continuousMode;
		}

		/// <summary> Runs until aborted in continuous mode, else plays the burst at once and halts. </summary>
		public void InitiateGeneration()
		{
			if ( _sequence == null )
			{
				SetStatus( "Error", 0 );
			}
			else if ( _continuousMode )
			{
				SetStatus( "Running", 0 );
			}
			else
			{
				SetStatus( "Halted", _sequence.Count );
			}
		}

		public void Load( int handle )
		{
			_sequence = _sequencer.Sequence( handle );
		}

		public void SetBurstCount( Int32 count )
		{
			_burstCount = count;
		}

		public void SetContinuousMode( Boolean enable )
		{
			_continuousMode = enable;
		}

		public int GetStatus( out bool halted, out bool busy, out bool error, out string state, out long pc )
		{
			halted = _state == "Halted";
			busy = _state == "Running";
			error = _state == "Error";
			state = _state;
			pc = _pc;
			return error ? -1 : 0;
		}

		private void SetStatus( string state, long pc )
		{
			_state = state;
			_pc = pc;
		}
	}
}
