using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> The root of the driver's tree: opens the card and creates its nodes. </summary>
	public class KtS5040xExResource : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary> Opens the card and creates its nodes. </summary>
		/// <param name="resourceName">Resource name of the card.</param>
		public KtS5040xExResource( string resourceName ) : base( resourceName, null, new Keysight.KtS5040x.Bridge.KtS5040xExResource() )
		{
			Licensing = new KtS5040xExResourceLicensing( "", this, CppApi.Licensing_ );
			Logging = new KtS5040xExResourceLogging( "", this, CppApi.Logging_ );
			Recording = new KtS5040xExResourceRecording( "", this, CppApi.Recording_ );
			Register = new KtS5040xExResourceRegister( "", this, CppApi.Register_ );
			Sequencer = new KtS5040xExResourceSequencer( "", this, CppApi.Sequencer_ );
			StreamTesters = new KtS5040xExStreamTesterCollection( "", this, CppApi.StreamTesters_ );
		}

		/// <summary> Gets the licensing object. </summary>
		public KtS5040xExResourceLicensing Licensing { get; private set; }
		/// <summary> Gets the card log object. </summary>
		public KtS5040xExResourceLogging Logging { get; private set; }
		/// <summary> Gets the recording object. </summary>
		public KtS5040xExResourceRecording Recording { get; private set; }
		/// <summary> Gets the register object. </summary>
		public KtS5040xExResourceRegister Register { get; private set; }
		/// <summary> Gets the card sequencer object. </summary>
		public KtS5040xExResourceSequencer Sequencer { get; private set; }
		/// <summary> Gets the stream tester collection. </summary>
		public KtS5040xExStreamTesterCollection StreamTesters { get; private set; }

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResource CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResource; } }
	}
}
