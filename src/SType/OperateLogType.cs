/*
 * Names integer codes for login, user, endorsement, device, export and password operations; the
 * members carry no data or behaviour of their own.
 */
namespace SType 
{ 
    public enum OperateLogType
    {
            /// <summary>
            /// Numbering starts at 1 and each later member adds one, so UserLogout is 2 and
            /// SignPassError is 30; no member is 0, so the enum's default value has no name.
            /// </summary>
            UserLogin = 1,
            UserLogout,
            PassError,
            DeviceConnected,
            DownloadData,
            DownloadedSaved,
            AddUser,
            AddAdmin,
            EditUser,
            LockUser,
            UnlockUser,
            ResetUserPassword,
            AddAuth,
            RemoveAuth,
            AddUserEndorsement,
            RemoveUserEndorsement,
            AddEndorsement,
            EditEndorsement,
            RemoveEndorsement,
            LockUser2,
            UserSign,
            ExportFile,
            ConfigureDevices,
            StopDevices,
            ExportConfiguration,
            ImportConfiguration,
            DeleteGroup,
            ConfigFDA,
            ChangePassword,
            SignPassError
    }
}
