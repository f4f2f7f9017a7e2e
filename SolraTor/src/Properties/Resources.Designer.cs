namespace SolraTor.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolraTor.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string About_SolraTor {
            get {
                return ResourceManager.GetString("About_SolraTor", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string Close_All_Windows {
            get {
                return ResourceManager.GetString("Close_All_Windows", resourceCulture);
            }
        }
        
        internal static string Cycle_Graph {
            get {
                return ResourceManager.GetString("Cycle_Graph", resourceCulture);
            }
        }
        
        internal static string Data_Editor {
            get {
                return ResourceManager.GetString("Data_Editor", resourceCulture);
            }
        }
        
        internal static string EIS_Graph {
            get {
                return ResourceManager.GetString("EIS_Graph", resourceCulture);
            }
        }
        
        internal static string Export_Data_Files {
            get {
                return ResourceManager.GetString("Export_Data_Files", resourceCulture);
            }
        }
        
        internal static string General_Graph {
            get {
                return ResourceManager.GetString("General_Graph", resourceCulture);
            }
        }
        
        internal static string Graph_Properties {
            get {
                return ResourceManager.GetString("Graph_Properties", resourceCulture);
            }
        }
        
        internal static string Import_Data_Files {
            get {
                return ResourceManager.GetString("Import_Data_Files", resourceCulture);
            }
        }
        
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        internal static string MsgInvalidSchFile {
            get {
                return ResourceManager.GetString("MsgInvalidSchFile", resourceCulture);
            }
        }
        
        internal static string MsgNoManualFile {
            get {
                return ResourceManager.GetString("MsgNoManualFile", resourceCulture);
            }
        }
        
        internal static string Multi_WE_Data_Convert {
            get {
                return ResourceManager.GetString("Multi_WE_Data_Convert", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pd1 {
            get {
                object obj = ResourceManager.GetObject("pd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recover {
            get {
                object obj = ResourceManager.GetObject("recover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Resampling_Data_File {
            get {
                return ResourceManager.GetString("Resampling_Data_File", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
