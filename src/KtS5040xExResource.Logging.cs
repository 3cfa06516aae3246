using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> Gives access to the Logging Object.  Provides basic debug control. </summary>
	public class KtS5040xExResourceLogging : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary> Instantiates the node object.</summary>
		internal KtS5040xExResourceLogging( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
		}

		/// <summary>
		/// The getter and setter both go to the card through the bridge, so the value reflects the
		/// driver's state and is not stored in this object.
		/// </summary>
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

		/// <summary>  Specifies the maximum number of keepable items in the card cached log. </summary>
		public int MaxItems
		{
			get
			{
				return CppApi.MaxItems;
			}
			set
			{
				// Any range check on the item count is left to the native driver. This setter
				// passes the value through unchanged.
				CppApi.MaxItems = value;
			}
		}

		public LogLevelEx Level
		{
			get
			{
				return CppApi.Level;
			}
			set
			{
				CppApi.Level = value;
			}
		}

		/// <summary> The target card will hold the string in it's buffer for latter, detailed, analysis. </summary>
		/// <param name="value">message sent to the target card.</param>
		public void Insert(String value)
		{
			// The message goes to the card's buffer and is not written to the host. Call Print
			// afterwards to retrieve it.
			CppApi.Insert( value );
		}

		/// <summary> Writes the file containing the contents of the card log buffer. </summary>
		/// <param name="filePath">Path and file name where the log is placed on the host.</param>
		public void Print(String filePath)
		{
			// The host file is produced from the card buffer as it is at the time of the call.
			CppApi.Print( filePath );
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceLogging CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceLogging; } }
	}
}
