using System.Windows;
using System.Windows.Controls;

namespace BriraZo.NET
{
    /// <summary>
    /// Interaction logic for Schedule.xaml
    /// </summary>
    public partial class Schedule : UserControl
    {
        /// <summary>
        /// Holds only an empty grid; the constructor just loads the markup.
        /// </summary>
        public Schedule()
        {
            InitializeComponent();
        }
    }
}
