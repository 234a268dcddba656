// Stand-in for the phone's Pocket Outlook store: a session over the text files of a store folder.
using System;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ContactFolder Contacts { get { return new ContactFolder(); } }

        public AppointmentFolder Appointments { get { return new AppointmentFolder(); } }

        public void Dispose()
        {
        }
    }

    public class ContactFolder
    {
        public ContactCollection Items { get { return new ContactCollection(Store.ReadContacts()); } }
    }

    public class AppointmentFolder
    {
        public AppointmentCollection Items { get { return new AppointmentCollection(Store.ReadAppointments()); } }
    }
}
