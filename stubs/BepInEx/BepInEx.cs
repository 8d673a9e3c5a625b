// Stand-in for the BepInEx mod loader (a host program that is not served here): only the members
// that the plug-in uses. Its log writes one line a message to standard output, naming the level and
// the source, so that a run shows what the plug-in logged.
using System;
using BepInEx.Logging;

namespace BepInEx
{
    /// <summary>
    /// Names a plug-in for the loader; the stand-in only reads Name, as the log source.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.Name = Name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A plug-in that must be started first. The stand-in does no ordering: the start loads the
    /// dependency itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string DependencyGUID)
        {
        }
    }

    /// <summary>
    /// Base of every plug-in. The loader's version is a Unity component; this one only gives the
    /// logger, named after the plug-in's BepInPlugin.
    /// </summary>
    public abstract class BaseUnityPlugin
    {
        protected BaseUnityPlugin()
        {
            var info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Logger = new ManualLogSource(info != null ? info.Name : GetType().Name);
        }

        protected ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// A log source that writes "[Level : Source] message" lines to standard output.
    /// </summary>
    public class ManualLogSource
    {
        readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogInfo(object data)
        {
            Write("Info", data);
        }

        public void LogError(object data)
        {
            Write("Error", data);
        }

        void Write(string level, object data)
        {
            Console.WriteLine("[" + level + " : " + sourceName + "] " + data);
        }
    }
}
