/*
 * Update-check result read by CheckUpdate.Check; fields missing from the JSON keep false or null.
 */
namespace ReferralPdf.Shared
{
	public class ShouldUpdateResponse
	{
		public bool ShouldUpdate { get; set; }
		public string MessageBoxText { get; set; }
		public string LatestVersion { get; set; }
		public bool ShouldServicePerformUpdate { get; set; }
	}
}
