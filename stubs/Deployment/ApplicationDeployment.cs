// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), which Mono's
// System.Deployment lacks. These machines never run a ClickOnce deployment: IsNetworkDeployed is
// false, and CurrentDeployment throws as the framework's does in that case.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application identity is not set: the application is not network deployed."); }
        }

        public string DataDirectory { get; private set; }

        public Version CurrentVersion { get; private set; }
    }
}
