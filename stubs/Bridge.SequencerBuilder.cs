// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's sequence builder. Each
// statement is kept as one line of text, its kind then its arguments, which is also a sequence
// file's line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> Authors the card's sequences. </summary>
	public class KtS5040xExResourceSequencerBuilder
	{
		private static readonly string[] Statements = { "LoopBegin", "LoopEnd", "Play", "PlaySubset", "Wait", "Break", "ModifyBreak", "ConfigureMarker", "NoOperation" };
		private static readonly string[] Triggers = { "Immediate", "External", "Software" };

		private string _name;
		private List<string> _statements = new List<string>();

		public void Create( string name )
		{
			_name = name;
			_statements = new List<string>();
		}

		public Int32 GetLoopCount( Int32 statementIndex )
		{
			return int.Parse( Argument( statementIndex, 1, "LoopBegin" ) );
		}

		public string GetPlayWaveformName( int statementIndex )
		{
			return Argument( statementIndex, 1, "Play", "PlaySubset" );
		}

		public string GetStatement( Int32 statementIndex )
		{
			return _statements[statementIndex];
		}

		public Int32 GetStatementCount()
		{
			return _statements.Count;
		}

		public string GetWaitTriggerName( int statementIndex )
		{
			return Argument( statementIndex, 1, "Wait" );
		}

		public void InsertLoopBegin( Int32 statementIndex, Int32 loopCount )
		{
			Insert( statementIndex, "LoopBegin", loopCount );
		}

		public void InsertLoopEnd( Int32 statementIndex )
		{
			Insert( statementIndex, "LoopEnd" );
		}

		public void InsertPlay( Int32 statementIndex, string waveformName, int waveformType )
		{
			Insert( statementIndex, "Play", waveformName, waveformType );
		}

		public void InsertWait( Int32 statementIndex, string triggerName )
		{
			Insert( statementIndex, "Wait", triggerName );
		}

		public void Load( string path )
		{
			_statements = CardText.ReadLines( path );
		}

		public void Move( Int32 statementIndex, Int32 offset )
		{
			string statement = _statements[statementIndex];
			if ( statementIndex + offset < 0 || statementIndex + offset >= _statements.Count )
			{
				throw new ArgumentOutOfRangeException( nameof( offset ) );
			}
			_statements.RemoveAt( statementIndex );
			_statements.Insert( statementIndex + offset, statement );
		}

		public void RemoveAt( Int32 statementIndex )
		{
			_statements.RemoveAt( statementIndex );
		}

		public void Reset()
		{
			_statements.Clear();
		}

		/// <summary> Returns "" for a sound sequence, else the first fault and its index. </summary>
		public string Validate()
		{
			Stack<int> open = new Stack<int>();
			for ( int index = 0; index < _statements.Count; index++ )
			{
				string[] words = _statements[index].Split( ' ' );
				if ( words[0] == "LoopBegin" )
				{
					open.Push( index );
				}
				else if ( words[0] == "LoopEnd" && open.Count == 0 )
				{
					return "LoopEnd at " + index + " has no open LoopBegin";
				}
				else if ( words[0] == "LoopEnd" )
				{
					open.Pop();
				}
				else if ( words[0] == "Wait" && !Triggers.Contains( words[1] ) )
				{
					return "Wait at " + index + " names unknown trigger " + words[1];
				}
				else if ( ( words[0] == "Break" || words[0] == "ModifyBreak" ) && !Enum.GetNames( typeof( ModuleEventEx ) ).Contains( words[1] ) )
				{
					return words[0] + " at " + index + " names unknown event " + words[1];
				}
			}
			return open.Count == 0 ? "" : "LoopBegin at " + open.Min() + " is left open";
		}

		public void InsertBreak( int statementIndex, string eventName, string breakMode )
		{
			Insert( statementIndex, "Break", eventName, breakMode );
		}

		public string GetBreakEventName( int statementIndex )
		{
			return Argument( statementIndex, 1, "Break", "ModifyBreak" );
		}

		public string GetBreakMode( int statementIndex )
		{
			return Argument( statementIndex, 2, "Break", "ModifyBreak" );
		}

		public string GetSupportedStatements()
		{
			return string.Join( ",", Statements );
		}

		public string GetSupportedEvents()
		{
			return string.Join( ",", Enum.GetNames( typeof( ModuleEventEx ) ) );
		}

		public string GetSupportedTriggers()
		{
			return string.Join( ",", Triggers );
		}

		public void InsertNoOperation( Int32 statementIndex )
		{
			Insert( statementIndex, "NoOperation" );
		}

		public void InsertModifyBreak( int statementIndex, string eventName, string breakMode )
		{
			Insert( statementIndex, "ModifyBreak", eventName, breakMode );
		}

		public int GetPlayWaveformType( int statementIndex )
		{
			return int.Parse( Argument( statementIndex, 2, "Play", "PlaySubset" ) );
		}

		public string GetConfigureMarkerArgs( int statementIndex )
		{
			return Argument( statementIndex, 1, "ConfigureMarker" ) + " " + Argument( statementIndex, 2, "ConfigureMarker" );
		}

		public void InsertConfigureMarker( int statementIndex, int marker, string mode )
		{
			Insert( statementIndex, "ConfigureMarker", marker, mode );
		}

		public void InsertPlaySubset( int statementIndex, string waveformName, int waveformType, long firstSample, long sampleCount )
		{
			Insert( statementIndex, "PlaySubset", waveformName, waveformType, firstSample, sampleCount );
		}

		public Int64 GetPlayWaveformFirstSample( Int32 statementIndex )
		{
			return long.Parse( Argument( statementIndex, 3, "PlaySubset" ) );
		}

		public Int64 GetPlayWaveformSampleCount( Int32 statementIndex )
		{
			return long.Parse( Argument( statementIndex, 4, "PlaySubset" ) );
		}

		private void Insert( int statementIndex, string kind, params object[] arguments )
		{
			_statements.Insert( statementIndex, CardText.Line( kind, arguments ) );
		}

		/// <summary> Reads the argument at the position from a statement of one of the kinds. </summary>
		private string Argument( int statementIndex, int position, params string[] kinds )
		{
			string[] words = _statements[statementIndex].Split( ' ' );
			if ( !kinds.Contains( words[0] ) )
			{
				throw new InvalidOperationException( "Statement " + statementIndex + " is " + words[0] + ", not " + string.Join( " or ", kinds ) );
			}
			return words[position];
		}
	}
}
