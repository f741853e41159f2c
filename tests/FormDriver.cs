using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Beldevel.Lanteno.WifiConfig.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    /// <summary>
    /// Shows the tool's window and works it as a user does.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public static readonly ResourceManager Texts = new ResourceManager("Beldevel.Lanteno.WifiConfig.Properties.Resources", typeof(WifiConfigForm).Assembly);

        public WifiConfigForm Form { get; }

        public FormDriver()
        {
            // One window per program run: the registered controls are those of this window.
            LanguageUtils.languageList.Clear();
            Form = new WifiConfigForm();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public string Value(string list)
        {
            return (string)Get<ComboBox>(list).SelectedValue;
        }

        /// <summary>
        /// Clicks a control as the mouse does.
        /// </summary>
        public void Click(string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void Open(string port)
        {
            Get<ComboBox>("cmbComNo").SelectedItem = port;
            Click("btnOpenCOM");
        }

        public bool CommandsEnabled()
        {
            return new[] { "btnGetParam", "btnSetParam", "btnResetAll", "btnReboot" }.All(name => Get<Control>(name).Enabled);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
