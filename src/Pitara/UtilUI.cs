using System.Windows.Forms;

namespace Pitara
{
    /// <summary>
    /// Contains commonly used UI related utility functions.
    /// </summary>
    static class UtilUI
    {
        /// <summary>
        /// Opens Windows Explorer so user can pick a folder.
        /// </summary>
        public static string LetUserPickAFolder(string selectFolder, string title)
        {            
            using (var f = new FolderBrowserDialog { SelectedPath = selectFolder, ShowNewFolderButton = true, Description = title })
            {
                f.SelectedPath = selectFolder;                
                if (f.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(f.SelectedPath))
                {
                    // Trailing backslashes are trimmed first so exactly one remains, e.g.
                    // "C:\Photos\\" and "C:\Photos" both become "C:\Photos\".
                    return f.SelectedPath.TrimEnd('\\') + "\\";
                }
            }
            // Null means the user cancelled or no usable path was chosen; callers must handle it.
            return null;
        }
    }
}
