// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's log, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's log: holds the newest MaxItems messages inserted while enabled. </summary>
	public class KtS5040xExResourceLogging
	{
		private readonly List<string> _items = new List<string>();

		public bool Enabled { get; set; }

		public int MaxItems { get; set; } = 1000;

		public LogLevelEx Level { get; set; }

		public void Insert( string value )
		{
			if ( !Enabled )
			{
				return;
			}
			_items.Add( value );
			if ( _items.Count > MaxItems )
			{
				_items.RemoveRange( 0, _items.Count - MaxItems );
			}
		}

		public void Print( string filePath )
		{
			File.WriteAllLines( filePath, _items );
		}
	}
}
