namespace onepay.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的图片
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("onepay.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap no
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("no"); }
        }

        internal static System.Drawing.Bitmap noh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("noh"); }
        }

        internal static System.Drawing.Bitmap pay
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pay"); }
        }

        internal static System.Drawing.Bitmap 未标题_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("未标题_2"); }
        }

        internal static System.Drawing.Bitmap _1448239589_341079
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_1448239589_341079"); }
        }
    }
}
