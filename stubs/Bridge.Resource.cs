// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card is a device, so this
// plays it, keeping its state in memory. This file holds the card itself, the bridge's enums and the
// plain text helpers of its other files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> Severity of the messages in the card's log. </summary>
	public enum LogLevelEx
	{
		Error,
		Warning,
		Info,
		Debug
	}

	/// <summary> The events that the card knows. </summary>
	public enum ModuleEventEx
	{
		SequenceStart,
		SequenceEnd,
		Marker
	}

	/// <summary> State of a recording playback. </summary>
	public enum PlaybackStatusEx
	{
		Idle,
		Done,
		TimedOut,
		Stopped
	}

	/// <summary> The plain text that the card reads and writes: files of lines, and lines of words. </summary>
	internal static class CardText
	{
		/// <summary> Reads a file's lines, trimmed, leaving out blank ones. </summary>
		internal static List<string> ReadLines( string path )
		{
			return File.ReadAllLines( path ).Select( l => l.Trim() ).Where( l => l.Length > 0 ).ToList();
		}

		/// <summary> Makes a line of a name and its arguments, separated by spaces. </summary>
		internal static string Line( string name, params object[] arguments )
		{
			return string.Join( " ", new[] { name }.Concat( arguments.Select( a => Convert.ToString( a, CultureInfo.InvariantCulture ) ) ) );
		}
	}

	/// <summary> The stand-in card: one bridge object for each node of the driver's tree. </summary>
	public class KtS5040xExResource
	{
		public readonly KtS5040xExResourceLicensing Licensing_ = new KtS5040xExResourceLicensing();
		public readonly KtS5040xExResourceLogging Logging_ = new KtS5040xExResourceLogging();
		public readonly KtS5040xExResourceRecording Recording_ = new KtS5040xExResourceRecording();
		public readonly KtS5040xExResourceRegister Register_ = new KtS5040xExResourceRegister();
		public readonly KtS5040xExResourceSequencer Sequencer_ = new KtS5040xExResourceSequencer();
		public readonly KtS5040xExStreamTesterCollection StreamTesters_ = new KtS5040xExStreamTesterCollection();
	}
}
