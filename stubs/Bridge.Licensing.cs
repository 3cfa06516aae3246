// Stand-in for the card's native bridge (Keysight.KtS5040x.Bridge): the licence server. It always
// refuses: no licence is listed, and no check or removal succeeds.
using System;

namespace Keysight.KtS5040x.Bridge
{
	/// <summary> The card's licences, as a licence server that always refuses. </summary>
	public class KtS5040xExResourceLicensing
	{
		public string CoreReplacementLicenses { get { return ""; } }

		public string ModuleAssignments { get { return ""; } }

		public string UpgradeLicenses { get { return ""; } }

		public bool RemoveCoreReplacementLicense( string feature, string serialNumber, string replacement )
		{
			return false;
		}

		public bool RemoveUpgradeLicense( string feature, string serialNumber )
		{
			return false;
		}

		public void RestartLicenseConnection()
		{
		}

		public bool ValidateCoreReplacementLicense( string feature, string serialNumber, string replacement )
		{
			return false;
		}

		public bool ValidateUpgradeLicense( string feature, string serialNumber )
		{
			return false;
		}
	}
}
