/*
 * Sets a MessageCenterViewModel's properties by hand and checks the expired and trial-extension
 * flags they yield.
 */
using SnagitCommonDotNet;
using Xunit;

namespace SnagitCommonInterop.Tests {
    // The trial rules that ShowMessageCenter picks the Message Center's state by.
    public class MessageCenterViewModelTests {
        /// <summary>
        /// Being registered outranks zero days left, and days left keep an unregistered user
        /// active, so only the last row expires.
        /// </summary>
        [Theory]
        [InlineData(true, 0, false)]
        [InlineData(false, 3, false)]
        [InlineData(false, 0, true)]
        public void IsExpiredOnlyForAnUnregisteredUserWithNoDayLeft(bool registered, int daysLeft, bool expired) {
            MessageCenterViewModel viewModel = new MessageCenterViewModel(null, "Snagit") { IsRegistered = registered, NumberOfDaysLeftInTrial = daysLeft };
            Assert.Equal(expired, viewModel.IsExpired);
        }

        [Theory]
        [InlineData("https://example.com/survey", true)]
        [InlineData("", false)]
        public void CanExtendTrialOnlyWithASurvey(string surveyLink, bool canExtend) {
            // An empty link counts as no survey.
            MessageCenterViewModel viewModel = new MessageCenterViewModel(null, "Snagit") { SurveyLink = surveyLink };
            Assert.Equal(canExtend, viewModel.CanExtendTrial);
        }
    }
}
