using System.Collections.ObjectModel;
using System.IO;

namespace SpsProjekteAktualisieren.Model
{
    /// <summary>
    /// This holds the file list, the folder list, and the server source and local target folders
    /// for an update.
    /// </summary>
    public class ProjekteAktualsieren
    {

        DateiListe alleDateiListen;
        ProjektVerzeichnisse ordnerStruktur;
        string quellOrdner;
        string zielOrdner;

        public DateiListe AlleDateiListen { get => alleDateiListen; set => alleDateiListen = value; }
        public ProjektVerzeichnisse OrdnerStruktur { get => ordnerStruktur; set => ordnerStruktur = value; }
        public string QuellOrdner { get => quellOrdner; set => quellOrdner = value; }
        public string ZielOrdner { get => zielOrdner; set => zielOrdner = value; }

        /// <summary>
        /// This is static, so it can compare two files without an instance of the class.
        /// </summary>
        public static bool FilesAreEqual(FileInfo first, FileInfo second)
        {
            if (!second.Exists || first.Length != second.Length)
                return false;
            using (FileStream erste = first.OpenRead())
            using (FileStream zweite = second.OpenRead())
            {
                int zeichen;
                do
                {
                    zeichen = erste.ReadByte();
                    if (zeichen != zweite.ReadByte())
                        return false;
                } while (zeichen != -1);
            }
            return true;
        }
    }

    #region Klassen für die DateiListe
    /// <summary>
    /// Klasse DateiListe enhält alle ObservableCollection von allen
    /// Dateien.
    /// </summary>
    public class DateiListe
    {
        /// <summary>
        /// An ObservableCollection reports added and removed entries, so bound lists in the view
        /// follow these changes.
        /// </summary>
        public ObservableCollection<DateiEigenschaften> AlleDateien { get; set; }
    }
    /// <summary>
    /// die Elemente der Klasse DateiListe.
    /// </summary>
    public class DateiEigenschaften
    {
        /// <summary>
        /// This text describes the file to the user.
        /// </summary>
        public string Beschreibung { get; set; }
        public string Dateiname { get; set; }
    }
    #endregion

    #region Klassen für den Ordnerstruktur
    /// <summary>
    /// Klasse ProjektVerzeichnisse enhält alle ObservableCollection von allen
    /// Ordnern auf allen Haupt-Ebenen.
    /// Ordnerstruktur der Projektverzeichnissen
    /// AWL, DOK, HIS, HMI, PLC, PLM, SBK, SFC, TST, 
    /// </summary>
    public class ProjektVerzeichnisse
    {
        /// <summary>
        /// This is an ObservableCollection for the same reason: bound views see added and removed
        /// folders.
        /// </summary>
        public ObservableCollection<Ordner> AlleProjektVerzeichnisse { get; set; }
    }
    /// <summary>
    /// die Elemente der Klasse ProjektVerzeichnisse.
    /// </summary>
    public class Ordner
    {
        /// <summary>
        /// Quelle des Unterordners auf dem Server
        /// </summary>
        public string Quelle { get; set; }
        /// <summary>
        /// Kommentar im Tooltip 
        /// </summary>
        public string Kommentar { get; set; }
        /// <summary>
        /// Ziel des Unterordners im lokalen Verzeichnis
        /// </summary>
        public string Ziel { get; set; }
    }

    #endregion



}       // von Namespace
