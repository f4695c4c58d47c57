/*
 * Names two choices, Totalidade and Proporcional, with implicit values 0 and 1.
 */
namespace PRINENO.CertificateExchange.V10.Entities
{
    public enum TipoOperacaoIsentar
    {
        Totalidade,
        Proporcional
    }
}
