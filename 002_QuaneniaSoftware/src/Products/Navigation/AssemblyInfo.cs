namespace QuaneniaSoftware.Products.Navigation
{
    public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo
    {
        private static AssemblyInfo instance = default(AssemblyInfo);

        private AssemblyInfo() : base()
        {
        }

        public override System.Type[] Components
        {
            get
            {
                return new System.Type[]{typeof(QuaneniaSoftware.Windows.Controls.Navigation.Breadcrumb), typeof
                (QuaneniaSoftware.Windows.Controls.Navigation.ExplorerBar), typeof
                (QuaneniaSoftware.Windows.Controls.Navigation.NavigationBar)};
            }
        }

        public System.Windows.Controls.Image GetImage(ImageResource image)
        {
            int key = 12;
            return base.GetImage(string.Concat(image, global::Module.DecodeString("", key)));
        }

        public static AssemblyInfo Instance
        {
            get
            {
                if ((instance == null))
                    instance = new AssemblyInfo();
                return instance;
            }
        }

        public override System.Windows.Controls.Image LicenseFormProductLogo
        {
            get
            {
                return GetImage(ImageResource.LicenseFormProductLogo);
            }
        }

        public override AssemblyLicenseType LicenseType
        {
            get
            {
                return AssemblyLicenseType.QuaneniaSoftwareLicense;
            }
        }

        public override AssemblyPlatform Platform
        {
            get
            {
                return AssemblyPlatform.Wpf30;
            }
        }

        public sealed override string ProductCode
        {
            get
            {
                int key = 9;
                return global::Module.DecodeString("", key);
            }
        }

        public sealed override int ProductId
        {
            get
            {
                return 16;
            }
        }

        public override string[] RedistributableFiles
        {
            get
            {
                int key = 5;
                return new string[]{global::Module.DecodeString("", key), global::Module.DecodeString("", key)};
            }
        }
    }
}
