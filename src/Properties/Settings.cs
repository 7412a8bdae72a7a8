/*
 * Keeps the main window's last state and the join texts as user-scoped settings, behind one shared
 * instance. Each property reads and writes the indexer under its own name. The attributes supply
 * the value used until something is saved.
 */
namespace filesJoiner.Properties
{
    using System.Configuration;

    /// <summary>
    /// User settings that Form1 restores on load and saves on Dispose; options1..options5 are the
    /// separators, head and tail of the joins, edited in Options.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        #region Default
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Form1, Options and the tests all share this one instance, so a value set anywhere is
        /// seen everywhere.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }
        #endregion

        #region Window
        //------------------------------last state of the main window
        [UserScopedSetting, DefaultSettingValue(".......")]
        public string folderAdress
        {
            // The indexer key must equal the property name, or the value is stored under a
            // different setting.
            get { return (string)this["folderAdress"]; }
            set { this["folderAdress"] = value; }
        }

        /// <summary>
        /// The value must equal one of the list entries ("html/htm", "css", "txt", "*") to be
        /// selected on start; an empty value selects none.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("html/htm")]
        public string extension
        {
            get { return (string)this["extension"]; }
            set { this["extension"] = value; }
        }

        /// <summary>
        /// Grid file names, each followed by a comma. For example "b.css,a.css," restores the rows
        /// b.css then a.css, and "," restores none.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string lastFiles
        {
            get { return (string)this["lastFiles"]; }
            set { this["lastFiles"] = value; }
        }

        /// <summary>
        /// Whether the HTML join gathers the style blocks into the head's [style] marker.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool style
        {
            get { return (bool)this["style"]; }
            set { this["style"] = value; }
        }

        /// <summary>
        /// Whether the HTML join keeps img tags; when false, they are removed from the bodies.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool img
        {
            get { return (bool)this["img"]; }
            set { this["img"] = value; }
        }
        #endregion

        #region Options
        //------------------------------TXT, CSS and HTML separators, HTML head and tail
        [UserScopedSetting, DefaultSettingValue("\r\n")]
        public string options1
        {
            // Written before each file of a TXT join, so with "-txt-" the files B then A give
            // "-txt-B-txt-A".
            get { return (string)this["options1"]; }
            set { this["options1"] = value; }
        }

        /// <summary>
        /// CSS counterpart of options1, written before each file of a CSS join.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("\r\n")]
        public string options2
        {
            get { return (string)this["options2"]; }
            set { this["options2"] = value; }
        }

        /// <summary>
        /// Written before each body of an HTML join.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("\r\n")]
        public string options3
        {
            get { return (string)this["options3"]; }
            set { this["options3"] = value; }
        }

        /// <summary>
        /// Starts an HTML join. The [style] marker becomes one style element holding the gathered
        /// styles, or nothing when style is off.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<html>\r\n<head>\r\n[style]\r\n</head>\r\n<body>")]
        public string options4
        {
            get { return (string)this["options4"]; }
            set { this["options4"] = value; }
        }

        /// <summary>
        /// Written after the last body of an HTML join.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("\r\n</body>\r\n</html>")]
        public string options5
        {
            get { return (string)this["options5"]; }
            set { this["options5"] = value; }
        }
        #endregion
    }
}
