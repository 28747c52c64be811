/*
 * Builds a purchase window from a PurchaseDialogViewModel in its constructor. It shows the price
 * unless hidden, the buy and store links, an upgrade link when one is available, the reseller
 * contact details unless hidden, and a close button.
 */
using System.Windows;
using System.Windows.Controls;

namespace SnagitCommonDotNet {
    public class PurchaseDialog : Window {
        public PurchaseDialog(PurchaseDialogViewModel viewModel) {
            StackPanel panel = WindowParts.Panel(this, "Purchase");
            if (!viewModel.HidePrice) {
                WindowParts.AddText(panel, viewModel.Price);
            }
            WindowParts.AddLink(panel, "Buy now", viewModel.PurchaseLink);
            WindowParts.AddLink(panel, "Online store", viewModel.StoreLink);
            if (viewModel.UpgradeAvailable) {
                WindowParts.AddLink(panel, "Upgrade", viewModel.UpgradeLink);
            }
            if (!viewModel.HideContactInfo) {
                WindowParts.AddText(panel, viewModel.ResellerPhone1);
                WindowParts.AddText(panel, viewModel.ResellerPhone2);
                // The web page address serves as both the link text and its target.
                WindowParts.AddLink(panel, viewModel.WebPage, viewModel.WebPage);
            }
            WindowParts.AddCloseButton(panel, this);
        }
    }
}
