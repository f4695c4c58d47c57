/*
 * Reads the ERP's installation data from the local machine registry, from environment variables
 * and, for version 101, from the RuntimeConfiguration library. Registry paths sit under a fixed
 * vendor key in SOFTWARE, with Wow6432Node added on 64-bit Windows so that the 32-bit view is
 * read. Product keys join a line prefix from GetProduct with the version number. PrimaveraKey and
 * PrimaveraInstanceKey return open keys that the caller must dispose, and GetEngineInstallPath and
 * PrimaveraInstances build on them. PrimaveraInstancesV1010 hooks assembly resolution only for the
 * length of its call, so the library's dependencies load from the line's install folder.
 */
using System;
using System.IO;
using System.Diagnostics;

using Microsoft.Win32;
using System.Linq;
using System.Reflection;
using System.Resources;
using Primavera.Platform.Runtime;

namespace PRINENO.CertificateExchange.V10.Helpers
{
    internal static class RegistryHelper
    {
        public static T GetValue<T>(string registryKeyPath, string value, T defaultValue = default(T))
        {
            // Registry.GetValue returns null when the key itself is missing; the default stands in
            // then. A stored value of another type throws InvalidCastException.
            return (T) (Registry.GetValue(registryKeyPath, value, defaultValue) ?? defaultValue);
        }
        
        /// <summary>
        /// Opens the root vendor key read-only and returns null when it is absent. The caller owns
        /// the returned key and must dispose it.
        /// </summary>
        public static RegistryKey PrimaveraBaseKey()
        {
             RegistryKey baseKey = Registry.LocalMachine;
            string rootKeyName = string.Empty;

            if (Environment.Is64BitOperatingSystem)
                rootKeyName = "SOFTWARE\\Wow6432Node\\PRIMAVERA\\";
            else
                rootKeyName = "SOFTWARE\\PRIMAVERA\\";

            return baseKey.OpenSubKey(rootKeyName);
        }
        public static RegistryKey PrimaveraKey(int ErpVersion, Enums.LinhaProdutos linha = Enums.LinhaProdutos.lpProfissional)
        {
            RegistryKey baseKey = Registry.LocalMachine;
            string prodName = string.Empty;
            string rootKeyName = string.Empty;

            prodName = GetProduct(linha);
            if (Environment.Is64BitOperatingSystem)
                rootKeyName = "SOFTWARE\\Wow6432Node\\PRIMAVERA\\{0}{1}\\";
            else
                rootKeyName = "SOFTWARE\\PRIMAVERA\\{0}{1}\\";

            // Opens the key read-only and gives null when it is missing. For example version 100
            // with lpProfissional opens the SGP100 subkey. A line GetProduct does not map leaves
            // the prefix empty, so only the version number names the key.
            return baseKey.OpenSubKey(string.Format(rootKeyName, prodName, ErpVersion));
        }
        
        public static RegistryKey PrimaveraInstanceKey(int ErpVersion, Enums.LinhaProdutos linha = Enums.LinhaProdutos.lpProfissional, string instancia = "DEFAULT")
        {
            // Disposes the product key once the instance subkey is open, and the caller owns the
            // returned instance key. The product key must exist for this call to work.
            using (RegistryKey productKey = PrimaveraKey(ErpVersion, linha))
                return productKey.OpenSubKey(string.Format("{0}\\", instancia));
        }

        public static string GetEngineInstallPath(int erpVersion, Enums.LinhaProdutos linha = Enums.LinhaProdutos.lpProfissional, string instancia = "DEFAULT")
        {
            // Version 900 skips the registry and returns a fixed subfolder of the common program
            // files folder. That folder is the x86 one on 64-bit Windows.
            if(erpVersion == 900)
                return Path.Combine(Environment.GetFolderPath(Environment.Is64BitOperatingSystem ? Environment.SpecialFolder.CommonProgramFilesX86 : Environment.SpecialFolder.CommonProgramFiles), "PRIMAVERA", "SG900");
            else
                using (RegistryKey instanceKey = PrimaveraInstanceKey(erpVersion, linha, instancia))
                using (RegistryKey admKey = instanceKey.OpenSubKey("ADM"))
                    return admKey.GetValue("PERCURSOAPL").ToString();
        }

        /// <summary>
        /// Builds an instance's ADM key path only for versions 900 and 100 with the Empresarial or
        /// Profissional line; every other combination returns an empty string. For example 100,
        /// lpEmpresarial and DEFAULT end in SGE100\DEFAULT\ADM\.
        /// </summary>
        private static string GetRegistryKey(int version, Enums.LinhaProdutos platformType, string instance)
        {
            string primaveraFolder = string.Empty;

            if (Environment.Is64BitOperatingSystem)
                primaveraFolder = "SOFTWARE\\Wow6432Node\\PRIMAVERA\\";
            else
                primaveraFolder = "SOFTWARE\\PRIMAVERA\\";

            if (version == 900)
            {
                switch (platformType)
                {
                    case Enums.LinhaProdutos.lpEmpresarial:
                        return $"{primaveraFolder}SGE900\\{instance}\\ADM\\";

                    case Enums.LinhaProdutos.lpProfissional:
                        return $"{primaveraFolder}SGP900\\{instance}\\ADM\\";
                }
            }

            else if (version == 100)
            {
                switch (platformType)
                {
                    case Enums.LinhaProdutos.lpEmpresarial:
                        return $"{primaveraFolder}SGE100\\{instance}\\ADM\\";

                    case Enums.LinhaProdutos.lpProfissional:
                        return $"{primaveraFolder}SGP100\\{instance}\\ADM\\";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps a product line to its registry prefix, with Empresarial and Public sharing SGE. Any
        /// line not listed yields an empty string.
        /// </summary>
        public static string GetProduct(Enums.LinhaProdutos linha)
        {
            string prodName = string.Empty;
            switch (linha)
            {
                case Enums.LinhaProdutos.lpEmpresarial:
                case Enums.LinhaProdutos.lpPublic:
                    prodName = "SGE";
                    break;
                case Enums.LinhaProdutos.lpProfissional:
                    prodName = "SGP";
                    break;
                case Enums.LinhaProdutos.lpFirst:
                    prodName = "SGS";
                    break;
                case Enums.LinhaProdutos.lpEvolution:
                    prodName = "SGV";
                    break;
                case Enums.LinhaProdutos.lpXRP:
                    prodName = "XRP";
                    break;
                default:
                    break;
            }
            return prodName;
        }
        
        /// <summary>
        /// Returns null when the product key is missing, when the DEFAULT ADM settings rule out the
        /// requested line, or on any exception. Otherwise it returns every subkey name, entries
        /// containing SETUP included.
        /// </summary>
        public static string[] PrimaveraInstances(int erpVersion, Enums.LinhaProdutos linha = Enums.LinhaProdutos.lpProfissional)
        {
            try
            {
                using (RegistryKey productKey = PrimaveraKey(erpVersion, linha))
                {
                    if (productKey == null)
                        return null;

                    using (RegistryKey admKey = productKey.OpenSubKey(@"Default\ADM"))
                        if (admKey != null)
                        {
                            int opAmbiente = 0;
                            try
                            {
                                // A missing TipoAmbiente converts to 0, and any conversion error
                                // is swallowed, which also leaves 0.
                                opAmbiente = Convert.ToInt32(admKey.GetValue("TipoAmbiente"));
                            }
                            catch
                            {
                            }
                            // The Public line needs TipoAmbiente of at least 1, and every other
                            // line accepts only values up to 1. So a value of 2 lists instances
                            // for Public but gives null for Profissional, while 0 does the
                            // reverse.
                            if (linha == Enums.LinhaProdutos.lpPublic)
                            {
                                if (opAmbiente < 1)
                                    return null;
                            }
                            else
                            {
                                if(opAmbiente > 1)
                                    return null; 
                            }
                        }

                    return productKey.GetSubKeyNames();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the line's install-path variable is unset or blank. Otherwise it lists
        /// instance names through RuntimeConfiguration while a resolver loads missing assemblies
        /// from that folder.
        /// </summary>
        public static string[] PrimaveraInstancesV1010(Enums.LinhaProdutos linha)
        {
            var installPath = GetPath(linha);
            if (string.IsNullOrWhiteSpace(installPath))
                return null;
            // Maps a requested assembly to installPath\name.dll and loads it from there. When that
            // file is absent it returns null, so resolution fails as it would without the handler.
            ResolveEventHandler resolve = (sender, args) =>
            {
                AssemblyName asmName = new AssemblyName(args.Name);
                string path = Path.Combine(installPath, asmName.Name + ".dll");
                Trace.TraceInformation($"Attempting to load {asmName} from  {installPath}...");
                if (File.Exists(path))
                {
                    return Assembly.LoadFrom(path);
                }
                Trace.TraceWarning($"Could not find assembly {asmName}.");
                return null;
            };
            AppDomain.CurrentDomain.AssemblyResolve += resolve;
            try
            {
                // Because the library calls sit in a separate method, its types are bound when
                // that method is compiled, after the handler is attached.
                return PrimaveraInstancesV1010Internal(linha);
            }
            finally
            {
                // Removing the handler in finally limits it to this call, even when the lookup
                // throws.
                AppDomain.CurrentDomain.AssemblyResolve -= resolve;
            }
        }

        /// <summary>
        /// Only Profissional, Empresarial and Evolution map to a platform, and every other line
        /// returns null. GetInstances turns that null into an empty list.
        /// </summary>
        private static string[] PrimaveraInstancesV1010Internal(Enums.LinhaProdutos linha)
        {
            if (linha == Enums.LinhaProdutos.lpProfissional)
                return RuntimeConfiguration.Platform(RuntimeConfiguration.EnumPlatformType.SGP)
                    .Instances.Select(l => l.Name).ToArray();
            if (linha == Enums.LinhaProdutos.lpEmpresarial)
                return RuntimeConfiguration.Platform(RuntimeConfiguration.EnumPlatformType.SGE)
                    .Instances.Select(l => l.Name).ToArray();
            if (linha == Enums.LinhaProdutos.lpEvolution)
                return RuntimeConfiguration.Platform(RuntimeConfiguration.EnumPlatformType.SGV)
                    .Instances.Select(l => l.Name).ToArray();
            return null;
        }

        /// <summary>
        /// Sets the library-wide configuration folder, which also affects later
        /// RuntimeConfiguration calls. It then writes the DEFAULT instance's ADM abbreviation and
        /// its data, application and login paths to the console.
        /// </summary>
        private static void AcessRuntimeConfig(string percursoPRIMAVERA, RuntimeConfiguration.EnumPlatformType platformType)
        {
            RuntimeConfiguration.ConfigurationFolder = percursoPRIMAVERA;
            var teste = RuntimeConfiguration.Platform(platformType).Instance("DEFAULT").Module("ADM");

            System.Console.WriteLine(teste.Abbreviation);
            System.Console.WriteLine(teste.DataPath);
            System.Console.WriteLine(teste.ApplicationPath);
            System.Console.WriteLine(teste.LoginPath);
        }

        /// <summary>
        /// Picks SGE when PERCURSOSGE100 names an existing folder. PERCURSOSGP100 only has to be
        /// non-blank, with no folder check, and otherwise the result is null.
        /// </summary>
        private static RuntimeConfiguration.EnumPlatformType? GetPlatformType()
        {
            String percursoPrimavera = System.Environment.GetEnvironmentVariable("PERCURSOSGE100");
            if (!String.IsNullOrWhiteSpace(percursoPrimavera) && System.IO.Directory.Exists(percursoPrimavera))
                return RuntimeConfiguration.EnumPlatformType.SGE;
            percursoPrimavera = System.Environment.GetEnvironmentVariable("PERCURSOSGP100");
            if(!String.IsNullOrWhiteSpace(percursoPrimavera))
                return RuntimeConfiguration.EnumPlatformType.SGP;
            return null;
        }

        /// <summary>
        /// Reads the install folder from PERCURSOSGE100, PERCURSOSGP100 or PERCURSOSGV100 by line.
        /// Any other line, or an unset variable, gives null.
        /// </summary>
        private static string GetPath(Enums.LinhaProdutos platformType)
        {
            switch (platformType)
            {
                case Enums.LinhaProdutos.lpEmpresarial:
                    return System.Environment.GetEnvironmentVariable("PERCURSOSGE100");
                case Enums.LinhaProdutos.lpProfissional:
                    return System.Environment.GetEnvironmentVariable("PERCURSOSGP100");
                case Enums.LinhaProdutos.lpEvolution:
                    return System.Environment.GetEnvironmentVariable("PERCURSOSGV100");
                default:
                    return null;
            }
        }
    }
}
