using SpsProjekteAktualisieren.Commands;
using SpsProjekteAktualisieren.Model;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace SpsProjekteAktualisieren.ViewModel
{
    /// <summary>
    /// Code-Behind für die MainView
    /// </summary>
    public class ViewModel
    {
        readonly ProjekteAktualsieren projekteAktual;
        public ProjekteAktualsieren ProjekteAktualsieren { get => projekteAktual; }

        public ViewModel()
        {
            projekteAktual = new ProjekteAktualsieren
            {
                AlleDateiListen = new DateiListe { AlleDateien = new ObservableCollection<DateiEigenschaften>() },
                OrdnerStruktur = new ProjektVerzeichnisse { AlleProjektVerzeichnisse = new ObservableCollection<Ordner>() }
            };
            foreach (string name in new[] { "AWL", "DOK", "HIS", "HMI", "PLC", "PLM", "SBK", "SFC", "TST" })
            {
                projekteAktual.OrdnerStruktur.AlleProjektVerzeichnisse.Add(
                    new Ordner { Quelle = name, Ziel = name, Kommentar = "Projektordner " + name });
            }
        }

        // die notwendigen Klassenvariablen
        VisuAnzeigen viAnzeige = new VisuAnzeigen();
        /// <summary>
        /// Bindings in the view reach the status text through this property, as
        /// ViAnzeige.TextBoxText.
        /// </summary>
        public VisuAnzeigen ViAnzeige { get => viAnzeige; set => viAnzeige = value; }

        #region Commands
        ICommand btnAktualisieren;
        public ICommand BtnAktualisieren => btnAktualisieren;
        #endregion
    }       // von Class
    /// <summary>
    /// This holds the texts shown in the window, such as the status text box.
    /// </summary>
    public class VisuAnzeigen : INotifyPropertyChanged
    {
        // Klasse für Anzeigen in der GUI

        object textBoxText;
        /// <summary>
        /// The type is object, so the view can show any value, not only strings.
        /// </summary>
        public object TextBoxText
        {
            get => textBoxText;
            set
            {
                textBoxText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TextBoxText)));
            }
        }

        // Klasse implementiert INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
    }       // von Class
}       // von Namespace
