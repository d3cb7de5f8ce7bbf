namespace AutoTimezone {
    
    
    /// <summary>
    /// One country's display name in one language; ISO is the key that joins it to countrytimezone.
    /// </summary>
    public struct countrynamesdb_countryname {
        
        public string ISO;
        
        /// <summary>
        ///Name of the country in the current language
        ///</summary>
        public string localname;
    }
    
    public struct countrynamesdb_language {
        
        public string languageID;
        
        /// <summary>
        ///List of names for the current language
        ///</summary>
        public countrynamesdb_countryname[] names;
    }
    
    /// <summary>
    /// Links a country ISO code to its UTC offset and Windows time zone name, all kept as strings.
    /// </summary>
    public struct countrytimezone {
        
        public string ISO;
        
        public string UTCoffset;

        public string WindowsTZ;
    }
}
