/*
 * Carries what the purchase dialog shows: a price fixed at construction, links and phone numbers
 * set later, and three flags that hide the price, hide the contact details or add an upgrade link.
 */
namespace SnagitCommonDotNet {
    public class PurchaseDialogViewModel {
        public PurchaseDialogViewModel(string price) {
            this.Price = price;
        }

        public string Price { get; }

        public string StoreLink { get; set; }

        public string PurchaseLink { get; set; }

        public string UpgradeLink { get; set; }

        public string ResellerPhone1 { get; set; }

        public string ResellerPhone2 { get; set; }

        public string WebPage { get; set; }

        public bool HidePrice { get; set; }

        public bool HideContactInfo { get; set; }

        public bool UpgradeAvailable { get; set; }
    }
}
