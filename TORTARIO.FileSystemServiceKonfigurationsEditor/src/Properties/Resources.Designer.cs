namespace TORTARIO.FileSystemServiceKonfigurationsEditor.Properties {

    /// <summary>
    ///   The strings of Resources.resx that the editor reads.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TORTARIO.FileSystemServiceKonfigurationsEditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Win32_Service_Statement {
            get {
                return ResourceManager.GetString("Win32_Service_Statement");
            }
        }
    }
}
