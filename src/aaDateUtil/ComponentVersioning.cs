namespace AcmeBuildVersion
{
    /// <summary>
    ///  Component Versioning
    /// </summary>
    internal sealed class ComponentVersioning
    {
        /// <summary>
        ///  Component Dependent Versioning
        /// </summary>
        public const string ComponentVersion                    = "0011";

        /// <summary>
        /// Maintenance Number as revision
        /// </summary>
        public const string ComponentMaintenanceVersion         = "0000";

        /// <summary>
        /// Component name
        /// </summary>
        public const string ComponentName                       = "aaDateUtil";

        #region Dummy Private Constructor

        /// <summary>
        /// Create a new instance of the <see cref="ComponentVersioning"/> class.
        /// </summary>
        private ComponentVersioning()
        {
        }

        #endregion
    }  
}
