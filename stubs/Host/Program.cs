// Example host: a plain stand-in for the kitchen-design CAD program, doing only its part for the
// plug-in. At start it loads fctsl.dll from its own folder and calls Plugin.OnAppStartAfter(0); its
// menu lists the entries registered through KD.SDK and calls the recorded method with 0.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KD.SDK;

namespace Host
{
    static class Program
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        [STAThread]
        static void Main()
        {
            Call("fctsl.dll", "Plugin", "OnAppStartAfter");

            ToolStripMenuItem plugins = new ToolStripMenuItem("Plugins");
            foreach (MenuEntry entry in Appli.MenuEntries)
            {
                MenuEntry chosen = entry;
                plugins.DropDownItems.Add(entry.Text, null, (s, e) => Call(chosen.DllName, chosen.ClassName, chosen.MethodName));
            }
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(plugins);

            Form window = new Form { Text = "KD host", Width = 640, Height = 480, MainMenuStrip = menu };
            window.Controls.Add(menu);
            Application.Run(window);
        }

        static void Call(string dllName, string className, string methodName)
        {
            Type type = Assembly.LoadFrom(Path.Combine(Folder, dllName)).GetTypes().First(t => t.Name == className);
            type.GetMethod(methodName).Invoke(Activator.CreateInstance(type), new object[] { 0 });
        }
    }
}
