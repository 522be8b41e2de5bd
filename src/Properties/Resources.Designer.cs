namespace DorsaNex.Properties
{
    /// <summary>Texts of Resources.resx.</summary>
    internal static class Resources
    {
        static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("DorsaNex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string SVAT_APRESLIQMISSING { get { return ResourceManager.GetString("SVAT_APRESLIQMISSING", Culture); } }
        internal static string GRID_SVAT_DiagnosticTitle { get { return ResourceManager.GetString("GRID_SVAT_DiagnosticTitle", Culture); } }
        internal static string RES_ExercicioCBL { get { return ResourceManager.GetString("RES_ExercicioCBL", Culture); } }
    }
}
