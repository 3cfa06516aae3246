// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's record queue, kept as
// plain text lines. There is no card to wait on, so a playback pass takes the sum of its stalls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's record queue: one line of text a record. </summary>
	public class KtS5040xExResourceRecording
	{
		private List<string> _records = new List<string>();
		private PlaybackStatusEx _status = PlaybackStatusEx.Idle;
		private int _iterationsPlayed;

		public string Buffer { get { return string.Join( Environment.NewLine, _records ); } }

		public bool Enabled { get; set; }

		public void Load( string path )
		{
			_records = CardText.ReadLines( path );
		}

		public void Save( string path )
		{
			File.WriteAllLines( path, _records );
		}

		public void Stall( Double delay )
		{
			_records.Add( CardText.Line( "Stall", delay ) );
		}

		/// <summary> Plays the queue: the passes that are over within the timeout (ms) are played. </summary>
		public void Start( Int32 iterations, Int32 timeout )
		{
			decimal pass = _records.Select( r => r.Split( ' ' ) ).Where( w => w[0] == "Stall" ).Sum( w => decimal.Parse( w[1], NumberStyles.Float, CultureInfo.InvariantCulture ) );
			_iterationsPlayed = pass == 0 ? iterations : (int)Math.Min( iterations, Math.Floor( timeout / 1000m / pass ) );
			_status = _iterationsPlayed == iterations ? PlaybackStatusEx.Done : PlaybackStatusEx.TimedOut;
		}

		public void Stop()
		{
			_status = PlaybackStatusEx.Stopped;
		}

		public void Synchronize()
		{
			_records.Add( CardText.Line( "Synchronize" ) );
		}

		public void WaitForEvent( ModuleEventEx eventId, Int32 timeout )
		{
			_records.Add( CardText.Line( "WaitForEvent", eventId, timeout ) );
		}

		public void WaitForRead( Int32 offset, Int32 anyMask, Int32 matchMask, Int32 matchValue )
		{
			_records.Add( CardText.Line( "WaitForRead", offset, anyMask, matchMask, matchValue ) );
		}

		public PlaybackStatusEx WaitUntilDone( Int32 timeout, out Int32 currentIteration )
		{
			currentIteration = _iterationsPlayed;
			return _status;
		}

		public void Clear()
		{
			_records.Clear();
		}
	}
}
