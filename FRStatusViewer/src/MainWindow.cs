/*
 * Builds the main window by taking a UCStatusView from a Controller's services, showing it as the
 * window content, then starting the controller.
 */
using FRStatusViewerControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FRStatusViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            Controller mctrl = new Controller();
            var control = mctrl.Services.GetService(typeof(UCStatusView));
            // A missing service or one that is not a UserControl leaves the window empty.
            this.Content = (control as UserControl);
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            mctrl.Start();
        }
    }

}
