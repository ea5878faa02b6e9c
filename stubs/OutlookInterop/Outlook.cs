// Stand-in for the Microsoft Outlook interop types, an outside library that is not served here.
// Outlook is a host program that is not installed here: creating the application fails as it
// does on any machine without Outlook, and the callers report that the mail was not opened.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
    }

    public enum OlBodyFormat
    {
        olFormatRichText = 3,
    }

    public interface _MailItem
    {
        string To { get; set; }
        string Subject { get; set; }
        string Body { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        void Display(object Modal);
    }

    public class Application
    {
        /// <summary>
        /// Outlook is not registered here, so starting it fails.
        /// </summary>
        public Application()
        {
            throw new COMException("Outlook is not installed on this machine.");
        }

        public object CreateItem(OlItemType ItemType)
        {
            throw new COMException("Outlook is not installed on this machine.");
        }
    }
}
