using System;
using System.Linq;
using System.Windows.Forms;
using GalviDex.Base;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// The CAM interface program: the database, the CAM system's data generator, the configuration
    /// dialog and the export of the tools named on the command line, with the process's return code.
    /// </summary>
    public class WTCAMInterfaceApp
    {
        public enum ReturnCodeType { OK = 0, Error = 1 }

        public static WTDataProvider wtDP;
        public static IFDataGenerator dataGenerator;
        public static ReturnCodeType ReturnCode = ReturnCodeType.OK;

        public static int ReturnCodeInt
        {
            get { return (int)ReturnCode; }
        }

        public static void OpenConfigurationGUI(Form configForm)
        {
            configForm.ShowDialog();
        }

        /// <summary>
        /// Loads the tools whose numbers the command line names from the database and exports them
        /// through the data generator; UserModelsPath comes from the configuration file.
        /// </summary>
        public static void CAMMain(String[] cmdLine)
        {
            wtDP = WTDataProvider.GetDefaultInstance();
            IFDataGenerator.UserModelsPath = WTCAMIO.GetConfigValue("UserModelsPath");
            dataGenerator.WTTools = cmdLine.Select(nr => new toolDataContainer(wtDP, Convert.ToInt32(nr), dataGenerator.CAMID)).ToList();
            dataGenerator.generateExchangeFiles();
        }
    }
}
