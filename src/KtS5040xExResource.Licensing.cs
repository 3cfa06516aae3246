/*
 * Exposes the instrument's licensing operations by forwarding each property read and method call
 * unchanged to the bridge licensing object held by the base tree node, keeping no state of its
 * own. Every member goes through the private CppApi cast, so if the constructor received an object
 * of another type, CppApi is null and any member throws NullReferenceException.
 */
using System;
using Keysight.KtS5040x.Bridge;
using Keysight.ApiCoreLibraries;

namespace Keysight.KtS5040xEx
{
	/// <summary> Gives access to the Licensing Object. </summary>
	public class KtS5040xExResourceLicensing : Keysight.ApiCoreLibraries.KapiTreeNode
	{
		/// <summary> Instantiates the node object.</summary>
		internal KtS5040xExResourceLicensing( string name, Keysight.ApiCoreLibraries.KapiTreeNode parent, Object cppApiObject) : base( name, parent, cppApiObject )
		{
		}

		/// <summary>
		/// Returns the bridge's string as is; no parsing or splitting happens here.
		/// </summary>
		public string CoreReplacementLicenses
		{
			get { return CppApi.CoreReplacementLicenses; }
		}

		public string ModuleAssignments
		{
			get { return CppApi.ModuleAssignments; }
		}

		public string UpgradeLicenses
		{
			get { return CppApi.UpgradeLicenses; }
		}

		/// <summary>
		/// The boolean result comes straight from the bridge, and the arguments keep their order.
		/// </summary>
		public bool RemoveCoreReplacementLicense(
			string feature, 
			string serialNumber, 
			string replacement)
		{
			return CppApi.RemoveCoreReplacementLicense( 
				feature, 
				serialNumber, 
				replacement);
		}

		public bool RemoveUpgradeLicense(
			string feature, 
			string serialNumber)
		{
			return CppApi.RemoveUpgradeLicense( 
				feature, 
				serialNumber);
		}

		public void RestartLicenseConnection()
		{
			CppApi.RestartLicenseConnection();
		}

		/// <summary>
		/// Core replacement calls take a replacement string in addition to feature and serial
		/// number; upgrade calls take only the latter two.
		/// </summary>
		public bool ValidateCoreReplacementLicense(
			string feature, 
			string serialNumber, 
			string replacement)
		{
			return CppApi.ValidateCoreReplacementLicense( 
				feature, 
				serialNumber, 
				replacement);
		}

		public bool ValidateUpgradeLicense(
			string feature, 
			string serialNumber)
		{
			return CppApi.ValidateUpgradeLicense( 
				feature, 
				serialNumber);
		}

		/// <summary>Gets a cpp api object cast as the appropriate.</summary>
		private Keysight.KtS5040x.Bridge.KtS5040xExResourceLicensing CppApi { get { return _cppApiObject as Keysight.KtS5040x.Bridge.KtS5040xExResourceLicensing; } }
	}
}
