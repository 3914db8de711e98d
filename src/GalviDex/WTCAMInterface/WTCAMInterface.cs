/*
 * Entry point of the executable: it creates the data generator, then opens the configuration form
 * for OutputPath and UserModelsPath or runs CAMMain, and maps exceptions to an error return code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.WTCAMInterface.Configuration;

namespace GalviDex.WTCAMInterface
{
    public class WTCAMInterface : WTCAMInterfaceApp
    {
        /// <summary>
        /// The executable's file name without its extension, used as the message box caption and as
        /// the configuration window title prefix.
        /// </summary>
        public static String AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);

        [STAThread]
        static Int32 Main(String[] cmdLine)
        {
            try
            {
                dataGenerator = new GalviDex.WTTopSolidCAMInterface.DataGenerator();
                // The match ignores case and checks for a substring, so /Config or /configuration
                // also open the form, while other arguments go to CAMMain unchanged.
                if (cmdLine.Length > 0 && cmdLine[0].ToLower().Contains("/config"))
                {
                    ConfigurationForm configForm = new ConfigurationForm(WTCAMIO.ConfigFilePath, new List<String>() { "OutputPath", "UserModelsPath" });
                    configForm.Text = AppName + " Configuration";
                    OpenConfigurationGUI(configForm);
                }
                else
                    CAMMain(cmdLine);
            }
            catch (WTException ex)
            {
                MessageBox.Show(ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ReturnCode = ReturnCodeType.Error;
            }
            catch (Exception ex)
            {
                WTExcHandler.ProcessException(ex);
                ReturnCode = ReturnCodeType.Error;
            }

            return ReturnCodeInt;
        }
    }
}
