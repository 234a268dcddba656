// Stand-in for the phone's Pocket Outlook store: the contact and calendar items that B2C reads and writes.
using System;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public enum RecurrenceType
    {
        /// <summary>
        /// This stub defines Yearly only, while the Pocket Outlook enum also has other recurrence
        /// kinds, such as Daily and Weekly.
        /// </summary>
        Yearly
    }

    public enum Month
    {
        January = 1, February, March, April, May, June, July, August, September, October, November, December
    }

    public class Contact
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime Birthday { get; set; }
    }

    public class RecurrencePattern
    {
        public RecurrenceType RecurrenceType { get; set; }

        public Month MonthOfYear { get; set; }

        public int DayOfMonth { get; set; }
    }

    public class Appointment
    {
        public Appointment()
        {
            RecurrencePattern = new RecurrencePattern();
        }

        public string Subject { get; set; }

        public bool AllDayEvent { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public int ReminderMinutesBeforeStart { get; set; }

        public RecurrencePattern RecurrencePattern { get; private set; }
    }
}
