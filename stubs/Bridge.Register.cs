// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the card's registers.
using System;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's registers. </summary>
	public class KtS5040xExResourceRegister
	{
		public bool ForceWrite { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }

		public string ExecuteScript( string filePath ) { throw new NotImplementedException(); }

		public string GetFields( string groupName, string registerName ) { throw new NotImplementedException(); }

		public string GetGroups() { throw new NotImplementedException(); }

		public string GetNames( string groupName ) { throw new NotImplementedException(); }

		public Int64 Read( string groupName, string registerName ) { throw new NotImplementedException(); }

		public Int32 Read32( string groupName, string registerName ) { throw new NotImplementedException(); }

		public Int64 ReadField( string groupName, string registerName, string fieldName ) { throw new NotImplementedException(); }

		public Int32 ReadField32( string groupName, string registerName, string fieldName ) { throw new NotImplementedException(); }

		public void Refresh() { throw new NotImplementedException(); }

		public void Write( string groupName, string registerName, Int64 registerValue ) { throw new NotImplementedException(); }

		public void Write32( string groupName, string registerName, Int32 registerValue ) { throw new NotImplementedException(); }

		public void WriteField( string groupName, string registerName, string fieldName, Int64 value ) { throw new NotImplementedException(); }

		public void WriteField32( string groupName, string registerName, string fieldName, Int32 value ) { throw new NotImplementedException(); }

		public string ReadAsString( string groupName, string registerName ) { throw new NotImplementedException(); }

		public void WriteAsString( string groupName, string registerName, string registerValue ) { throw new NotImplementedException(); }

		public string ReadFieldAsString( string groupName, string registerName, string fieldName ) { throw new NotImplementedException(); }

		public void WriteFieldAsString( string groupName, string registerName, string fieldName, string value ) { throw new NotImplementedException(); }

		public void CreateRegisters( string filePath ) { throw new NotImplementedException(); }

		public void RemoveRegisterGroup( string groupName ) { throw new NotImplementedException(); }
	}
}
