using System;
using System.Collections.Generic;
using System.Reflection;
using PlainEditNetAPI;

namespace PlainEditNET
{
    /// <summary>
    /// Loads the plug-ins listed in Plugins.dat, keeps one record per entry and sends them the
    /// Initialize (1001) and Dispose (1002) events.
    /// </summary>
    public class PluginManager
    {
        private List<CPluginRecord> privPlugins = new List<CPluginRecord>();

        /// <summary>
        /// The host object handed to each plug-in before 1001 (the IPlainEditNet implementation).
        /// </summary>
        public IPlainEditNet Host { get; set; }

        public int Count
        {
            get { return privPlugins.Count; }
        }

        /// <summary>
        /// Reads UserDataPath\Plugins.dat (one path per line, placeholders allowed) and loads each
        /// entry; entries that fail stay in the list without instance. -1 = no list file.
        /// </summary>
        public int LoadPlugins()
        {
            CloseAllPlugins();
            List<string> Lines = null;
            if (!Fnc.LoadTextFileToStringList(Settings.Config.UserDataPath + "Plugins.dat", ref Lines, true, false)) return -1;
            foreach (string sLine in Lines) privPlugins.Add(Load(Fnc.ExpandEnvVars(sLine)));
            return privPlugins.Count;
        }

        public CPluginRecord GetPlugin(int iIndex)
        {
            return privPlugins[iIndex];
        }

        public CPluginRecord GetPlugin(string sUniqueID)
        {
            return privPlugins.Find(r => r.UniqueID == sUniqueID);
        }

        public CPluginRecord GetPluginByPath(string sPath)
        {
            return privPlugins.Find(r => string.Equals(r.AssemblyPath, sPath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Loads the plug-in at once; false (and not listed) when the file holds no plug-in.
        /// </summary>
        public bool AddPlugin(string sPath)
        {
            CPluginRecord r = Load(sPath);
            if (r.State < 0) return false;
            privPlugins.Add(r);
            return true;
        }

        public void ClosePlugin(CPluginRecord r)
        {
            if (r == null) return;
            if (r.IsActive && r.EventHandle.Dispose) r.Instance.EventHandler(PluginUtils.PlugEvent.Dispose);
            privPlugins.Remove(r);
        }

        public void CloseAllPlugins()
        {
            while (privPlugins.Count > 0) ClosePlugin(privPlugins[0]);
        }

        private CPluginRecord Load(string sPath)
        {
            CPluginRecord r = new CPluginRecord();
            r.AssemblyPath = sPath;
            // Loaded by the system's own separators, so that the runtime also finds the plug-in's .config file beside it.
            try
            {
                Type t = Array.Find(Assembly.LoadFrom(sPath.Replace('\\', System.IO.Path.DirectorySeparatorChar)).GetExportedTypes(), x => x.IsClass && !x.IsAbstract && typeof(IPlugin).IsAssignableFrom(x));
                if (t == null) return r;
                IPlugin p = (IPlugin)Activator.CreateInstance(t);
                r.Instance = p;
                r.UniqueID = Fnc.GetStrFromObject(p.PluginCmd(PluginUtils.PlugInfo.UniqueID), "");
                // Each CEventHandle flag is named as its event: set when PluginCmd(event) answers true.
                foreach (FieldInfo f in typeof(CEventHandle).GetFields())
                    f.SetValue(r.EventHandle, Fnc.GetBoolFromObject(p.PluginCmd((int)Enum.Parse(typeof(Enums.PluginEvents), f.Name))));
                // Host hand-over: the plug-ins call AppCmd already in 1001.
                if (Host != null) p.PlainEditNet = Host;
                r.State = Convert.ToInt32(p.EventHandler(PluginUtils.PlugEvent.Initialize));
                r.IsActive = (r.State == PluginUtils.EventResult.OK);
            }
            catch { r.State = -1; }
            return r;
        }
    }
}
