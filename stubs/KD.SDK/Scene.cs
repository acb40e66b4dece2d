// Stand-in for the host's KD.SDK: the design open in the host. It is read from the XML file named by
// the environment variable KD_SCENE, in the form that FileExportXML writes.
using System;
using System.Linq;
using System.Xml.Linq;

namespace KD.SDK
{
    public class SceneEnum
    {
        public enum SceneInfo { ID }
    }

    public class Scene
    {
        private XDocument Design
        {
            get { return XDocument.Load(Environment.GetEnvironmentVariable("KD_SCENE")); }
        }

        public bool FileExportXML(string path, bool option)
        {
            Design.Save(path);
            return true;
        }

        public string SceneGetInfo(SceneEnum.SceneInfo info)
        {
            return (string)Design.Root.Attribute("ID") ?? "";
        }

        public string SceneGetKeywordInfo(string keyword)
        {
            XElement found = Design.Root.Elements("Keyword").FirstOrDefault(k => (string)k.Attribute("Name") == keyword);
            return found == null ? "" : found.Value;
        }
    }
}
