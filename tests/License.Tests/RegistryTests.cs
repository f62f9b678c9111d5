/*
 * Tests the registry readers against values written under HKEY_LOCAL_MACHINE the way an installer
 * would write them. Each test writes its values with Write, which records the key path, and
 * Dispose deletes every recorded key after the test. They cover reading the code and installation
 * date, the fallback from a module key to the application key, the missing-key case, and how an
 * installation path is judged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using License;
using Microsoft.Win32;
using Xunit;

namespace License.Tests
{
    /// <summary>
    /// writes the values an installer would, each test under its own key, and deletes them afterwards
    /// </summary>
    public class RegistryTests : IDisposable
    {
        // refused by the check: "0000" is not this code's check part
        private const string RefusedCode = "1A2B-A01E-KL21-0000";

        /// <summary>
        /// Paths are added once per write, so a key written twice appears twice.
        /// </summary>
        private readonly List<string> _keys = new List<string>();

        /// <summary>
        /// CreateSubKey opens the key if it exists and creates it otherwise, so several values can
        /// go under one key.
        /// </summary>
        private void Write(string path, string name, string value)
        {
            _keys.Add(path);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
                key.SetValue(name, value);
        }

        public void Dispose()
        {
            // The false argument keeps a second delete of an already removed key from throwing.
            foreach (string path in _keys)
                Registry.LocalMachine.DeleteSubKeyTree(path, false);
        }

        [Fact]
        public void LicenseReaderReadsCodeAndInstallationDate()
        {
            Write(@"SOFTWARE\BRAMETIX\ZWNesting\2018", "c", RefusedCode);
            Write(@"SOFTWARE\BRAMETIX\ZWNesting\2018", "t", "3F6D431");
            LicenseReader reader = new LicenseReader(new Apka(new ZWNesting(), new Ver2018()));
            // The reader is expected to turn the stored "t" value into this installation date.
            Assert.Equal(new DateTime(2024, 1, 15), reader.GetInstalationDate());
            Assert.Equal(RefusedCode, reader.GetCode().ToString());
            // Because the check refuses the stored code, the state, licence type and expiration
            // stay at their unknown and unlimited defaults.
            Assert.IsType<UnKnownState>(reader.GetState());
            Assert.IsType<LicUnknown>(reader.GetLicType());
            Assert.IsType<UnlimitedLic>(reader.GetExpirationDate());
        }

        [Fact]
        public void ModuleReaderFallsBackToFullModuleKey()
        {
            Write(@"SOFTWARE\BRAMETIX\ZWTextile\2019", "c", RefusedCode);
            // Only the application and version key is written, so reading this module's code
            // relies on the fallback.
            LicenseReader reader = new LicenseReader(new Apka(new ZWTextile(), new Ver2019(), new ZWTextileImport()));
            reader.Check();
            Assert.Equal(RefusedCode, reader.GetCode().ToString());
            Assert.IsType<UnKnownState>(reader.GetState());
        }

        [Fact]
        public void NoKeyLeavesUnknownStateAndEmptyCode()
        {
            // With no key at all, Check leaves the unknown state and the code reads back as empty.
            LicenseReader reader = new LicenseReader(new Apka(new ZWGeo(), new Ver2020(), new ZWTextileBase()));
            reader.Check();
            Assert.IsType<UnKnownState>(reader.GetState());
            Assert.Equal("", reader.GetCode().ToString());
        }

        [Fact]
        public void UninstalledUnlessPathHoldsApplicationFiles()
        {
            Apka app = new Apka(new ZWDrill(), new Ver2018());
            // No Path value is written yet, so the application counts as uninstalled.
            Assert.True(new InstallationStateReader(app).IsUnInstalled());

            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                Write(@"SOFTWARE\BRAMETIX\ZWDrill\2018", "Path", folder);
                // A folder that exists but is empty still counts as uninstalled.
                Assert.True(new InstallationStateReader(app).IsUnInstalled());
                // Adding this file to the folder is what makes the application count as installed.
                File.WriteAllText(Path.Combine(folder, "drill.zrx"), "");
                Assert.False(new InstallationStateReader(app).IsUnInstalled());
            }
            finally
            {
                // The folder is removed here, while the registry key is removed by Dispose.
                Directory.Delete(folder, true);
            }
        }
    }
}
