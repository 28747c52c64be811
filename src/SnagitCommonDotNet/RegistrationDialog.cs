/*
 * Builds a registration window in its constructor with register, newsletter and privacy policy
 * links and a close button.
 */
using System.Windows;
using System.Windows.Controls;

namespace SnagitCommonDotNet {
    public class RegistrationDialog : Window {
        public RegistrationDialog(RegistrationDialogViewModel viewModel) {
            StackPanel panel = WindowParts.Panel(this, viewModel.Title);
            // When registration is not allowed, the register link is still shown but disabled.
            WindowParts.AddLink(panel, "Register", viewModel.RegistrationLink).IsEnabled = viewModel.CanRegister;
            WindowParts.AddLink(panel, "Newsletter", viewModel.NewsletterLink);
            WindowParts.AddLink(panel, "Privacy policy", viewModel.PrivacyPolicyLink);
            WindowParts.AddCloseButton(panel, this);
        }
    }
}
