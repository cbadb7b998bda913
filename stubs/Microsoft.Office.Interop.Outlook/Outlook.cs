// Stand-in for Microsoft.Office.Interop.Outlook (not the real interop assembly): Outlook is a host program
// driven through COM, which is not installed here, so starting it fails as an unregistered COM class does.
// The mail item keeps what the callers set.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2, olTaskItem = 3 }
    public enum OlAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }
    public enum OlBodyFormat { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }

    public partial interface Inspector { }

    public partial class Attachments
    {
        readonly List<object> myFiles = new List<object>();
        public int Count { get { return myFiles.Count; } }
        public object Add(object source, object type, object position, object displayName) { myFiles.Add(source); return source; }
    }

    public partial interface _MailItem
    {
        Inspector GetInspector { get; }
        string Subject { get; set; }
        string To { get; set; }
        string CC { get; set; }
        string Body { get; set; }
        string HTMLBody { get; set; }
        object RTFBody { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        Attachments Attachments { get; }
        void Display(object modal = null);
    }
    public partial interface MailItem : _MailItem { }

    public partial interface Application
    {
        object CreateItem(OlItemType itemType);
    }

    /// <summary>Outlook itself: not installed here, so creating it throws the COM error of a class that is not registered.</summary>
    public partial class ApplicationClass : Application
    {
        const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        public ApplicationClass() { throw new COMException("Outlook is not installed on this machine (class not registered).", REGDB_E_CLASSNOTREG); }
        public object CreateItem(OlItemType itemType) { throw new COMException("Outlook is not installed on this machine.", REGDB_E_CLASSNOTREG); }
    }
}
