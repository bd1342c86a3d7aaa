/*
 * Exercises the view model. A fresh instance should expose the nine project folders and an empty
 * file list, and setting the status text should raise change notification. The update command
 * should copy only new or changed files inside known project folders from the source folder to the
 * target folder. It should also report an error when the source folder is empty.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SpsProjekteAktualisieren.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void StartHaeltDieNeunProjektordnerUndMeldetDenStatustext()
        {
            var vm = new ViewModel.ViewModel();

            // Assert.Equal on sequences also checks order, so the folders must come in this
            // sequence.
            Assert.Equal(new[] { "AWL", "DOK", "HIS", "HMI", "PLC", "PLM", "SBK", "SFC", "TST" },
                vm.ProjekteAktualsieren.OrdnerStruktur.AlleProjektVerzeichnisse.Select(o => o.Quelle));
            Assert.Empty(vm.ProjekteAktualsieren.AlleDateiListen.AlleDateien);

            string gemeldet = null;
            // The handler keeps only the last reported property name.
            vm.ViAnzeige.PropertyChanged += (s, e) => gemeldet = e.PropertyName;
            vm.ViAnzeige.TextBoxText = "Muster 10.01.23 GUI  initialisert.";
            Assert.Equal("TextBoxText", gemeldet);
        }

        [Fact]
        public void AktualisierenKopiertNurNeueUndGeaenderteDateienDerProjektordner()
        {
            string wurzel = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string server = Path.Combine(wurzel, "Server"), lokal = Path.Combine(wurzel, "Lokal");
            // Fixture: AWL has a new file in a subfolder, PLC differs by one byte, DOK is
            // identical, and XYZ is not a project folder.
            Schreiben(Path.Combine(server, "AWL", "Unter", "neu.txt"), "neu");
            Schreiben(Path.Combine(server, "PLC", "prog.txt"), "abc");
            Schreiben(Path.Combine(lokal, "PLC", "prog.txt"), "abd");
            Schreiben(Path.Combine(server, "DOK", "gleich.txt"), "gleich");
            Schreiben(Path.Combine(lokal, "DOK", "gleich.txt"), "gleich");
            Schreiben(Path.Combine(server, "XYZ", "fremd.txt"), "fremd");
            var vm = new ViewModel.ViewModel();
            vm.ProjekteAktualsieren.QuellOrdner = server;
            vm.ProjekteAktualsieren.ZielOrdner = lokal;
            try
            {
                vm.BtnAktualisieren.Execute(null);

                // Only the two copied files are listed, with the description "neu" or "geändert",
                // AWL before PLC; the identical DOK file does not appear.
                Assert.Equal(new[] { Path.Combine(lokal, "AWL", "Unter", "neu.txt") + " neu", Path.Combine(lokal, "PLC", "prog.txt") + " geändert" },
                    vm.ProjekteAktualsieren.AlleDateiListen.AlleDateien.Select(d => d.Dateiname + " " + d.Beschreibung));
                Assert.Equal("neu", File.ReadAllText(Path.Combine(lokal, "AWL", "Unter", "neu.txt")));
                Assert.Equal("abc", File.ReadAllText(Path.Combine(lokal, "PLC", "prog.txt")));
                // Folders outside the nine project folders are not copied.
                Assert.False(Directory.Exists(Path.Combine(lokal, "XYZ")));
                Assert.Equal("2 Dateien kopiert.", vm.ViAnzeige.TextBoxText);

                // A second run finds everything equal, and the list comes back empty, so it does
                // not keep entries from the earlier run.
                vm.BtnAktualisieren.Execute(null);
                Assert.Empty(vm.ProjekteAktualsieren.AlleDateiListen.AlleDateien);

                vm.ProjekteAktualsieren.QuellOrdner = "";
                vm.BtnAktualisieren.Execute(null);
                Assert.StartsWith("Quellordner nicht gefunden", (string)vm.ViAnzeige.TextBoxText);
            }
            finally
            {
                Directory.Delete(wurzel, true);
            }
        }

        /// <summary>
        /// Creates the parent folders first, because File.WriteAllText does not create missing
        /// directories.
        /// </summary>
        static void Schreiben(string pfad, string inhalt)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pfad));
            File.WriteAllText(pfad, inhalt);
        }
    }
}
