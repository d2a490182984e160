using System;
using System.Windows;
using YamlDotNet.Serialization;

namespace DataCreator
{
    /// <summary>
    /// Type of modification version info
    /// </summary>
    public enum ModificationType
    {
        /// <summary>
        /// The window's combo box maps these, in this order, to indexes 0-2.
        /// </summary>
        Mod   ,
        Addon ,
        Patch ,
    }
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
