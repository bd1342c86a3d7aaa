/*
 * Checks that FilesAreEqual reports equality only for files with the same length and the same
 * bytes, using small files written into a fresh temporary folder that is removed afterwards.
 */
using System.IO;
using SpsProjekteAktualisieren.Model;
using Xunit;

namespace SpsProjekteAktualisieren.Tests
{
    public class DateiBearbeitenTests
    {
        [Fact]
        public void FilesAreEqualVergleichtLaengeUndJedesByte()
        {
            // A random folder name keeps parallel or repeated runs from sharing files.
            string ordner = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(ordner);
            FileInfo Datei(string name, string inhalt)
            {
                string pfad = Path.Combine(ordner, name);
                File.WriteAllText(pfad, inhalt);
                return new FileInfo(pfad);
            }
            try
            {
                FileInfo erste = Datei("a", "abc");
                Assert.True(ProjekteAktualsieren.FilesAreEqual(erste, Datei("b", "abc")));
                // Same length, but the last byte differs.
                Assert.False(ProjekteAktualsieren.FilesAreEqual(erste, Datei("c", "abd")));
                // Same leading bytes, but one byte longer, so only the length differs.
                Assert.False(ProjekteAktualsieren.FilesAreEqual(erste, Datei("d", "abcd")));
            }
            finally
            {
                // Deleting recursively in finally removes the files even when an assertion fails.
                Directory.Delete(ordner, true);
            }
        }
    }
}
