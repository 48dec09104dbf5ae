/*
 * Looks up localized strings through a ResourceManager built on the entry assembly and returns the
 * key itself when no text is found. Each missing key is recorded once, so showUnI18Ned can pass
 * the list to DTRACE.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Ixreto
{
    public class ResStringUtil
    {
        CultureInfo _cultureInfo;
        private ResourceManager _theResource;
        void DTRACE(string s)
        {
        }

        public ResStringUtil(String baseName, CultureInfo ci)
        {
            _theResource = new ResourceManager(baseName, Assembly.GetEntryAssembly());
            this._cultureInfo = ci;
        }
        /// <summary>
        /// A null culture makes ResourceManager use the current UI culture.
        /// </summary>
        public ResStringUtil(String baseName) : this(baseName, null)
        { }

        List<string> _missingKeys = new List<string>();
        public void showUnI18Ned()
        {
            DTRACE("IIIIIIIIIIIIIIIIIIIIIIIIIIIIIII18NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN");
            foreach (string s in _missingKeys)
            {
                DTRACE(s);
            }
            DTRACE("IIIIIIIIIIIIIIIIIIIIIIIIIIIIIII18NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN");
        }

        public string getString(string s)
        {
            String ret = _theResource.GetString(s, _cultureInfo);
            if (string.IsNullOrEmpty(ret) && !_missingKeys.Contains(s))
            {
                DTRACE("\"" + s + "\" is not I18Ned.");
                _missingKeys.Add(s);
            }
            // An empty resource value also counts as missing, so a key such as "Save" with no text
            // returns "Save".
            return string.IsNullOrEmpty(ret) ? s : ret;
        }
    }
}
