// Stand-in for the Windows Installer API (Microsoft.Deployment.WindowsInstaller), with only the
// members that CreateData calls. A Session keeps its properties by name and writes each message
// it is sent to standard output, as the installer's log would.
using System;
using System.Collections.Generic;

namespace Microsoft.Deployment.WindowsInstaller
{
    public enum ActionResult { Success, Failure }

    public enum InstallMessage { ActionData, Progress }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute { }

    public class Record
    {
        private readonly object[] fields;

        public Record(int fieldCount)
        {
            fields = new object[fieldCount];
        }

        public object this[int field]
        {
            get { return fields[field - 1]; }
            set { fields[field - 1] = value; }
        }

        public override string ToString()
        {
            return string.Join(" ", fields);
        }
    }

    public class Session
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public string this[string property]
        {
            get { return properties.TryGetValue(property, out string value) ? value : ""; }
            set { properties[property] = value; }
        }

        public void Message(InstallMessage messageType, Record record)
        {
            Console.WriteLine(messageType + ": " + record);
        }
    }
}
