/*
 * Holds a login name and a password as a plain pair of strings.
 */
namespace PRINENO.CertificateExchange.V10.Helpers
{
    public class ErpUser
    {
        public string Login { get; set; }

        public string Pwd { get; set; }
    }
}
