/*
 * Declares the program's typed settings on top of ApplicationSettingsBase. One shared,
 * synchronized instance is reached through Default. Each property reads or writes the base-class
 * indexer under a string key equal to its own name; the base class matches keys to property names,
 * so renaming one without the other breaks the lookup. User-scoped properties have setters and
 * hold a per-user value. Application-scoped ones have only getters and take their value from the
 * application configuration or, if missing there, from the DefaultSettingValue attribute. The base
 * class loads values on first access and converts them to each property's declared type before the
 * getters cast them.
 */
namespace PrileTix.Properties
{


    /// <summary>
    /// Sealed and internal, so the only way to reach settings from outside this assembly's own code
    /// is through the static Default instance, not subclassing.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0" +
        ".0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Synchronized wraps the new instance so the indexer can be used from several threads
        /// without extra locking by callers. The field is static and initialized once, so every
        /// caller of Default shares one object and sees the same values and pending changes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Returns the same shared instance on each call; a change set through it is visible to all
        /// other readers at once, but it outlives the process only if Save is called on this
        /// object.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so a reader gets an empty value until a
        /// culture is stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Culture
        {
            get
            {
                return ((string)(this["Culture"]));
            }
            set
            {
                this["Culture"] = value;
            }
        }

        /// <summary>
        /// The default is the literal text "%default%", not an empty string, so a check for an
        /// unset value has to compare against that exact text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%default%")]
        public string LogoFileName
        {
            get
            {
                return ((string)(this["LogoFileName"]));
            }
            set
            {
                this["LogoFileName"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%default%")]
        public string ResultFileName
        {
            get
            {
                return ((string)(this["ResultFileName"]));
            }
            set
            {
                this["ResultFileName"] = value;
            }
        }

        /// <summary>
        /// User-scoped boolean that starts as true; the setter stores any value without further
        /// checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LastUserSettingsEnabled
        {
            get
            {
                return ((bool)(this["LastUserSettingsEnabled"]));
            }
            set
            {
                this["LastUserSettingsEnabled"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AgendaFileName
        {
            get
            {
                return ((string)(this["AgendaFileName"]));
            }
            set
            {
                this["AgendaFileName"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DelegatesFileName
        {
            get
            {
                return ((string)(this["DelegatesFileName"]));
            }
            set
            {
                this["DelegatesFileName"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Anonymous
        {
            get
            {
                return ((bool)(this["Anonymous"]));
            }
            set
            {
                this["Anonymous"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Percentage
        {
            get
            {
                return ((bool)(this["Percentage"]));
            }
            set
            {
                this["Percentage"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveResultByName
        {
            get
            {
                return ((bool)(this["SaveResultByName"]));
            }
            set
            {
                this["SaveResultByName"] = value;
            }
        }

        /// <summary>
        /// Starts at 1; the setter takes any int, including zero or negatives, because nothing here
        /// checks a range.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int KeypadStart
        {
            get
            {
                return ((int)(this["KeypadStart"]));
            }
            set
            {
                this["KeypadStart"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 and, like KeypadStart, has no range check in the setter, so any consistency
        /// between the two values has to be kept by the code that writes them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KeypadRegisteredCount
        {
            get
            {
                return ((int)(this["KeypadRegisteredCount"]));
            }
            set
            {
                this["KeypadRegisteredCount"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveResultByFaction
        {
            get
            {
                return ((bool)(this["SaveResultByFaction"]));
            }
            set
            {
                this["SaveResultByFaction"] = value;
            }
        }
        
        /// <summary>
        /// User-scoped flag that starts as true and can be switched off through the setter like the
        /// other user settings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings {
            get {
                return ((bool)(this["UpdateSettings"]));
            }
            set {
                this["UpdateSettings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Revisable {
            get {
                return ((bool)(this["Revisable"]));
            }
            set {
                this["Revisable"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped uint with default 3 and no setter, so code cannot change it at run
        /// time; a different value must come from the application configuration. Being unsigned, it
        /// cannot hold a negative number.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public uint Power {
            get {
                return ((uint)(this["Power"]));
            }
        }
        
        /// <summary>
        /// Same scoping as Power: read-only here, default 0, and only changeable in the
        /// configuration file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint Band {
            get {
                return ((uint)(this["Band"]));
            }
        }
        
        /// <summary>
        /// Application-scoped flags from here through SubmitKey are read-only in code, except
        /// ConnectedLED, which is user-scoped and settable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Messaging {
            get {
                return ((bool)(this["Messaging"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Backlight {
            get {
                return ((bool)(this["Backlight"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KeypadMenu {
            get {
                return ((bool)(this["KeypadMenu"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PowerKeyDisabled {
            get {
                return ((bool)(this["PowerKeyDisabled"]));
            }
        }

        /// <summary>
        /// Unlike the read-only flags around it, this one is user-scoped, so a per-user value can
        /// be set and saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConnectedLED {
            get {
                return ((bool)(this["ConnectedLED"]));
            }
            set {
                this["ConnectedLED"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SubmitKey {
            get {
                return ((bool)(this["SubmitKey"]));
            }
        }
        
        /// <summary>
        /// User-scoped and starts as false; writes through the setter stay in memory until the
        /// settings are saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Accessible {
            get {
                return ((bool)(this["Accessible"]));
            }
            set {
                this["Accessible"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped switch that starts as true; the marker and weight strings below are
        /// application-scoped too, so none of them can be set from code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanviNiaEnabled {
            get {
                return ((bool)(this["LanviNiaEnabled"]));
            }
        }
        
        /// <summary>
        /// Default value is the literal text "(L)", used as stored with no trimming or parsing
        /// here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(L)")]
        public string LanviNiaMarkerTeaching {
            get {
                return ((string)(this["LanviNiaMarkerTeaching"]));
            }
        }
        
        /// <summary>
        /// Default value is the literal text "(F)", kept as given like the marker above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(F)")]
        public string LanviNiaMarkerResearch {
            get {
                return ((string)(this["LanviNiaMarkerResearch"]));
            }
        }
        
        /// <summary>
        /// Default is a single German word, returned as is; as an application-scoped value it
        /// changes only through the configuration.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Hochschullehrer")]
        public string LanviNiaMarkerProfs {
            get {
                return ((string)(this["LanviNiaMarkerProfs"]));
            }
        }
        
        /// <summary>
        /// German default text, application scoped like the other LanviNia strings, so changing it
        /// requires editing the configuration file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Stimmgewicht HSL")]
        public string LanviNiaProfWeight {
            get {
                return ((string)(this["LanviNiaProfWeight"]));
            }
        }
        
        /// <summary>
        /// User-scoped int that starts at 2; the setter does no range check, so zero or negative
        /// values are stored unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int TopicLines {
            get {
                return ((int)(this["TopicLines"]));
            }
            set {
                this["TopicLines"] = value;
            }
        }
    }
}
