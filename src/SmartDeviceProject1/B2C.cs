/*
 * Copies each Pocket Outlook contact that has a birthday set into the calendar as a yearly all-day
 * appointment. The Add button opens one OutlookSession and restricts contacts to those whose
 * Birthday differs from the file-time zero date. It passes each of them to AddToCalendar, which
 * skips a contact when an appointment with the same subject already exists and otherwise saves one
 * using the reminder spinner's minutes. The About and Done menu items swap the about panel with
 * the main label and exchange menu entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Timers;
using System.Globalization;

namespace SmartDeviceProject1
{
    public partial class B2C : Form
    {
        public B2C()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false without adding anything when any appointment already has the subject
        /// "&lt;name&gt;'s &lt;occasion&gt;", so repeated runs add no duplicates; returns true
        /// after saving a new one. For example, "Ann Lee" with "Birthday" gives the subject "Ann
        /// Lee's Birthday".
        /// </summary>
        bool AddToCalendar(OutlookSession outlooksession, string name, DateTime bDay, string occasion)
        {
            string subjMatch;
            AppointmentCollection appColl;

            subjMatch = name + "'s " + occasion;
            // Quotes inside the subject are doubled before it is embedded in the quoted filter
            // value.
            appColl = outlooksession.Appointments.Items.Restrict(String.Format("[Subject] = \"{0}\"", subjMatch.Replace("\"", "\"\"")));

            if (appColl.Count != 0)
            {
                return false;
            }

            Appointment appointment = new Appointment();
            appointment.Subject = subjMatch;
            appointment.AllDayEvent = true;

            // The yearly pattern on the birth date's month and day makes the event repeat every
            // year, starting from the birth date itself.
            appointment.RecurrencePattern.RecurrenceType = RecurrenceType.Yearly;
            appointment.RecurrencePattern.MonthOfYear = (Month)bDay.Month;
            appointment.RecurrencePattern.DayOfMonth = bDay.Day;
            appointment.Start = bDay.Date;
            appointment.End = bDay.Date.AddDays(1); //start + 1 day for all day event
            // The spinner allows 0 to 10080 in steps of 15 and defaults to 30, so this is a whole
            // number of minutes.
            appointment.ReminderMinutesBeforeStart = Convert.ToInt32(numReminder.Value);

            outlooksession.Appointments.Items.Add(appointment);

            return true;
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool bDayNeedChange = false;
            using (OutlookSession session = new OutlookSession())
            {
                btnAdd.Text = "Starting...";
                // File time 0 is midnight on 1 January 1601 UTC. The filter keeps only contacts
                // whose Birthday differs from that value, formatted as the current culture's short
                // date plus the time.
                DateTime baseDateTime = DateTime.FromFileTimeUtc(0);
                string fdate = baseDateTime.Date.ToString("d", DateTimeFormatInfo.CurrentInfo)
                     + " " + baseDateTime.TimeOfDay.ToString();
                string filter;

                //only need to filter out contacts birthday         
                filter = "[Birthday] <> " + fdate;
                ContactCollection conColl = session.Contacts.Items.Restrict(filter);
                if (conColl.Count == 0)
                {
                    MessageBox.Show("Contact list does not have items with valid Birthday", "B2C");
                    return;
                }


                // Counts only newly added appointments; contacts skipped as duplicates are not
                // included in the reported number.
                int bdIndex = 0;
                foreach (Contact contact in conColl)
                {                    
                    if (AddToCalendar(session, contact.FirstName + ' ' + contact.LastName, contact.Birthday, "Birthday"))
                    {
                        bDayNeedChange = true;
                        bdIndex++;
                    }
                    
                    // Shows the contact just processed as progress text on the button.
                    btnAdd.Text = contact.FirstName + ' ' + contact.LastName + "...";
                }
                // Both branches disable the button, and nothing here enables it again.
                if (bDayNeedChange)
                {
                    btnAdd.Text = "Finished!!!";
                    MessageBox.Show("Successfully added (" + bdIndex + ") dates to Calendar", "B2C");
                    btnAdd.Enabled = false;
                }
                else
                {
                    btnAdd.Text = "Finished!!!";
                    MessageBox.Show("All contacts are already in the calendar!", "B2C");
                    btnAdd.Enabled = false;
                }

            }


            
        }

        private void mnuItmQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mnuItmAbout_Click(object sender, EventArgs e)
        {
            pnlAbout.Visible = true;
            lblMain.Visible = false;

            // Removing About and Quit leaves Done as the only menu entry while the about panel is
            // shown.
            mainMenu1.MenuItems.Remove(mnuItmQuit);
            mainMenu1.MenuItems.Remove(mnuItmAbout);
            mainMenu1.MenuItems.Add(mnuItmDone);
        }

        private void mnuItmDone_Click(object sender, EventArgs e)
        {

            pnlAbout.Visible = false;
            lblMain.Visible = true;
            // Adds About before Quit, matching the order set in the designer.
            mainMenu1.MenuItems.Remove(mnuItmDone);
            mainMenu1.MenuItems.Add(mnuItmAbout);
            mainMenu1.MenuItems.Add(mnuItmQuit);
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
          

        }

        private void B2C_Load(object sender, EventArgs e)
        {
           

        }

    }
}
