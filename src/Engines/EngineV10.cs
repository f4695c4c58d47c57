/*
 * Lists the products this engine handles: two lines at version 100 and three lines at version 101.
 * Each entry is tagged with the EngineV10 type, so a caller that picks one of these products can
 * later create the engine that serves it.
 */
using System.Collections.Generic;
using PRINENO.CertificateExchange.V10.Helpers;

namespace PRINENO.CertificateExchange.V10.Engines
{
    /// <summary>
    /// Version 100 (V10.00) keeps its instances in the registry, version 101 (V10.10) in the
    /// runtime configuration.
    /// </summary>
    public class EngineV10 : EngineBase
    {
        /// <summary>
        /// The StartTests listing expects products 1 to 5 in this exact order, so reordering these
        /// entries renumbers the products that callers pass on the command line.
        /// </summary>
        public static IEnumerable<DtoProduct> GetSupportedProducts()
        {
            return new List<DtoProduct>
            {
                Product(100, "V10.00", Enums.LinhaProdutos.lpEmpresarial),
                Product(100, "V10.00", Enums.LinhaProdutos.lpProfissional),
                Product(101, "V10.10", Enums.LinhaProdutos.lpEmpresarial),
                Product(101, "V10.10", Enums.LinhaProdutos.lpProfissional),
                Product(101, "V10.10", Enums.LinhaProdutos.lpEvolution)
            };
        }

        /// <summary>
        /// Linha holds the display name that RegistryHelper returns for the line, which the listing
        /// test expects as SGE, SGP or SGV. LinhaProduto keeps the enum value for later instance
        /// and folder lookups.
        /// </summary>
        private static DtoProduct Product(int versao, string descricaoVersao, Enums.LinhaProdutos linha)
        {
            return new DtoProduct
            {
                Linha = RegistryHelper.GetProduct(linha),
                Versao = versao,
                DescricaoVersao = descricaoVersao,
                LinhaProduto = linha,
                Engine = typeof(EngineV10)
            };
        }
    }
}
