using System.Windows;

namespace SpsProjekteAktualisieren
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
