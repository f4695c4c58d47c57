/*
 * Declares a read-write Selected flag for items that can be picked.
 */
namespace PRINENO.CertificateExchange.V10.Entities
{
    public interface ISelectable
    {
        bool Selected { get; set; }
    }
}
