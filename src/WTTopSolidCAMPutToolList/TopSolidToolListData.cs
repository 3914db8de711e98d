/*
 * Collects the tools of the NC document being edited in TopSolid into a list named after the
 * document and stamped with the PDM login. FillData connects to TopSolid and TopSolid CAM, checks
 * version and document state through PutToolList, reads each tool's parameters, then disconnects.
 * PutToolList.CreateWTToolList afterwards writes the list out. A tool is kept only if its
 * ToolDescription starts with digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TopSolid.Kernel.Automating;
using TopSolid.Cam.NC.Kernel.Automating;

namespace WTTopSolidCAMPutToolList
{
    public class TopSolidToolListData
    {
        /// <summary>
        /// One output row: ToolID holds the leading digits of ToolDescription, TNr the trailing
        /// digits of PocketDescription, and OperatingTime the $FeedRateTime value, or 0 when that
        /// parameter is absent.
        /// </summary>
        public class TopSolidToolData
        {
            public string ToolID;
            public string TNr;
            public double OperatingTime;
        }

        public string ListName;
        public string UserName;
        public List<TopSolidToolData> Tools;
        /// <summary>
        /// Packed like the values GetVersionString splits; the host must match its major and minor
        /// exactly and be no older in build and revision.
        /// </summary>
        private const int RequiredTopSolidVersion = 710300000;

        public TopSolidToolListData()
        {
            // FillData only appends to this list, so a second call on the same object adds the
            // tools again.
            Tools = new List<TopSolidToolData>();
        }

        public bool FillData()
        {
            bool returnValue = false;
            // Runs before Connect so that a HostAddress in the .cfg takes effect.
            PutToolList.DefineHostConnection();
            TopSolidHost.Connect();
            TopSolidCamHost.Connect();
            try
            {
                if (PutToolList.CheckTopSolidVersion(RequiredTopSolidVersion) &&
                    PutToolList.CheckTopSolidState())
                {
                    // Set before reading so that any exception while reading the tools turns the
                    // result back to false in the catch.
                    returnValue = true;

                    DocumentId document = TopSolidHost.Documents.EditedDocument;
                    UserName = TopSolidHost.PdmAdmin.Login;
                    ListName = TopSolidHost.Documents.GetName(document);
                    // Tools whose description yields no leading digits are skipped without a
                    // message.
                    foreach (ElementId tool in TopSolidCamHost.Documents.GetTools(document, true))
                    {
                        TopSolidToolData row = new TopSolidToolData();
                        row.ToolID = GetDescription(tool);
                        if (string.IsNullOrEmpty(row.ToolID))
                            continue;
                        row.OperatingTime = GetOperatingTime(tool);
                        row.TNr = GetTNr(tool);
                        Tools.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                PutToolList.ShowWarningMessage("Error while reading NC Operation information from TopSolid:\n" +
                    ex.Message);
                returnValue = false;
            }
            // Both hosts are disconnected after the try and catch, on success and failure alike.
            TopSolidHost.Disconnect();
            TopSolidCamHost.Disconnect();
            return returnValue;
        }

        private double GetOperatingTime(ElementId tool)
        {
            ParameterId[] parameters = TopSolidCamHost.Parameters.GetParameters(new ElementExId(tool)).ToArray();
            foreach (ParameterId parameter in parameters)
            {
                if (TopSolidCamHost.Parameters.GetName(parameter).Equals("$FeedRateTime",
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    // The first parameter named $FeedRateTime, ignoring case, is read as a
                    // SmartReal, and a null real value gives 0.
                    return (TopSolidCamHost.Parameters.GetValue(parameter) as SmartReal).Value.GetValueOrDefault(0.0);
                }
            }
            return 0.0;
        }

        private string GetTextParam(ElementId tool, string paramName)
        {
            ParameterId[] parameters = TopSolidCamHost.Parameters.GetParameters(new ElementExId(tool)).ToArray();
            foreach (ParameterId parameter in parameters)
            {
                if (TopSolidCamHost.Parameters.GetName(parameter).Equals(paramName,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    // The first parameter with a matching name, ignoring case, wins; a tool
                    // without it yields an empty string.
                    return (TopSolidCamHost.Parameters.GetValue(parameter) as SmartText).Value;
                }
            }
            return "";
        }

        private string GetTNr(ElementId tool)
        {
            string value = GetTextParam(tool, "PocketDescription");
            // Keeps only the digits at the end of the pocket description, so "Pocket 12" gives
            // "12" and "12A" gives an empty string.
            return new string(value.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
        }

        private string GetDescription(ElementId tool)
        {
            // Only leading digits count, so a description like "T48 drill" gives an empty string
            // and FillData drops that tool.
            string value = GetTextParam(tool, "ToolDescription");
            // value could be like "48, 3 flutes carbide tool, Titanium Flutes solution coated"
            // so we need only the digits before comma
            return new string(value.TakeWhile(char.IsDigit).ToArray());
        }
    }
}
