/*
 * Fills a combo box with preset names taken from files that match WTPS*.xml in a folder. A blank
 * entry is added first, and the whole list is sorted by current culture before it becomes the
 * DataSource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;

namespace GalviDex.Platform.Controls
{
    public class PresetROCombo : WTComboBox
    {
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, LogDestination.Console, "%date %exacttime [%pid-%thread] %level %class - %message");

        public PresetROCombo() : base()
        {

        }

        public void LoadDS(string presetSearchPath)
        {
            DataSource = GetDataSource(presetSearchPath);
        }

        private static List<PresetFileDefinition> GetDataSource(string presetSearchPath)
        {
            // A folder that doesn't exist gives no files, so the list holds only the blank entry.
            var files = Directory.Exists(presetSearchPath) ? Directory.GetFiles(presetSearchPath, "WTPS*.xml") : new string[0];
            var dataSource = new List<PresetFileDefinition>(files.Length + 1) {new PresetFileDefinition(" ")};
            foreach (var preset in files)
            {
                var fileName = Path.GetFileName(preset);
                // Drops the first five characters and the last four; for example, "WTPS_Main.xml"
                // has 13 characters, so Substring(5, 4) gives "Main".
                dataSource.Add(new PresetFileDefinition(fileName.Substring(5, fileName.Length - 5 - 4)));
            }
            // The blank entry is sorted along with the rest and is not pinned to the top.
            dataSource.Sort(new PresetFileDefinitionComparer());
            return dataSource;
        }
    }
    public class PresetFileDefinition
    {
        public string PresetFileName { get; }

        public PresetFileDefinition(string presetFileName)
        {
            PresetFileName = presetFileName;
        }
    }
    public class PresetFileDefinitionComparer : IComparer<PresetFileDefinition>
    {
        public int Compare(PresetFileDefinition x, PresetFileDefinition y)
        {
            // String.Compare ranks null before any string, so null definitions or names sort
            // first.
            return String.Compare(x?.PresetFileName, y?.PresetFileName, StringComparison.CurrentCulture);
        }
    }
}
