/*
 * Stores permission data and a credentials object on disk, reads them back, and then starts a time
 * checker that limits how long loaded permissions stay valid. Two storage formats are used. The
 * local permissions file and the credentials file are serialized to XML and wrapped with Windows
 * data protection for the current user. Exported permission files are instead encrypted with a
 * password, so they can be opened on another machine. An exported file is bound on its first load:
 * it must be imported within its activation window, and it is then stamped with the load time and
 * this machine's id and rewritten. Both permission load paths dispose the previous checker before
 * creating a new one, and the checker's validity events are forwarded through IsValidChanged.
 */
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using CryptoStreamManager.Symmetric;
using DeviceId;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Account.Services
{
    public class OfflinePermissionService : INotifyPropertyChanged
    {//Service that saves and loads the permissions.
        private const string Entropy = "ENTROPY_PLACEHOLDER";

        /// <summary>
        /// Raised with the current checker's validity flag whenever that checker reports a change;
        /// PermissionService treats false as expiry.
        /// </summary>
        public event EventHandler<bool> IsValidChanged;

        // The checker is created after the state is loaded from local saves.
        // The checker makes it impossible for the user to use the software for more than the intended time without an online connection.
        private TimeChangeChecker _timeChangeChecker;

        /// <summary>
        /// Null before the first load reaches checker creation and again after
        /// DisposeTimeChangeChecker. A load that fails validation still leaves its new checker
        /// assigned here.
        /// </summary>
        public TimeChangeChecker TimeChangeChecker
        {
            get
            {
                return _timeChangeChecker;
            }
            private set
            {
                if (value == _timeChangeChecker)
                {
                    return;
                }
                _timeChangeChecker = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The file goes through the user-bound Save, and LoadPermissionsAsync never checks
        /// Activated or MachineId, so this file relies on the current-user protection rather than
        /// on machine binding.
        /// </summary>
        public void SavePermissions(Permissions permissions, List<EUserRight> defaultRights) // Saves the Permissions to a local file for offline mode.
        {
            PermissionsSerializable offlinePermissions = PermissionsSerializable.Create(permissions, defaultRights, 30, 7);
            offlinePermissions.Activated = true; //If the user wants to manually save now, the permissions will be already activated.
            Save(SpecialFolders.PermissionsFileNameAbs, offlinePermissions);
        }

        /// <summary>
        /// Unlike the local overload, Activated is not forced to true here, so activation and
        /// machine binding are left to LoadPermissionsFromFileAsync on the importing machine.
        /// </summary>
        public void SavePermissions(Permissions permissions, List<EUserRight> defaultRights, string filePath, string password) // Saves the Permissions to a local file for offline mode.
        {
            PermissionsSerializable offlinePermissions = PermissionsSerializable.Create(permissions, defaultRights, 7, 7);
            Save(filePath, offlinePermissions, password);
        }

        /// <summary>
        /// Errors such as a locked file or missing access are logged and not rethrown, so callers
        /// cannot tell whether the file was removed.
        /// </summary>
        public void DeletePermissionFile()
        {
            try
            {
                if (File.Exists(SpecialFolders.PermissionsFileNameAbs) == true)
                {
                    File.Delete(SpecialFolders.PermissionsFileNameAbs);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Same pattern for the credentials file; the next LoadCredentialsAsync recreates an empty
        /// one.
        /// </summary>
        public void DeleteCredentials()
        {
            try
            {
                if (File.Exists(SpecialFolders.CredentialsFileNameAbs) == true)
                {
                    File.Delete(SpecialFolders.CredentialsFileNameAbs);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Imports a password-encrypted permission file. Every failure returns empty permissions
        /// and rights together with an error code instead of throwing.
        /// </summary>
        public async Task<(Permissions permissions, OfflinePermissionsErrorType errorType, List<EUserRight> defaultRights)> LoadPermissionsFromFileAsync(string filePath, string password)
        {
            if (System.IO.File.Exists(filePath) == false)
            {
                return CreateErrorResult(OfflinePermissionsErrorType.FileNotExist);
            }

            try
            {
                var offlinePermissions = await LoadAsync<PermissionsSerializable>(filePath, password);

                // An activated file is accepted only on the machine whose id it was stamped with,
                // so a copy opened elsewhere yields AlreadyActivated.
                if (offlinePermissions.Activated)
                {
                    if (offlinePermissions.MachineId != GetMachineId())
                    {
                        return CreateErrorResult(OfflinePermissionsErrorType.AlreadyActivated);
                    }
                }
                else
                {
                    // Example: a file stamped on day 0 with DaysToActivate 7 gives a deadline of
                    // day 7. Importing on day 8 means day 7 < now, which gives ActivationTimeout;
                    // importing on day 6 proceeds.
                    if (offlinePermissions.TimeStamp + TimeSpan.FromDays(offlinePermissions.DaysToActivate) < DateTime.UtcNow)
                    {
                        return CreateErrorResult(OfflinePermissionsErrorType.ActivationTimeout);
                    }

                    // Restamping with the current time makes the validity period count from the
                    // first import, not from the export. The file is rewritten with the same
                    // password, so later imports on this machine take the activated branch.
                    offlinePermissions.TimeStamp = DateTime.UtcNow;
                    offlinePermissions.MachineId = GetMachineId();
                    offlinePermissions.Activated = true;
                    Save(filePath, offlinePermissions, password);
                }

                // Releases any checker from an earlier load so that its events no longer reach
                // IsValidChanged alongside the new one.
                DisposeTimeChangeChecker();

                // The checker is built with ValidDaysAfterActivation as its period and is given
                // TimeStamp to check; a false verdict is reported as ValidationTimeout.
                if (!CreateTimeChangeChecker(offlinePermissions.TimeStamp, offlinePermissions.ValidDaysAfterActivation))
                {
                    return CreateErrorResult(OfflinePermissionsErrorType.ValidationTimeout);
                }

                return (offlinePermissions.GetPermissions(), OfflinePermissionsErrorType.Ok, offlinePermissions.GetDefaultRights());
            }
            catch
            {
                // Any exception thrown inside the try, including decryption or XML errors, maps to
                // UnknownError without logging, unlike LoadPermissionsAsync.
                return CreateErrorResult(OfflinePermissionsErrorType.UnknownError);
            }
        }

        /// <summary>
        /// Failure results always carry a new Permissions object and an empty list, so callers get
        /// non-null collections next to the error code.
        /// </summary>
        private static (Permissions permissions, OfflinePermissionsErrorType errorType, List<EUserRight> defaultRights) CreateErrorResult(OfflinePermissionsErrorType type)
        {
            return (new Permissions(), type, new List<EUserRight>());
        }

        /// <summary>
        /// Builds a device id from the processor id and the motherboard serial number using the
        /// DeviceId library. The same hardware gives the same string, which is what ties an
        /// activated export to one machine.
        /// </summary>
        private static string GetMachineId()
        {
            return new DeviceIdBuilder()
                .OnWindows(windows => windows
                    .AddProcessorId()
                    .AddMotherboardSerialNumber())
                .ToString();
        }

        /// <summary>
        /// Loads the user-protected local file written by the first SavePermissions overload.
        /// Unlike the import path, it skips the activation and machine checks and enforces only the
        /// validity period.
        /// </summary>
        public async Task<(Permissions permissions, OfflinePermissionsErrorType errorType, List<EUserRight> defaultRights)> LoadPermissionsAsync()
        {
            if (System.IO.File.Exists(SpecialFolders.PermissionsFileNameAbs) == false)
            {
                Log.Warning("Offline Permission File does not exist: {0}", SpecialFolders.PermissionsFileNameAbs);
                return (new Permissions(), OfflinePermissionsErrorType.FileNotExist, new List<EUserRight>());
            }

            try
            {
                var offlinePermissions = await LoadAsync<PermissionsSerializable>(SpecialFolders.PermissionsFileNameAbs);

                DisposeTimeChangeChecker();

                if (!CreateTimeChangeChecker(offlinePermissions.TimeStamp, offlinePermissions.ValidDaysAfterActivation))
                {
                    Log.Info("Offline Permission File is not valid anymore.");
                    return (new Permissions(), OfflinePermissionsErrorType.ValidationTimeout, new List<EUserRight>());
                }

                return (offlinePermissions.GetPermissions(), OfflinePermissionsErrorType.Ok, offlinePermissions.GetDefaultRights());
            }
            catch (Exception e)
            {
                Log.Error(e);
                return (new Permissions(), OfflinePermissionsErrorType.UnknownError, new List<EUserRight>());
            }
        }

        /// <summary>
        /// Never returns null. If the file is missing (LoadAsync returns null) or loading throws, a
        /// new Credentials object is created, written through the user-bound Save and returned.
        /// </summary>
        public async Task<Credentials> LoadCredentialsAsync()
        {
            Credentials cred = null;
            try
            {
                cred = await LoadAsync<Credentials>(SpecialFolders.CredentialsFileNameAbs);
            }
            catch
            {
            }
            if (cred != null)
            {
                return cred;
            }

            cred = new Credentials();
            SaveCredentials(cred);
            return cred;
        }

        public void SaveCredentials(Credentials credentials)
        {
            Save(SpecialFolders.CredentialsFileNameAbs, credentials);
        }

        /// <summary>
        /// Reads the whole file as text, decrypts it with the password plus a fixed suffix (the
        /// same key the password Save uses) and deserializes the XML. Returns null only for a
        /// missing file; decryption and parsing errors propagate to the caller.
        /// </summary>
        private async Task<T> LoadAsync<T>(string filePath, string password) where T : class
        {
            if (File.Exists(filePath) == false)
            {
                return null;
            }

            using StreamReader sourceStream = new StreamReader(filePath);
            return XmlHelper.Deserialize<T>(Symmetric.DecryptString(await sourceStream.ReadToEndAsync(), password + "PASSWORD_SUFFIX_PLACEHOLDER"), false);
        }

        private async Task<T> LoadAsync<T>(string filePath) where T : class //This will load an object ans has to be encrypted first with Protect()
        {
            if (File.Exists(filePath) == false)
            {
                return null;
            }

            using StreamReader sourceStream = new StreamReader(filePath);
            // The entropy and the CurrentUser scope must match those used in Save, so only the
            // Windows user who saved the file can read it back.
            return XmlHelper.Deserialize<T>(Unprotect(await sourceStream.ReadToEndAsync(), Entropy, DataProtectionScope.CurrentUser), false);
        }

        private void Save<T>(string filePath, T item) //This will save an object and has to be decrypted later with Unprotect()
        {
            // Throws for null before touching the file. Serialization also runs outside the try,
            // so its exceptions reach the caller, while write errors are only logged.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            string itemData = Protect(XmlHelper.Serialize(item), Entropy, DataProtectionScope.CurrentUser);
            try
            {
                File.WriteAllText(filePath, itemData);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void Save<T>(string filePath, T item, string password) //Save with a password will save without using Protect() but has to be decrypted with password
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The key is the password plus the same fixed suffix used by the password LoadAsync,
            // so the file opens only with that exact password.
            string itemData = Symmetric.EncryptString(XmlHelper.Serialize(item), password + "PASSWORD_SUFFIX_PLACEHOLDER");
            try
            {
                File.WriteAllText(filePath, itemData);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8, encrypts it with Windows data protection and returns Base64
        /// so the result can be written as text. A null or empty entropy is passed as null. On a
        /// protection error it logs and returns an empty string instead of throwing.
        /// </summary>
        public static string Protect( // Encrypts the string
        string clearText
        , string optionalEntropy = null
        , DataProtectionScope scope = DataProtectionScope.CurrentUser //This should result in encryption which is based on the user and system the software is running on
        )
        {
            if (clearText == null)
            {
                throw new ArgumentNullException("clearText");
            }
            byte[] clearBytes = Encoding.UTF8.GetBytes(clearText);
            byte[] entropyBytes = string.IsNullOrEmpty(optionalEntropy) ? null : Encoding.UTF8.GetBytes(optionalEntropy);
            byte[] encryptedBytes;
            try
            {
                encryptedBytes = ProtectedData.Protect(clearBytes, entropyBytes, scope);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return string.Empty;
            }
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Reverses Protect: Base64 decode, then unprotect with the same entropy and scope, then
        /// UTF-8 decode. Bad Base64, another user under CurrentUser scope, or a different entropy
        /// all end in a logged error and an empty string.
        /// </summary>
        public static string Unprotect( // Decrypts the string
            string encryptedText
            , string optionalEntropy = null
            , DataProtectionScope scope = DataProtectionScope.CurrentUser //This should result in encryption which is based on the user and system the software is running on
        )

        {
            byte[] plaintextBytes;

            try
            {
                var encryptedBytes = Convert.FromBase64String(encryptedText);
                byte[] entropyBytes = string.IsNullOrEmpty(optionalEntropy) ? null : Encoding.UTF8.GetBytes(optionalEntropy);
                plaintextBytes = ProtectedData.Unprotect(encryptedBytes, entropyBytes, scope);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return string.Empty;
            }

            return Encoding.UTF8.GetString(plaintextBytes);
        }

        /// <summary>
        /// Replaces the TimeChangeChecker property, which raises PropertyChanged, and returns the
        /// checker's verdict on timeStamp. It does not dispose the previous checker, so callers
        /// call DisposeTimeChangeChecker first.
        /// </summary>
        private bool CreateTimeChangeChecker(DateTime timeStamp, int validDays)
        {
            TimeChangeChecker = new TimeChangeChecker(TimeSpan.FromDays(validDays));
            TimeChangeChecker.IsValidChanged += TimeChangeChecker_IsValidChanged;
            // Should be set after adding the event, so that the software can immediately react if the passed timeStamp is not okay.
            return TimeChangeChecker.UpdateTimeStampToCheck(timeStamp);
        }

        /// <summary>
        /// Forwards the verdict before acting on it, so on false the subscribers see the expiry
        /// before the checker is unsubscribed and disposed.
        /// </summary>
        private void TimeChangeChecker_IsValidChanged(object sender, bool valid)
        {
            IsValidChanged?.Invoke(this, valid);
            if (valid)
            {
                return;
            }
            DisposeTimeChangeChecker();
        }

        /// <summary>
        /// Does nothing when no checker exists, so repeated calls are harmless. Otherwise it
        /// unsubscribes before Dispose, so no further events from that checker reach
        /// IsValidChanged.
        /// </summary>
        public void DisposeTimeChangeChecker()
        {
            if (TimeChangeChecker == null)
            {
                return;
            }
            TimeChangeChecker.IsValidChanged -= TimeChangeChecker_IsValidChanged;
            TimeChangeChecker.Dispose();
            TimeChangeChecker = null;
        }

        #region ------------ INotifyPropertyChanged ------------

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the caller's name, so the TimeChangeChecker setter raises a
        /// change for "TimeChangeChecker".
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion ------------ INotifyPropertyChanged ------------
    }
}
