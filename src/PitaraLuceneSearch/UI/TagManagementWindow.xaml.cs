using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using CommonProject.Src;

namespace PitaraLuceneSearch.UI
{
    /// <summary>
    /// Interaction logic for TagManagementWindow.xaml
    /// </summary>
    public partial class TagManagementWindow : Window
    {
        /// <summary>
        /// Static, so each new window replaces the logger that every open instance of this dialog
        /// logs through.
        /// </summary>
        private static ILogger _logger;
        private int _selectedFileCount;

        /// <summary>
        /// Gets the user's input tags
        /// </summary>
        public string InputTags { get; private set; }

        /// <summary>
        /// Gets whether this is add mode (true) or remove mode (false)
        /// </summary>
        public bool IsAddMode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the TagManagementWindow class
        /// </summary>
        /// <param name="existingTags">Current existing tags on files</param>
        /// <param name="selectedFileCount">Number of selected files</param>
        /// <param name="logger">Logger instance for logging operations</param>
        /// <param name="isAddMode">True for add tags mode, false for remove tags mode</param>
        public TagManagementWindow(string existingTags, int selectedFileCount, ILogger logger, bool isAddMode = true)
        {
            InitializeComponent();

            _logger = logger;
            IsAddMode = isAddMode;
            _selectedFileCount = selectedFileCount;

            // Display existing tags
            ExistingTagsTextBox.Text = string.IsNullOrWhiteSpace(existingTags)
                ? "(No existing tags)"
                : existingTags;

            // Configure UI based on mode
            if (isAddMode)
            {
                Title = $"Add Tags to {selectedFileCount} Photo(s)";
                ActionButton.Content = "Add Tags";
                InputLabel.Text = "Enter tags to add (space, comma, or semicolon separated):";
                InfoTextBlock.Text = $"Tags will be added to {selectedFileCount} selected photo(s). Press Enter to add.";
            }
            else
            {
                Title = $"Remove Tags from {selectedFileCount} Photo(s)";
                ActionButton.Content = "Remove Tags";
                InputLabel.Text = "Enter tags to remove (space, comma, or semicolon separated):";
                InfoTextBlock.Text = $"Tags will be removed from {selectedFileCount} selected photo(s). Press Enter to remove.";

                // Gray out existing tags in remove mode
                ExistingTagsTextBox.Foreground = System.Windows.Media.Brushes.Gray;
            }

            // Focus on input textbox when window loads
            Loaded += (s, e) => InputTagsTextBox.Focus();
        }

        /// <summary>
        /// Handles text changes in the input textbox
        /// </summary>
        private void InputTagsTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Enable/disable action button based on whether text is entered
            ActionButton.IsEnabled = !string.IsNullOrWhiteSpace(InputTagsTextBox.Text);
        }

        /// <summary>
        /// Handles Enter key press in the input textbox
        /// </summary>
        private void InputTagsTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Add/Remove on Enter key press
            if (e.Key == Key.Return && !string.IsNullOrWhiteSpace(InputTagsTextBox.Text))
            {
                // Marked handled so Enter is not routed any further once it has confirmed the
                // dialog.
                e.Handled = true;
                // Calling the handler directly skips the button's IsEnabled state, so the
                // whitespace check in this condition repeats the rule from TextChanged.
                ActionButton_Click(ActionButton, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Handles the add/remove button click event
        /// </summary>
        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            // Get input tags
            InputTags = InputTagsTextBox.Text.Trim();

            // Still checked here because Enter and the button both lead to this handler.
            if (string.IsNullOrWhiteSpace(InputTags))
            {
                _ = MessageBox.Show("Please enter at least one tag.", "No Tags Entered",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Runs of separators yield no empty tags, and Distinct compares case-sensitively: "a,
            // b;a" gives ["a", "b"], while "Cat cat" keeps both.
            var tags = InputTags.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                               .Distinct()
                               .ToList();
            // Input made only of separators, such as ",;,", passes the whitespace check above but
            // leaves no tags.
            if (tags.Count == 0)
            {
                _ = MessageBox.Show("Please enter valid tags.", "Invalid Tags",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The window must be opened with ShowDialog, because setting DialogResult below throws
            // on a modeless window.
            string operation = IsAddMode ? "add" : "remove";
            // The log call is not awaited, so the dialog closes whether or not logging succeeds.
            _ = _logger.SendDebugLogAsync($"User wants to {operation} tags: {string.Join(", ", tags)} to {_selectedFileCount} file(s)");

            // Set dialog result to true to indicate success
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Handles the cancel button click event
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Set dialog result to false to indicate cancellation
            DialogResult = false;
            Close();
        }
    }
}
