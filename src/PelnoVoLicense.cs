/*
 * Finds a licence folder on one of the machine's drives, ties licensing to the serial of the
 * physical disk behind that drive, and checks feature licences stored in XML files against keys
 * derived from that serial and the unit's identity. getSerialNumber(ref info, ...) drives the
 * flow: it maps logical drives to physical disks through WMI, merges the drive, application and
 * user licence files into the shared PelnoVoLicenseInfo through cf_load, and then asks
 * cf_checkLicense whether the BASE feature is licensed. The public cf_makeKey chains several
 * cf_crypt passes over padded identity fields to compute keys, so a stored key matches only while
 * every input field and the pass order stay the same. cf_save writes the info back out as XML and
 * picks licences by the file type they came from. The _serialNumber field is shared by both lookup
 * paths, and only the licence-file search resets it.
 */
using System;
using System.IO;
using System.Linq;

using System.Management;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

namespace PelnoVo
{
    /// <summary>
    /// Holds no licence data of its own; loaded identity, options and licences all live in the
    /// PelnoVoLicenseInfo passed by ref, while this instance keeps only the last drive letter and
    /// disk serial it looked up.
    /// </summary>
    public class PelnoVoLicense
    {
        /// <summary>
        /// Last serial found by a WMI lookup and the value both getSerialNumber overloads return.
        /// getSerialNumber(string) never clears it, so a lookup that matches no USB disk returns
        /// whatever an earlier call on this instance left here.
        /// </summary>
        private string _serialNumber;
        /// <summary>
        /// Normalised drive letter, upper-case with a trailing colon such as "E:", compared as a
        /// plain string against the quoted DeviceID that WMI reports for each logical disk.
        /// </summary>
        private string _driveLetter;

        /// <summary>
        /// Both fields start empty, so a first drive-letter lookup that finds no USB disk returns
        /// "".
        /// </summary>
        public PelnoVoLicense()
        {
            this._serialNumber = "";
            this._driveLetter = "";
        }

        // ***********************************************************
        // * If the application has drive-letter intelligence, 
        // use a method which operates through the drive letters
        //
        public string getSerialNumberFromDriveLetter(string driveLetter)
        {
            // Forwards the argument unchanged, so both entry points share the same normalisation
            // and the same _serialNumber state.
            return getSerialNumber(driveLetter);
        }
        // ***********************************************************
        public string getSerialNumber(string driveLetter)
        {
            // Example: "e" becomes "E" and then "E:". A value that already contains a colon, such
            // as "e:\", is only upper-cased to "E:\" and then matches no WMI DeviceID, so the
            // lookup finds nothing.
            _driveLetter = driveLetter.ToUpper();
            if (!_driveLetter.Contains(":"))
                _driveLetter += ":";

            // Fills _serialNumber only when the drive sits on a USB physical disk; a drive on any
            // other interface leaves the field unchanged.
            matchDriveLetterWithSerial();
            // Callers get "" rather than null, so they can test the result against an empty
            // string.
            if (_serialNumber == null)
                return "";
            else
                return _serialNumber;
        }
        // ***************************************************
        public string getSerialNumber(ref PelnoVoLicenseInfo a_info, string a_appLicPath, string a_userLicPath)
        {
            // a_info must indicate two file locations where we look for the licence files

            string[] partition;
            // Returns the serial of the first drive, in WMI enumeration order, that holds a
            // PelnoVoLIC licence folder. Before returning, it fills a_info with that drive, the
            // serial, the merged licence data and the productIsLicensed verdict. If no drive has
            // the folder, it returns "" and leaves in a_info only the serial and drive of the last
            // drive seen with a Windows folder.
            string driveLetter;
            string lookingInDrive;
            string configDir;

            string winDir = "";
            // Record the last drive that has a Windows folder and its disk serial; the code reads
            // them only after the scan, when no licence folder turned up.
            string usbSNfound,driveFound;

            usbSNfound = "";
            driveFound = "";

            // An explicit path wins. An empty argument falls back to the path a_info already
            // holds, and only an empty or null stored path gets the default license.xml next to
            // the executable. A null argument is not equal to "", so it is copied in as null.
            if (a_appLicPath != "")
            {
                a_info.appLicenseFile = a_appLicPath;
            }
            else
            {
                if ((a_info.appLicenseFile == "") || (a_info.appLicenseFile == null))
                {
                    a_info.appLicenseFile = Path.Combine(Application.StartupPath, "license.xml");
                }
            }

            // Same precedence for the per-user file, which defaults to license.xml in a DMRi2
            // folder under the roaming application-data folder.
            if (a_userLicPath != "")
            {
                a_info.userLicenseFile = a_userLicPath;
            }
            else
            {
                if ((a_info.userLicenseFile == "") || (a_info.userLicenseFile == null))
                {
                    string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DMRi2");

                    a_info.userLicenseFile = Path.Combine(userDir, "license.xml");
                }
            }

            // Cleared once before the scan. The first two branches below return, so only the
            // Windows-folder branch lets later iterations overwrite a value left by earlier ones.
            _serialNumber = "";


            // Each result pairs a logical disk (Dependent) with a disk partition (Antecedent).
            // Both are WMI object paths whose key value sits in double quotes, which is why
            // getValueInQuotes extracts them.
            ManagementObjectSearcher searcher =
                       new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition");

            foreach (ManagementObject partitionDisk in searcher.Get())
            {
                partition = null;

                // The Dependent key is the logical disk's DeviceID, for example "E:", so configDir
                // becomes "E:\PelnoVoLIC" and winDir "E:\Windows".
                lookingInDrive = getValueInQuotes(partitionDisk["Dependent"].ToString());
                configDir = lookingInDrive + "\\PelnoVoLIC";
                winDir=lookingInDrive + "\\Windows";

                // Reassigned on every iteration, so a drive without the file leaves this pointing
                // at a path that does not exist until the code clears it after the loop.
                a_info.licenseFile = Path.Combine(configDir, "license.xml");

                // Each drive is tested for three cases in priority order: a licence file in the
                // folder, the folder alone, or a Windows folder. The first two cases end the scan,
                // and the third only records a candidate.
                if (File.Exists(a_info.licenseFile))
                {

                    // The partition DeviceID has the form "Disk #1, Partition #0". Splitting on
                    // ',' gives "Disk #1", and removing its first six characters leaves the disk
                    // index "1", which is then matched against the physical drive name
                    // \\.\PHYSICALDRIVE1.
                    partition = getValueInQuotes(partitionDisk["Antecedent"].ToString()).Split(new char[] { ',' });
                    driveLetter = partition[0].Remove(0, 6).Trim();

                    // Scans every physical disk for the one whose Name carries that index. If none
                    // matches, _serialNumber keeps its earlier value.
                    ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                    foreach (ManagementObject disk in searcher2.Get())
                    {
                        if (disk["Name"].ToString() == "\\\\.\\PHYSICALDRIVE" + driveLetter)
                        {
                            // A USB disk is identified by the last segment of its PNP device ID.
                            // Other disks fall back to the WMI SerialNumber, trimmed, then to the
                            // disk Signature, and with none of these the serial stays as it was
                            // and the log shows NOT-SET.
                            if (disk["InterfaceType"].ToString() == "USB")
                            {
                                _serialNumber = parseSerialFromDeviceID(disk["PNPDeviceID"].ToString());
                                a_info.USBserialNumber = _serialNumber;
                                Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),lookingInDrive,disk["InterfaceType"].ToString(),_serialNumber);
                            }
                            else
                            {
                                if (disk["SerialNumber"] != null)
                                {
                                    _serialNumber = parseSerialFromDeviceSerial(disk["SerialNumber"].ToString());
                                    a_info.USBserialNumber = _serialNumber;
                                    Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                }
                                else
                                {
                                    if (disk["Signature"] != null)
                                    {
                                        _serialNumber = disk["Signature"].ToString();
                                        a_info.USBserialNumber = _serialNumber;
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                    }
                                    else
                                    {
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN=NOT-SET", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString());
                                    }
                                }
                            }

                        }
                    }
                    // Copied again after the disk scan, so a_info holds the serial even when no
                    // disk matched and no branch above assigned it.
                    a_info.USBserialNumber = _serialNumber;
                    a_info.licDrive = lookingInDrive;
                    // Starts as false and becomes true only if the BASE check below returns 1.
                    a_info.productIsLicensed = false;

                    // Type 0 is the drive's own file. Resetting the physical fields first lets
                    // this file set the unit identity, and a return of 1 means it supplied a unit
                    // serial.
                    if (cf_load(a_info.licenseFile, ref a_info, 0, true) == 1)
                    {
                        // The drive file seeds the application file only when that file does not
                        // exist yet, so this call never overwrites an existing application file.
                        // cf_save with type 1 writes the identity, the options, the licences its
                        // type filter admits and the disk serial.
                        if (!File.Exists(a_info.appLicenseFile))
                        {
                            if (cf_save(1, a_info.appLicenseFile, ref a_info, true) == false)
                            {
                                Console.WriteLine("{0} getSerialNumber ERR could not save appLicenseFile({1}) !", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                            }
                            else
                                Console.WriteLine("{0} getSerialNumber OK saved appLicenseFile({1})", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                        }
 
                    }

                    // Next load system license file if it exists

                    if (File.Exists(a_info.appLicenseFile))
                    {
                        // Type 1 loads without resetting, so identity fields the drive file
                        // already set are kept. In that case cf_load returns 0 even though it
                        // still merges this file's options and licences, and the log reports NEW.
                        if (cf_load(a_info.appLicenseFile, ref a_info, 1, false) == 1)
                        {
                            Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} SN={2} OK", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile, a_info.unitSerial);
                        }
                        else
                        {
                            Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} SN=n/a NEW", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                        }
                    }
                    else
                    {
                        Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} NOT FOUND", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                    }


                    if (File.Exists(a_info.userLicenseFile))
                    {
                        // A user file (type 2) never sets the unit serial, so cf_load returns 0
                        // when it succeeds. That is why this test accepts 0 and above; the file
                        // was just found to exist, so -1 here means it could not be parsed.
                        if (cf_load(a_info.userLicenseFile, ref a_info, 2, false) >= 0)
                        {
                            Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} OK", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                        }
                        else
                        {
                            Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} FAILED", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                        }
                    }
                    else
                    {
                        Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} NOT FOUND", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                    }

                    // Passing false makes cf_checkLicense test dates and keys rather than only the
                    // presence of a BASE option. Only 1 counts as licensed; 0 (option present, no
                    // valid key) and -1 (no option) both leave the product unlicensed.
                    if (cf_checkLicense(ref a_info, "BASE", false) == 1)
                    {
                        a_info.productIsLicensed = true;
                        Console.WriteLine("{0} getSerialNumber LICok Drive={1} USBsn={2} SN={3} File={4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, a_info.USBserialNumber, a_info.unitSerial, a_info.appLicenseFile);
                    }
                    else
                        Console.WriteLine("{0} getSerialNumber noLIC Drive={1} USBsn={2} SN={3} File={4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, a_info.USBserialNumber, a_info.unitSerial, a_info.appLicenseFile);

                    // Returns the disk serial even when the product is not licensed, so callers
                    // must read a_info.productIsLicensed for the verdict.
                    return _serialNumber;

                }
                else if (Directory.Exists(configDir))
                {
                    // The drive has the licence folder but no licence file in it. Identity
                    // therefore comes only from the application and user files, because no drive
                    // file is loaded and the unit fields already in a_info are not cleared first.
                    partition = getValueInQuotes(partitionDisk["Antecedent"].ToString()).Split(new char[] { ',' });
                    driveLetter = partition[0].Remove(0, 6).Trim();

                    ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                    foreach (ManagementObject disk in searcher2.Get())
                    {
                        if (disk["Name"].ToString() == "\\\\.\\PHYSICALDRIVE" + driveLetter)
                        {
                            if (disk["InterfaceType"].ToString() == "USB")
                            {
                                _serialNumber = parseSerialFromDeviceID(disk["PNPDeviceID"].ToString());
                                a_info.USBserialNumber = _serialNumber;
                                Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                            }
                            else
                            {

                                // Collection containing the properties for Win32_DiskDrive
                                PropertyDataCollection props = disk.Properties;

                                // Display the properties and their values
                                foreach (PropertyData prop in props)
                                {
                                    // Writes every non-null Win32_DiskDrive property, with its
                                    // Description qualifier, to the console before the serial is
                                    // chosen. Only this branch does so, and only for non-USB
                                    // disks.
                                    if (prop.Value != null)
                                    {
                                        Console.WriteLine("A: " + prop.Name + " V: " + prop.Value.ToString());
                                        foreach (QualifierData qualifierData in prop.Qualifiers)
                                        {
                                            if (qualifierData.Name.Equals("Description"))
                                            {
                                                Console.WriteLine(disk.GetPropertyQualifierValue(prop.Name, qualifierData.Name));
                                            }
                                        }
                                    }
                                }

                                if (disk["SerialNumber"] != null)
                                {
                                    _serialNumber = parseSerialFromDeviceSerial(disk["SerialNumber"].ToString());
                                    a_info.USBserialNumber = _serialNumber;
                                    Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                }
                                else
                                {
                                    if (disk["Signature"] != null)
                                    {
                                        _serialNumber = disk["Signature"].ToString();
                                        a_info.USBserialNumber = _serialNumber;
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                    }
                                    else
                                    {
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN=NOT-SET", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString());
                                    }
                                }
                            }

                        }
                    }

                    a_info.USBserialNumber = _serialNumber;
                    a_info.licDrive = lookingInDrive;
                    a_info.productIsLicensed = false;

                    if (File.Exists(a_info.appLicenseFile))
                    {
                        if (cf_load(a_info.appLicenseFile, ref a_info, 1, false) == 1)
                        {
                            Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} SN={2} OK", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile, a_info.unitSerial);
                        }
                        else
                        {
                            Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} SN=n/a NEW", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                        }
                    }
                    else
                    {
                        Console.WriteLine("{0} getSerialNumber LoadAppMaster File={1} NOT FOUND", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.appLicenseFile);
                    }

                    if (File.Exists(a_info.userLicenseFile))
                    {
                        if (cf_load(a_info.userLicenseFile, ref a_info, 2, false) >= 0)
                        {
                            Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} OK", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                        }
                        else
                        {
                            Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} FAILED", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                        }
                    }
                    else
                    {
                        Console.WriteLine("{0} getSerialNumber LoadUserLicenses File={1} NOT FOUND", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.userLicenseFile);
                    }

                    if (cf_checkLicense(ref a_info, "BASE", false) == 1)
                    {
                        a_info.productIsLicensed = true;
                        // This branch logs licenseFile, which names the absent file inside the
                        // folder, while the first branch logs the application licence file at this
                        // point.
                        Console.WriteLine("{0} getSerialNumber LICok Drive={1} USBsn={2} SN={3} File={4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, a_info.USBserialNumber, a_info.unitSerial, a_info.licenseFile);
                    }
                    else
                        Console.WriteLine("{0} getSerialNumber noLIC Drive={1} USBsn={2} SN={3} File={4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, a_info.USBserialNumber, a_info.unitSerial, a_info.licenseFile);

                    // As in the first branch, the scan ends at the first drive with a licence
                    // folder, and that drive's serial is returned whatever the licence verdict.
                    return _serialNumber;

                }
                else if (Directory.Exists(winDir))
                {
                    // A Windows folder only marks a candidate drive. The code records the drive's
                    // serial and keeps scanning, so the last such drive wins if no licence folder
                    // turns up later.
                    partition = getValueInQuotes(partitionDisk["Antecedent"].ToString()).Split(new char[] { ',' });

                    driveLetter = partition[0].Remove(0, 6).Trim();
                    ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                    foreach (ManagementObject disk in searcher2.Get())
                    {
                        if (disk["Name"].ToString() == "\\\\.\\PHYSICALDRIVE" + driveLetter)
                        {
                            if (disk["InterfaceType"].ToString() == "USB")
                            {
                                _serialNumber = parseSerialFromDeviceID(disk["PNPDeviceID"].ToString());
                                a_info.USBserialNumber = _serialNumber;
                                Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                            }
                            else
                            {
                                if (disk["SerialNumber"] != null)
                                {
                                    _serialNumber = parseSerialFromDeviceSerial(disk["SerialNumber"].ToString());
                                    a_info.USBserialNumber = _serialNumber;
                                    Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                }
                                else
                                {
                                    if (disk["Signature"] != null)
                                    {
                                        _serialNumber = disk["Signature"].ToString();
                                        a_info.USBserialNumber = _serialNumber;
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN={3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString(), _serialNumber);
                                    }
                                    else
                                    {
                                        Console.WriteLine("{0} getSerialNumber Drive={1} IF={2} SN=NOT-SET", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), lookingInDrive, disk["InterfaceType"].ToString());
                                    }
                                }
                            }

                        }
                    }

                    // Holds the value _serialNumber has at this moment, which can be one left by
                    // an earlier Windows drive when this drive's disk matched nothing.
                    usbSNfound = _serialNumber;
                    driveFound = lookingInDrive;

                }
            }
            // Reached only when no drive had a PelnoVoLIC folder.
            Console.WriteLine("{0} getSerialNumber noSERIAL ERROR",DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss.fff"));

            // Cleared because the loop left it pointing at the licence file path of the last drive
            // scanned, a file that did not exist.
            a_info.licenseFile = "";
            // Empty when no drive had a Windows folder, or when no serial had been found by the
            // time the last such drive was recorded.
            a_info.USBserialNumber = usbSNfound;
            a_info.licDrive = driveFound;
            a_info.productIsLicensed = false;
            // Unlike the success paths, this path reports the serial only through a_info, not
            // through the return value.
            return "";

        }

        /// <summary>
        /// Finds the physical disk behind _driveLetter and sets _serialNumber from its PNP device
        /// ID, but only when that disk is on USB. Every mapping row for the drive is checked, so if
        /// several rows match, the last USB match wins.
        /// </summary>
        private void matchDriveLetterWithSerial()
        {
            string[] partition;
            string driveLetter;
            string lookingInDrive;
            ManagementObjectSearcher searcher =
            new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition");

            foreach (ManagementObject partitionDisk in searcher.Get())
            {
                partition = null;
                lookingInDrive = getValueInQuotes(partitionDisk["Dependent"].ToString());
                partition = getValueInQuotes(partitionDisk["Antecedent"].ToString()).Split(new char[] { ',' });
                // Parsed for every row before the drive comparison, using the same "Disk #n"
                // layout as getSerialNumber, so each row must have that form even when its drive
                // is not the one wanted.
                driveLetter = partition[0].Remove(0, 6).Trim();

                if (lookingInDrive == _driveLetter)
                {
                    ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                    foreach (ManagementObject disk in searcher2.Get())
                    {
                        // The non-short-circuit & evaluates both sides, so InterfaceType is read
                        // for every disk, including those whose name differs.
                        if ((disk["Name"].ToString() == ("\\\\.\\PHYSICALDRIVE" + driveLetter)) &
                            (disk["InterfaceType"].ToString() == "USB"))
                        {
                            _serialNumber = parseSerialFromDeviceID(disk["PNPDeviceID"].ToString());
                        }
                    }
                }
            }
        }

        // ***********************************************************
        // * Be prepared to assume the following format when parsing
        // * the deviceID:
        // * USB\VID_04B4&PID_0001\ [serial number]
        // * we also have to consider the format containing the following format
        // * USB\VID_04B4&PID_0001&REV_0000\ [serial number]


        private string parseSerialFromDeviceID(string devicePNPdeviceId)
        {
            // Example: USB\VID_04B4&PID_0001\ABC123&0 splits on backslashes into three parts. The
            // last part, ABC123&0, is cut at its first '&', which gives ABC123. An ID with no
            // backslash is handled as a single segment.
            string[] splitDeviceID = devicePNPdeviceId.Split(new char[] { '\\' });
            string[] serialArray;
            string serial;

            // Split always returns at least one element, so this index is never negative and
            // points at the last segment.
            int arrayLen = splitDeviceID.Length - 1;

            // A last segment containing no '&' is returned whole.
            serialArray = splitDeviceID[arrayLen].Split(new char[] { '&' });
            serial = serialArray[0];

            return serial;
        }

        // ***********************************************************

        private string parseSerialFromDeviceSerial(string deviceSerialNumber)
        {
            // Only leading and trailing whitespace is removed; otherwise the WMI SerialNumber is
            // used exactly as reported.
            string serial = deviceSerialNumber.Trim();

            return serial;
        }

        /// <summary>
        /// Returns the text between the first two double quotes, for example E: from
        /// Win32_LogicalDisk.DeviceID="E:". For a path with several quoted keys, only the first
        /// key's value comes back. The input needs at least two quotes, or Substring receives an
        /// invalid range and throws.
        /// </summary>
        private string getValueInQuotes(string inValue)
        {
            string result = "";
            int firstPos = 0;
            int secondPos = 0;
            firstPos = inValue.IndexOf("\"");
            secondPos = inValue.IndexOf("\"", (firstPos + 1));

            result = inValue.Substring((firstPos + 1), (secondPos - firstPos - 1));
            return result;
        }
        // ***********************************************************
        // ***********************************************************

        public string cf_makeSerial()
        {
            // Builds a random serial of four five-character groups joined by dashes. The result is
            // always 23 characters, 20 drawn plus 3 dashes, which is the layout the two-argument
            // cf_makeKey reads by position.
            string acceptedChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int noGroups = 4;
            int noChars = 5;
            Random rnd = new Random();
            int index;
            string serial = "";
            for (int ix = 1; ix <= noGroups; ix++)
            {
                for (int iy = 0; iy < noChars; iy++)
                {
                    // The upper bound of Next is exclusive, so the index runs from 0 to 34.
                    index = rnd.Next(0, 35);
                    serial += acceptedChars.Substring(index, 1);
                }
                // Dashes go only between groups, so after four groups there are three of them and
                // no trailing dash.
                if (ix < noGroups)
                {
                    serial += "-";
                }
            }
            return serial;
        }
        // ***********************************************************
        // ***********************************************************
        private string cf_makeKey(string a_serial, string a_deviceId)
        {
            // Derives a 23-character key in the same 5-5-5-5 dash layout from a serial shaped like
            // cf_makeSerial's output and a device ID. For each character it adds the alphabet
            // positions of the serial character, the fixed key character and the device ID
            // character, then takes the sum modulo 36.
            string opkey = "ZH81A6HUEQPEWK181hFJ5HGSMC9KGURDLXQO";
            string acceptedChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int noGroups = 4;
            int noChars = 5;
            int index1, index2, index3, index4;
            int charIndex;
            string outKey = "";
            for (int ix = 0; ix < noGroups; ix++)
            {
                if (ix != 0)
                {
                    outKey += "-";
                }
                for (int iy = 0; iy < noChars; iy++)
                {
                    // Skips the dash positions: the groups start at 0, 6, 12 and 18. a_serial must
                    // therefore hold at least 23 characters, because position 22 is read.
                    charIndex = ix * (noChars + 1) + iy;
                    // IndexOf returns -1 for a character outside acceptedChars, which shifts the
                    // sum instead of raising an error.
                    index1 = acceptedChars.IndexOf(a_serial.Substring(charIndex, 1));
                    index2 = index1 + acceptedChars.IndexOf(opkey.Substring(charIndex, 1));
                    // The device ID is reused cyclically. For example, with a 4-character ID,
                    // position 6 reads its character at index 2. An empty ID would make the modulo
                    // divide by zero.
                    index3 = acceptedChars.IndexOf(a_deviceId.Substring(charIndex % a_deviceId.Length, 1));
                    // Example: serial position 10, fixed-key position 20 and device position 15
                    // sum to 45, and 45 % 36 = 9 selects "9".
                    index4 = (index2 + index3) % 36;
                    outKey += acceptedChars.Substring(index4, 1);
                }
            }
            return outKey;
        }

        // ***********************************************************
        private int cf_crypt(ref string a_key, string a_crypt, string a_index, int a_rotor, string a_message)
        {
            // Rewrites a_key under a_message and returns the rotor for the next call. At each
            // message position it offsets the message character's index by the rotor, reads
            // a_crypt there, adds the key character's index with one wrap at lenCrypt, and writes
            // the a_index character at that result. Key characters beyond the end of the message
            // are copied unchanged. The message must not be longer than the key, because the key
            // is read at every message position.
            string newkey = "";
            int lenCrypt = a_crypt.Length;
            int lenKey = a_key.Length;
            int lenMsg = a_message.Length;
            int outRotor = a_rotor;
            int keyIndex, msgIndex;
            int workIndex;
            int newIndex;
            // Runs to the longer of the two lengths, so with a shorter message the new key keeps
            // the old key's length.
            for (int workCounter = 0; workCounter < lenMsg || workCounter < lenKey; workCounter++)
            {
                if (workCounter >= lenMsg)
                {
                    newkey += a_key[workCounter];
                    continue;
                }
                keyIndex = a_index.IndexOf(a_key.Substring(workCounter, 1));
                msgIndex = a_index.IndexOf(a_message.Substring(workCounter, 1));
                // Adding the rotor makes the same message character encode differently at each
                // position. An index past the end of a_crypt restarts at 0; it does not wrap by
                // the amount of the overshoot.
                msgIndex += outRotor;
                if (msgIndex >= lenCrypt)
                    msgIndex = 0;
                // The rotor advances once per message character, not for copied key characters,
                // and returns to 0 when it reaches lenCrypt.
                outRotor += 1;
                if (outRotor >= lenCrypt)
                    outRotor = 0;

                // Example with a_index "ABCD", a_crypt "DCBA", key "AB", message "C" and rotor 1:
                // msgIndex is 2+1=3, a_crypt[3] is 'A' at index 0, and adding key index 0 gives 0,
                // so the output starts "A". Key character 'B' is then copied, giving "AB" with
                // rotor 2 returned.
                workIndex = a_index.IndexOf(a_crypt.Substring(msgIndex, 1));
                workIndex += keyIndex;
                if (workIndex >= lenCrypt)
                    workIndex -= lenCrypt;

                newIndex = workIndex;


                newkey = newkey + a_index[newIndex];

            }
            // Passed by ref, so in a chain of calls each pass's output becomes the key for the
            // next pass.
            a_key = newkey;
            return outRotor;
        }

        // ***********************************************************
        public string cf_makeKey(string a_USBserialNumber, string a_unitSerial, string a_unitModel, string a_feature, long l_start, long l_end, long l_now)
        {
            // converts an input Feature License into a compact feature key

            string opkey = "8MWLSGlri274L1LfwT2TR55D";
            // Produces a 28-character feature key in 6-4-4-4-6 groups. Each input is padded to a
            // fixed width by repetition. Six cf_crypt passes then fold in, in order, the USB
            // serial, the start time, the model plus feature, the feature three times, the end
            // time and the unit serial, working on a local copy of opkey and carrying the rotor
            // from pass to pass. Because opkey is a local, every call starts from the same initial
            // value.
            string testcrypt = "ZHt81A6jUEQPeWsKf2khFJ5GmSMqCzX9vYguR3cpioTaDb0LwVxO7nIyBdN4rl";
            string testindex = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz -._()";

            string USBserialNumber = a_USBserialNumber;
            string unitSerial = a_unitSerial;
            string unitModel = a_unitModel;
            string feature = a_feature;

            string startTime,endTime,nowTime;

            // The inputs are FILETIME values in 100-nanosecond units. Dividing by 10,000,000 gives
            // whole seconds, formatted as 12 zero-padded digits. Example: 0, used for a licence
            // without a start date, becomes "000000000000".
            long lSte=l_start/10000000;

            startTime=lSte.ToString("000000000000");
            long lEnd=l_end/10000000;

            endTime=lEnd.ToString("000000000000");
            long lNow=l_now/10000000;

            nowTime=lNow.ToString("000000000000");

            // Checked after the times are formatted but before any padding, because repeating an
            // empty serial would never reach 24 characters.
            if (a_USBserialNumber.Length == 0)
            {
                return "ERR-INVALID-SERIAL";
            }

            // The time string doubles itself until it is at least 24 long and is then cut to 24,
            // so a 12-digit value simply appears twice.
            while (startTime.Length < 24)
            {
                startTime += startTime;
            }
            if (startTime.Length > 24)
            {
                startTime = startTime.Remove(24);
            }

            while (endTime.Length < 24)
            {
                endTime += endTime;
            }
            if (endTime.Length > 24)
            {
                endTime = endTime.Remove(24);
            }

            // The serial is padded by repeating the original value. For example, "ABC123" repeated
            // four times makes exactly 24 characters, while a 10-character serial grows to 30 and
            // is cut to 24.
            while (USBserialNumber.Length < 24)
            {
                USBserialNumber += a_USBserialNumber;
            }
            if (USBserialNumber.Length > 24)
            {
                USBserialNumber = USBserialNumber.Remove(24);
            }

            // The unit serial and model pad to 16 and the feature to 8 in the same way, so "BASE"
            // becomes "BASEBASE". All three must be non-empty: an empty value never grows and the
            // loop would not end.
            while (unitSerial.Length < 16)
            {
                unitSerial += a_unitSerial;
            }
            if (unitSerial.Length > 16)
            {
                unitSerial = unitSerial.Remove(16);
            }

            while (unitModel.Length < 16)
            {
                unitModel += a_unitModel;
            }
            if (unitModel.Length > 16)
            {
                unitModel = unitModel.Remove(16);
            }

            while (feature.Length < 8)
            {
                feature += a_feature;
            }
            if (feature.Length > 8)
            {
                feature = feature.Remove(8);
            }



            // The starting rotor and the pass order below are both part of the key derivation.
            // Changing either one changes every derived key, so keys already stored in licence
            // files would stop matching.
            int currRotor = 7;

            // Every pass message is at most 24 characters, the length of opkey, so the key stays
            // 24 characters through the whole chain.
            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, USBserialNumber);

            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, startTime);

            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, unitModel + feature);

            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, feature + feature + feature);

            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, endTime);

            // The unit serial is 16 characters, so this last pass transforms only the first 16 key
            // characters and copies the final 8 unchanged.
            currRotor = cf_crypt(ref opkey, testcrypt, testindex, currRotor, unitSerial);

            // Splits the 24 characters into groups of 6, 4, 4, 4 and 6 joined by dashes, giving 28
            // characters. Callers compare the result as a plain string with stored featureKey
            // values.
            string outKey = opkey.Substring(0, 6) + "-" + opkey.Substring(6, 4) + "-" + opkey.Substring(10, 4) + "-" + opkey.Substring(14, 4) + "-" + opkey.Substring(18, 6);


            return outKey;

        }
        // ***********************************************************
        // ***********************************************************


        public int cf_checkLicense(ref PelnoVoLicenseInfo a_info, string a_feature, bool bCheckInstalledOnly)
        {
            // Returns 1 when some licence for a_feature lies inside its date window and its stored
            // key equals a freshly derived key. Otherwise it returns 0 if an option of that name
            // exists and -1 if none does. With bCheckInstalledOnly set, only the option list is
            // consulted. Options match by name alone; their installed value is not read here.
            bool optFound = false;
            // Accepted date layouts, tried in this order against the invariant culture. A date
            // that fits none of them disqualifies only that licence entry rather than failing the
            // whole check.
            string[] acceptDates = new string[] { "yyyy-MM-dd hh:mm:ss", "yyyy-MM-dd hh:mm", "yyyy-MM-dd" };
            for (int i = 0; i < a_info.unitNoOptions; i++)
            {
                if (a_info.unitOptions[i].optName == a_feature)
                {
                    optFound = true;
                    break;
                }
            }

            if (bCheckInstalledOnly)
            {
                if (optFound)
                    return 1;
                else
                    return -1;
            }

            // The current time in FILETIME units, the same scale as the parsed start and end
            // values it is compared with.
            long lCurrentDate = DateTime.Now.ToFileTimeUtc();

            for (int i = 0; i < a_info.unitNoLicenses; i++)
            {
                // Several entries may share a feature name. Invalid entries are skipped rather
                // than ending the search, and the first valid match wins.
                if (a_info.unitLicenses[i].featureName == a_feature)
                {
                    string sStart = a_info.unitLicenses[i].featureStart;
                    long lStart = 0;
                    string sEnd = a_info.unitLicenses[i].featureEnd;
                    long lEnd = 0;
                    DateTime thisTime;
                    // An empty start leaves lStart at 0, so the stored key must have been made
                    // with a zero start. A start later than now skips the entry.
                    if (sStart != "")
                    {
                        if (DateTime.TryParseExact(sStart, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                        {
                            lStart = thisTime.ToFileTimeUtc();
                            if (lStart > lCurrentDate)
                                continue;
                        }
                        else
                            continue;
                    }

                    // An empty end likewise means 0 and no expiry test, while an end earlier than
                    // now skips the entry.
                    if (sEnd != "")
                    {
                        if (DateTime.TryParseExact(sEnd, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                        {
                            lEnd = thisTime.ToFileTimeUtc();
                            if (lCurrentDate > lEnd)
                                continue;
                        }
                        else
                            continue;
                    }

                    // The key is derived from the parsed start and end, so editing the dates in a
                    // licence file makes its featureKey stop matching.
                    string hashKey = cf_makeKey(a_info.USBserialNumber, a_info.unitSerial, a_info.unitModel, a_feature, lStart, lEnd, lCurrentDate);
                    if (hashKey == a_info.unitLicenses[i].featureKey)
                    {
                        return 1;
                    }
                }
            }

            // No valid key was found, so the result only tells a listed option (0) apart from an
            // unknown feature (-1).
            if (optFound)
                return 0;
            else
                return -1;
        }

        // ***********************************************************
        // ***********************************************************
        public string cf_getLicenseKey(ref PelnoVoLicenseInfo a_info, string a_feature, string a_default = "")
        {
            // Applies the same date-window and key test as cf_checkLicense but ignores the option
            // list. It returns the stored featureKey of the first valid entry, or a_default, which
            // is "" unless given, when no entry qualifies.
            string[] acceptDates = new string[] { "yyyy-MM-dd hh:mm:ss", "yyyy-MM-dd hh:mm", "yyyy-MM-dd" };
            long lCurrentDate = DateTime.Now.ToFileTimeUtc();

            for (int i = 0; i < a_info.unitNoLicenses; i++)
            {
                string sStart, sEnd;
                if (a_info.unitLicenses[i].featureName == a_feature)
                {
                    sStart = a_info.unitLicenses[i].featureStart;
                    long lStart = 0;
                    sEnd = a_info.unitLicenses[i].featureEnd;
                    long lEnd = 0;
                    DateTime thisTime;
                    if (sStart != "")
                    {
                        if (DateTime.TryParseExact(sStart, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                        {
                            lStart = thisTime.ToFileTimeUtc();
                            if (lStart > lCurrentDate)
                                continue;
                        }
                        else
                            continue;
                    }

                    if (sEnd != "")
                    {
                        if (DateTime.TryParseExact(sEnd, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                        {
                            lEnd = thisTime.ToFileTimeUtc();
                            if (lCurrentDate > lEnd)
                                continue;
                        }
                        else
                            continue;
                    }
                    string hashKey = cf_makeKey(a_info.USBserialNumber, a_info.unitSerial, a_info.unitModel, a_feature, lStart, lEnd, lCurrentDate);
                    if (hashKey == a_info.unitLicenses[i].featureKey)
                    {
                        // The stored key is returned; it is equal to the derived key at this
                        // point.
                        return a_info.unitLicenses[i].featureKey;
                    }
                }
            }
            return a_default;
        }

        public int cf_checkLicenseKey(ref PelnoVoLicenseInfo a_info, ref PelnoVoFeatureLicense a_lic, string a_key, bool bIgnoreOptions)
        // Checks a license with precomputed key 
        {
            // Tests a caller-supplied key against a single licence record instead of the loaded
            // list. Returns 1 on a match, 0 on a mismatch, -1 when options are checked and no
            // installed option has that name, and -2 or -3 when the start or end date cannot be
            // parsed.
            string[] acceptDates = new string[] { "yyyy-MM-dd hh:mm:ss", "yyyy-MM-dd hh:mm", "yyyy-MM-dd" };

            if (!bIgnoreOptions)
            {
                // in most cases we will not ignore the options
                bool optFound = false;
                for (int ix = 0; ix < a_info.unitNoOptions; ix++)
                {
                    if (a_info.unitOptions[ix].optName == a_lic.featureName)
                    {
                        // An option counts as installed only when its value is "YES" or "FEATURE",
                        // compared without regard to case. A same-named option with any other
                        // value does not stop the search.
                        if ((a_info.unitOptions[ix].optInstalled.ToUpper() == "YES") || (a_info.unitOptions[ix].optInstalled.ToUpper() == "FEATURE"))
                        {
                            optFound = true;
                            break;
                        }
                    }
                }
                if (!optFound)
                    return -1;
            }

            long lCurrentDate = DateTime.Now.ToFileTimeUtc();

            // The dates are parsed only to feed the key derivation; this method does not compare
            // them with the current time.
            string sStart = a_lic.featureStart;
            long lStart = 0;
            string sEnd = a_lic.featureEnd;
            long lEnd = 0;
            DateTime thisTime;
            if (sStart != "")
            {
                if (DateTime.TryParseExact(sStart, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                {
                    lStart = thisTime.ToFileTimeUtc();
                }
                else
                    return -2;
            }

            if (sEnd != "")
            {
                if (DateTime.TryParseExact(sEnd, acceptDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out thisTime))
                {
                    lEnd = thisTime.ToFileTimeUtc();
                }
                else
                    return -3;
            }

            // The unit and disk inputs come from a_info, and the feature name and dates come from
            // a_lic.
            string fullKey = cf_makeKey(a_info.USBserialNumber, a_info.unitSerial, a_info.unitModel, a_lic.featureName, lStart, lEnd, lCurrentDate);
            if (fullKey == a_key)
            {
                return 1;
            }


            // A well-formed record whose key differs, for example because a_info holds another
            // disk's serial, ends here.
            return 0;
        }
        // ***********************************************************
        private int cf_load(string a_XmlFilename, ref PelnoVoLicenseInfo a_info, int a_fileType, bool a_bResetPhysical)
        {
            // Merges one XML licence file into a_info: the unit identity from the first Unit
            // element, then that element's options and licences. Returns -1 when the file is
            // missing or cannot be parsed, 1 when this file supplied the unit serial, and 0
            // otherwise, which includes every successful type-2 load.
            bool bOwnerFound = false;

            // Every identity field below is filled only while it is empty, so clearing the four
            // fields lets this file set them.
            if (a_bResetPhysical)
            {
                // player license must be reset to forget a previous devices connection
                a_info.unitSerial = "";
                a_info.unitModel = "";
                a_info.unitVersion = "";
                a_info.unitDateOfManufacture = "";
            }

            // Tested after the reset, so a missing file still leaves the identity fields cleared
            // when the reset flag is set.
            if (!File.Exists(a_XmlFilename))
            {
                return -1; // file does not exist
            }
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, DTDs or external entities named in the file are not fetched
            // while it loads.
            xmlDoc.XmlResolver = null;
            try
            {
                // try to load the existing XML file
                xmlDoc.Load(a_XmlFilename);

            }
            catch
            {
                Console.WriteLine("{0} cf_load ERR File={1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_XmlFilename);
                // if we fail to load and the file exists in the provided path - abort operation with error code = -1 
                return -1;
            }

            // GetElementsByTagName finds Unit elements anywhere in the document, but the break at
            // the end of the loop body stops after the first one.
            XmlNodeList unitList = xmlDoc.GetElementsByTagName("Unit");
            for (var v = 0; v < unitList.Count; v++)
            {
                XmlNode currentElement = unitList[v];
                XmlAttributeCollection attributes = currentElement.Attributes;

                // get attribute from unit element
                if ((a_fileType != 2) && (a_info.unitSerial == ""))
                {
                    XmlAttribute a = attributes["serial"];
                    if (a != null)
                    {
                        // the match found
                        a_info.unitSerial = (string)a.Value.ToString();
                        bOwnerFound = true;

                        a = attributes["model"];
                        if (a != null)
                        {
                            if (a_info.unitModel == "")
                                a_info.unitModel = (string)a.Value.ToString();
                        }
                        a = attributes["revision"];
                        if (a != null)
                        {
                            if (a_info.unitVersion == "")
                                a_info.unitVersion = (string)a.Value.ToString();
                        }
                        a = attributes["dateOfManufacture"];
                        if (a != null)
                        {
                            if (a_info.unitDateOfManufacture == "")
                                a_info.unitDateOfManufacture = (string)a.Value.ToString();
                        }
                    }
                }


                // Child elements are a second source of identity, used only for fields still empty
                // after the attributes. For example, a unitModel element applies only when the
                // Unit carries no model attribute.
                foreach (XmlNode child in currentElement.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "unitModel":
                            if ((a_fileType != 2) && (a_info.unitModel == ""))
                            {
                                // An element with no text leaves the field empty, so a file loaded
                                // later may still fill it.
                                if (child.FirstChild == null)
                                {
                                    // no Unit Model found !
                                    a_info.unitModel = "";
                                    break;
                                }
                                a_info.unitModel = child.FirstChild.Value;
                            }
                            break;
                        case "unitRevision":
                            if ((a_fileType != 2) && (a_info.unitVersion == ""))
                            {
                                if (child.FirstChild == null)
                                {
                                    a_info.unitVersion = "";
                                    break;
                                }
                                a_info.unitVersion = child.FirstChild.Value;
                            }
                            break;
                        case "unitSerial":
                            if ((a_fileType != 2) && (a_info.unitSerial == ""))
                            {
                                if (child.FirstChild == null)
                                {
                                    a_info.unitSerial = "";
                                    break;
                                }
                                a_info.unitSerial = child.FirstChild.Value;
                                // A serial taken from a child element marks this file as the
                                // unit's owner, just as the attribute does.
                                bOwnerFound = true;
                            }
                            break;
                        case "dateOfManufacture":
                            if ((a_fileType != 2) && (a_info.unitDateOfManufacture == ""))
                            {
                                if (child.FirstChild == null)
                                {
                                    a_info.unitDateOfManufacture = "";
                                    break;
                                }
                                a_info.unitDateOfManufacture = child.FirstChild.Value;
                            }
                            break;

                        case "OptionList":
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    // An Option with a name must also carry requires and installed
                                    // attributes. If either is missing, a.Value dereferences null
                                    // and throws, and cf_load does not catch that.
                                    case "Option":
                                        XmlAttributeCollection attributeList = node.Attributes;
                                        XmlAttribute a = attributeList["name"];
                                        if (a != null)
                                        {
                                            string optName = a.Value.ToString();
                                            a = attributeList["requires"];
                                            string optReq = a.Value.ToString();
                                            a = attributeList["installed"];
                                            string optInstall = a.Value.ToString();
                                            // Each Option goes to addOption with this file's path
                                            // recorded as its source, which cf_dump later prints
                                            // as definedIn.
                                            a_info.addOption(a_XmlFilename, optName, optReq, optInstall);
                                        }
                                        break;
                                }
                            }
                            break;
                        case "Licenses":
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    // A named Feature must also carry startDate, endDate and
                                    // featureKey attributes. The file type is passed on with it,
                                    // and cf_save selects licences by their sourceFileType.
                                    case "Feature":
                                        XmlAttributeCollection attributeList = node.Attributes;
                                        XmlAttribute a = attributeList["name"];
                                        if (a != null)
                                        {
                                            string featureName = a.Value.ToString();
                                            a = attributeList["startDate"];
                                            string featureStart = a.Value.ToString();
                                            a = attributeList["endDate"];
                                            string featureEnd = a.Value.ToString();
                                            a = attributeList["featureKey"];
                                            string featureKey = a.Value.ToString();
                                            a_info.addLicense(a_fileType, a_XmlFilename, featureName, featureStart, featureEnd, featureKey, false);
                                        }
                                        break;
                                }
                            }
                            break;
                    }

                }
                // Stops after the first Unit element even if it held no identity.
                break; // the first unit element is the one we target
            }
            // Options and licences may have been merged even when the code returns 0 here.
            if (!bOwnerFound)
            {
                return 0; //   no license to load
            }
            return 1; // we have loaded a feature license which matches the lookup criteria
        }
        // ***********************************************************
        public int cf_loadLicenseFromFile(string a_XmlFilename, ref PelnoVoLicenseInfo a_info, int a_fileType, string a_sourceFile)
        {
            // we now simply paste the file, ignoring serial numbers etc
            // use it with caution

            bool ifUnitFound = false;

            // Imports options and licences from the first Unit of an XML file without reading or
            // checking the unit identity. Each entry is tagged with a_sourceFile instead of the
            // path actually read. Returns -1 if the file is missing or cannot be parsed, 1 if at
            // least one named Feature was added, and 0 otherwise, even when options were added.
            if (!File.Exists(a_XmlFilename))
            {
                return -1; // file does not exist
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                // try to load the existing XML file
                xmlDoc.Load(a_XmlFilename);
            }
            catch
            {
                // This log line names cf_load, so console output does not distinguish the two
                // loaders.
                Console.WriteLine("{0} cf_load ERR File={1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_XmlFilename);
                // if we fail to load and the file exists in the provided path - abort operation with error code = -1 
                return -1;
            }

            XmlNodeList unitList = xmlDoc.GetElementsByTagName("Unit");
            for (var v = 0; v < unitList.Count; v++)
            {
                XmlNode currentElement = unitList[v];

                foreach (XmlNode child in currentElement.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "OptionList":
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "Option":
                                        XmlAttributeCollection attributeList = node.Attributes;
                                        XmlAttribute a = attributeList["name"];
                                        if (a != null)
                                        {
                                            string optName = a.Value.ToString();
                                            a = attributeList["requires"];
                                            string optReq = a.Value.ToString();
                                            a = attributeList["installed"];
                                            string optInstall = a.Value.ToString();
                                            a_info.addOption(a_sourceFile, optName, optReq, optInstall);
                                        }
                                        break;
                                }
                            }
                            break;
                        case "Licenses":
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "Feature":
                                        XmlAttributeCollection attributeList = node.Attributes;
                                        XmlAttribute a = attributeList["name"];
                                        if (a != null)
                                        {
                                            ifUnitFound = true;
                                            string featureName = a.Value.ToString();
                                            a = attributeList["startDate"];
                                            string featureStart = a.Value.ToString();
                                            a = attributeList["endDate"];
                                            string featureEnd = a.Value.ToString();
                                            a = attributeList["featureKey"];
                                            string featureKey = a.Value.ToString();
                                            // Unlike cf_load, this passes true as the last
                                            // addLicense argument and uses a_sourceFile as the
                                            // recorded source.
                                            a_info.addLicense(a_fileType, a_sourceFile, featureName, featureStart, featureEnd, featureKey, true);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
                // the first unit element is the one we target
                break;
            }
            // Only named Features set the flag, so a file holding options alone reports 0.
            if (!ifUnitFound)
            {
                return 0; //   no license to load
            }
            return 1; // we have loaded a feature license which matches the lookup criteria
        }
        // *********************************************************** 
        public void cf_dump(ref PelnoVoLicenseInfo a_info)
        {

            // Writes a_info's identity, then each option, then each licence to the console, one
            // timestamped line each. A null info prints nothing.
            if (a_info == null)
                return;


            Console.WriteLine("{0} cf_dump model={1} rev={2} dom={3} unitSN={4} usbSN={5}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),a_info.unitModel,a_info.unitVersion,a_info.unitDateOfManufacture,a_info.unitSerial,a_info.USBserialNumber);

            // The loop bounds come from the unitNo counts rather than the array lengths, so only
            // the entries counted as filled are printed.
            for (int i = 0; i < a_info.unitNoOptions; i++)
            {
                Console.WriteLine("{0} cf_dump OPT {1} requires='{2}' isInstalled={3} definedIn={4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.unitOptions[i].optName, a_info.unitOptions[i].optRequires,a_info.unitOptions[i].optInstalled,a_info.unitOptions[i].sourceLicenseFile);
            }

            for (int i = 0; i < a_info.unitNoLicenses; i++)
            {
                    Console.WriteLine("{0} cf_dump LIC {1} Start={2} End={3} Key={4} definedIn={5}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), a_info.unitLicenses[i].featureName, a_info.unitLicenses[i].featureStart, a_info.unitLicenses[i].featureEnd, a_info.unitLicenses[i].featureKey,a_info.unitLicenses[i].sourceLicenseFile);
            }

        }
        // *********************************************************** 
        // * The save function will save a feature license file

        public bool cf_save(int a_FileType, string a_XmlFilename, ref PelnoVoLicenseInfo a_info, bool a_includeDeviceSerial)
        {
            // Writes a_info to a new XML file for file type a_FileType and returns false if
            // writing fails. The existing file is deleted before the new one is written, so a
            // failed save leaves no file at that path.
            string savePath;

            // first delete file if it exists
            if (File.Exists(a_XmlFilename))
            {
                File.Delete(a_XmlFilename);
            }
            else
            {
                // if file does not exist - make sure its directory exists
                savePath = qsrTools.dirname(a_XmlFilename);
                // Errors from creating the directory are swallowed. If the folder is still
                // missing, Save throws below and the method returns false.
                try
                {
                    Directory.CreateDirectory(savePath);
                }
                catch { }
            }

            XmlDocument xmlDoc = new XmlDocument();

            // xml declaration
            XmlNode xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            // root element
            XmlNode root = xmlDoc.CreateElement("Product");
            xmlDoc.AppendChild(root);

            // unit
            XmlNode unit = xmlDoc.CreateElement("Unit");

            // Identity is always written as Unit attributes, which cf_load reads before it looks
            // at any child elements.
            XmlAttribute attr = xmlDoc.CreateAttribute("model");
            attr.Value = a_info.unitModel;
            unit.Attributes.Append(attr);
            attr = xmlDoc.CreateAttribute("serial");
            attr.Value = a_info.unitSerial;
            unit.Attributes.Append(attr);
            attr = xmlDoc.CreateAttribute("revision");
            attr.Value = a_info.unitVersion;
            unit.Attributes.Append(attr);
            attr = xmlDoc.CreateAttribute("dateOfManufacture");
            attr.Value = a_info.unitDateOfManufacture;
            unit.Attributes.Append(attr);
            root.AppendChild(unit);

            // User files (type 2) get no OptionList, so options are kept only in the drive and
            // application files.
            if (a_FileType != 2)
            {

                // optionlist
                XmlNode optionlist = xmlDoc.CreateElement("OptionList");
                unit.AppendChild(optionlist);

                // optionlist -> options
                for (int z = 0; z < a_info.unitNoOptions; z++)
                {
                    XmlNode option = xmlDoc.CreateElement("Option");

                    attr = xmlDoc.CreateAttribute("name");
                    attr.Value = a_info.unitOptions[z].optName;
                    option.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute("requires");
                    attr.Value = a_info.unitOptions[z].optRequires;
                    option.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute("installed");
                    attr.Value = a_info.unitOptions[z].optInstalled;

                    option.Attributes.Append(attr);

                    optionlist.AppendChild(option);
                }
            }

            // licenses
            XmlNode licenselist = xmlDoc.CreateElement("Licenses");
            unit.AppendChild(licenselist);

            // Licences are filtered by their sourceFileType. A type-0 file takes every source
            // except 2, a type-1 file takes sources other than 0 and 2, and a type-2 file takes
            // only source 2. Entries whose key is "REMOVED" are never written, so the next save
            // drops them.
            for (int z = 0; z < a_info.unitNoLicenses; z++)
            {
                if (a_info.unitLicenses[z].sourceFileType == 2 || a_FileType != 2)
                {
                    if (a_info.unitLicenses[z].sourceFileType != 2 || a_FileType == 2)
                    {
                        if (a_info.unitLicenses[z].sourceFileType != 0 || a_FileType == 0)
                        {
                            if (a_info.unitLicenses[z].featureKey != "REMOVED")
                            {
                                XmlNode licenses = xmlDoc.CreateElement("Feature");

                                attr = xmlDoc.CreateAttribute("name");
                                attr.Value = a_info.unitLicenses[z].featureName;
                                licenses.Attributes.Append(attr);

                                // desc and comment are always written empty, and neither loader
                                // reads them back.
                                attr = xmlDoc.CreateAttribute("desc");
                                attr.Value = "";
                                licenses.Attributes.Append(attr);

                                attr = xmlDoc.CreateAttribute("comment");
                                attr.Value = "";
                                licenses.Attributes.Append(attr);

                                attr = xmlDoc.CreateAttribute("startDate");
                                attr.Value = a_info.unitLicenses[z].featureStart;
                                licenses.Attributes.Append(attr);

                                attr = xmlDoc.CreateAttribute("endDate");
                                attr.Value = a_info.unitLicenses[z].featureEnd;
                                licenses.Attributes.Append(attr);

                                attr = xmlDoc.CreateAttribute("featureKey");
                                attr.Value = a_info.unitLicenses[z].featureKey;
                                licenses.Attributes.Append(attr);

                                licenselist.AppendChild(licenses);
                            }
                        }
                    }
                }
            }

            // When requested, the disk serial is stored as a child element of non-user files.
            // cf_load has no case for this element, so it is not read back into a_info.
            if ((a_includeDeviceSerial) && (a_FileType != 2))
            {
                XmlNode USBSERIALNUMBER = xmlDoc.CreateElement("USBserialNumber");
                USBSERIALNUMBER.AppendChild(xmlDoc.CreateTextNode(a_info.USBserialNumber));
                unit.AppendChild(USBSERIALNUMBER);
            }


            // Any exception while writing becomes a false return, and the old file is already
            // deleted by then.
            try
            {
                // now save the file to disk...
                xmlDoc.Save(a_XmlFilename);
                return true;
            }
            catch
            {
                return false;
            }

        }



    }
}
