namespace DataManager.Properties {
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
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataManager.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string Add_Data_Files {
            get {
                return ResourceManager.GetString("Add_Data_Files", resourceCulture);
            }
        }
        
        internal static string All_Files {
            get {
                return ResourceManager.GetString("All_Files", resourceCulture);
            }
        }
        
        internal static string Ascii_File {
            get {
                return ResourceManager.GetString("Ascii_File", resourceCulture);
            }
        }
        
        internal static string Average_V_Graph {
            get {
                return ResourceManager.GetString("Average_V_Graph", resourceCulture);
            }
        }
        
        internal static string Axis_d_X {
            get {
                return ResourceManager.GetString("Axis_d_X", resourceCulture);
            }
        }
        
        internal static string Axis_d_Yx {
            get {
                return ResourceManager.GetString("Axis_d_Yx", resourceCulture);
            }
        }
        
        internal static string Base {
            get {
                return ResourceManager.GetString("Base", resourceCulture);
            }
        }
        
        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        internal static string Convert_To_Ascii_File {
            get {
                return ResourceManager.GetString("Convert_To_Ascii_File", resourceCulture);
            }
        }
        
        internal static string Convert_To_Excel_File {
            get {
                return ResourceManager.GetString("Convert_To_Excel_File", resourceCulture);
            }
        }
        
        internal static string Converting_ddd {
            get {
                return ResourceManager.GetString("Converting_ddd", resourceCulture);
            }
        }
        
        internal static string Copy_Graph_Image_To_Clipboard {
            get {
                return ResourceManager.GetString("Copy_Graph_Image_To_Clipboard", resourceCulture);
            }
        }
        
        internal static string Cursor_On_s_Off {
            get {
                return ResourceManager.GetString("Cursor_On_s_Off", resourceCulture);
            }
        }
        
        internal static string Data_Files {
            get {
                return ResourceManager.GetString("Data_Files", resourceCulture);
            }
        }
        
        internal static string done {
            get {
                return ResourceManager.GetString("done", resourceCulture);
            }
        }
        
        internal static string Failed_File_Open {
            get {
                return ResourceManager.GetString("Failed_File_Open", resourceCulture);
            }
        }
        
        internal static string Graph {
            get {
                return ResourceManager.GetString("Graph", resourceCulture);
            }
        }
        
        internal static string Graph_Axes_and_Data_Filter_Setting {
            get {
                return ResourceManager.GetString("Graph_Axes_and_Data_Filter_Setting", resourceCulture);
            }
        }
        
        internal static string Grid_On_s_Off {
            get {
                return ResourceManager.GetString("Grid_On_s_Off", resourceCulture);
            }
        }
        
        internal static string IDLE {
            get {
                return ResourceManager.GetString("IDLE", resourceCulture);
            }
        }
        
        internal static string Initialize_Graph_to_Original {
            get {
                return ResourceManager.GetString("Initialize_Graph_to_Original", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap istart {
            get {
                object obj = ResourceManager.GetObject("istart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap istart_gray {
            get {
                object obj = ResourceManager.GetObject("istart_gray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap istop {
            get {
                object obj = ResourceManager.GetObject("istop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap istop_gray {
            get {
                object obj = ResourceManager.GetObject("istop_gray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        internal static string Legend {
            get {
                return ResourceManager.GetString("Legend", resourceCulture);
            }
        }
        
        internal static string Legend_On_s_Off {
            get {
                return ResourceManager.GetString("Legend_On_s_Off", resourceCulture);
            }
        }
        
        internal static string Line_On_s_Off {
            get {
                return ResourceManager.GetString("Line_On_s_Off", resourceCulture);
            }
        }
        
        internal static string Loading_ddd {
            get {
                return ResourceManager.GetString("Loading_ddd", resourceCulture);
            }
        }
        
        internal static string Major_Grid {
            get {
                return ResourceManager.GetString("Major_Grid", resourceCulture);
            }
        }
        
        internal static string Minor_Grid {
            get {
                return ResourceManager.GetString("Minor_Grid", resourceCulture);
            }
        }
        
        internal static string Msg_ExceedsOpenFiles {
            get {
                return ResourceManager.GetString("Msg_ExceedsOpenFiles", resourceCulture);
            }
        }
        
        internal static string Msg_NoSchInfor {
            get {
                return ResourceManager.GetString("Msg_NoSchInfor", resourceCulture);
            }
        }
        
        internal static string Open_Data_Editor {
            get {
                return ResourceManager.GetString("Open_Data_Editor", resourceCulture);
            }
        }
        
        internal static string Open_Data_File {
            get {
                return ResourceManager.GetString("Open_Data_File", resourceCulture);
            }
        }
        
        internal static string Open_Schedule_Editor {
            get {
                return ResourceManager.GetString("Open_Schedule_Editor", resourceCulture);
            }
        }
        
        internal static string Pan_Mode {
            get {
                return ResourceManager.GetString("Pan_Mode", resourceCulture);
            }
        }
        
        internal static string Plot_Area {
            get {
                return ResourceManager.GetString("Plot_Area", resourceCulture);
            }
        }
        
        internal static string Point_On_s_Off {
            get {
                return ResourceManager.GetString("Point_On_s_Off", resourceCulture);
            }
        }
        
        internal static string Print_Graph {
            get {
                return ResourceManager.GetString("Print_Graph", resourceCulture);
            }
        }
        
        internal static string Q_vs_CycleN_Graph {
            get {
                return ResourceManager.GetString("Q_vs_CycleN_Graph", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string Redraw {
            get {
                return ResourceManager.GetString("Redraw", resourceCulture);
            }
        }
        
        internal static string Reload_Graph_From_File {
            get {
                return ResourceManager.GetString("Reload_Graph_From_File", resourceCulture);
            }
        }
        
        internal static string Result_File {
            get {
                return ResourceManager.GetString("Result_File", resourceCulture);
            }
        }
        
        internal static string Run_IVMAN {
            get {
                return ResourceManager.GetString("Run_IVMAN", resourceCulture);
            }
        }
        
        internal static string Run_IVMAN_Differential_Analysis {
            get {
                return ResourceManager.GetString("Run_IVMAN_Differential_Analysis", resourceCulture);
            }
        }
        
        internal static string Run_IVMAN_Photovoltaic_a_Cell_Analysis {
            get {
                return ResourceManager.GetString("Run_IVMAN_Photovoltaic_a_Cell_Analysis", resourceCulture);
            }
        }
        
        internal static string Run_IVMan_Tafel_Analysis {
            get {
                return ResourceManager.GetString("Run_IVMan_Tafel_Analysis", resourceCulture);
            }
        }
        
        internal static string Save_Ascii_File {
            get {
                return ResourceManager.GetString("Save_Ascii_File", resourceCulture);
            }
        }
        
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        internal static string Select_Current_Density {
            get {
                return ResourceManager.GetString("Select_Current_Density", resourceCulture);
            }
        }
        
        internal static string Select_Normal_Current {
            get {
                return ResourceManager.GetString("Select_Normal_Current", resourceCulture);
            }
        }
        
        internal static string Select_Specific_Current {
            get {
                return ResourceManager.GetString("Select_Specific_Current", resourceCulture);
            }
        }
        
        internal static string Source_Data_File {
            get {
                return ResourceManager.GetString("Source_Data_File", resourceCulture);
            }
        }
        
        internal static string Start_Convert {
            get {
                return ResourceManager.GetString("Start_Convert", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Stop_Convert {
            get {
                return ResourceManager.GetString("Stop_Convert", resourceCulture);
            }
        }
        
        internal static string Unload_Selected_File_on_Graph {
            get {
                return ResourceManager.GetString("Unload_Selected_File_on_Graph", resourceCulture);
            }
        }
        
        internal static string View_s_Hide_REST_Data {
            get {
                return ResourceManager.GetString("View_s_Hide_REST_Data", resourceCulture);
            }
        }
        
        internal static string Waiting_ddd {
            get {
                return ResourceManager.GetString("Waiting_ddd", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Yellow_Folder {
            get {
                object obj = ResourceManager.GetObject("Yellow_Folder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Zoom_Mode {
            get {
                return ResourceManager.GetString("Zoom_Mode", resourceCulture);
            }
        }
    }
}
