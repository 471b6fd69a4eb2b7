// Stand-in for WMI (System.Management), the host's device inventory, which Mono does not
// implement. It answers the two queries PelnoVoLicense makes, Win32_LogicalDiskToPartition and
// Win32_DiskDrive, from the text file named by the environment variable PELNOVO_WMI_DRIVES:
// one line a drive, "FOLDER INTERFACE ID", where FOLDER stands for the drive (it may hold
// spaces), INTERFACE is e.g. USB or IDE, and ID is the PNP device id of a USB drive or the
// serial number of another. Line N is disk N. No file, no drives.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> result = new List<ManagementObject>();
            string file = Environment.GetEnvironmentVariable("PELNOVO_WMI_DRIVES");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return result;
            int disk = 0;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Trim().Split(' ');
                if (parts.Length < 3)
                    continue;
                string id = parts[parts.Length - 1];
                string interfaceType = parts[parts.Length - 2];
                string folder = string.Join(" ", parts, 0, parts.Length - 2);
                ManagementObject o = new ManagementObject();
                if (m_query.EndsWith("Win32_LogicalDiskToPartition"))
                {
                    o.Add("Antecedent", "\\\\HOST\\root\\cimv2:Win32_DiskPartition.DeviceID=\"Disk #" + disk + ", Partition #0\"");
                    o.Add("Dependent", "\\\\HOST\\root\\cimv2:Win32_LogicalDisk.DeviceID=\"" + folder + "\"");
                }
                else if (m_query.EndsWith("Win32_DiskDrive"))
                {
                    o.Add("Name", "\\\\.\\PHYSICALDRIVE" + disk);
                    o.Add("InterfaceType", interfaceType);
                    o.Add(interfaceType == "USB" ? "PNPDeviceID" : "SerialNumber", id);
                }
                else
                    continue;
                result.Add(o);
                disk++;
            }
            return result;
        }
    }

    public class ManagementObject
    {
        private PropertyDataCollection m_properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return m_properties; }
        }

        internal void Add(string name, object value)
        {
            m_properties.Add(new PropertyData(name, value));
        }

        /// <summary>A property's value, null when the object has none of that name.</summary>
        public object this[string propertyName]
        {
            get
            {
                PropertyData p = m_properties.Find(x => x.Name == propertyName);
                return p == null ? null : p.Value;
            }
        }

        public object GetPropertyQualifierValue(string propertyName, string qualifierName)
        {
            PropertyData p = m_properties.Find(x => x.Name == propertyName);
            QualifierData q = p == null ? null : p.Qualifiers.Find(x => x.Name == qualifierName);
            return q == null ? null : q.Value;
        }
    }

    public class PropertyDataCollection : List<PropertyData>
    {
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
            Qualifiers = new List<QualifierData>();
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public List<QualifierData> Qualifiers { get; private set; }
    }

    public class QualifierData
    {
        public string Name { get; private set; }
        public object Value { get; private set; }
    }
}
