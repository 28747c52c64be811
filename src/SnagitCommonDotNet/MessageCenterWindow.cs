/*
 * Builds a WPF window from a message center view model with the WindowParts helpers. It shows
 * either the trial counts or the expired text, then the buy text, four help links, an optional
 * survey link and a close button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SnagitCommonDotNet {
    public class MessageCenterWindow : Window {
        private readonly MessageCenterViewModel viewModel;

        public MessageCenterWindow(MessageCenterViewModel viewModel) {
            this.viewModel = viewModel;
        }

        // The state is set just before the window is shown: the content is built for it then.
        protected override void OnSourceInitialized(EventArgs e) {
            base.OnSourceInitialized(e);
            MessageCenterViewModel vm = this.viewModel;
            StackPanel panel = WindowParts.Panel(this, vm.Title);
            if (vm.State == MessageCenterState.Trial) {
                // For example, 5 left of 30 gives "5 of 30 days left in your trial". The numbers
                // are printed as they stand, so a negative count shows too.
                WindowParts.AddText(panel, vm.NumberOfDaysLeftInTrial + " of " + vm.NumberOfDaysInTrial + " days left in your trial");
                WindowParts.AddText(panel, vm.CaptureCount + " captures");
            }
            else {
                // Both end-of-trial states reach this branch and show the expired text in place of
                // the counts.
                WindowParts.AddText(panel, vm.ExpiredText);
            }
            WindowParts.AddText(panel, vm.BuyText + " " + vm.BuyPriceText);
            WindowParts.AddLink(panel, "Overview", vm.OverviewLink);
            WindowParts.AddLink(panel, "Tutorial", vm.TutorialLink);
            WindowParts.AddLink(panel, "Fuse video", vm.FuseVideoLink);
            WindowParts.AddLink(panel, "Google Drive video", vm.GoogleDriveVideoLink);
            // The survey link is added only in the with-extension state.
            if (vm.State == MessageCenterState.EndOfTrialWithExtension) {
                WindowParts.AddLink(panel, "Take the survey to extend your trial", vm.SurveyLink);
            }
            // The close button is added last, so it sits below every link.
            WindowParts.AddCloseButton(panel, this);
        }
    }
}
