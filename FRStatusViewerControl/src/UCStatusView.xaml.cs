/*
 * Status view control; the view-model constructor also makes it the DataContext for binding.
 */
namespace FRStatusViewerControl
{
    public partial class UCStatusView
    {
        public UCStatusView()
        {
            InitializeComponent();
        }
        public UCStatusView(StatusViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
