namespace DataCreator
{
    /// <summary>
    /// Version info of a modification, saved as YAML in MainWindow.FileName; the keys are the member names.
    /// </summary>
    public class ModificationReposVersion
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public ModificationType ModificationType { get; set; }
        public string DependenceName { get; set; }
        public string UIImageSourceLink { get; set; }
        public string SimpleDownloadLink { get; set; }
        public string NewsLink { get; set; }
        public string DiscordLink { get; set; }
        public string ModDBLink { get; set; }
        public string S3HostLink { get; set; }
        public string S3BucketName { get; set; }
        public string S3FolderName { get; set; }
        public string S3HostPublicKey { get; set; }
        public string S3HostSecretKey { get; set; }
    }
}
