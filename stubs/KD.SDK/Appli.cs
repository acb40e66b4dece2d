// Stand-in for the host's KD.SDK (the kitchen-design CAD program is not rebuilt): only the members
// that fctsl calls. Menu entries are recorded for the example host in stubs/Host to list and call.
using System.Collections.Generic;

namespace KD.SDK
{
    public class AppliEnum
    {
        public enum ControlKey { NONE }

        public enum VirtualKeyCode { NONE }
    }

    /// <summary>
    /// A menu entry registered by a plug-in: the text shown, and the dll, class and method called.
    /// </summary>
    public class MenuEntry
    {
        public string Text { get; set; }
        public string DllName { get; set; }
        public string ClassName { get; set; }
        public string MethodName { get; set; }
    }

    public class Appli
    {
        private static readonly List<MenuEntry> _menuEntries = new List<MenuEntry>();
        private readonly Scene _scene = new Scene();
        private readonly Catalog _catalog = new Catalog();

        /// <summary>
        /// Every entry registered with InsertMenuItem since the host started, by any Appli.
        /// </summary>
        public static List<MenuEntry> MenuEntries
        {
            get { return _menuEntries; }
        }

        public Scene Scene
        {
            get { return _scene; }
        }

        public Catalog Catalog
        {
            get { return _catalog; }
        }

        public bool InsertMenuItem(string text, AppliEnum.ControlKey controlKey, AppliEnum.VirtualKeyCode virtualKey,
            string helpText, int position, int iconIndex, string dllName, string className, string methodName)
        {
            _menuEntries.Add(new MenuEntry { Text = text, DllName = dllName, ClassName = className, MethodName = methodName });
            return true;
        }
    }

    public class Catalog
    {
    }
}
