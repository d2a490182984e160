/*
 * Edits one ModificationReposVersion record stored as YAML in GenLauncherData.yaml, a relative
 * path resolved against the working directory. The constructor loads that file, or starts an empty
 * record with a default S3 host, and copies every field into the form's text boxes. The button
 * handler copies the boxes back into the shared static record and rewrites the file. Changing the
 * type in the combo box enables or disables the fields that only a Mod uses.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using YamlDotNet.Serialization;

namespace DataCreator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public const string FileName = @"GenLauncherData.yaml";
        /// <summary>
        /// Static so SaveModData can serialize it without a window instance; the constructor must
        /// run first to assign it.
        /// </summary>
        public static ModificationReposVersion dt;
        public MainWindow()
        {
            InitializeComponent();
            // The order of these items matters: the SelectedIndex values 0, 1 and 2 below assume
            // Mod, Addon, Patch in exactly this order.
            ComboBox.Items.Add(ModificationType.Mod);
            ComboBox.Items.Add(ModificationType.Addon);
            ComboBox.Items.Add(ModificationType.Patch);

            if (!File.Exists(FileName))
            {
                dt = CreateNewData();
                // Only a freshly created record gets this default host; a loaded file keeps
                // whatever host it stored.
                dt.S3HostLink = "storage.example:9000";
            }
            else
            {
                var deserializer = new DeserializerBuilder().Build();
                using (var inputStream = new FileStream(FileName, FileMode.OpenOrCreate))
                    dt = deserializer.Deserialize<ModificationReposVersion>(new StreamReader(inputStream));
            }


            // A type value outside the three enum members matches none of these checks and leaves
            // the combo box with no selection.
            if (dt.ModificationType == ModificationType.Mod)
                ComboBox.SelectedIndex = 0;
            if (dt.ModificationType == ModificationType.Addon)
                ComboBox.SelectedIndex = 1;
            if (dt.ModificationType == ModificationType.Patch)
                ComboBox.SelectedIndex = 2;

            Name.Text                = dt.Name;
            DependencyName.Text      = dt.DependenceName;
            UIImageLink.Text         = dt.UIImageSourceLink;
            Version.Text             = dt.Version;
            SimpleDownloadLink.Text  = dt.SimpleDownloadLink;
            ChangeLogNewsLink.Text   = dt.NewsLink;
            DiscordLink.Text         = dt.DiscordLink;
            ModdbLink.Text           = dt.ModDBLink;
            S3HostLink.Text          = dt.S3HostLink;
            BucketName.Text          = dt.S3BucketName;
            FolderName.Text          = dt.S3FolderName;
            PublicKey.Text           = dt.S3HostPublicKey;
            SecretKey.Text           = dt.S3HostSecretKey;
        }

        private ModificationReposVersion CreateNewData()
        {
            return new ModificationReposVersion();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            dt.Name                = Name.Text                ;
            dt.DependenceName      = DependencyName.Text      ;
            // Needs a selection: with none, SelectedItem is null and unboxing it to
            // ModificationType throws before anything is saved.
            dt.ModificationType    = (ModificationType)ComboBox.SelectedItem;
            dt.UIImageSourceLink   = UIImageLink.Text         ;
            dt.Version             = Version.Text             ;
            dt.SimpleDownloadLink  = SimpleDownloadLink.Text  ;
            dt.NewsLink            = ChangeLogNewsLink.Text   ;
            dt.DiscordLink         = DiscordLink.Text         ;
            dt.ModDBLink           = ModdbLink.Text           ;
            dt.S3HostLink          = S3HostLink.Text          ;
            dt.S3BucketName        = BucketName.Text          ;
            dt.S3FolderName        = FolderName.Text          ;
            dt.S3HostPublicKey     = PublicKey.Text           ;
            dt.S3HostSecretKey     = SecretKey.Text           ;
            SaveModData();
        }

        public static void SaveModData()
        {
            // The old file is removed first, so the file afterwards holds only the YAML of the
            // current record.
            if(File.Exists(FileName))
                File.Delete(FileName);

            var serializer = new Serializer();
            using (var writer = File.CreateText(FileName))
                serializer.Serialize(writer, dt);
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only Mod enables the image, Discord and ModDB fields; for Addon and Patch they are
            // disabled, but Button_Click still saves their text.
            if((ModificationType)ComboBox.SelectedItem == ModificationType.Mod)
            {
                UIImageLink.IsEnabled  = true;
                DiscordLink.IsEnabled  = true;
                ModdbLink.IsEnabled    = true;
            }
            else
            {
                UIImageLink.IsEnabled  = false;
                DiscordLink.IsEnabled  = false;
                ModdbLink.IsEnabled    = false;
            }
        }
    }
}
