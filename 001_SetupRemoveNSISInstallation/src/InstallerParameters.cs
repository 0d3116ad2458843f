/*
 * Reads installer command-line parameters after installation finishes and writes them into the
 * shared user settings. The constructor calls InitializeComponent, which hooks the AfterInstall
 * handler. That handler checks a serial code and customer email with the license validator, first
 * locally and then through Validate. It stores them only when Validate returns 200. An updates
 * parameter can switch automatic update notifications off. The settings are saved at the end.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

using MaxTo;
using MaxTo.Licensing;

namespace SetupRemoveNSISInstallation
{
    /// <summary>
    /// Marks this class as an installer that installation tools should run.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerParameters : Installer
    {
        /// <summary>
        /// These names are looked up as keys in Context.Parameters.
        /// </summary>
        private const string PARAMETER_SERIAL = "serialcode";
        private const string PARAMETER_CUSTOMER_EMAIL = "email";
        private const string PARAMETER_UPDATES = "updates";

        private System.ComponentModel.IContainer components;

        public InstallerParameters()
        {
            InitializeComponent();
        }

        private void InstallerParameters_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            System.Collections.IDictionary mySavedState = e.SavedState;

            this.Context.LogMessage("Parsing parameters from command line.");
            // Changes to this shared settings object persist only through the Save call at the end
            // of the handler.
            UserSettings settings = UserSettings.GetInstance();

            /* Customer and serial code */
            if (this.Context.Parameters.ContainsKey(PARAMETER_SERIAL) && this.Context.Parameters.ContainsKey(PARAMETER_CUSTOMER_EMAIL))
            {
                /* This is probably not the most elegant solution, but will to for know. */
                LicenseValidator.Create(
                    1,
                    "LICENSE_KEY_PLACEHOLDER_1",
                    "LICENSE_KEY_PLACEHOLDER_2");

                LicenseValidator va = LicenseValidator.Get();

                // Both parameters must be present. The local integrity check must pass before the
                // validator's Validate call is made.
                if (va.CheckSerialIntegrity(this.Context.Parameters[PARAMETER_SERIAL], this.Context.Parameters[PARAMETER_CUSTOMER_EMAIL]))
                {
                    // The version sent is the one of the assembly that defines the validator's
                    // type.
                    LicenseValidator.LicenseResult result = va.Validate(this.Context.Parameters[PARAMETER_SERIAL], this.Context.Parameters[PARAMETER_CUSTOMER_EMAIL], Assembly.GetAssembly(va.GetType()).GetName().Version.ToString());

                    // Only code 200 stores the values; any other code is logged with its number.
                    if (result.returnCode == 200)
                    {
                        this.Context.LogMessage("Serial code valid and stored");
                        settings.RegisteredTo = this.Context.Parameters[PARAMETER_CUSTOMER_EMAIL];
                        settings.RegisteredSerial = this.Context.Parameters[PARAMETER_SERIAL];
                    }
                    else
                    {
                        this.Context.LogMessage("Error: Serial code was invalid and was not stored, online error code: " + result.returnCode.ToString());
                    }
                }
                else
                {
                    this.Context.LogMessage("Error: Serial code was invalid and was not stored");
                }
            }

            /* Updates */
            if (this.Context.Parameters.ContainsKey(PARAMETER_UPDATES))
            {
                // Trimming and lowercasing make " Off " match "off". Any other value, including an
                // empty one, only logs and leaves AutomaticUpdates unchanged.
                switch (this.Context.Parameters[PARAMETER_UPDATES].Trim().ToLower())
                {
                    case "0":
                    case "disabled":
                    case "false":
                    case "off":
                    case "no":
                        settings.AutomaticUpdates = false;
                        this.Context.LogMessage("Automatic update notifications disabled");
                        break;
                    default:
                        this.Context.LogMessage("Automatic update notifications enabled");
                        break;
                }
            }

            // Runs even when no recognised parameters were given.
            settings.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Without this registration, the parameters would never be read.
        /// </summary>
        private void InitializeComponent()
        {
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.InstallerParameters_AfterInstall);
        }
    }
}
