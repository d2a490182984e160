/*
 * Writes a fully filled modification record to a temporary file as YAML and reads it back with a
 * default-built deserializer, checking that every member survives the round trip and removing the
 * file afterwards.
 */
using System.IO;
using Xunit;
using YamlDotNet.Serialization;

namespace DataCreator.Tests
{
    public class DataFileTests
    {
        /// <summary>
        /// Writes the data file as MainWindow.SaveModData does and reads it back as the MainWindow
        /// constructor does.
        /// </summary>
        [Fact]
        public void SavedDataFileLoadsBackEveryMember()
        {
            // All strings are non-empty and distinct, so a member that is lost or swapped on the
            // way back would break the comparison.
            var saved = new ModificationReposVersion
            {
                Name               = "name",
                Version            = "1.2",
                ModificationType   = ModificationType.Addon,
                DependenceName     = "dependence",
                UIImageSourceLink  = "image",
                SimpleDownloadLink = "download",
                NewsLink           = "news",
                DiscordLink        = "discord",
                ModDBLink          = "moddb",
                S3HostLink         = "host:9000",
                S3BucketName       = "bucket",
                S3FolderName       = "folder",
                S3HostPublicKey    = "public",
                S3HostSecretKey    = "secret",
            };
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // The writer is disposed before reading so the YAML is flushed to disk.
                using (var writer = File.CreateText(path))
                    new Serializer().Serialize(writer, saved);

                ModificationReposVersion loaded;
                using (var reader = new StreamReader(path))
                    loaded = new DeserializerBuilder().Build().Deserialize<ModificationReposVersion>(reader);

                // Compares member by member, since the class does not override Equals.
                Assert.Equivalent(saved, loaded, strict: true);
            }
            finally
            {
                // Runs even when an assertion throws, so no temporary file is left behind.
                File.Delete(path);
            }
        }
    }
}
