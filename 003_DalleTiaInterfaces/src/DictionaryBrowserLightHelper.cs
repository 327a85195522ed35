/*
 * Stores the dictionary browser light's lookup mode in a per-user registry value, converting
 * between the LOOKUPMODETYPE enum and the stored integers 0 to 2. The static LookupType property
 * goes to the registry on every get and set, so nothing is cached. Missing or malformed data is
 * tolerated on read.
 */
using Microsoft.Win32;
using LVXHELPERLib;

namespace DalleTia.Interfaces
{
    public class DictionaryBrowserLightHelper
    {
        /// <summary>
        /// This is the full key path including the HKEY_CURRENT_USER root, which is the form the
        /// static Registry.GetValue and Registry.SetValue accept, so no RegistryKey is opened or
        /// closed here.
        /// </summary>
        private const string kRegKeyDBL = @"HKEY_CURRENT_USER\Software\DalleTia_Corp\KoryaV16\DictionaryBrowserLight";
        private const string kRegNameDBL = "LookupType";

        public static LOOKUPMODETYPE LookupType
        {
            get
            {
                return GetRegLookupType();
            }

            set
            {
                SetRegLookupType(value);
            }
        }

        /// <summary>
        /// Reads the stored lookup mode. Stored 0, 1 and 2 map to end-user, system-modify and
        /// system-defrag; a missing or unreadable value leaves the zero enum value.
        /// </summary>
        private static LOOKUPMODETYPE GetRegLookupType()
        {
            LOOKUPMODETYPE lookupModeType = 0;
            try
            {
                // Registry.GetValue returns null when the key or value is absent, and the default
                // branch handles that. A value stored as a string or another non-DWORD type makes
                // the cast throw, and the catch below takes it.
                var keyValue = (int?)Registry.GetValue(kRegKeyDBL, kRegNameDBL, null);
                switch (keyValue)
                {
                    case 0:
                        lookupModeType = LOOKUPMODETYPE.LOOKUP_END_USER;
                        break;
                    case 1:
                        lookupModeType = LOOKUPMODETYPE.LOOKUP_SYSTEM_MODIFY;
                        break;
                    case 2:
                        lookupModeType = LOOKUPMODETYPE.LOOKUP_SYSTEM_DEFRAG;
                        break;
                    default:
                        //レジストリに無い場合は、最初の状態のデフォルトの方法に
                        break;
                }
            }
            catch
            {
            }
            return lookupModeType;
        }

        private static void SetRegLookupType(LOOKUPMODETYPE type)
        {
            int? retValue = null;
            switch (type)
            {
                case LOOKUPMODETYPE.LOOKUP_END_USER:
                    retValue = 0;
                    break;
                case LOOKUPMODETYPE.LOOKUP_SYSTEM_MODIFY:
                    retValue = 1;
                    break;
                case LOOKUPMODETYPE.LOOKUP_SYSTEM_DEFRAG:
                    retValue = 2;
                    break;
            }
            // Any enum value outside the three handled members leaves retValue null, so nothing is
            // written and the stored mode stays as it was.
            if (retValue != null)
            {
                // Boxing the int? yields a plain int, which Registry.SetValue stores as a DWORD,
                // the type the getter's cast expects.
                Registry.SetValue(kRegKeyDBL, kRegNameDBL, retValue);
            }
        }
    }
}
