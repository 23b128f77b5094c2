namespace Hoot.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Points the dataset's connection string at the current Database setting.
        /// </summary>
        public void SetConnectionString()
        {
            this["HootConnectionString"] = ConnectionStringBuilder.BuildMyConnectionString();
        }

        /// <summary>
        /// Mono writes a setting that was not changed as empty, so each one is set again before saving.
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        /// <summary>
        /// The user folder defaults to Hoot\ in the user's documents.
        /// </summary>
        protected override void OnSettingsLoaded(object sender, System.Configuration.SettingsLoadedEventArgs e)
        {
            base.OnSettingsLoaded(sender, e);
            if (string.IsNullOrEmpty(usrFolder))
                usrFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "\\Hoot\\";
        }
    }
}
