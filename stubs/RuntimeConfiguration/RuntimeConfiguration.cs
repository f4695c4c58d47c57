// Stand-in for the ERP host's runtime configuration library, which is not to be had here. It
// holds only what RegistryHelper calls, and reads a configuration folder laid out as
// <configuration folder>/<platform type>/<instance>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Primavera.Platform.Runtime
{
    public static class RuntimeConfiguration
    {
        public enum EnumPlatformType
        {
            SGP,
            SGE,
            SGV
        }

        /// <summary>
        /// When null, each platform's folder is the one that its PERCURSO{type}100 variable names.
        /// </summary>
        public static string ConfigurationFolder { get; set; }

        public static PlatformConfiguration Platform(EnumPlatformType type)
        {
            var folder = ConfigurationFolder ?? Environment.GetEnvironmentVariable("PERCURSO" + type + "100");
            return new PlatformConfiguration(Path.Combine(folder, type.ToString()));
        }
    }

    public class PlatformConfiguration
    {
        private readonly string folder;

        internal PlatformConfiguration(string folder)
        {
            this.folder = folder;
        }

        public IEnumerable<InstanceConfiguration> Instances =>
            Directory.GetDirectories(folder).OrderBy(d => d).Select(d => new InstanceConfiguration(d));

        public InstanceConfiguration Instance(string name)
        {
            return new InstanceConfiguration(Path.Combine(folder, name));
        }
    }

    public class InstanceConfiguration
    {
        private readonly string folder;

        internal InstanceConfiguration(string folder)
        {
            this.folder = folder;
        }

        public string Name => Path.GetFileName(folder);

        public ModuleConfiguration Module(string name)
        {
            return new ModuleConfiguration(name, Path.Combine(folder, name));
        }
    }

    public class ModuleConfiguration
    {
        internal ModuleConfiguration(string abbreviation, string applicationPath)
        {
            Abbreviation = abbreviation;
            ApplicationPath = applicationPath;
        }

        public string Abbreviation { get; }

        public string ApplicationPath { get; }

        public string DataPath => Path.Combine(ApplicationPath, "Data");

        public string LoginPath => Path.Combine(ApplicationPath, "Login");
    }
}
