/*
 * Holds a profile as plain data: a list of named sections, each with a list of name–value pairs.
 * The constructors start every list empty and every string as string.Empty rather than null.
 */
using System.Collections.Generic;

namespace AppCore
{
    public class ProfileDaten
    {
        public List<ProfileMajor>   Major;
        
        public ProfileDaten()
        {
            Major   = new List<ProfileMajor>();        
        }
    }



    public class ProfileMajor
    {
        public string               Name;
        public List<ProfileMinor>   Minor;
        
        public ProfileMajor()
        {
            Name    = string.Empty;
            Minor   = new List<ProfileMinor>();
        }
    }

    public class ProfileMinor
    {
        public string   Name;
        public string   Value;

        public ProfileMinor()
        {
            Name    = string.Empty;
            Value   = string.Empty;
        }
    }
}
