using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;

namespace TalbeVex.SelvoMex.Tests
{
    internal static class FormTestHelpers
    {
        /// <summary>
        /// A field of the object, private or not (the forms' controls are private fields).
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Mono's file dialogs open on the desktop folder and stop on a warning when it is missing.
        /// </summary>
        internal static void EnsureDesktopFolder()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// A table's rows, each as its cells joined with "|".
        /// </summary>
        internal static string[] Cells(RxTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
