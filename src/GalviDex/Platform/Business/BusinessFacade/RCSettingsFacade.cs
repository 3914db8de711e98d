/*
 * Moves revision-control tracking settings between a RevisionControlSettings object, built on the
 * default WTDataProvider, and an UpdateRCSettingsModel that holds three checkboxes and three radio
 * flags. GetModel and RCSettingsForm copy the tracking flags into the model and turn TrackMode
 * into one set radio flag. UpdateRCSettings writes the flags back. Each call builds a new settings
 * object, so nothing is kept between calls.
 */
using System;
using AutoMapper;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Business.BusinessFacade
{
    public class RCSettingsFacade : BaseBusinessFacade, IRCSettingsService
    {
        #region Constructors

        public RCSettingsFacade()
        {

        }

        #endregion
        #region Implementation of IRCSettingsService
        /// <summary>
        /// Only UpdateRCSettingsModel is supported. Any other T throws NotImplementedException, and
        /// the list arguments are ignored.
        /// </summary>
        public T GetModel<T>(params object[] list) where T : BaseModel
        {
            if (typeof(T) == typeof(UpdateRCSettingsModel))
            {
                return (T)(object)GetUpdateRCSettingsModel();
            }
            throw new NotImplementedException();
        }

        private BaseModel GetUpdateRCSettingsModel()
        {
            var model = new UpdateRCSettingsModel();

            RevisionControlSettings rcs = new RevisionControlSettings(WTDataProvider.GetDefaultInstance());
            model.CheckParts = rcs.TrackParts;
            model.CheckTools = rcs.TrackTools;
            model.CheckToollists = rcs.TrackToolLists;
            // The three radio flags are cleared first so the switch leaves exactly one of them
            // true. Any mode other than ISO or FDA, None included, selects RadioNoMode.
            model.RadioFDAMode = false;
            model.RadioISOMode = false;
            model.RadioNoMode = false;
            var mode = rcs.TrackMode;
            switch (mode)
            {
                case TrackModes.ISO:
                    model.RadioISOMode = true;
                    break;
                case TrackModes.FDA:
                    model.RadioFDAMode = true;
                    break;
                default:
                    model.RadioNoMode = true;
                    break;
            }
            // For this model type, Refresh returns the model unchanged.
            return Refresh(model);
        }

        public T Refresh<T>(T model) where T : BaseModel
        {
            if (typeof(T) == typeof(UpdateRCSettingsModel))
            {
                return (T)(object)Refresh((UpdateRCSettingsModel)(object)model);
            }
            throw new NotImplementedException();
        }

        public BaseModel Refresh(UpdateRCSettingsModel model)
        {
            return model;
        }

        public void UpdateRCSettings(UpdateRCSettingsModel model)
        {
            RevisionControlSettings rcs = new RevisionControlSettings(WTDataProvider.GetDefaultInstance());

            rcs.TrackTools = model.CheckTools;
            rcs.TrackParts = model.CheckParts;
            rcs.TrackToolLists = model.CheckToollists;

            // The radio flags are checked in the order FDA, ISO, None, with early returns, so FDA
            // wins if several are set. If none is set, TrackMode keeps its old value, but the
            // three tracking flags have still been written.
            if (model.RadioFDAMode)
            {
                rcs.TrackMode = TrackModes.FDA;
                return;
            }

            if (model.RadioISOMode)
            {
                rcs.TrackMode = TrackModes.ISO;
                return;
            }

            if (model.RadioNoMode)
            {
                rcs.TrackMode = TrackModes.None;
            }
        }

        /// <summary>
        /// Fills the caller's model in place with the same mapping as GetUpdateRCSettingsModel and
        /// returns that same instance, without going through Refresh.
        /// </summary>
        public UpdateRCSettingsModel RCSettingsForm(UpdateRCSettingsModel model)
        {
            RevisionControlSettings rcs = new RevisionControlSettings(WTDataProvider.GetDefaultInstance());

            model.CheckParts = rcs.TrackParts;
            model.CheckTools = rcs.TrackTools;
            model.CheckToollists = rcs.TrackToolLists;
            model.RadioFDAMode = false;
            model.RadioISOMode = false;
            model.RadioNoMode = false;
            var mode = rcs.TrackMode;
            switch (mode)
            {
                case TrackModes.ISO:
                    model.RadioISOMode = true;
                    break;
                case TrackModes.FDA:
                    model.RadioFDAMode = true;
                    break;
                default:
                    model.RadioNoMode = true;
                    break;
            }
            return model;
        }
        #endregion
    }
}
