/*
 * Checks that contacts survive a restart through kontakty.txt. The test works in a fresh temporary
 * directory and restores the previous working directory in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace domofon2.Tests
    {
    public class Form1Tests
        {
        static Control Find(Form form, string name)
            {
            return form.Controls.Find(name, true)[0];
            }

        [Fact]
        public void Start_ListsTheContactsFileAndKeepsAddedContactsAcrossARestart()
            {
            string previous = Environment.CurrentDirectory;
            // A GUID-named directory starts empty, and the relative file name used by Form1
            // resolves here.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
                {
                // Loads as one contact, +48600100200 with action "open".
                File.WriteAllText("kontakty.txt", "1\n+48600100200\nopen\n");
                using (Form1 form = new Form1())
                    {
                    // Show raises Load, which reads the file.
                    form.Show();
                    Assert.Equal(new[] { "+48600100200  open" }, ((ListBox)Find(form, "listContacts")).Items.Cast<string>());
                    // The prefix keeps its default "+48", so the new contact becomes +48600100300.
                    Find(form, "textNumber").Text = "600100300";
                    Find(form, "textAction").Text = "call";
                    ((Button)Find(form, "buttonAddContact")).PerformClick();
                    // Close raises FormClosed, which saves both contacts before the second form
                    // loads them.
                    form.Close();
                    }
                using (Form1 form = new Form1())
                    {
                    form.Show();
                    Assert.Equal(new[] { "+48600100200  open", "+48600100300  call" }, ((ListBox)Find(form, "listContacts")).Items.Cast<string>());
                    form.Close();
                    }
                }
            finally
                {
                Environment.CurrentDirectory = previous;
                }
            }
        }
    }
