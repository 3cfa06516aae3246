using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> Gives access to the Recording Object. </summary>
	public class KtS5040xExResourceRecording : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary> Instantiates the node object.</summary>
		internal KtS5040xExResourceRecording( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
		}

		public string Buffer
		{
			get
			{
				// This is read-only here. The contents change through Load, Clear and the
				// recording calls, and not through this wrapper.
				return CppApi.Buffer;
			}
		}

		/// <summary> Enables this object to transfer the records in the buffer. </summary>
		public bool Enabled
		{
			get
			{
				return CppApi.Enabled;
			}
			set
			{
				CppApi.Enabled = value;
			}
		}

		/// <param name="path">path</param>
		public void Load(String path)
		{
			CppApi.Load( path );
		}

		/// <param name="path">path</param>
		public void Save(String path)
		{
			CppApi.Save( path );
		}

		/// <summary>
		/// The delay is passed as a Double with no unit conversion in this wrapper.
		/// </summary>
		public void Stall(Double delay)
		{
			CppApi.Stall( delay );
		}

		/// <param name="iterations">How many times the queue is played.</param>
		/// <param name="timeout">The tailoring stops at the last element or this defined limit.</param>
		public void Start(Int32 iterations, Int32 timeout)
		{
			// Both integers reach the bridge unchanged, so any check on zero or negative values
			// happens in the native driver.
			CppApi.Start( iterations,  timeout);
		}

		public void Stop()
		{
			CppApi.Stop(  );
		}

		public void Synchronize()
		{
			CppApi.Synchronize(  );
		}

		public void WaitForEvent(ModuleEventEx eventId, Int32 timeout)
		{
			CppApi.WaitForEvent( eventId,  timeout);
		}

		/// <param name="offset">Offset of a register to be polled.</param>
		/// <param name="anyMask">The poll values are or-ed with this mask for bit in "don't care" conditions (ignores both pass and fail detection).</param>
		/// <param name="matchMask">The poll values are or-ed with this mask to set undesired bit to 1.</param>
		/// <param name="matchValue">The success condition, records playback stops when this value is achieved in the polled register (with masks applied).</param>
		public void WaitForRead(Int32 offset, Int32 anyMask, Int32 matchMask, Int32 matchValue)
		{
			// All four values are passed through as signed 32-bit integers. A mask with the top
			// bit set must be given as a negative Int32.
			CppApi.WaitForRead( offset,  anyMask,  matchMask,  matchValue);
		}

		/// <param name="timeout">The maximum time in milliseconds that the client of this method desires to wait</param>
		/// <param name="currentIteration">Returns the current iteration number at the time the method is called.</param>
		public PlaybackStatusEx WaitUntilDone(Int32 timeout, out Int32 currentIteration)
		{
			// The current iteration is filled in by the bridge even when the returned status shows
			// that playback has not finished.
			return CppApi.WaitUntilDone( timeout, out currentIteration );
		}

		public void Clear()
		{
			// This empties the recorded buffer on the native side. It does not change the Enabled
			// flag in this wrapper.
			CppApi.Clear(  );
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceRecording CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceRecording; } }
	}
}
