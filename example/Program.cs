// The host's part, nothing more: it creates an account and the plug-in, shows the plug-in's form
// and starts the plug-in once the form is shown.
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var plugin = new AppPlugin(new Account { Code = "C21", Id = 1 }, null);
        var form = plugin.PluginForm();
        form.Shown += async (sender, e) => await plugin.Start();
        Application.Run(form);
    }
}
