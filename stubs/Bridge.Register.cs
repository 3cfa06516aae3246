// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's registers, defined
// from plain text files and kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's registers. A definition line is: group register [name:lsb:width ...]. </summary>
	public class KtS5040xExResourceRegister
	{
		private sealed class Field
		{
			public string Name;
			public int Lsb;
			public int Width;
		}

		private sealed class Register
		{
			public string Group;
			public string Name;
			public long Value;
			public List<Field> Fields = new List<Field>();
		}

		private readonly List<Register> _registers = new List<Register>();

		public bool ForceWrite { get; set; }

		/// <summary> Runs `write group register value` and `read group register` lines; returns what the reads gave. </summary>
		public string ExecuteScript( string filePath )
		{
			List<string> reads = new List<string>();
			foreach ( string line in CardText.ReadLines( filePath ) )
			{
				string[] words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
				if ( words[0] == "write" && words.Length == 4 )
				{
					WriteAsString( words[1], words[2], words[3] );
				}
				else if ( words[0] == "read" && words.Length == 3 )
				{
					reads.Add( ReadAsString( words[1], words[2] ) );
				}
				else
				{
					throw new ArgumentException( "Unknown script command: " + line );
				}
			}
			return string.Join( Environment.NewLine, reads );
		}

		public string GetFields( string groupName, string registerName )
		{
			return string.Join( ",", Find( groupName, registerName ).Fields.Select( f => f.Name ) );
		}

		public string GetGroups()
		{
			return string.Join( ",", _registers.Select( r => r.Group ).Distinct() );
		}

		public string GetNames( string groupName )
		{
			return string.Join( ",", Group( groupName ).Select( r => r.Name ) );
		}

		public Int64 Read( string groupName, string registerName )
		{
			return Find( groupName, registerName ).Value;
		}

		public Int32 Read32( string groupName, string registerName )
		{
			return (Int32)Read( groupName, registerName );
		}

		public Int64 ReadField( string groupName, string registerName, string fieldName )
		{
			Register register = Find( groupName, registerName );
			Field field = FindField( register, fieldName );
			return (long)( (ulong)register.Value >> field.Lsb ) & Mask( field );
		}

		public Int32 ReadField32( string groupName, string registerName, string fieldName )
		{
			return (Int32)ReadField( groupName, registerName, fieldName );
		}

		/// <summary> The stand-in holds the card's registers themselves, so there is nothing to reload. </summary>
		public void Refresh()
		{
		}

		public void Write( string groupName, string registerName, Int64 registerValue )
		{
			Find( groupName, registerName ).Value = registerValue;
		}

		public void Write32( string groupName, string registerName, Int32 registerValue )
		{
			Write( groupName, registerName, (uint)registerValue );
		}

		public void WriteField( string groupName, string registerName, string fieldName, Int64 value )
		{
			Register register = Find( groupName, registerName );
			Field field = FindField( register, fieldName );
			long mask = Mask( field );
			register.Value = ( register.Value & ~( mask << field.Lsb ) ) | ( ( value & mask ) << field.Lsb );
		}

		public void WriteField32( string groupName, string registerName, string fieldName, Int32 value )
		{
			WriteField( groupName, registerName, fieldName, (uint)value );
		}

		public string ReadAsString( string groupName, string registerName )
		{
			return "0x" + Read( groupName, registerName ).ToString( "X" );
		}

		public void WriteAsString( string groupName, string registerName, string registerValue )
		{
			Write( groupName, registerName, Parse( registerValue ) );
		}

		public string ReadFieldAsString( string groupName, string registerName, string fieldName )
		{
			return "0x" + ReadField( groupName, registerName, fieldName ).ToString( "X" );
		}

		public void WriteFieldAsString( string groupName, string registerName, string fieldName, string value )
		{
			WriteField( groupName, registerName, fieldName, Parse( value ) );
		}

		public void CreateRegisters( string filePath )
		{
			foreach ( string line in CardText.ReadLines( filePath ).Where( l => !l.StartsWith( "#" ) ) )
			{
				string[] words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
				Register register = new Register { Group = words[0], Name = words[1] };
				foreach ( string[] parts in words.Skip( 2 ).Select( w => w.Split( ':' ) ) )
				{
					register.Fields.Add( new Field { Name = parts[0], Lsb = int.Parse( parts[1] ), Width = int.Parse( parts[2] ) } );
				}
				_registers.Add( register );
			}
		}

		public void RemoveRegisterGroup( string groupName )
		{
			Group( groupName );
			_registers.RemoveAll( r => r.Group == groupName );
		}

		private List<Register> Group( string groupName )
		{
			List<Register> registers = _registers.Where( r => r.Group == groupName ).ToList();
			if ( registers.Count == 0 )
			{
				throw new ArgumentException( "Unknown register group: " + groupName );
			}
			return registers;
		}

		private Register Find( string groupName, string registerName )
		{
			Register register = Group( groupName ).FirstOrDefault( r => r.Name == registerName );
			if ( register == null )
			{
				throw new ArgumentException( "Unknown register: " + groupName + " " + registerName );
			}
			return register;
		}

		private static Field FindField( Register register, string fieldName )
		{
			Field field = register.Fields.FirstOrDefault( f => f.Name == fieldName );
			if ( field == null )
			{
				throw new ArgumentException( "Unknown field: " + register.Name + " " + fieldName );
			}
			return field;
		}

		private static long Mask( Field field )
		{
			return field.Width >= 64 ? -1L : ( 1L << field.Width ) - 1;
		}

		/// <summary> Takes `0x…` hex or decimal. </summary>
		private static long Parse( string value )
		{
			return value.StartsWith( "0x", StringComparison.OrdinalIgnoreCase )
				? long.Parse( value.Substring( 2 ), NumberStyles.AllowHexSpecifier )
				: long.Parse( value, CultureInfo.InvariantCulture );
		}
	}
}
