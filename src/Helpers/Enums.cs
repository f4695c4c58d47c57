/*
 * Product lines. This engine offers three of them, and the tests also query lpPublic.
 */
namespace PRINENO.CertificateExchange.V10.Helpers
{
    public class Enums
    {
        public enum LinhaProdutos
        {
            lpEmpresarial,
            lpProfissional,
            lpFirst,
            lpEvolution,
            lpPublic,
            lpXRP
        }
    }
}
