/*
 * Holds the registration dialog's title, fixed at construction, along with a flag that enables the
 * register link and three link addresses.
 */
namespace SnagitCommonDotNet {
    public class RegistrationDialogViewModel {
        public RegistrationDialogViewModel(string title) {
            this.Title = title;
        }

        public string Title { get; }

        public bool CanRegister { get; set; }

        public string RegistrationLink { get; set; }

        public string NewsletterLink { get; set; }

        public string PrivacyPolicyLink { get; set; }
    }
}
