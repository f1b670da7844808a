/*
 * Shows a read-only text panel beneath a row of navigation buttons, and the click handlers for
 * five of those buttons each pass one fixed web address to Process.Start. The handlers keep no
 * state and do not depend on each other, so they can run in any order.
 */
using System.Windows.Forms;
using AppServer.Properties;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Alerter;
using AppServer.AppCode;
using FDM;
using System.Diagnostics;
namespace AppMain.Admin
{
    public partial class ucAbout : UserControl
    {
        /// <summary>
        /// InitializeComponent attaches the ElementClick handlers below, so the buttons do nothing
        /// until it has run.
        /// </summary>
        public ucAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler ignores sender and event args; only the fixed address decides what
        /// Process.Start opens.
        /// </summary>
        private void btnWebSite_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        private void btnYoutube_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/channel/VENDOR_CHANNEL_ID");
        }

        private void btnContactUs_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/support");
        }

        /// <summary>
        /// This button has no caption and is shown by its image alone.
        /// </summary>
        private void btnTwitter_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://twitter.com/VendorAccount");
        }

        private void btnFaceBook_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.facebook.com/vendor.page");
        }


    }
}
