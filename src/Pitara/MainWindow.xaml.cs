/*
 * Keeps the tag list for a chosen photo folder: picking a folder clears the tags and enables the
 * tag buttons, the tag dialog's words are merged into or removed from the list, and the list box
 * shows only the tags that the typed keyword matches.
 */
using CommonProject.Src;
using Pitara.Services;
using PitaraLuceneSearch.UI;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Pitara
{
    /// <summary>
    /// Main window: picks the photo folder, keeps its tag list and opens the dialogs.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly OperatingSettings _operatingSettings;
        private readonly ILogger _logger;
        private string _photoFolder;
        private readonly ObservableCollection<string> _tags = new ObservableCollection<string>();
        private readonly KeywordFilterService _keywordFilterService = new KeywordFilterService();

        /// <summary>
        /// Initializes a new instance of the MainWindow class.
        /// </summary>
        /// <param name="operatingSettings">The operating settings instance.</param>
        /// <param name="logger">Logger instance for logging operations</param>
        public MainWindow(OperatingSettings operatingSettings, ILogger logger)
        {
            InitializeComponent();
            _operatingSettings = operatingSettings;
            _logger = logger;

            TagsListBox.ItemsSource = _tags;
            // The list box displays the collection's default view, so this predicate hides tags
            // without removing them; with no keyword set it keeps every tag.
            CollectionViewSource.GetDefaultView(_tags).Filter = _keywordFilterService.Filter;
        }

        private void FolderButton_Click(object sender, RoutedEventArgs e)
        {
            string folder = UtilUI.LetUserPickAFolder(_photoFolder, "Pick the photo folder");
            if (folder == null)
            {
                return;
            }

            _photoFolder = folder;
            Title = $"Pitara - {folder}";
            // The tags were those of the previous folder's photos
            _tags.Clear();
            AddTagsButton.IsEnabled = true;
            RemoveTagsButton.IsEnabled = true;
        }

        private void AddTagsButton_Click(object sender, RoutedEventArgs e)
        {
            ManageTags(true);
        }

        private void RemoveTagsButton_Click(object sender, RoutedEventArgs e)
        {
            ManageTags(false);
        }

        private void ManageTags(bool isAddMode)
        {
            // The dialog receives the current tags joined by spaces and the number of files
            // directly inside the folder, not in its subfolders.
            var tagWindow = new TagManagementWindow(string.Join(" ", _tags), Directory.GetFiles(_photoFolder).Length, _logger, isAddMode) { Owner = this };
            // Both false and null from ShowDialog discard the dialog's input.
            if (tagWindow.ShowDialog() != true)
            {
                return;
            }

            // Split the way the dialog does
            foreach (string tag in tagWindow.InputTags.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Removing an absent tag does nothing, and adding skips tags already listed, so
                // input such as "sea, sea;sky" adds sea and sky once each.
                if (!isAddMode)
                {
                    _tags.Remove(tag);
                }
                else if (!_tags.Contains(tag))
                {
                    _tags.Add(tag);
                }
            }
        }

        private void KeywordTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _keywordFilterService.SetFilter(KeywordTextBox.Text);
            // Changing the filter text alone does not re-run the predicate; Refresh makes the view
            // apply it again.
            CollectionViewSource.GetDefaultView(_tags).Refresh();
        }

        private void OptionsButton_Click(object sender, RoutedEventArgs e)
        {
            var optionsWindow = new OptionsWindow(_operatingSettings) { Owner = this };
            optionsWindow.ShowDialog();
            if (optionsWindow.OptionsChanged)
            {
                // The task is discarded so the handler does not wait on the file write; AsyncLog
                // writes nothing while debug logging is off.
                _ = _logger.SendDebugLogAsync($"Options changed: {string.Join(", ", optionsWindow.ChangeDetails)}");
            }
        }
    }
}
