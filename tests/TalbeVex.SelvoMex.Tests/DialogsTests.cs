/*
 * Drives the app's dialogs as a user would. Each test shows a form, sets controls found by name
 * through Find, presses OK with PerformClick, and checks DialogResult and the values the form
 * hands back. The password test also rewrites the app config's AdminPassword and turns on
 * GlobalConst.SuperUserBypass, so it relies on its finally block restoring both for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    public class DialogsTests
    {

        /// <summary>
        /// Find indexes the first match, so a renamed designer control makes this throw rather than
        /// quietly skip the edit.
        /// </summary>
        private static void TypeAndOk(Form form, string textBox, string text)
        {
            Find<TextBox>(form, textBox).Text = text;
            Find<Button>(form, "buttonOk").PerformClick();
        }

        /// <summary>
        /// Returns one "DialogResult:SuperUserBypass:error" entry per attempt, joined with "|". The
        /// attempts are an empty, a wrong-case and an exact password, all typed into the same shown
        /// form.
        /// </summary>
        private static string LoginsWithSetting(string adminPassword)
        {
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // Keeps the original config text so the finally block can put the file back however
            // the test ends.
            string before = File.ReadAllText(config);
            var seen = new List<string>();
            try
            {
                GlobalConst.UpdateCustomAppSettings("AdminPassword", adminPassword);
                using (var form = new PasswordForm())
                {
                    form.Show();
                    // The order matters: only the last attempt can close the form, so the earlier
                    // ones can still read its error label.
                    foreach (string typed in new[] { "", "adm1n!", "Adm1n!" })
                    {
                        TypeAndOk(form, "textBoxPassword", typed);
                        // OK closes the form, which a shown form's Close disposes with its controls.
                        string error = form.IsDisposed ? "" : Find<Label>(form, "labelError").Text;
                        seen.Add(string.Format("{0}:{1}:{2}", form.DialogResult, GlobalConst.SuperUserBypass, error));
                    }
                }
            }
            finally
            {
                // The bypass is a global flag; if left true it would carry into later tests.
                GlobalConst.SuperUserBypass = false;
                File.WriteAllText(config, before);
            }
            return string.Join("|", seen);
        }

        [Fact]
        public void AdminLoginLetsInOnlyTheConfiguredPassword()
        {
            // With "Adm1n!" configured, empty input gives the required-value error and "adm1n!",
            // which differs only in case, is refused. The exact text returns OK with the bypass
            // set and an empty error, because the form is disposed by then.
            Assert.Equal("None:False:A value is required.|None:False:Wrong password.|OK:True:", LoginsWithSetting("Adm1n!"));
            // No password configured: nobody gets in.
            Assert.DoesNotContain("True", LoginsWithSetting(""));
        }

        [Fact]
        public void RemoteConfigOkGivesTheEditedSettings()
        {
            using (var form = new MqttSettingsForm(null))
            {
                form.Show();
                Find<TextBox>(form, "textBoxBrokerURL").Text = "broker.local";
                Find<TextBox>(form, "textBoxUser").Text = "shop1";
                Find<TextBox>(form, "textBoxDeviceID").Text = "EP-7";
                Find<CheckBox>(form, "checkBoxIsTest").Checked = true;
                TypeAndOk(form, "textBoxPassword", "pw");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Params carries each field as typed, the password from the last edit before OK,
                // and IsTest from the checkbox.
                Assert.Equal("broker.local|shop1|pw|EP-7|True", string.Join("|", form.Params.BrokerURL, form.Params.UserMqtt, form.Params.PassMqtt, form.Params.DeviceID, form.Params.IsTest));
            }
        }

        [Fact]
        public void SaveChoiceNeverTakesAKeyboardTheUserMayNotSave()
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, FoundationTests.DefaultDb).OperationIsOK);
            // With Flags set to this value, the keyboard table is expected to be one the user may
            // not save, so neither invert nor select-all may check it.
            db.KeyboardTable.Flags = "8";
            using (var form = new SelectParamToSaveForm { DB = db, AllowedParMgr = new AllowedParamsMgr() })
            {
                form.Show();
                Find<Button>(form, "baseButtonInvertSelectionParams").PerformClick();
                Assert.False(Find<CheckBox>(form, "checkBoxKeyboardTable").Checked);
                Find<Button>(form, "baseButtonSelectAllParams").PerformClick();
                Find<Button>(form, "buttonOk").PerformClick();

                // Select-all leaves every table selected for writing, while the keyboard table
                // stays out.
                Assert.True(db.Tables.All(t => t.SelectedForWrite));
                Assert.False(db.KeyboardTable.SelectedForWrite);
            }
        }

        [Fact]
        public void LoadDefaultDataGivesTheChosenTemplate()
        {
            var templates = new List<TemplateDb>
            {
                new TemplateDb { Printer = "SIM1", Version = "3", FileName = "a.xml" },
                new TemplateDb { Printer = "SIM1", Version = "4", FileName = "b.xml" }
            };
            using (var form = new SelectTemplateForm { Templates = templates })
            {
                form.Show();
                Find<ListView>(form, "listViewTemplates").Items[1].Selected = true;
                Find<Button>(form, "buttonOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The check is Same, not Equal: the form must hand back the very TemplateDb
                // instance behind the second list row.
                Assert.Same(templates[1], form.SelectedItem);
            }
        }
    }
}
