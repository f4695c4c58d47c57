/*
 * Lists four named values with fixed numbers from 0 to 3, so stored integers map back to them.
 */
namespace PRINENO.CertificateExchange.V10.Entities
{
    public enum OrigemLinha
    {
        ApoioRetoma = 0,
        LayOffTotal = 1,
        LayOffParcial = 2,
        ApoioFamilia = 3
    }
}
