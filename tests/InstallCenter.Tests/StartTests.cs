using Dorledex.Handel.InstallCenter.Classes;
using Microsoft.Win32;
using Xunit;
using static Dorledex.Handel.InstallCenter.Tests.TestSupport;

namespace Dorledex.Handel.InstallCenter.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_registers_the_computer_with_the_partner_from_the_registry()
        {
            // Both keys are removed so the form starts as on an unregistered computer. Passing
            // false means no error if they are already absent.
            Registry.Users.DeleteSubKeyTree(@".DEFAULT\Software\ComputerSystem", false);
            Registry.Users.DeleteSubKeyTree(@".DEFAULT\Software\Vallanex GmbH", false);
            Registry.SetValue(AppKey, "VallanexPartnerID", "4711");
            Registry.SetValue(AppKey, "VallanexPartnerName", "Muster Handel");

            // Constructing and disposing the form is enough to register. It is never shown.
            using (new FrmMain())
            {
            }

            // A new CSUUID is four hyphen-joined groups of eight uppercase hex digits.
            Assert.Matches("^[0-9A-F]{8}(-[0-9A-F]{8}){3}$", (string)Registry.GetValue(ComputerKey, "CSUUID", null));
            Assert.NotEqual("", Registry.GetValue(ComputerKey, "CSProduct", null));
            Assert.Equal("0", Registry.GetValue(AppKey, "InstalledVersion", null));
            Assert.Equal("", Registry.GetValue(AppKey, "VallanexDataStore", null));
            Assert.Equal("4711", GlobalVars.PartnerID);
            Assert.Equal("Muster Handel", Registry.GetValue(AppKey, "VallanexPartnerName", null));
        }

        [Fact]
        public void Registering_again_keeps_the_computer_id_and_overwrites_the_partner()
        {
            // An existing CSUUID must survive. The partner values from the object replace those in
            // the registry, even an empty name.
            Registry.SetValue(ComputerKey, "CSUUID", "00000000-11111111-22222222-33333333");
            Registry.SetValue(AppKey, "VallanexPartnerID", "4711");

            ComputerInformation ci = new ComputerInformation() { VallanexPartnerID = "0815", VallanexPartnerName = "" };
            Assert.True(ci.SetComputerInfo());

            Assert.Equal("00000000-11111111-22222222-33333333", Registry.GetValue(ComputerKey, "CSUUID", null));
            Assert.Equal("0815", Registry.GetValue(AppKey, "VallanexPartnerID", null));
            Assert.Equal("", Registry.GetValue(AppKey, "VallanexPartnerName", null));
        }
    }
}
