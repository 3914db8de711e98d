using System;
using System.IO;
using System.Reflection;
using System.Linq;
using TopSolid.Cam.NC;
using MessageBox = System.Windows.Forms.MessageBox;

namespace GalviDex.Base
{
    public static class WTIO
    {
        //**************************************************************************
        //  FUNCTION:         ApplicationRootDirectory { get; }
        //  DESCRIPTION:      Returns the Application Root Directory.
        //  RETURN:           String - Application Root Directory
        //  NOTES:            .NET Property
        //**************************************************************************
        private static String applicationRootDirectory;
        public static String ApplicationRootDirectory
        {
            get
            {
                // The result is cached per process, so a moved program folder only shows up after
                // a restart.
                if(String.IsNullOrEmpty(applicationRootDirectory))
                {
                    // Location is empty when the assembly was loaded from a byte array, so the
                    // entry assembly's folder is used instead.
                    var executingAssembly = Assembly.GetExecutingAssembly();
                    if(String.IsNullOrEmpty(executingAssembly.Location))
                        executingAssembly = Assembly.GetEntryAssembly();
                    applicationRootDirectory = Path.GetDirectoryName(executingAssembly.Location);
                }

                return applicationRootDirectory;
            }
        }
  
        //**************************************************************************
        //  FUNCTION:         WTApplicationRootDirectory { get; }
        //  DESCRIPTION:      Returns the folder of the WT programs (expert programs, helper
        //                    programs): the program folder, also when an 'AppData' link moves
        //                    the data.
        //  RETURN:           String - WT Application Root Directory
        //  NOTES:            .NET Property
        //**************************************************************************
        private static String wtApplicationRootDirectory;
        public static String WTApplicationRootDirectory
        {
            get
            {
                if(String.IsNullOrEmpty(wtApplicationRootDirectory))
                    wtApplicationRootDirectory = ApplicationRootDirectory;
                return wtApplicationRootDirectory;
            }
        }

        //**************************************************************************
        //  FUNCTION:         LocalAppDataDirectory { get; }
        //  DESCRIPTION:      Returns the local Application Data Directory ("{0}/LocalAppData" or == ApplicationRootDirectory).
        //  RETURN:           String - Local Application Data Directory
        //  NOTES:            .NET Property
        //**************************************************************************
        private static String localAppDataDirectory;
        public static String LocalAppDataDirectory
        {
            get
            {                
                if(String.IsNullOrEmpty(localAppDataDirectory))
                {
                    // This is an ordinal, case-sensitive string compare. A link naming the same
                    // folder with other casing or a trailing backslash still counts as moved and
                    // gets the LocalAppData subfolder.
                    if(!ApplicationDataRootDirectory.Equals(ApplicationRootDirectory))
                    {
                        // Data that is moved through the link lives one level down, for example
                        // "X:\DataProject1" gives "X:\DataProject1\LocalAppData".
                        localAppDataDirectory = Path.Combine(ApplicationDataRootDirectory, "LocalAppData");
                    }
                    else
                    {
                        // Without a link, local data sits directly in the program folder with no
                        // subfolder.
                        localAppDataDirectory = ApplicationRootDirectory;
                    }
                }
                return localAppDataDirectory;
            }
        }
        
       //**************************************************************************
       //  FUNCTION:         ApplicationDataRootDirectory { get; }
       //  DESCRIPTION:      Returns the Application Data Root Directory. If 'AppData'
       //                    file exists in ApplicationRootDirectory, it is read to 
       //                    establish the ApplicationDataRootDirectory="X:\DataProject1" and
       //                    thus the 'AppData'-Directory is deferred from root dir prefix.
       //                    If no (file) link sets this different, ApplicationDataRootDirectory 
       //                    == ApplicationRootDirectory.
       //  RETURN:           String - ApplicationDataRootDirectory
       //  NOTES:            .NET Property
       //**************************************************************************
        private static String applicationDataRootDirectory;
        public static String ApplicationDataRootDirectory
        {
            get
            {
                // The value is cached after the first read, so edits to the link file apply only
                // after a restart.
                if(String.IsNullOrEmpty(applicationDataRootDirectory))
                {
                    String root = ApplicationRootDirectory;
                    // Target for file link
                    var appDataLink = Path.Combine(root, "AppData");
                    // "AppData" here is a plain file holding a path, not a directory next to the
                    // program.
                    if (File.Exists(appDataLink))
                    {
                        // Trimming drops the trailing newline that editors add, which would
                        // otherwise become part of the path. The text is not checked, so a
                        // relative path resolves against the current working directory.
                        applicationDataRootDirectory = File.ReadAllText(appDataLink).Trim();
                    }
                    else
                    {
                        applicationDataRootDirectory = root;
                    }
                }
                return applicationDataRootDirectory;
            }
        }

        private static String wtApplicationDataDirectory;
    }
}
