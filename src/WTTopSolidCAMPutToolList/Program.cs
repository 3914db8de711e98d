/*
 * Runs the tool-list export: once the install and exchange folders are found, it reads the tools
 * of the NC document open in TopSolid and hands them to WTMakeList.
 */
using System;

namespace WTTopSolidCAMPutToolList
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (PutToolList.InstallPathOK() &&
                PutToolList.ExchangePathOK())
            {
                TopSolidToolListData data = new TopSolidToolListData();
                if (data.FillData())
                    PutToolList.CreateWTToolList(data);
            }
        }
    }
}
