/*
 * Install tools pick this class up and register a service named "ixviRo" that runs as LocalSystem.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace ixviRo
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
