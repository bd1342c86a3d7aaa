/*
 * Sets the view model as DataContext before InitializeComponent, so XAML bindings resolve against
 * it, then writes a startup message to the bound display.
 */
using SpsProjekteAktualisieren.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SpsProjekteAktualisieren
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        readonly ViewModel.ViewModel VM;
        public MainWindow()
        {
            DataContext = VM = new ViewModel.ViewModel();
            InitializeComponent();
            VM.ViAnzeige.TextBoxText = "Muster 10.01.23 GUI  initialisert.";
        }
    }
}
