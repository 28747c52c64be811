/*
 * Holds what the message center window reads. The controller and title are fixed at construction,
 * and the trial state, counts, texts and links are set afterwards. Two read-only properties
 * compute expiry and whether a trial extension is on offer from those other fields.
 */
namespace SnagitCommonDotNet {
    public class MessageCenterViewModel {
        public MessageCenterViewModel(IMessageCenterController controller, string title) {
            this.Controller = controller;
            this.Title = title;
        }

        public IMessageCenterController Controller { get; }

        public string Title { get; }

        public MessageCenterState State { get; set; }

        public string BuyText { get; set; }

        public string BuyPriceText { get; set; }

        public bool IsRegistered { get; set; }

        public int NumberOfDaysInTrial { get; set; }

        public int NumberOfDaysLeftInTrial { get; set; }

        public int CaptureCount { get; set; }

        public string FuseVideoLink { get; set; }

        public string OverviewLink { get; set; }

        public string GoogleDriveVideoLink { get; set; }

        public string TutorialLink { get; set; }

        public string ExpiredText { get; set; }

        public string SurveyLink { get; set; }

        // An unregistered user with no day left in the trial.
        public bool IsExpired {
            // For example, an unregistered user with 0 or -3 days left is expired, while a
            // registered user never is, whatever the count.
            get { return !this.IsRegistered && this.NumberOfDaysLeftInTrial <= 0; }
        }

        // Taking the survey is the extension that the end-of-trial screen offers.
        public bool CanExtendTrial {
            // A null link and an empty link both give false.
            get { return !string.IsNullOrEmpty(this.SurveyLink); }
        }
    }
}
