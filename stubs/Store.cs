// Stand-in for the phone's Pocket Outlook store: contacts.txt and appointments.txt, tab-separated, in the
// folder named by POCKETOUTLOOK_STORE (else the current directory), and the collections read from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    // The items of one folder, as read from its file.
    public class ItemCollection<T>
    {
        protected readonly List<T> items;

        internal ItemCollection(IEnumerable<T> items)
        {
            this.items = items.ToList();
        }

        public int Count { get { return items.Count; } }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ContactCollection : ItemCollection<Contact>
    {
        internal ContactCollection(IEnumerable<Contact> items) : base(items)
        {
        }

        public ContactCollection Restrict(string filter)
        {
            return new ContactCollection(Store.Restrict(items, filter));
        }
    }

    public class AppointmentCollection : ItemCollection<Appointment>
    {
        internal AppointmentCollection(IEnumerable<Appointment> items) : base(items)
        {
        }

        public AppointmentCollection Restrict(string filter)
        {
            return new AppointmentCollection(Store.Restrict(items, filter));
        }

        // Written to appointments.txt at once, so the next Restrict and the next launch see it.
        public void Add(Appointment appointment)
        {
            Store.Append(appointment);
            items.Add(appointment);
        }
    }

    static class Store
    {
        const string DateFormat = "yyyy-MM-dd HH:mm";
        // The Birthday of a contact that has none.
        static readonly DateTime Unset = new DateTime(1601, 1, 1);

        static string FilePath(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("POCKETOUTLOOK_STORE") ?? Environment.CurrentDirectory, name);
        }

        static IEnumerable<string[]> Read(string name)
        {
            string path = FilePath(name);
            if (!File.Exists(path))
            {
                return new string[0][];
            }
            return File.ReadAllLines(path).Where(line => line.Length > 0).Select(line => line.Split('\t'));
        }

        static DateTime ParseDate(string text)
        {
            return DateTime.ParseExact(text, DateFormat, CultureInfo.InvariantCulture);
        }

        // FirstName, LastName, Birthday as yyyy-MM-dd or empty.
        internal static IEnumerable<Contact> ReadContacts()
        {
            return Read("contacts.txt").Select(f => new Contact
            {
                FirstName = f[0],
                LastName = f[1],
                Birthday = f.Length > 2 && f[2].Length > 0 ? ParseDate(f[2] + " 00:00") : Unset
            });
        }

        // Subject, AllDayEvent, Start, End, ReminderMinutesBeforeStart, RecurrenceType, MonthOfYear, DayOfMonth.
        internal static IEnumerable<Appointment> ReadAppointments()
        {
            return Read("appointments.txt").Select(f =>
            {
                Appointment appointment = new Appointment
                {
                    Subject = f[0],
                    AllDayEvent = bool.Parse(f[1]),
                    Start = ParseDate(f[2]),
                    End = ParseDate(f[3]),
                    ReminderMinutesBeforeStart = int.Parse(f[4])
                };
                appointment.RecurrencePattern.RecurrenceType = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), f[5]);
                appointment.RecurrencePattern.MonthOfYear = (Month)Enum.Parse(typeof(Month), f[6]);
                appointment.RecurrencePattern.DayOfMonth = int.Parse(f[7]);
                return appointment;
            });
        }

        internal static void Append(Appointment a)
        {
            RecurrencePattern r = a.RecurrencePattern;
            File.AppendAllText(FilePath("appointments.txt"), string.Join("\t", a.Subject, a.AllDayEvent,
                a.Start.ToString(DateFormat, CultureInfo.InvariantCulture), a.End.ToString(DateFormat, CultureInfo.InvariantCulture),
                a.ReminderMinutesBeforeStart, r.RecurrenceType, r.MonthOfYear, r.DayOfMonth) + Environment.NewLine);
        }

        // Evaluates "[Property] = value" and "[Property] <> value", the value a quoted string (a quote
        // inside it doubled) or a date and time in the current culture, against that property of each
        // item. A filter of another form throws.
        internal static IEnumerable<T> Restrict<T>(IEnumerable<T> items, string filter)
        {
            Match m = Regex.Match(filter, "^\\[(\\w+)\\]\\s*(=|<>)\\s*(\"?)((?:[^\"]|\"\")*)\\3$");
            if (!m.Success)
            {
                throw new ArgumentException("Malformed filter: " + filter);
            }
            PropertyInfo property = typeof(T).GetProperty(m.Groups[1].Value);
            object value = Convert.ChangeType(m.Groups[4].Value.Replace("\"\"", "\""), property.PropertyType, CultureInfo.CurrentCulture);
            bool equal = m.Groups[2].Value == "=";
            return items.Where(item => value.Equals(property.GetValue(item, null)) == equal);
        }
    }
}
