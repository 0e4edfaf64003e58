using System.Windows;

// The default styles are in Themes/Generic.xaml; theme-specific resources come through the themed dictionaries (ThemeManager).
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
