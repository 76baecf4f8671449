namespace DriverCore.Resources2 {
    using System.Collections.Generic;
    using System.Drawing;
    
    
    internal class ImageResources {
        
        public static string ParentProcessPath = "";
        
        public static bool IsRunningFrom7z;
        
        public static Bitmap LogoImage;
        
        public static Bitmap ButtonImage;
        
        public static Bitmap IconImage;
        
        public static Bitmap BannerImage;
        
        public static Dictionary<string, Bitmap> ImageByName = new Dictionary<string, Bitmap>();
        
        public static Bitmap ArrowImage;
        
        public static Bitmap CloseImage;
        
        public static Bitmap MinimizeImage;
        
        public static Bitmap MaximizeImage;
        
        public static Bitmap CheckImage;
        
        public static Bitmap WarningImage;
        
        public static Bitmap ExtraImage;
        
        public static Bitmap InfoImage;
        
        public static Bitmap SearchImage;
        
        public static Bitmap RefreshImage;
        
        public static Bitmap HelpImage;
        
        public static global::DriverCore.TestSetting Setting = new global::DriverCore.TestSetting();
        
        public ImageResources() {
        }
    }
}
