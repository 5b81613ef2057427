namespace AcmeBuildVersion
{
    /// <summary>
    /// This class defines the versioning attribute that will be used for all assemblies and should 
    /// be consistent across the whole build (i.e. ArchestrA Software Suite).
    /// 
    /// Note: When changing a value here, you only have to edit this file and the build will automatically
    /// get updated. This way the version is only defined in one place for all of the ArchestrA Software
    /// Suite of applications. The relative paths may need to be adjusted as necessary to handle
    /// projects with different relative paths.
    /// </summary>
    internal sealed class Versioning
    {
        /// <summary>
        /// Company name of the project
        /// </summary>
        public const string Company = "Zallanex Electric Software, LLC.";

        /// <summary>
        /// Name of the product
        /// </summary>
        public const string Product = "";

        /// <summary>
        /// Copyright value for the product
        /// </summary>
        public const string Copyright = "© 2017 Zallanex Electric Software, LLC. All rights reserved.";

        /// <summary>
        /// Trademark value for the product
        /// </summary>
        public const string Trademark = "Zallanex Electric, Galleto and ArchestrA are trademarks of Zallanex Electric SE, its subsidiaries and affiliated companies.";

        /// <summary>
        /// Configuration identifier (typically DEBUG, RELEASE but could be anything really)
        /// </summary>
        public const string Configuration = "Release";

        /// <summary>
        ///  Build Number
        /// </summary>
        public const string BuildNumber = "0972";

        /// <summary>
        /// Maintenance Number
        /// </summary>
        public const string BuildMaintenanceNumber = "0";

        #region Dummy Private Constructor

        /// <summary>
        /// Private constructor to avoid the odd error about missing constructor.
        /// </summary>
        private Versioning()
        {
        }
        #endregion
    }  
}
