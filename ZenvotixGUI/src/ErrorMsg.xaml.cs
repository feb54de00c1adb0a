/*
 * Window that displays the message passed to its constructor in txtError, which is filled after
 * InitializeComponent creates that control.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zenvotix.GUI
{
    /// <summary>
    /// Interakční logika pro ErrorMsg.xaml
    /// </summary>
    public partial class ErrorMsg : Window
    {
        public ErrorMsg(string msg)
        {
            InitializeComponent();
            txtError.Text = msg;
        }
    }
}
