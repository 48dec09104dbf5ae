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

        public ResStringUtil(String sss, CultureInfo ci)
        {
            // Resources come from the entry assembly; a null culture means ResourceManager uses
            // the current UI culture.
            _theResource = new ResourceManager(sss, Assembly.GetEntryAssembly());
            this._cultureInfo = ci;
        }
        public ResStringUtil(String sss) : this(sss, null)
        { }

        List<string> da_ = new List<string>();
        public void showUnI18Ned()
        {
            DTRACE("IIIIIIIIIIIIIIIIIIIIIIIIIIIIIII18NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN");
            foreach (string s in da_)
            {
                DTRACE(s);
            }
            DTRACE("IIIIIIIIIIIIIIIIIIIIIIIIIIIIIII18NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN");
        }

        public string getString(string s)
        {
            String ret = _theResource.GetString(s, _cultureInfo);
            // Each missing key is recorded once; the list grows with every distinct untranslated
            // key.
            if (string.IsNullOrEmpty(ret) && !da_.Contains(s))
            {
                DTRACE("\"" + s + "\" is not I18Ned.");
                da_.Add(s);
            }
            // A null or empty resource falls back to the key itself, so callers always get
            // non-empty text for a non-empty key.
            return string.IsNullOrEmpty(ret) ? s : ret;
        }
    }
}
