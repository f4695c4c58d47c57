/*
 * Runs the command-line program end to end against a registry and configuration folders created
 * under a fresh temporary folder, capturing standard output. The tests share process-wide state:
 * the registry location set in the static constructor, registry keys written by earlier tests, and
 * environment variables. For this reason, parallel test execution is turned off for the whole
 * assembly.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PRINENO.CertificateExchange.V10;
using PRINENO.CertificateExchange.V10.Engines;
using PRINENO.CertificateExchange.V10.Entities;
using PRINENO.CertificateExchange.V10.Helpers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CertificateExchange.Tests
{
    /// <summary>
    /// Each test writes the installed ERP it reads into a temporary registry and configuration
    /// folder; the registry folder is set before the registry is first used.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// A new GUID for each run keeps files left by earlier runs out of the way.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Wow6432Node is part of the key root only on a 64-bit operating system.
        /// </summary>
        private static readonly string Products = Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node\PRIMAVERA\" : @"SOFTWARE\PRIMAVERA\";

        static StartTests()
        {
            // Mono reads this variable to place its file-based registry, so Registry.LocalMachine
            // writes land in the temporary folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
        }

        private static RegistryKey Key(string name)
        {
            // CreateSubKey also opens a key that already exists, so a test can write to paths that
            // another test created.
            return Registry.LocalMachine.CreateSubKey(Products + name);
        }

        /// <summary>
        /// Main's exit code is asserted to be 0, and the finally block restores the real console
        /// even when that assertion fails. Errors go to Console.Error and are not captured here.
        /// Line endings are changed to "\n" so the expected strings do not depend on the platform.
        /// </summary>
        private static string Start(params string[] args)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Program.Main(args));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Replace(Environment.NewLine, "\n");
        }

        [Fact]
        public void StartListsTheEngineProducts()
        {
            Assert.Equal("1. SGE 100 V10.00\n2. SGP 100 V10.00\n3. SGE 101 V10.10\n4. SGP 101 V10.10\n5. SGV 101 V10.10\n", Start());
        }

        [Fact]
        public void StartOpensASessionOnAnInstance()
        {
            // Product 2 is SGP 100. This sets up an instance key whose ADM subkey holds
            // PERCURSOAPL, together with a SETUPDATA key.
            Key(@"SGP100\EMPRESA\ADM").SetValue("PERCURSOAPL", @"C:\ERP\SGP100\Apl");
            Key(@"SGP100\SETUPDATA");

            // The instance is listed in lower case even though its key is EMPRESA, and the
            // following call to Run with EMPRESA still resolves it.
            Assert.Equal("empresa\n", Start("2"));

            var context = new Context();
            Program.Run(context, new[] { "2", "EMPRESA" });
            Assert.Equal(100, context.SelectedProduct.Versao);
            Assert.Equal("EMPRESA", context.SelectedInstance);
            Assert.Equal(@"C:\ERP\SGP100\Apl", context.ErpPath);
            Assert.IsType<EngineV10>(context.Engine);

            // Failing runs are checked through Main directly, because Start asserts an exit code
            // of 0.
            Assert.Equal(1, Program.Main(new[] { "2", "NENHUMA" }));
            Assert.Equal(1, Program.Main(new[] { "6" }));
        }

        [Fact]
        public void Version101InstancesComeFromTheRuntimeConfiguration()
        {
            var configuration = Path.Combine(Folder, "configuration");
            Directory.CreateDirectory(Path.Combine(configuration, "SGV", "DEFAULT"));
            Directory.CreateDirectory(Path.Combine(configuration, "SGV", "EMPRESA2"));

            // Version 101 evolution instances are the subfolders of the SGV folder under this
            // path, returned sorted by name.
            Environment.SetEnvironmentVariable("PERCURSOSGV100", configuration);
            Assert.Equal(new[] { "DEFAULT", "EMPRESA2" }, ProductHelper.GetInstances(101, Enums.LinhaProdutos.lpEvolution));

            Environment.SetEnvironmentVariable("PERCURSOSGV100", null);
            // Once the variable is cleared, the lookup returns an empty list instead of throwing.
            Assert.Empty(ProductHelper.GetInstances(101, Enums.LinhaProdutos.lpEvolution));
        }

        [Fact]
        public void Version900HasAFixedErpFolder()
        {
            // Version 900 is not among this engine's products, yet it gets a folder ending in
            // PRIMAVERA/SG900 without any registry key.
            Assert.EndsWith(Path.Combine("PRIMAVERA", "SG900"), ProductHelper.GetErpInstallFolder(900, Enums.LinhaProdutos.lpEmpresarial, "DEFAULT"));
        }

        [Fact]
        public void InstancesFollowTheEnvironmentType()
        {
            var adm = Key(@"SGE100\DEFAULT\ADM");

            // TipoAmbiente on the ADM key decides which lines see the instance: 0 gives it to
            // lpEmpresarial only, 2 to lpPublic only, and 1 to both. The three values are written
            // in turn to the same key.
            adm.SetValue("TipoAmbiente", 0);
            Assert.NotNull(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpEmpresarial));
            Assert.Null(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpPublic));

            adm.SetValue("TipoAmbiente", 2);
            Assert.Null(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpEmpresarial));
            Assert.NotNull(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpPublic));

            adm.SetValue("TipoAmbiente", 1);
            Assert.NotNull(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpEmpresarial));
            Assert.NotNull(RegistryHelper.PrimaveraInstances(100, Enums.LinhaProdutos.lpPublic));
        }
    }
}
