/*
 * Static helpers that read and write the Windows registry through a base key that OpenRootKey
 * opens in the 64-bit or 32-bit view. GetKeyValue and GetSubKeyNames open the parent key
 * read-only, while UpdateRegistryValue opens it for writing and creates it when missing. Each
 * public method catches every exception, logs it through App.Log and returns a fallback: an empty
 * string, false, or an empty list. A caller therefore cannot tell a missing key from a failed
 * read, because both give the same result.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Models
{
    static class RegistryActions
    {
        /// <summary>
        /// Returns the value's ToString text, so a DWORD 1 comes back as "1"; it returns an empty
        /// string when the parent key or value is missing or the read throws.
        /// </summary>
        public static string GetKeyValue(RegistryHive regHiveRoot, string strParentKey, string strKeyName, bool bIsRegistryView64 = true)
        {
            string strValue = string.Empty;
            RegistryKey regKey = null;
            try
            {
                regKey = OpenRootKey(regHiveRoot, bIsRegistryView64);
                if (regKey != null)
                {
                    // Opened read-only; a missing parent key yields null, which the next check
                    // turns into the empty result.
                    regKey = regKey.OpenSubKey(strParentKey);
                }

                if (regKey == null)
                {
                    return strValue;
                }
                
                object objValue = regKey.GetValue(strKeyName);
                if (objValue != null)
                {
                    strValue = objValue.ToString();
                }
            }
            catch (Exception e)
            {
                App.Log(LogLevel.Error, $"Failed to read value from key {strParentKey}\\{strKeyName} with exception: {e.Message}");
            }
            regKey?.Close();

            return strValue;
        }

        /// <summary>
        /// Returns true only when SetValue completes; because no RegistryValueKind is given,
        /// SetValue infers the kind from the object, for example int becomes DWORD and string
        /// becomes String.
        /// </summary>
        public static bool UpdateRegistryValue(RegistryHive regHiveRoot, string strkey, string strValueName, object objValue, bool bIsRegistryView64 = true)
        {
            bool bIsSuccess = true;
            RegistryKey regKeyRoot = null;
            RegistryKey regKey = null;
            try
            {
                regKeyRoot = OpenRootKey(regHiveRoot, bIsRegistryView64);
                regKey = regKeyRoot.OpenSubKey(strkey, true); // open key with write access
                if (regKey == null)
                {
                    // CreateSubKey also creates any missing keys along the path, and the true
                    // argument makes the new key writable for SetValue.
                    regKey = regKeyRoot.CreateSubKey(strkey, true);
                }

                regKey.SetValue(strValueName, objValue);
            }
            catch (Exception e)
            {
                bIsSuccess = false;
                App.Log(LogLevel.Error, $"Failed to update value from key {strkey}\\{strValueName} with exception: {e.Message}");
            }
            regKey?.Close();
            regKeyRoot?.Close();

            return bIsSuccess;
        }
        
        /// <summary>
        /// Returns only the immediate child key names; the list is empty when the parent is missing
        /// or reading fails.
        /// </summary>
        public static List<string> GetSubKeyNames(RegistryHive regHiveRoot, string strParentKey, bool bIsRegistryView64 = true)
        {
            List<string> subKeyNames = new List<string>();
            RegistryKey regKey = null;
            try
            {
                regKey = OpenRootKey(regHiveRoot, bIsRegistryView64);
                if (regKey != null)
                {
                    regKey = regKey.OpenSubKey(strParentKey);
                }

                if (regKey == null)
                {
                    return subKeyNames;
                }

                subKeyNames.AddRange(regKey.GetSubKeyNames());
            }
            catch (Exception e)
            {
                App.Log(LogLevel.Error, "Failed to read subkeys from key " + strParentKey + " with exception: " + e.Message);
            }
            regKey?.Close();

            return subKeyNames;
        }

        /// <summary>
        /// Defaults to the 64-bit view; passing false selects the 32-bit view, which is where
        /// 32-bit programs on 64-bit Windows write.
        /// </summary>
        static RegistryKey OpenRootKey(RegistryHive regHive, bool bIsRegistryView64 = true)
        {
            RegistryView regView = RegistryView.Registry64;
            if (bIsRegistryView64 == false)
            {
                regView = RegistryView.Registry32;
            }

            return RegistryKey.OpenBaseKey(regHive, regView);
        }
    }
}
