/*
 * Keeps the plugin settings in static fields backed by the text file Config.cfg in the
 * Plugins\EnlaceFactusol folder under the executable's directory. Each getter calls LeerConfig
 * when nothing is loaded yet, so the first read creates a default file if none exists. Each setter
 * stores the value and rewrites the whole file through GuardarConfig, which writes the five
 * settings back by line position. A setter therefore needs the file loaded first by a getter or by
 * LeerConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using fctsl.Classes;

namespace fctsl.Utils
{
    public class Config
    {
        /// <summary>
        /// Raw lines of Config.cfg; null or empty means not loaded yet and makes every getter call
        /// LeerConfig.
        /// </summary>
        static List<string> _Config;
        static string _Series;
        static string _Serie;
        static string _NumeroPresupuesto;
        static string _CodigoCliente;
        static string _RutaFactusol;

        static string PathExe
        {
            get
            {
                return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";
            }
        }

        public static string PathXmlScene
        {
            get
            {
                return PathPlugin + "xmlScene.xml";
            }
        }

        public static string PathPlugin
        {
            get
            {
                return PathExe + @"Plugins\EnlaceFactusol\";
            }
        }

        public static List<string> Series
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                    LeerConfig();

                // Split keeps empty entries, so "1,2,,3" yields four items including an empty one;
                // the default value yields nine.
                return _Series.Split(new string[] { "," }, StringSplitOptions.None).ToList();
            }

            set
            {
                _Series = string.Join(",", value);
                GuardarConfig();
            }
        }

        public static string Serie
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                    LeerConfig();

                return _Serie;
            }

            set
            {
                _Serie = value;
                GuardarConfig();
            }
        }
        
        public static string NumeroPresupuesto
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                    LeerConfig();

                return _NumeroPresupuesto;
            }

            set
            {
                _NumeroPresupuesto = value;
                GuardarConfig();
            }
        }

        public static string CodigoCliente
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                    LeerConfig();

                return _CodigoCliente;
            }

            set
            {
                _CodigoCliente = value;
                GuardarConfig();
            }
        }

        public static string RutaFactusol
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                    LeerConfig();

                return _RutaFactusol;
            }

            set
            {
                _RutaFactusol = value;

                // The directory is created if missing before the new path is saved.
                DirectoryInfo fld = new DirectoryInfo(_RutaFactusol);

                if (!fld.Exists)
                {
                    fld.Create();
                }

                GuardarConfig();
            }
        }

        public static void LeerConfig()
        {
            if (!File.Exists(PathPlugin + "Config.cfg"))
            {
                //Se crea
                List<string> defaultConfig = new List<string>();
                defaultConfig.Add("Series=1,2,3,4,5,6,7,8,9");
                defaultConfig.Add("Serie=9");
                defaultConfig.Add("NumeroPresupuesto=9999");
                defaultConfig.Add("CodigoCliente=9999");
                defaultConfig.Add(@"RutaFactusol=C:\KD_FACTUSOL");

                File.WriteAllLines(PathPlugin + "Config.cfg", defaultConfig.ToArray());
            }

            _Config = File.ReadAllLines(PathPlugin + "Config.cfg").ToList();


            // Lines are matched by substring and Replace strips every occurrence of the key. A key
            // repeated on several lines takes its last value, and a missing key leaves its field
            // unchanged. "Series=" does not contain "Serie=", so these two keys never match the
            // same line.
            foreach (string item in _Config)
            {
                if (item.Contains("Series="))
                {
                    _Series = item.Replace("Series=", "");
                }

                if (item.Contains("Serie="))
                {
                    _Serie = item.Replace("Serie=", "");
                }

                if (item.Contains("NumeroPresupuesto="))
                {
                    _NumeroPresupuesto = item.Replace("NumeroPresupuesto=", "");
                }

                if (item.Contains("CodigoCliente="))
                {
                    _CodigoCliente = item.Replace("CodigoCliente=", "");
                }

                if (item.Contains("RutaFactusol="))
                {
                    _RutaFactusol = item.Replace("RutaFactusol=", "");
                }
            }
        }

        public static void GuardarConfig()
        {
            // Lines are overwritten by index, not by key: the first five become these settings in
            // this fixed order whatever they held, and any later lines are kept. _Config must
            // already hold at least five lines.
            _Config[0] = "Series=" + _Series;
            _Config[1] = "Serie=" + _Serie;
            _Config[2] = "NumeroPresupuesto=" + _NumeroPresupuesto;
            _Config[3] = "CodigoCliente=" + _CodigoCliente;
            _Config[4] = "RutaFactusol=" + _RutaFactusol;

            File.WriteAllLines(PathPlugin + "Config.cfg", _Config.ToArray());
        }
    }
}
