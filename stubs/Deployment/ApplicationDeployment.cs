// Stand-in for System.Deployment.Application.ApplicationDeployment (the ClickOnce host; Mono's
// System.Deployment assembly is empty). Compiled as source into the projects that use it.
// These programs are installed side by side, never deployed over the network by ClickOnce.
using System;

namespace System.Deployment.Application
{
    internal class ApplicationDeployment
    {
        private Version v_CurrentVersion;

        private ApplicationDeployment(Version CurrentVersion)
        {
            v_CurrentVersion = CurrentVersion;
        }

        /// <summary>
        /// False: no copy here is started from a ClickOnce deployment.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// As with ClickOnce, asking for the deployment of a copy that is not network deployed throws.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application identity is not set: the application is not network deployed."); }
        }

        public Version CurrentVersion
        {
            get { return v_CurrentVersion; }
        }
    }
}
