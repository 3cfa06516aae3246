// Stand-in for the driver's base types (Keysight.ApiCoreLibraries), which are outside code that no
// registry serves. It holds only what the library's nodes use.
using System;
using System.Collections;
using System.Reflection;

namespace Keysight.ApiCoreLibraries
{
	/// <summary> Base of every node of the driver's tree; holds the node's native bridge object. </summary>
	public class KapiTreeNode
	{
		/// <summary> The bridge object that the node hands its calls to. </summary>
		protected Object _cppApiObject;

		/// <summary> Instantiates the node object.</summary>
		protected KapiTreeNode( string name, KapiTreeNode parent, Object cppApiObject )
		{
			_cppApiObject = cppApiObject;
		}
	}

	/// <summary> Base of a repeated capability collection; wraps the bridge collection's items in nodes. </summary>
	public class KapiCollectionRepeatedCapability<T> : KapiTreeNode where T : KapiTreeNode
	{
		/// <summary> Instantiates the node object.</summary>
		protected KapiCollectionRepeatedCapability( string name, KapiTreeNode parent, Object cppApiObject ) : base( name, parent, cppApiObject )
		{
		}

		/// <summary> Gets the item at the zero-based position as a node, made through its internal constructor. </summary>
		public T this[int index]
		{
			get
			{
				object item = ( (IList)_cppApiObject )[index];
				return (T)Activator.CreateInstance( typeof( T ), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "", this, item }, null );
			}
		}
	}
}
