/*
 * Runs the update check and the download against the server that .ci/run starts. The tests cover a
 * newer version, the current version, a path the server lacks, and an error answer to the
 * download.
 */
using Referral.Shared;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    /// <summary>
    /// .ci/run starts the server stand-in offering version 2.0.0.0.
    /// </summary>
    public class UpdateTests
    {
        [Fact]
        public async Task CheckUpdate_OffersOnlyANewerVersion()
        {
            var httpClient = ReferralSelection.HttpClient.GetHttpClient();

            var older = await CheckUpdate.Check(httpClient, "1.0.0.0");
            Assert.True(older.ShouldUpdate);
            Assert.Equal("2.0.0.0", older.LatestVersion);

            // Equal versions do not count as an update.
            var current = await CheckUpdate.Check(httpClient, "2.0.0.0");
            Assert.False(current.ShouldUpdate);
        }

        [Fact]
        public async Task CheckUpdate_TakesNotFoundForAServerThatIsDown()
        {
            // Resolving missing/ against the real base address gives a path the server does not
            // serve, so its Not Found answer must surface as ServerIsDownException.
            var httpClient = new System.Net.Http.HttpClient { BaseAddress = new Uri(ReferralSelection.HttpClient.GetHttpClient().BaseAddress, "missing/") };

            await Assert.ThrowsAsync<ServerIsDownException>(() => CheckUpdate.Check(httpClient, "1.0.0.0"));
        }

        [Fact]
        public async Task DownloadUpdate_StopsAtAnErrorAnswer()
        {
            // The stand-in has no installer file here, so it answers Not Found.
            await Assert.ThrowsAsync<HttpRequestException>(() => ReferralSelection.DownloadUpdate.Download());
        }
    }
}
