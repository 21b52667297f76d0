/*
 * Installer tools pick this up through RunInstaller, and its constructor sets the service to
 * install under LocalSystem with automatic start.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace eOrderingUpdater
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        private void serviceInstaller1_AfterInstall(object sender, InstallEventArgs e)
        {

        }
    }
}
