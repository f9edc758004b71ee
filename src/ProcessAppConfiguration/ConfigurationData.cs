/*
 * Exposes the application's appSettings entries as typed properties, and each getter looks up its
 * key again on every access through one string reader. The int and long readers build on that
 * string reader and pass their default as text, so a missing key parses straight back to the
 * default. Missing keys, parse failures and configuration read errors never throw; each falls back
 * to the property's hard-coded default, so an absent or malformed entry takes effect as that
 * default.
 */
using System;
using System.Configuration;
using System.Linq;

namespace ProcessAppConfiguration
{
    /// <summary>
    /// This class is used to read the Configuration File.
    /// </summary>
    public class ConfigurationData : IConfiguration
    {
        /// <summary>
        /// Like the other string settings, returns an empty string when the key is absent; a key
        /// that is present with an empty value also yields an empty string.
        /// </summary>
        public string ProtegrityUserName
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityUserName", "");
            }
        }

        public string ProtegrityPassword
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityPassword", "");
            }
        }

        public string ProtegrityNumericDataElement
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityNumericDataElement", "");
            }
        }

        public string ProtegrityNumericPolicyName
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityNumericPolicyName", "");
            }
        }

        public string ProtegrityCardLuhnDataElement
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityCardLuhnDataElement", "");
            }
        }

        public string ProtegrityCardLuhnPolicyName
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityCardLuhnPolicyName", "");
            }
        }

        public string ProtegrityNumericClientCodes
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityNumericClientCodes", "");
            }
        }

        public string DefaultClientCode
        {
            get
            {
                return ReadConfigurationAppSettingString("DefaultClientCode", "");
            }
        }

        public string SaveTokeniseRequestsClientCodes
        {
            get
            {
                return ReadConfigurationAppSettingString("SaveTokeniseRequestsClientCodes", "");
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive: a missing key gives true through the "Yes"
        /// default, while a stored "yes" or "YES" gives false.
        /// </summary>
        public bool ProtegrityUseRESTWebService
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityUseRESTWebService", "Yes").Equals("Yes");
            }
        }

        public string ProtegrityBaseAddressForREST
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegrityBaseAddressForREST", "");
            }
        }

        public string ProtegritySecondaryAddressForREST
        {
            get
            {
                return ReadConfigurationAppSettingString("ProtegritySecondaryAddressForREST", "");
            }
        }

        /// <summary>
        /// An absent, blank or non-integer value, or one outside the Int32 range, yields 0.
        /// </summary>
        public int ProtegrityRetryCountForREST
        {
            get
            {
                return ReadConfigurationAppSettingInt("ProtegrityRetryCountForREST", 0);
            }
        }

        public string EncryptionCertificatesPath
        {
            get
            {
                return ReadConfigurationAppSettingString("EncryptionCertificatesPath", "");
            }
        }

        /// <summary>
        /// Returned as raw text rather than a bool, so callers do their own comparison; defaults to
        /// "Yes".
        /// </summary>
        public string SendEmail
        {
            get
            {
                return ReadConfigurationAppSettingString("SendEmail", "Yes");
            }
        }

        /// <summary>
        /// Read as a 64-bit value, so an entry such as 3000000000, which would overflow the int
        /// reader, is kept; an unparsable entry gives 1000.
        /// </summary>
        public Int64 TimeInterval
        {
            get
            {
                return ReadConfigurationAppSettingLong("TimeInterval", 1000);
            }
        }
         
        /// <summary>
        /// Unlike the REST flag, this defaults to false: only an exact "Yes" turns it on.
        /// </summary>
        public bool UseSecureHTTPWebService
        {
            get
            {
                return ReadConfigurationAppSettingString("UseSecureHTTPWebService", "No").Equals("Yes");
            }
        }

        public String TokenMessageQueueName
        {
            get
            {
                return ReadConfigurationAppSettingString("TokenMessageQueueName", ".\\TokenQueue");
            }
        }

        /// <summary>
        /// Example: a stored "abc" makes Int32.Parse throw FormatException, and the default is
        /// returned; a blank value skips parsing and also returns the default.
        /// </summary>
        private int ReadConfigurationAppSettingInt(string SettingName, int defaultValue = 0)
        {
            int retVal = defaultValue;
            string configVal = ReadConfigurationAppSettingString(SettingName, defaultValue.ToString());
            if (!String.IsNullOrWhiteSpace(configVal))
            {
                try
                {
                    retVal = Int32.Parse(configVal);
                }
                catch (Exception)
                {
                    // reset back to default if bad data was stored in config
                    retVal = defaultValue;
                }
            }

            return retVal;
        }

        private Int64 ReadConfigurationAppSettingLong(string SettingName, Int64 defaultValue = 0)
        {
            Int64 retVal = defaultValue;
            string configVal = ReadConfigurationAppSettingString(SettingName, defaultValue.ToString());
            if (!String.IsNullOrWhiteSpace(configVal))
            {
                try
                {
                    retVal = Int64.Parse(configVal);
                }
                catch (Exception)
                {
                    // reset back to default if bad data was stored in config
                    retVal = defaultValue;
                }
            }

            return retVal;
        }

    /// <summary>
    /// The Contains check compares keys with exact, case-sensitive string equality, so a key whose
    /// casing differs from SettingName is treated as absent and the default is returned.
    /// </summary>
    private string ReadConfigurationAppSettingString(string SettingName, string defaultValue = "")
    {
      string retVal = defaultValue;
      // Reading AppSettings can throw if the configuration cannot be loaded; the catch turns that
      // into the default as well.
      try
      {
        if(ConfigurationManager.AppSettings.AllKeys.Contains(SettingName))
            retVal = ConfigurationManager.AppSettings.Get(SettingName);
      }
      catch (Exception)
      {
        // reset back to default if bad data was stored in config
        retVal = defaultValue;
      }

      return retVal;
    }
  }
}
