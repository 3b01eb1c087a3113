namespace ValbeNex_ASCII_Bootloader.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the wizard's images.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ValbeNex_ASCII_Bootloader.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap usb_logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("usb_logo")));
            }
        }
        
        internal static System.Drawing.Bitmap folder_open {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_open")));
            }
        }
    }
}
