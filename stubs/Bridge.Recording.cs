// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's record queue.
using System;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's record queue. </summary>
	public class KtS5040xExResourceRecording
	{
		public string Buffer { get { throw new NotImplementedException(); } }

		public bool Enabled { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }

		public void Load( string path ) { throw new NotImplementedException(); }

		public void Save( string path ) { throw new NotImplementedException(); }

		public void Stall( Double delay ) { throw new NotImplementedException(); }

		public void Start( Int32 iterations, Int32 timeout ) { throw new NotImplementedException(); }

		public void Stop() { throw new NotImplementedException(); }

		public void Synchronize() { throw new NotImplementedException(); }

		public void WaitForEvent( ModuleEventEx eventId, Int32 timeout ) { throw new NotImplementedException(); }

		public void WaitForRead( Int32 offset, Int32 anyMask, Int32 matchMask, Int32 matchValue ) { throw new NotImplementedException(); }

		public PlaybackStatusEx WaitUntilDone( Int32 timeout, out Int32 currentIteration ) { throw new NotImplementedException(); }

		public void Clear() { throw new NotImplementedException(); }
	}
}
