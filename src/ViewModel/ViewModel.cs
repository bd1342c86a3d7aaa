/*
 * Builds the model with nine project subfolders and exposes one command that mirrors new or
 * changed files from QuellOrdner into ZielOrdner. Aktualisieren walks each subfolder recursively,
 * compares every file byte by byte with its target via FilesAreEqual, copies those that differ and
 * lists them in AlleDateien. Status messages go through VisuAnzeigen, whose change notification
 * refreshes the bound display.
 */
using SpsProjekteAktualisieren.Commands;
using SpsProjekteAktualisieren.Model;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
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
            // Source and target subfolder share the same name, so each folder is mirrored under
            // the same relative path.
            foreach (string name in new[] { "AWL", "DOK", "HIS", "HMI", "PLC", "PLM", "SBK", "SFC", "TST" })
            {
                projekteAktual.OrdnerStruktur.AlleProjektVerzeichnisse.Add(
                    new Ordner { Quelle = name, Ziel = name, Kommentar = "Projektordner " + name });
            }
            btnAktualisieren = new RelayCommand(Aktualisieren);
        }

        /// <summary>
        /// Kopiert jede neue oder geänderte Datei der Projektordner vom Server in den lokalen Ordner.
        /// </summary>
        void Aktualisieren(object parameter)
        {
            ObservableCollection<DateiEigenschaften> dateien = projekteAktual.AlleDateiListen.AlleDateien;
            // Cleared first, so the list shows only the current run, even when that run aborts
            // below.
            dateien.Clear();
            if (!Directory.Exists(projekteAktual.QuellOrdner) || string.IsNullOrEmpty(projekteAktual.ZielOrdner))
            {
                ViAnzeige.TextBoxText = "Quellordner nicht gefunden oder Zielordner leer, nichts kopiert.";
                return;
            }
            foreach (Ordner ordner in projekteAktual.OrdnerStruktur.AlleProjektVerzeichnisse)
            {
                string quelle = Path.Combine(projekteAktual.QuellOrdner, ordner.Quelle);
                if (!Directory.Exists(quelle))
                    continue;
                foreach (string datei in Directory.GetFiles(quelle, "*", SearchOption.AllDirectories))
                {
                    // Rebuilds the path relative to the subfolder: source C:\S\PLC and file
                    // C:\S\PLC\a\b.txt give a\b.txt, placed under ZielOrdner\PLC\a\b.txt.
                    FileInfo ziel = new FileInfo(Path.Combine(projekteAktual.ZielOrdner, ordner.Ziel, datei.Substring(quelle.Length + 1)));
                    // Taken before copying, because afterwards the target always exists.
                    bool neu = !ziel.Exists;
                    // FilesAreEqual returns false for a missing target or a length difference, so
                    // only byte-identical files are skipped.
                    if (ProjekteAktualsieren.FilesAreEqual(new FileInfo(datei), ziel))
                        continue;
                    // Creates any missing nested directories; the copy then overwrites a changed
                    // target.
                    Directory.CreateDirectory(ziel.DirectoryName);
                    File.Copy(datei, ziel.FullName, true);
                    dateien.Add(new DateiEigenschaften { Dateiname = ziel.FullName, Beschreibung = neu ? "neu" : "geändert" });
                }
            }
            // The count equals the files copied in this run, since the list was cleared at the
            // start.
            ViAnzeige.TextBoxText = dateien.Count + " Dateien kopiert.";
        }

        // die notwendigen Klassenvariablen
        VisuAnzeigen viAnzeige = new VisuAnzeigen();
        public VisuAnzeigen ViAnzeige { get => viAnzeige; set => viAnzeige = value; }

        #region Commands
        ICommand btnAktualisieren;
        public ICommand BtnAktualisieren => btnAktualisieren;
        #endregion
    }       // von Class
    public class VisuAnzeigen : INotifyPropertyChanged
    {
        // Klasse für Anzeigen in der GUI

        object textBoxText;
        public object TextBoxText
        {
            get => textBoxText;
            set
            {
                textBoxText = value;
                // Notifying after every set pushes each new message to the bound display; with no
                // subscriber the null check skips the call.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TextBoxText)));
            }
        }

        // Klasse implementiert INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
    }       // von Class
}       // von Namespace
