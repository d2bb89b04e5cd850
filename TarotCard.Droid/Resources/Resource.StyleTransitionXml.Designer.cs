#pragma warning disable 1591

namespace TarotCard.Droid {
    
    
    /// <summary>
    ///  Contains all resources embedded within this assembly.
    ///</summary>
    public partial class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        private Resource() {
        }
        
        public partial class Style {
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public partial class Transition {
            
            // aapt resource value: 0x7f070000
            public const int navigation_transition = 2131165184;
            
            static Transition() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Transition() {
            }
        }
        
        public partial class Xml {
            
            // aapt resource value: 0x7f090000
            public const int xamarin_essentials_fileprovider_file_paths = 2131296256;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
