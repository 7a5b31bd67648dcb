namespace PrileTix.Properties {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen einzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrileTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Abstain {
            get {
                return ResourceManager.GetString("Abstain", resourceCulture);
            }
        }
        
        internal static string AllFactions {
            get {
                return ResourceManager.GetString("AllFactions", resourceCulture);
            }
        }
        
        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }
        
        internal static string BallotMode {
            get {
                return ResourceManager.GetString("BallotMode", resourceCulture);
            }
        }

        internal static string CannotVote {
            get {
                return ResourceManager.GetString("CannotVote", resourceCulture);
            }
        }
        
        internal static string CastedVotes {
            get {
                return ResourceManager.GetString("CastedVotes", resourceCulture);
            }
        }
        
        internal static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        internal static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        internal static string CustomerNotLicensed {
            get {
                return ResourceManager.GetString("CustomerNotLicensed", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DelegatesFiles {
            get {
                return ResourceManager.GetString("DelegatesFiles", resourceCulture);
            }
        }
        
        internal static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        internal static string Disconnecting {
            get {
                return ResourceManager.GetString("Disconnecting", resourceCulture);
            }
        }
        
        internal static string DistributionOfVotes {
            get {
                return ResourceManager.GetString("DistributionOfVotes", resourceCulture);
            }
        }
        
        internal static string DuplicatedKeypad {
            get {
                return ResourceManager.GetString("DuplicatedKeypad", resourceCulture);
            }
        }
        
        internal static string Faction {
            get {
                return ResourceManager.GetString("Faction", resourceCulture);
            }
        }
        
        internal static string ImageFiles {
            get {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }
        
        internal static string IndividualVotingBehavior {
            get {
                return ResourceManager.GetString("IndividualVotingBehavior", resourceCulture);
            }
        }
        
        internal static string InvalidKeypad {
            get {
                return ResourceManager.GetString("InvalidKeypad", resourceCulture);
            }
        }
        
        internal static string InvalidKeypadCount {
            get {
                return ResourceManager.GetString("InvalidKeypadCount", resourceCulture);
            }
        }
        
        internal static string InvalidKeypadMax {
            get {
                return ResourceManager.GetString("InvalidKeypadMax", resourceCulture);
            }
        }
        
        internal static string InvalidKeypadNumbers {
            get {
                return ResourceManager.GetString("InvalidKeypadNumbers", resourceCulture);
            }
        }
        
        internal static string InvalidKeypadRange {
            get {
                return ResourceManager.GetString("InvalidKeypadRange", resourceCulture);
            }
        }
        
        internal static string InvalidLicenseKey {
            get {
                return ResourceManager.GetString("InvalidLicenseKey", resourceCulture);
            }
        }
        
        internal static string LicenseExpired {
            get {
                return ResourceManager.GetString("LicenseExpired", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoBaseFound {
            get {
                return ResourceManager.GetString("NoBaseFound", resourceCulture);
            }
        }
        
        internal static string NoLicense {
            get {
                return ResourceManager.GetString("NoLicense", resourceCulture);
            }
        }
        
        internal static string NotVoted {
            get {
                return ResourceManager.GetString("NotVoted", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string OpenAgendaError {
            get {
                return ResourceManager.GetString("OpenAgendaError", resourceCulture);
            }
        }
        
        internal static string OpenDelegatesError {
            get {
                return ResourceManager.GetString("OpenDelegatesError", resourceCulture);
            }
        }
        
        internal static string OpenLogoError {
            get {
                return ResourceManager.GetString("OpenLogoError", resourceCulture);
            }
        }
        
        internal static string OpenVote {
            get {
                return ResourceManager.GetString("OpenVote", resourceCulture);
            }
        }
        
        internal static string Prompt {
            get {
                return ResourceManager.GetString("Prompt", resourceCulture);
            }
        }
        
        internal static string PromptExit {
            get {
                return ResourceManager.GetString("PromptExit", resourceCulture);
            }
        }
        
        internal static string PromptKeys {
            get {
                return ResourceManager.GetString("PromptKeys", resourceCulture);
            }
        }
        
        internal static string PromptSaveAgenda {
            get {
                return ResourceManager.GetString("PromptSaveAgenda", resourceCulture);
            }
        }
        
        internal static string PromptSaveDelegates {
            get {
                return ResourceManager.GetString("PromptSaveDelegates", resourceCulture);
            }
        }
        
        internal static string RegisteredDelegates {
            get {
                return ResourceManager.GetString("RegisteredDelegates", resourceCulture);
            }
        }
        
        internal static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        
        internal static string SaveAgendaError {
            get {
                return ResourceManager.GetString("SaveAgendaError", resourceCulture);
            }
        }
        
        internal static string SaveDelegatesError {
            get {
                return ResourceManager.GetString("SaveDelegatesError", resourceCulture);
            }
        }
        
        internal static string SaveResultError {
            get {
                return ResourceManager.GetString("SaveResultError", resourceCulture);
            }
        }
        
        internal static string SecretVote {
            get {
                return ResourceManager.GetString("SecretVote", resourceCulture);
            }
        }
        
        internal static string TextFiles {
            get {
                return ResourceManager.GetString("TextFiles", resourceCulture);
            }
        }
        
        internal static string TooManyDelegates {
            get {
                return ResourceManager.GetString("TooManyDelegates", resourceCulture);
            }
        }
        
        internal static string Topic {
            get {
                return ResourceManager.GetString("Topic", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string Vote {
            get {
                return ResourceManager.GetString("Vote", resourceCulture);
            }
        }
        
        internal static string VoteInvalid {
            get {
                return ResourceManager.GetString("VoteInvalid", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string YNA {
            get {
                return ResourceManager.GetString("YNA", resourceCulture);
            }
        }
    }
}
