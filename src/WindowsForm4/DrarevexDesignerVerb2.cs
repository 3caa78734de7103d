/*
 * Provides the design-time verbs for a hElvoLio control. Initialize builds the verb list once:
 * Refresh is always present, and Licensing appears only when ControlDevelperLIC returns false.
 * That check chooses the registry view for the machine's bitness and reads an install folder from
 * it. It then parses the license file in that folder as XML and compares two elements with a flag
 * and an encrypted MAC address. Refresh redraws the sample chart, and Licensing launches an
 * external installer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Drarevex.WindowsForm4
{
    /// <summary>
    /// Designer for the hElvoLio control. It always offers Refresh and adds Licensing only when the
    /// local license check fails.
    /// </summary>
    internal class DrarevexDesignerVerb2 : ControlDesigner
    {
        private hElvoLio ElvoLios;
        private DesignerVerbCollection verbs;

        /// <summary>
        /// Returns null before Initialize; the license decision is made once there and never
        /// refreshed.
        /// </summary>
        override public DesignerVerbCollection Verbs
        {
            get { return verbs; }
        }

        override public void Initialize(IComponent component)
        {
            base.Initialize(component);

            // A component of any other type makes this cast throw InvalidCastException.
            this.ElvoLios = (hElvoLio)component;

            verbs = new DesignerVerbCollection();
            verbs.Add(new DesignerVerb("&Refresh", new EventHandler(OnRefresh)));
            if (ControlDevelperLIC() == false)
            {
                verbs.Add(new DesignerVerb("&Licensing", new EventHandler(OnLicensed)));
            }
        }

        private void OnRefresh(object sender, EventArgs args)
        {
            this.ElvoLios.DrawSampleChart();
        }

        private void OnLicensed(object sender, EventArgs args)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = @"C:\Program Files (x86)\Elvolio 4.3\InstallLicprjct.exe";
                p.Start();
            }
            catch
            {
                // Reached when the process cannot start, for example because the executable is
                // missing; only a message is shown.
                MessageBox.Show("설치 경로가 잘못되었습니다. 제어판 삭제 후 재설치 하세요.");
            }
        }

        private bool ControlDevelperLIC()
        {
            //String variable declaration & initialization
            string architecture = "";
            //Getting operating system platform
            if (string.IsNullOrEmpty(architecture))
            {
                // An 8-byte pointer marks a 64-bit process, and PROCESSOR_ARCHITEW6432 exists for
                // 32-bit processes under WOW64; either case selects the 64-bit path.
                if (IntPtr.Size == 8 || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
                {
                    architecture = "64";
                }
                else
                {
                    architecture = "32";
                }
            }

            //hklm = HKEY_LOCAL_MACHINE
            var HKLM = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey r;
            //Getting HKEY_LOCAL_MACHINE/SOFTWARE
            r = HKLM.OpenSubKey("SOFTWARE\\elvolio43", true);//Key is editable by 2nd parameter
            if (architecture == "64")
            {
                // For 64-bit machines the Wow6432Node key overrides the first lookup.
                r = HKLM.OpenSubKey("SOFTWARE\\Wow6432Node\\elvolio43", true);
            }
            // A missing key makes OpenSubKey return null; either a missing key or a missing value
            // is treated as unlicensed.
            if (r == null || r.GetValue("keypathf4") == null)
            {
                return false;
            }

            #region --> [Getting register keypath]

            string installkeypath = r.GetValue("keypathf4").ToString();

            #endregion --> [Getting register keypath]

            //실제 라이선스파일명을 이곳에서 생성 후 파일에서 읽어드림
            string extension = "\\license4.hpo";

            //파일의 잠금 문제를 고려하여 이와 같이 구현
            System.IO.FileInfo fi = new System.IO.FileInfo(installkeypath + "\\" + extension);
            if (fi.Exists)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(fi.FullName);

                System.Xml.XmlNodeList f1 = doc.GetElementsByTagName("hpo4ky1");
                System.Xml.XmlNodeList f2 = doc.GetElementsByTagName("hpo4ky2");
                System.Xml.XmlNodeList f3 = doc.GetElementsByTagName("hpo4ky3");
                System.Xml.XmlNodeList f4 = doc.GetElementsByTagName("hpo4ky4");

                lichpoprjt.enctLichpo c = new lichpoprjt.enctLichpo();
                // Only the first element of each tag counts: hpo4ky1 must be Y and hpo4ky3 must
                // match the encrypted MAC address; any other case ends in false.
                if (f1[0].InnerText == "Y" && f3[0].InnerText == c.GetEncryptString(c.GetMacAddress()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
