/*
 * Drives the real folder picker by pressing its accept or cancel button from a timer, checking
 * that a picked folder comes back with a trailing backslash and a cancel yields null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Pitara.Tests
{
    public class UtilUITests
    {
        [Fact]
        public void LetUserPickAFolderReturnsThePickedFolderOrNullOnCancel()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                Assert.Equal(folder + "\\", PickPressing(folder, dialog => dialog.AcceptButton));
                Assert.Null(PickPressing(folder, dialog => dialog.CancelButton));
            }
            finally
            {
                Directory.Delete(folder);
            }
        }

        private static string PickPressing(string folder, Func<Form, IButtonControl> button)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    // The Windows Forms timer ticks on the message loop the modal dialog runs, so
                    // the click lands while LetUserPickAFolder is still waiting; the newest open
                    // form is taken as the dialog.
                    button(Application.OpenForms[Application.OpenForms.Count - 1]).PerformClick();
                };
                timer.Start();
                return UtilUI.LetUserPickAFolder(folder, "Pick a folder");
            }
        }
    }
}
