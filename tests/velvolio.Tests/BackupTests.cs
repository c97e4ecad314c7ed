/*
 * Drives the main window's backup and restore buttons (button40 and button41) against the clinic's
 * live database file, answering the dialogs they open through the fixture's OnDialog hook. Get
 * reads a private instance field by name anywhere up the type chain. This lets the hook tell a
 * folder picker from a file picker or the exit question and fill each one in. The test then
 * compares the database file's bytes before the backup, after a change and after the restore.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using velvolio.conn;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [Collection("clinic")]
    public class BackupTests
    {
        private readonly ClinicFixture clinic;

        public BackupTests(ClinicFixture clinic)
        {
            this.clinic = clinic;
        }

        /// <summary>
        /// Base types are walked because GetField with NonPublic does not return private fields
        /// declared on a base class. The result is null when no type declares the name.
        /// </summary>
        private static object Get(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            return null;
        }

        /// <summary>
        /// 备份 into a chosen folder, a change, then 还原 from that backup: the database is the
        /// backup again, and the window asks to close so the program restarts on it.
        /// </summary>
        [Fact]
        public void BackupCopiesTheDatabaseAndRestoreReplacesIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "velvolio-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string live = Path.Combine(clinic.Databases, CompanyStatic.id, Startup.dbName);
            bool askedToClose = false;
            // The hook returns true for a dialog it has answered and false for any other.
            clinic.OnDialog = f =>
            {
                object owner = Get(f, "owner");
                if (owner is FolderBrowserDialog)
                {
                    // Setting the private selectedPath field picks the temp folder without user
                    // input; OK then accepts it.
                    owner.GetType().GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, folder);
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                // For the file picker, typing the one backup's path into its name box and clicking
                // its open button accepts the file as a user would.
                if (owner is OpenFileDialog)
                {
                    ((ComboBox)Get(owner, "fileNameComboBox")).Text = Directory.GetFiles(folder).Single();
                    ((Button)Get(owner, "openSaveButton")).PerformClick();
                    return true;
                }
                // The exit question is recorded and answered with Cancel.
                if ("确定要退出软件吗？".Equals(Get(f, "msgbox_text")))
                {
                    askedToClose = true;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            };
            try
            {
                clinic.Ui(() => ClinicFixture.Field<Button>(clinic.Main, "button40").PerformClick());
                // Exactly one .db file must be in the new folder; Single throws otherwise.
                string backup = Directory.GetFiles(folder, "*.db").Single();
                byte[] saved = File.ReadAllBytes(backup);
                Assert.Equal(File.ReadAllBytes(live), saved);

                // Writing a journal row changes the live file, so the restore below can be shown
                // to bring back the saved bytes.
                new SyncRecordingDB().insert(new SyncRecording { syncjson = "{}", operation = 2, tableName = "company" });
                Assert.NotEqual(saved, File.ReadAllBytes(live));

                clinic.Ui(() => ClinicFixture.Field<Button>(clinic.Main, "button41").PerformClick());
                Assert.Equal(saved, File.ReadAllBytes(live));
                Assert.True(askedToClose);
            }
            finally
            {
                // The hook is cleared and the folder removed even when an assertion fails, so
                // later tests in the shared collection meet no leftover handler.
                clinic.OnDialog = null;
                Directory.Delete(folder, true);
            }
        }
    }
}
