/*
 * Builds the model for the expert-selection screen and finds, shows and launches expert programs.
 * Each row of the expert-select query becomes an item identified by its "Nr", and its picture is
 * loaded at once. The list is then padded with placeholder items. FindFile and FindPicture both
 * look in the application root directory for files named "WTE" plus the number plus an extension,
 * trying the extensions in order. FindFile sets FullFilePath, and Run launches only when that path
 * is non-empty, so FindFile must be called before Run.
 */
using System;
using GalviDex.Base;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GalviDex.Platform.Business.BusinessFacade
{
    public class ExpertFacade : BaseBusinessFacade, IExpertService
    {
        /// <summary>
        /// Only ExpertSelectModel is supported, and list[0] must be the tool or part entity name as
        /// a string; any other type throws.
        /// </summary>
        public T GetModel<T>(params object[] list) where T : BaseModel
        {
            if (typeof(T) == typeof(ExpertSelectModel))
            {
                return (T)GetExpertSelectModel((string)list[0]);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        private BaseModel GetExpertSelectModel(string toolOrPartEntityName)
        {
            ExpertSelectModel model = new ExpertSelectModel();

            WTDataProvider dp = WTDataProvider.GetDefaultInstance();

            using (WTDataSet ds = dp.OpenDataset(dp.GetQuery.S_ExpertSelectForm()))
            {
                foreach (DataRow row in ds.GetRows())
                {
                    ExpertItemModel item = new ExpertItemModel(WTDataProvider.GetFieldValue<int>(row, "Nr"), toolOrPartEntityName);
                    item.Bitmap = FindPicture(item);
                    item.IsVisible = true;

                    model.ExpertItems.Add(item);
                }
            }

            // Adds placeholder items with number 0 until the list holds nine entries. With 3 rows,
            // i runs from 3 to 8 and adds six items; with nine or more rows, nothing is added.
            for (int i = model.ExpertItems.Count; i <= 8; i++)
            {
                ExpertItemModel item = new ExpertItemModel(0, "");

                if (model.ExpertItems.Count + 1 == i)
                {
                    item.IsVisible = true;
                }
                else
                {
                    item.IsVisible = false;
                }

                model.ExpertItems.Add(item);
            }
            

            return model;
        }

        public T Refresh<T>(T model) where T : BaseModel
        {
            throw new NotImplementedException();
        }

        public bool FindFile(ExpertItemModel model)
        {
            string[] applicationFormats = { ".exe", ".mde", ".mdb" };            

            foreach (var applicationFormat in applicationFormats)
            {
                // For Nr 5 the candidates are WTE5.exe, then WTE5.mde, then WTE5.mdb, and the
                // first one that exists wins.
                string sFilePath = Path.Combine(WTIO.WTApplicationRootDirectory, "WTE" + model.Nr + applicationFormat);

                if (File.Exists(sFilePath))
                {
                    model.FullFilePath = sFilePath;
                    return true;
                }
            }            

            // An empty path marks "not found", which is the value Run checks before launching.
            model.FullFilePath = "";
            return false;
        }

        public void Run(ExpertItemModel model)
        {
            if (model.FullFilePath != "")
            {
                WTExpertAppLauncher appLauncher = new WTExpertAppLauncher(model.FullFilePath, "WTExperts.NET");

                // The entity name is passed to the launched program as a "/entity:" command-line
                // argument.
                appLauncher.LaunchWTApp($"/entity:{model.ToolOrPartEntityName}");
            }
        }

        private Bitmap FindPicture(ExpertItemModel model)
        {
            Bitmap bitmap;
            if (model.Nr == 0)
            {
                // Item 0 takes its picture from an embedded resource image, which is saved as BMP
                // into a stream and read back as a new Bitmap; if that fails, the result is null.
                using (MemoryStream ms = new MemoryStream())
                {
                    try
                    {
                        GalviDex.resdata.img.WTE0.Save(ms, ImageFormat.Bmp);
                        bitmap = new Bitmap(ms);
                    }
                    catch (Exception ex)
                    {
                        bitmap = null;
                    }
                }
            }
            else
            {
                string[] applicationFormats = { ".bmp", ".png", ".jpg" };

                foreach (var applicationFormat in applicationFormats)
                {
                    string sFilePath = Path.Combine(WTIO.WTApplicationRootDirectory, "WTE" + model.Nr + applicationFormat);

                    if (File.Exists(sFilePath))
                    {
                        try
                        {
                            // Reading the bytes first means the Bitmap is not built from the file
                            // path, so the image file is not held open; a file that cannot be
                            // decoded is skipped for the next extension.
                            bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(sFilePath)));
                            return bitmap;
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                }
                return null;
            }

            return bitmap;
        }
    }
}
