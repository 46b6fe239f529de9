namespace Dalsavik.Windows.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UILocals {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UILocals() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsavik.Windows.Resources.UILocals", typeof(UILocals).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AcceptInvitationContent {
            get {
                return ResourceManager.GetString("AcceptInvitationContent", resourceCulture);
            }
        }
        
        internal static string AcceptInvitationTitle {
            get {
                return ResourceManager.GetString("AcceptInvitationTitle", resourceCulture);
            }
        }
        
        internal static string AudioEvent_NoInputDevice {
            get {
                return ResourceManager.GetString("AudioEvent_NoInputDevice", resourceCulture);
            }
        }
        
        internal static string ConferenceActivitiyTitle {
            get {
                return ResourceManager.GetString("ConferenceActivitiyTitle", resourceCulture);
            }
        }
        
        internal static string DeleteContactContent {
            get {
                return ResourceManager.GetString("DeleteContactContent", resourceCulture);
            }
        }
        
        internal static string DeleteContactTitle {
            get {
                return ResourceManager.GetString("DeleteContactTitle", resourceCulture);
            }
        }
        
        internal static string LearnHow {
            get {
                return ResourceManager.GetString("LearnHow", resourceCulture);
            }
        }
        
        internal static string LoginBtn {
            get {
                return ResourceManager.GetString("LoginBtn", resourceCulture);
            }
        }
        
        internal static string LoginLabel {
            get {
                return ResourceManager.GetString("LoginLabel", resourceCulture);
            }
        }
        
        internal static string LoginTitle {
            get {
                return ResourceManager.GetString("LoginTitle", resourceCulture);
            }
        }
        
        internal static string LostPassword {
            get {
                return ResourceManager.GetString("LostPassword", resourceCulture);
            }
        }
        
        internal static string NotMemberLabel {
            get {
                return ResourceManager.GetString("NotMemberLabel", resourceCulture);
            }
        }
        
        internal static string PasswordLabel {
            get {
                return ResourceManager.GetString("PasswordLabel", resourceCulture);
            }
        }
        
        internal static string ReciveInvitationContent {
            get {
                return ResourceManager.GetString("ReciveInvitationContent", resourceCulture);
            }
        }
        
        internal static string ReciveInvitationTitle {
            get {
                return ResourceManager.GetString("ReciveInvitationTitle", resourceCulture);
            }
        }
        
        internal static string RejoinBtn {
            get {
                return ResourceManager.GetString("RejoinBtn", resourceCulture);
            }
        }
        
        internal static string SignUpBtn {
            get {
                return ResourceManager.GetString("SignUpBtn", resourceCulture);
            }
        }
        
        internal static string SuggestedContactContent {
            get {
                return ResourceManager.GetString("SuggestedContactContent", resourceCulture);
            }
        }
        
        internal static string SuggestedContactTitle {
            get {
                return ResourceManager.GetString("SuggestedContactTitle", resourceCulture);
            }
        }
        
        internal static string WhipserEndedContent {
            get {
                return ResourceManager.GetString("WhipserEndedContent", resourceCulture);
            }
        }
        
        internal static string WhipserEndedTitle {
            get {
                return ResourceManager.GetString("WhipserEndedTitle", resourceCulture);
            }
        }
    }
}
