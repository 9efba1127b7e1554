/*
 * Exposes the strings, one icon and the bitmaps of the embedded resource set named
 * "snw1.Properties.Resources" as static read-only properties. Every getter goes through the
 * ResourceManager property, which builds one manager on first use and caches it in resourceMan.
 * Each lookup passes resourceCulture, so setting Culture changes which localized entry later reads
 * return. String properties call GetString, and image properties call GetObject and cast the
 * result to Icon or Bitmap, each using a resource name equal to the property name.
 */
namespace snw1.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        /// <summary>
        /// Cached manager; it is null until the ResourceManager getter first runs and is then
        /// reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup; while it is null, the manager uses the current thread's
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only on first access; no lock is taken, so concurrent first
                // calls may each build one before one of them is stored.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Resources are looked up under the base name "snw1.Properties.Resources" in
                    // the assembly that contains this class; for other cultures, satellite
                    // assemblies are tried first, falling back to the neutral resources.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("snw1.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null unless a culture has been set.
                return resourceCulture;
            }
            set {
                // Affects every lookup made after this point, for all properties; values already
                // returned are not updated.
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Icon AppIcon1 {
            get {
                // GetObject returns null when no entry has this name, and the cast then yields
                // null; an entry of another type makes the cast throw InvalidCastException.
                object obj = ResourceManager.GetObject("AppIcon1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// CAUTION_ entries are returned as stored; any placeholders inside them are not filled
        /// here.
        /// </summary>
        public static string CAUTION_Firmware_Version {
            get {
                // GetString returns null when the entry is missing for the culture and its
                // fallbacks; it throws InvalidOperationException if the entry is not a string.
                return ResourceManager.GetString("CAUTION_Firmware_Version", resourceCulture);
            }
        }
        
        public static string CAUTION_model_error {
            get {
                return ResourceManager.GetString("CAUTION_model_error", resourceCulture);
            }
        }
        
        public static string COM_Auto {
            get {
                return ResourceManager.GetString("COM_Auto", resourceCulture);
            }
        }
        
        public static string COM_Search {
            get {
                return ResourceManager.GetString("COM_Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other ERR_ entries, this returns text only and performs no check of its own.
        /// </summary>
        public static string ERR_COM_NotFound {
            get {
                return ResourceManager.GetString("ERR_COM_NotFound", resourceCulture);
            }
        }
        
        public static string ERR_CONN_DEVICE {
            get {
                return ResourceManager.GetString("ERR_CONN_DEVICE", resourceCulture);
            }
        }
        
        public static string ERR_Create_LogData {
            get {
                return ResourceManager.GetString("ERR_Create_LogData", resourceCulture);
            }
        }
        
        public static string ERR_Data {
            get {
                return ResourceManager.GetString("ERR_Data", resourceCulture);
            }
        }
        
        public static string ERR_Data_Progress {
            get {
                return ResourceManager.GetString("ERR_Data_Progress", resourceCulture);
            }
        }
        
        public static string ERR_Decrypt {
            get {
                return ResourceManager.GetString("ERR_Decrypt", resourceCulture);
            }
        }
        
        public static string ERR_Decrypt_Progress {
            get {
                return ResourceManager.GetString("ERR_Decrypt_Progress", resourceCulture);
            }
        }
        
        public static string ERR_Faild_Over_Progress {
            get {
                return ResourceManager.GetString("ERR_Faild_Over_Progress", resourceCulture);
            }
        }
        
        public static string ERR_Failed_Access {
            get {
                return ResourceManager.GetString("ERR_Failed_Access", resourceCulture);
            }
        }
        
        public static string ERR_Failed_Over {
            get {
                return ResourceManager.GetString("ERR_Failed_Over", resourceCulture);
            }
        }
        
        public static string ERR_Firmware_Convert {
            get {
                return ResourceManager.GetString("ERR_Firmware_Convert", resourceCulture);
            }
        }
        
        public static string ERR_Firmware_Read {
            get {
                return ResourceManager.GetString("ERR_Firmware_Read", resourceCulture);
            }
        }
        
        public static string ERR_Firmware_Write {
            get {
                return ResourceManager.GetString("ERR_Firmware_Write", resourceCulture);
            }
        }
        
        public static string ERR_Firmware_Wrong {
            get {
                return ResourceManager.GetString("ERR_Firmware_Wrong", resourceCulture);
            }
        }
        
        public static string ERR_Initialize {
            get {
                return ResourceManager.GetString("ERR_Initialize", resourceCulture);
            }
        }
        
        public static string ERR_Log_Empty {
            get {
                return ResourceManager.GetString("ERR_Log_Empty", resourceCulture);
            }
        }
        
        public static string ERR_Request {
            get {
                return ResourceManager.GetString("ERR_Request", resourceCulture);
            }
        }
        
        public static string ERR_Server_Connect {
            get {
                return ResourceManager.GetString("ERR_Server_Connect", resourceCulture);
            }
        }
        
        public static string ERR_Server_Connect_Progress {
            get {
                return ResourceManager.GetString("ERR_Server_Connect_Progress", resourceCulture);
            }
        }
        
        public static string ERR_Tool_Version {
            get {
                return ResourceManager.GetString("ERR_Tool_Version", resourceCulture);
            }
        }
        
        public static string ERR_While_Writing {
            get {
                return ResourceManager.GetString("ERR_While_Writing", resourceCulture);
            }
        }
        
        /// <summary>
        /// Form_Title_ entries are looked up like any other string; a null result means the entry
        /// is absent for every culture tried.
        /// </summary>
        public static string Form_Title_Update_GCData {
            get {
                return ResourceManager.GetString("Form_Title_Update_GCData", resourceCulture);
            }
        }
        
        public static string Form_Title_Update_SystemData {
            get {
                return ResourceManager.GetString("Form_Title_Update_SystemData", resourceCulture);
            }
        }
        
        public static string Form1_MessageBox {
            get {
                return ResourceManager.GetString("Form1_MessageBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each bitmap property calls GetObject again on every read; this class keeps no copy of
        /// the images.
        /// </summary>
        public static System.Drawing.Bitmap img_connect0 {
            get {
                object obj = ResourceManager.GetObject("img_connect0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_connect1 {
            get {
                object obj = ResourceManager.GetObject("img_connect1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_firm0 {
            get {
                object obj = ResourceManager.GetObject("img_firm0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_firm1 {
            get {
                object obj = ResourceManager.GetObject("img_firm1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_firm2 {
            get {
                object obj = ResourceManager.GetObject("img_firm2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_firm3 {
            get {
                object obj = ResourceManager.GetObject("img_firm3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_firm4 {
            get {
                object obj = ResourceManager.GetObject("img_firm4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_flash0 {
            get {
                object obj = ResourceManager.GetObject("img_flash0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap img_flash1 {
            get {
                object obj = ResourceManager.GetObject("img_flash1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The lookup key is the literal string, so the resource entry must carry this exact
        /// spelling; a mismatch returns null.
        /// </summary>
        public static string NOTICE_Braek {
            get {
                return ResourceManager.GetString("NOTICE_Braek", resourceCulture);
            }
        }
        
        public static string NOTICE_Failed_File {
            get {
                return ResourceManager.GetString("NOTICE_Failed_File", resourceCulture);
            }
        }
        
        /// <summary>
        /// The file-type filter strings are returned unchanged; any filter syntax they carry comes
        /// from the resource entry itself.
        /// </summary>
        public static string NOTICE_FileType_Filter_AllFile {
            get {
                return ResourceManager.GetString("NOTICE_FileType_Filter_AllFile", resourceCulture);
            }
        }
        
        public static string NOTICE_FileType_Filter_SCOLog {
            get {
                return ResourceManager.GetString("NOTICE_FileType_Filter_SCOLog", resourceCulture);
            }
        }
        
        public static string NOTICE_Firmware_Download_Complete {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Download_Complete", resourceCulture);
            }
        }
        
        public static string NOTICE_Firmware_Download_Start {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Download_Start", resourceCulture);
            }
        }
        
        public static string NOTICE_Firmware_Update_Complete {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Update_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        /// NOTICE_Firmware_Version_1 and NOTICE_Firmware_Version_2 are separate entries returned as
        /// stored; no joining or formatting happens here.
        /// </summary>
        public static string NOTICE_Firmware_Version_1 {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Version_1", resourceCulture);
            }
        }
        
        public static string NOTICE_Firmware_Version_2 {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Version_2", resourceCulture);
            }
        }
        
        public static string NOTICE_Firmware_Version_OK {
            get {
                return ResourceManager.GetString("NOTICE_Firmware_Version_OK", resourceCulture);
            }
        }
        
        public static string NOTICE_GCData_Download_Complete {
            get {
                return ResourceManager.GetString("NOTICE_GCData_Download_Complete", resourceCulture);
            }
        }
        
        public static string NOTICE_GCData_Download_Start {
            get {
                return ResourceManager.GetString("NOTICE_GCData_Download_Start", resourceCulture);
            }
        }
        
        public static string NOTICE_Preparation {
            get {
                return ResourceManager.GetString("NOTICE_Preparation", resourceCulture);
            }
        }
        
        public static string NOTICE_Retry_Update {
            get {
                return ResourceManager.GetString("NOTICE_Retry_Update", resourceCulture);
            }
        }
        
        public static string NOTICE_Select_Save_Filename {
            get {
                return ResourceManager.GetString("NOTICE_Select_Save_Filename", resourceCulture);
            }
        }
        
        public static string NOTICE_SystemData_Download_Complete {
            get {
                return ResourceManager.GetString("NOTICE_SystemData_Download_Complete", resourceCulture);
            }
        }
        
        public static string NOTICE_SystemData_Download_Start {
            get {
                return ResourceManager.GetString("NOTICE_SystemData_Download_Start", resourceCulture);
            }
        }
        
        public static string NOTICE_Wait_Braek {
            get {
                return ResourceManager.GetString("NOTICE_Wait_Braek", resourceCulture);
            }
        }
        
        public static string NOTICE_Writing {
            get {
                return ResourceManager.GetString("NOTICE_Writing", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each prg_ image has an _e twin; both are separate entries fetched by their own names,
        /// and nothing here picks one over the other.
        /// </summary>
        public static System.Drawing.Bitmap prg_firm1 {
            get {
                object obj = ResourceManager.GetObject("prg_firm1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm1_e {
            get {
                object obj = ResourceManager.GetObject("prg_firm1_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm2 {
            get {
                object obj = ResourceManager.GetObject("prg_firm2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm2_e {
            get {
                object obj = ResourceManager.GetObject("prg_firm2_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm3 {
            get {
                object obj = ResourceManager.GetObject("prg_firm3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm3_e {
            get {
                object obj = ResourceManager.GetObject("prg_firm3_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm4 {
            get {
                object obj = ResourceManager.GetObject("prg_firm4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_firm4_e {
            get {
                object obj = ResourceManager.GetObject("prg_firm4_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash1 {
            get {
                object obj = ResourceManager.GetObject("prg_flash1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash1_e {
            get {
                object obj = ResourceManager.GetObject("prg_flash1_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash2 {
            get {
                object obj = ResourceManager.GetObject("prg_flash2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash2_e {
            get {
                object obj = ResourceManager.GetObject("prg_flash2_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash3 {
            get {
                object obj = ResourceManager.GetObject("prg_flash3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash3_e {
            get {
                object obj = ResourceManager.GetObject("prg_flash3_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash4 {
            get {
                object obj = ResourceManager.GetObject("prg_flash4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash4_e {
            get {
                object obj = ResourceManager.GetObject("prg_flash4_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash5 {
            get {
                object obj = ResourceManager.GetObject("prg_flash5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_flash5_e {
            get {
                object obj = ResourceManager.GetObject("prg_flash5_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log1 {
            get {
                object obj = ResourceManager.GetObject("prg_log1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log1_e {
            get {
                object obj = ResourceManager.GetObject("prg_log1_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log2 {
            get {
                object obj = ResourceManager.GetObject("prg_log2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log2_e {
            get {
                object obj = ResourceManager.GetObject("prg_log2_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log3 {
            get {
                object obj = ResourceManager.GetObject("prg_log3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap prg_log3_e {
            get {
                object obj = ResourceManager.GetObject("prg_log3_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap progw {
            get {
                object obj = ResourceManager.GetObject("progw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Str_auto and COM_Auto are distinct entries despite their similar names; each reads only
        /// its own key.
        /// </summary>
        public static string Str_auto {
            get {
                return ResourceManager.GetString("Str_auto", resourceCulture);
            }
        }
        
        /// <summary>
        /// The usb_ images come in plain and _e pairs like the prg_ images; a missing entry returns
        /// null rather than throwing.
        /// </summary>
        public static System.Drawing.Bitmap usb_conn {
            get {
                object obj = ResourceManager.GetObject("usb_conn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap usb_conn_e {
            get {
                object obj = ResourceManager.GetObject("usb_conn_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap usb_discon {
            get {
                object obj = ResourceManager.GetObject("usb_discon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap usb_discon_e {
            get {
                object obj = ResourceManager.GetObject("usb_discon_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap usb_f_conn {
            get {
                object obj = ResourceManager.GetObject("usb_f_conn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap usb_f_conn_e {
            get {
                object obj = ResourceManager.GetObject("usb_f_conn_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// As with every image getter, the cast assumes the stored entry is a Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap w1fw_logo {
            get {
                object obj = ResourceManager.GetObject("w1fw_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
