/*
 * Reads the license server setting from the machine registry, classifies it as local (no server),
 * backup host or a named server, and applies a new choice by launching an external setter program.
 * GetSentinelServerModel fills the model and records the registry value in ServerName.
 * AddUpdateServer uses that recorded ServerName as its baseline to detect a change, so it expects
 * a model that GetSentinelServerModel has already filled. Refresh only recomputes whether the
 * server field is editable.
 */
using System;
using System.IO;
using Microsoft.Win32;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using LanriNor.Shared.Enums;
using GalviDex.Base;

namespace GalviDex.Platform.Business.BusinessFacade
{
    public class SentinelServerFacade : BaseBusinessFacade, ISentinelServerService
    {
        #region GET
        public SentinelServerModel GetSentinelServerModel(SentinelServerModel model)
        {
            model.BackupServer = "sentinel.license-backup.example";
            model.NoSentinelServer = "nosentinelserver";
            model.ServerName = WTDataExchange.GetRegistry("HKEY_LOCAL_MACHINE\\Software\\Datos", "LicenseServer", (object)model.NoSentinelServer).ToString();
            model.OldServerName = WTDataExchange.GetRegistry("HKEY_LOCAL_MACHINE\\Software\\Datos", "#LicenseServer", (object)"").ToString();

            model.IsServerEnabled = true;

            // For the no-server marker and for the backup host, CurrentServer shows the value
            // stored under "#LicenseServer" (empty if absent). Only a named server keeps its own
            // name, and that case disables editing.
            if (model.ServerName == model.NoSentinelServer)
            {
                model.CurrentServer = model.OldServerName;
                model.IsLocal = true;
            }
            else if (model.ServerName == model.BackupServer)
            {
                model.CurrentServer = model.OldServerName;
                model.IsBackup = true;
            }
            else
            {
                model.IsServer = true;
                model.CurrentServer = model.ServerName;
                model.IsServerEnabled = false;
            }
            return model;
        }
        public T Refresh<T>(T model) where T : BaseModel
        {
            // Only SentinelServerModel is supported; any other T throws NotSupportedException.
            if (typeof(T) == typeof(SentinelServerModel))
                return (T)(object)Refresh((SentinelServerModel)(object)model);
            else
                throw new NotSupportedException();
        }
        public BaseModel Refresh(SentinelServerModel model)
        {
            // The server field is editable only when the named-server option is not chosen.
            model.IsServerEnabled = !model.IsServer;
            return model;
        }
        #endregion

        #region ADD/UPDATE
        /// <summary>
        /// IsBackup takes precedence over IsServer; if neither is set, the target is the no-server
        /// marker. Returns Abort when the target already equals the recorded ServerName, None when
        /// the registry is unchanged after the launch, and OK when it changed. Example: ServerName
        /// "nosentinelserver", IsServer with CurrentServer "lic01": the setter runs with "lic01",
        /// and if the registry then reads "lic01" the result is OK.
        /// </summary>
        public ResultEnum AddUpdateServer(SentinelServerModel _model)
        {
            // Holen des aktuell gesetzten Servers

            if (_model.IsBackup)
            {
                _model.CurrentServer = _model.BackupServer;
            }
            else if (_model.IsServer)
            {
                _model.CurrentServer = _model.CurrentServer;
            }
            else
            {
                _model.CurrentServer = _model.NoSentinelServer;
            }

            if (_model.CurrentServer != _model.ServerName)
            {
                // Local over Registry
                // HKEY_LOCAL_MACHINE\\Software\\Datos 
                // "LicenseServer" = "nosentinelserver"  or  Server

                AppLauncher.Launch(Path.Combine(WTIO.WTApplicationRootDirectory, "OBRETIX-SetSentinelServer.exe"), _model.CurrentServer, true, false);

                // The registry is read again after the setter has run, to see whether the value
                // actually changed. A missing key or value reads as the no-server marker.
                _model.CurrentServer = (Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Datos", "LicenseServer", _model.NoSentinelServer) ?? _model.NoSentinelServer).ToString();

                if (_model.CurrentServer != _model.ServerName)
                {
                    if (_model.CurrentServer == _model.NoSentinelServer)
                    {
                        return ResultEnum.OK;
                    }
                    else
                    {
                        return ResultEnum.OK;
                    }
                }
                else
                    return ResultEnum.None;
            }
            else
                return ResultEnum.Abort;
        }
        #endregion
    }
}
