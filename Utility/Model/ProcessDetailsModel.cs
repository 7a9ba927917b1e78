/*
 * Describes one process by name, package name, type, integer pid and string uid; the constructor
 * fills all five, and each stays settable afterwards.
 */
using System;

namespace Utility.Model
{
    [Serializable]
    public class ProcessDetailsModel
    {
        public ProcessDetailsModel(string _name, string _packageName, string _type, Int32 _pid, string _uid)
        {
            pid = _pid;
            uid = _uid;
            name = _name;
            packageName = _packageName;
            type = _type;
        }

        public Int32 pid { get; set; }

        public string uid { get; set; }

        public string name { get; set; }

        public string packageName { get; set; }

        public string type { get; set; }
    }
}
