/*
 * Finds the products the program supports and the ERP instances installed for a chosen product.
 * GetProducts scans this assembly for EngineBase subclasses and gathers the DtoProduct entries
 * that their static GetSupportedProducts methods return, called by reflection. GetInstances and
 * GetErpInstallFolder hand their lookups to RegistryHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PRINENO.CertificateExchange.V10.Engines;

namespace PRINENO.CertificateExchange.V10.Helpers
{
    /// <summary>
    /// Describes one supported product, including the engine Type linked to it.
    /// </summary>
    public class DtoProduct
    {
        public string Linha { get; set; }
        public int Versao { get; set; }
        public string DescricaoVersao { get; set; }
        public Enums.LinhaProdutos LinhaProduto { get; set; }
        public Type Engine { get; set; }
    }

    internal class ProductHelper
    {
        /// <summary>
        /// Runs lazily as an iterator, so the reflection happens only when the result is
        /// enumerated. A type without a public static GetSupportedProducts adds nothing. So does
        /// one whose method returns something other than IEnumerable&lt;DtoProduct&gt;, or returns
        /// null.
        /// </summary>
        public static IEnumerable<DtoProduct> GetProducts()
        {
            var types = Assembly.GetExecutingAssembly().GetTypes();

            foreach (var type in types)
            {
                if (type.IsSubclassOf(typeof(EngineBase)))
                {
                    var method = type.GetMethod("GetSupportedProducts", BindingFlags.Static | BindingFlags.Public);

                    if (method != null)
                    {
                        var retVal = method.Invoke(null, null) as IEnumerable<DtoProduct>;

                        if (retVal != null)
                            foreach (var dtoProduct in retVal)
                                yield return dtoProduct;
                    }
                }
            }
        }
        
        /// <summary>
        /// For 101, a null runtime lookup gives an empty list. Other versions list registry
        /// subkeys and drop any name containing SETUP, case-insensitively.
        /// </summary>
        public static List<string> GetInstances(int versao, Enums.LinhaProdutos linha)
        {
            if (versao == 101)
                return (RegistryHelper.PrimaveraInstancesV1010(linha) ?? new string[0]).ToList();
            // PrimaveraKey gives null for an absent product key, so this path needs that key
            // present. The filter upper-cases each name, so for example DEFAULT, Setup1 and XSETUP
            // leave only DEFAULT.
            using (var key = RegistryHelper.PrimaveraKey(versao, linha))
                return key.GetSubKeyNames().Where(s => !s.ToUpper().Contains("SETUP")).ToList();
        }
        
        public static string GetErpInstallFolder(int version, Enums.LinhaProdutos platformType, string instance)
        {
            return RegistryHelper.GetEngineInstallPath(version, platformType, instance);
        }
    }
}
