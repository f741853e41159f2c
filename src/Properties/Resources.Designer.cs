namespace Beldevel.Lanteno.WifiConfig.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Properties/Resources.resx
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Beldevel.Lanteno.WifiConfig.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 串口文本编码
        /// </summary>
        internal static string Encoding
        {
            get { return ResourceManager.GetString("Encoding"); }
        }

        /// <summary>
        /// 串口读超时(毫秒)
        /// </summary>
        internal static string ReadTimeout
        {
            get { return ResourceManager.GetString("ReadTimeout"); }
        }

        /// <summary>
        /// 串口写超时(毫秒)
        /// </summary>
        internal static string WriteTimeout
        {
            get { return ResourceManager.GetString("WriteTimeout"); }
        }

        internal static global::System.Drawing.Bitmap m1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("m1"); }
        }

        internal static global::System.Drawing.Bitmap m2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("m2"); }
        }

        internal static global::System.Drawing.Bitmap m3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("m3"); }
        }

        internal static global::System.Drawing.Bitmap m4
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("m4"); }
        }

        internal static global::System.Drawing.Bitmap formbg
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("formbg"); }
        }
    }
}
