using System;
using System.Linq;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;


namespace Keysight.KtS5040xEx
{
	/// <summary> Accesses to the Register object to read and write register resource. </summary>
	public class KtS5040xExResourceRegister : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary> Instantiates the node object.</summary>
		internal KtS5040xExResourceRegister( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
		}

		/// <summary>Specifies if the writes to registers should always perform a firmware write. </summary>
		public bool ForceWrite
		{
			get
			{
				return CppApi.ForceWrite;
			}
			set
			{
				// This flag is stored in the native driver and applies to every later Write and
				// WriteField call made through this node.
				CppApi.ForceWrite = value;
			}
		}

		public string ExecuteScript(
			string filePath)
		{
			// The script runs in the native driver, and its text output is returned unchanged.
			return CppApi.ExecuteScript (
				filePath);
		}

		public string GetFields(
			string groupName, 
			string registerName)
		{
			return CppApi.GetFields (
				groupName, 
				registerName);
		}

		/// <summary>
		/// GetGroups, GetNames and GetFields each return a single string built by the bridge, with
		/// no splitting done here.
		/// </summary>
		public string GetGroups()
		{
			return CppApi.GetGroups ();
		}

		public string GetNames(string groupName)
		{
			return CppApi.GetNames (groupName);
		}

		public Int64 Read(
			string groupName, 
			string registerName)
		{
			// Read and Read32 address the same register by group and name, and differ only in the
			// integer width the bridge returns.
			return CppApi.Read (
				groupName, 
				registerName);
		}
		/// <summary> Reads the content of the register. </summary>
		/// <param name="groupName">Identifies register database within the resource.</param>
		/// <param name="registerName">Identifies register within the resource.</param>
		/// <returns>the read value.</returns>
		public Int32 Read32(String groupName, String registerName)
		{
			// This returns a signed Int32, so a register whose top bit is set reads back as a
			// negative number.
			return CppApi.Read32( groupName,  registerName);
		}

		/// <summary> Reads the register field. </summary>
		/// <param name="groupName">Driver register group name.</param>
		/// <param name="registerName">Driver register name.</param>
		/// <param name="FieldName">Field name.</param>
		/// <returns>Register field value.</returns>
		public Int64 ReadField(String groupName, String registerName, String FieldName)
		{
			return CppApi.ReadField( groupName,  registerName,  FieldName);
		}

		/// <summary> Reads the register field. </summary>
		/// <param name="groupName">Driver register group name.</param>
		/// <param name="registerName">Driver register name.</param>
		/// <param name="fieldName">Field name.</param>
		/// <returns>Register field value.</returns>
		public Int32 ReadField32(String groupName, String registerName, String fieldName)
		{
			// The field value is returned as a signed Int32, so wide fields can come back
			// negative.
			return CppApi.ReadField32( groupName,  registerName,  fieldName);
		}

		/// <summary> Load the locally cached registers from the target device storage. </summary>
		public void Refresh()
		{
			// This replaces the locally cached values with the device contents, so cached writes
			// not yet on the device can be lost.
			CppApi.Refresh(  );
		}

		public void Write(
			string groupName, 
			string registerName, 
			Int64 registerValue)
		{
			CppApi.Write (
				groupName, 
				registerName, 
				registerValue);
		}
		/// <summary> Writes the content of the register. </summary>
		/// <param name="groupName">Identifies register database within the resource.</param>
		/// <param name="registerName">Identifies register within the resource.</param>
		/// <param name="registerValue">The value to write.</param>
		public void Write32(String groupName, String registerName, Int32 registerValue)
		{
			// The value is passed as signed, so write a register value above Int32.MaxValue as its
			// negative bit pattern.
			CppApi.Write32( groupName,  registerName,  registerValue);
		}

		public void WriteField(
			string groupName, 
			string registerName, 
			string fieldName, 
			Int64 value)
		{
			CppApi.WriteField (
				groupName, 
				registerName, 
				fieldName, 
				value);
		}
		/// <summary> Writes the register field. </summary>
		/// <param name="groupName">groupName Register group name.</param>
		/// <param name="registerName">registerName Register name.</param>
		/// <param name="fieldName">fieldName Field name.</param>
		/// <param name="value">value Output value.</param>
		public void WriteField32(String groupName, String registerName, String fieldName, Int32 value)
		{
			CppApi.WriteField32( groupName,  registerName,  fieldName,  value);
		}

		public string ReadAsString(
			string groupName, 
			string registerName)
		{
			// The string form is produced by the bridge, and parsing or formatting rules are not
			// applied here.
			return CppApi.ReadAsString (
				groupName, 
				registerName);
		}

		public void WriteAsString(
			string groupName, 
			string registerName, 
			string registerValue)
		{
			CppApi.WriteAsString (
				groupName, 
				registerName, 
				registerValue);
		}

		public string ReadFieldAsString(
			string groupName, 
			string registerName, 
			string fieldName)
		{
			return CppApi.ReadFieldAsString (
				groupName, 
				registerName, 
				fieldName);
		}

		public void WriteFieldAsString(
			string groupName, 
			string registerName, 
			string fieldName, 
			string value)
		{
			CppApi.WriteFieldAsString (
				groupName, 
				registerName, 
				fieldName, 
				value);
		}

		public void CreateRegisters(
			string filePath)
		{
			// Groups defined by the file become visible to GetGroups and the read and write calls
			// that follow.
			CppApi.CreateRegisters (
				filePath);
		}

		public void RemoveRegisterGroup(
			string groupName)
		{
			// After removal, reads and writes that name this group are left to the bridge to
			// reject.
			CppApi.RemoveRegisterGroup (
				groupName);
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceRegister CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceRegister; } }
	}
}
