/*
 * Drives the B2C window end to end. Each test seeds contacts.txt and appointments.txt in a fresh
 * temporary folder named by POCKETOUTLOOK_STORE, then starts the program's entry point on its own
 * thread. It acts on the window from a Windows Forms timer that ticks on that thread's message
 * loop, reaching private controls by reflection. RunProgram ends each run with menu Quit and
 * rethrows whatever failed on the UI thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace B2C.Tests
{
    // Each test starts the program through its entry point, with the Pocket Outlook store in a folder of its own.
    public class B2CTests : IDisposable
    {
        readonly string store = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public B2CTests()
        {
            Directory.CreateDirectory(store);
            // The variable is process-wide, which is why the assembly turns off parallel tests;
            // the stub store reads it again on each file access.
            Environment.SetEnvironmentVariable("POCKETOUTLOOK_STORE", store);
        }

        public void Dispose()
        {
            Directory.Delete(store, true);
        }

        static T Field<T>(Form form, string name)
        {
            // Reads a private instance field of the form by name; a misspelled name makes GetField
            // return null and the call throw.
            return (T)typeof(SmartDeviceProject1.B2C).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Runs Program.Main on a thread of its own; once the window is shown the steps run, then menu Quit
        // must end Application.Run.
        static void RunProgram(Action<SmartDeviceProject1.B2C> steps)
        {
            // Set on the UI thread and read here only after Join, so a failure in the steps or in
            // Main fails the test.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Stopped first, so the steps run once even if they open a modal box whose
                    // message loop would tick this timer again.
                    timer.Stop();
                    SmartDeviceProject1.B2C form = (SmartDeviceProject1.B2C)Application.OpenForms[0];
                    try
                    {
                        steps(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // Quit is clicked even after a failure; otherwise Application.Run would not
                    // return and the Join below would time out.
                    Field<MenuItem>(form, "mnuItmQuit").PerformClick();
                };
                timer.Start();
                try
                {
                    // Main is invoked with no arguments; an exception from it arrives wrapped in a
                    // TargetInvocationException.
                    typeof(SmartDeviceProject1.B2C).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            // A background thread cannot keep the test process alive if Quit never ends the loop.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(20)), "Quit did not end Application.Run");
            if (failure != null)
            {
                // Rethrows on the test thread with the original stack trace kept.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        // Clicks "Add Birthdays!" and returns the text of the message box it shows, closing that box.
        static string ClickAdd(SmartDeviceProject1.B2C form)
        {
            string message = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // PerformClick blocks while the message box is up, and this timer then ticks
                // inside the box's own message loop.
                timer.Tick += (s, e) =>
                {
                    // Any open form other than the main window is taken to be the message box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box != null)
                    {
                        timer.Stop();
                        message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        // Closing the box lets the click handler, and with it PerformClick,
                        // return; if no box appears, message stays null.
                        box.Close();
                    }
                };
                timer.Start();
                Field<Button>(form, "btnAdd").PerformClick();
            }
            return message;
        }

        string[] Appointments()
        {
            string path = Path.Combine(store, "appointments.txt");
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        [Fact]
        public void WindowOpensWithTheAboutTextFromTheResource()
        {
            RunProgram(form =>
            {
                Assert.Equal("B2C", form.Text);
                // The expected text comes from the form's own resources under the key
                // lblAbout.Text.
                string about = new ComponentResourceManager(typeof(SmartDeviceProject1.B2C)).GetString("lblAbout.Text");
                Assert.False(string.IsNullOrEmpty(about));
                Assert.Equal(about, Field<Label>(form, "lblAbout").Text);
                Assert.Equal(new[] { "About", "Quit" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            });
        }

        [Fact]
        public void AboutShowsThePanelAndDoneRestoresTheMenu()
        {
            RunProgram(form =>
            {
                Field<MenuItem>(form, "mnuItmAbout").PerformClick();
                Assert.True(Field<Panel>(form, "pnlAbout").Visible);
                Assert.False(Field<Label>(form, "lblMain").Visible);
                Assert.Equal(new[] { "Done" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));

                Field<MenuItem>(form, "mnuItmDone").PerformClick();
                Assert.False(Field<Panel>(form, "pnlAbout").Visible);
                Assert.True(Field<Label>(form, "lblMain").Visible);
                Assert.Equal(new[] { "About", "Quit" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            });
        }

        [Fact]
        public void QuitEndsTheProgram()
        {
            SmartDeviceProject1.B2C shown = null;
            RunProgram(form => shown = form);
            // After Quit the form is disposed, which shows it was closed and not just hidden.
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void AddBirthdaysAddsAYearlyEntryForEachNewContact()
        {
            // Seven contacts give three new entries: Bob has no birthday, Cid already has an
            // appointment, and the second Ann Lee and second Ed "Ned" Poe repeat an earlier name,
            // so only Ann's first birthday, Ed and Dee are added.
            File.WriteAllLines(Path.Combine(store, "contacts.txt"), new[]
            {
                "Ann\tLee\t1990-03-14", "Bob\tKay\t", "Cid\tRoe\t1985-12-01", "Ann\tLee\t1991-07-02", "Ed \"Ned\"\tPoe\t1970-05-05",
                "Ed \"Ned\"\tPoe\t1970-05-05", "Dee\tFox\t2000-02-29"
            });
            // Its subject matches Cid's, so no entry is added for Cid, and its reminder of 30 must
            // survive unchanged.
            string cid = "Cid Roe's Birthday\tTrue\t1985-12-01 00:00\t1985-12-02 00:00\t30\tYearly\tDecember\t1";
            File.WriteAllLines(Path.Combine(store, "appointments.txt"), new[] { cid });

            RunProgram(form =>
            {
                // This reminder value is written as the fifth field of each new line.
                Field<NumericUpDown>(form, "numReminder").Value = 45;
                Assert.Equal("Successfully added (3) dates to Calendar", ClickAdd(form));
                Button add = Field<Button>(form, "btnAdd");
                Assert.Equal("Finished!!!", add.Text);
                Assert.False(add.Enabled);
            });

            // New lines follow in contact order after the existing one; End is Start plus one day,
            // so 2000-02-29 ends on 2000-03-01, and month and day come from the birthday.
            Assert.Equal(new[]
            {
                cid,
                "Ann Lee's Birthday\tTrue\t1990-03-14 00:00\t1990-03-15 00:00\t45\tYearly\tMarch\t14",
                "Ed \"Ned\" Poe's Birthday\tTrue\t1970-05-05 00:00\t1970-05-06 00:00\t45\tYearly\tMay\t5",
                "Dee Fox's Birthday\tTrue\t2000-02-29 00:00\t2000-03-01 00:00\t45\tYearly\tFebruary\t29"
            }, Appointments());
        }

        [Fact]
        public void SecondLaunchFindsAllContactsInTheCalendar()
        {
            File.WriteAllLines(Path.Combine(store, "contacts.txt"), new[] { "Ann\tLee\t1990-03-14" });
            RunProgram(form => ClickAdd(form));

            // The second launch reads back the line the first one appended and finds nothing left
            // to add.
            RunProgram(form =>
            {
                Assert.Equal("All contacts are already in the calendar!", ClickAdd(form));
                Assert.False(Field<Button>(form, "btnAdd").Enabled);
            });
            Assert.Single(Appointments());
        }

        [Fact]
        public void ContactsWithoutBirthdayLeaveTheButtonEnabled()
        {
            // An empty birthday field reads as the stub's unset date.
            File.WriteAllLines(Path.Combine(store, "contacts.txt"), new[] { "Bob\tKay\t" });
            RunProgram(form =>
            {
                Assert.Equal("Contact list does not have items with valid Birthday", ClickAdd(form));
                // Unlike a finished run, the button stays enabled, and no appointments file is
                // written.
                Assert.True(Field<Button>(form, "btnAdd").Enabled);
            });
            Assert.Empty(Appointments());
        }
    }
}
