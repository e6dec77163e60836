/*
 * Each test opens a real dialog modally and does its input from a Shown handler. That handler runs
 * inside ShowDialog's modal loop, so the asserts after ShowDialog see the dialog's final
 * DialogResult and public fields. Every handler ends with closeIfStillOpen, which guarantees that
 * ShowDialog returns. KeyedChooser lets a test feed keystrokes to the chooser without a keyboard.
 */
using System.Windows.Forms;
using DirectInputTest;
using RaldeLor;
using Xunit;

namespace DalvoTec.Tests
{
    /// <summary>
    /// The dialogs shown for real under Xvfb, driven from their Shown event.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Subclass that exposes the chooser's protected ProcessCmdKey to the tests.
        /// </summary>
        class KeyedChooser : InputChooser
        {
            /// <summary>
            /// Passes keyData with a default Message and returns whether the chooser handled the
            /// key.
            /// </summary>
            public bool press(Keys keyData)
            {
                Message msg = new Message();
                return ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Ends the dialog with Abort when what the test did left it open, so a fault fails the
        /// test instead of hanging it.
        /// </summary>
        static void closeIfStillOpen(Form dialog)
        {
            // Only None is overwritten, so a result the test already set, such as OK or Cancel, is
            // kept. Setting DialogResult on a modal form closes it and makes ShowDialog return.
            if (dialog.DialogResult == DialogResult.None)
                dialog.DialogResult = DialogResult.Abort;
        }

        [Fact]
        public void saveNewConfigGivesTheTypedNameWithOK()
        {
            saveNewConfig dialog = new saveNewConfig();
            // The handler must be attached before ShowDialog, because ShowDialog blocks until the
            // dialog closes.
            dialog.Shown += (s, e) =>
            {
                dialog.Controls["tbProfileName"].Text = "Racing";
                ((Button)dialog.Controls["btOK"]).PerformClick();
                closeIfStillOpen(dialog);
            };

            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal("Racing", dialog.profileName);
        }

        [Fact]
        public void inputChooserRecordsAKeyWithItsModifierButNotAModifierAlone()
        {
            KeyedChooser chooser = new KeyedChooser();
            // Starts true so the assertion passes only if press really ran and returned false.
            bool modifierAloneTaken = true;
            chooser.Shown += (s, e) =>
            {
                // Shift alone arrives as the ShiftKey code with the Shift modifier flag.
                modifierAloneTaken = chooser.press(Keys.ShiftKey | Keys.Shift);
                chooser.press(Keys.F5 | Keys.Shift);
                closeIfStillOpen(chooser);
            };

            // OK here means the recorded F5 itself ended the dialog.
            Assert.Equal(DialogResult.OK, chooser.ShowDialog());
            Assert.False(modifierAloneTaken);
            Assert.True(chooser.useHotKey);
            Assert.False(chooser.useHotJoy);
            Assert.Equal(Keys.F5, chooser.keyPressed);
            Assert.Equal(Keys.Shift, chooser.keyModifier);
            Assert.Equal("Keyboard", chooser.deviceName);
        }

        [Fact]
        public void inputChooserCancelledChoosesNothing()
        {
            KeyedChooser chooser = new KeyedChooser();
            chooser.Shown += (s, e) =>
            {
                ((Button)chooser.Controls["btCancel"]).PerformClick();
                closeIfStillOpen(chooser);
            };

            Assert.Equal(DialogResult.Cancel, chooser.ShowDialog());
            Assert.False(chooser.useHotKey);
            Assert.False(chooser.useHotJoy);
        }

        [Fact]
        public void aboutBoxShownModelessClosesWithOK()
        {
            AboutBox1 box = new AboutBox1();
            // Show returns at once, so the click can follow directly without a Shown handler.
            box.Show();
            box.AcceptButton.PerformClick();

            Assert.False(box.Visible);
            box.Dispose();
        }
    }
}
