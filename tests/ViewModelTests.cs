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

            Assert.Equal(new[] { "AWL", "DOK", "HIS", "HMI", "PLC", "PLM", "SBK", "SFC", "TST" },
                vm.ProjekteAktualsieren.OrdnerStruktur.AlleProjektVerzeichnisse.Select(o => o.Quelle));
            Assert.Empty(vm.ProjekteAktualsieren.AlleDateiListen.AlleDateien);

            string gemeldet = null;
            vm.ViAnzeige.PropertyChanged += (s, e) => gemeldet = e.PropertyName;
            vm.ViAnzeige.TextBoxText = "Muster 10.01.23 GUI  initialisert.";
            Assert.Equal("TextBoxText", gemeldet);
        }
    }
}
