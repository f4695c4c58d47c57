/*
 * Describes a selectable company by code, description and category. Its display text joins code
 * and description with four spaces, and its database name is the code prefixed with PRI.
 */
namespace PRINENO.CertificateExchange.V10.Entities
{
    public class Company
    {
        public bool Selected { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Categoria { get; set; }
        public override string ToString()
        {
            return Codigo + "    " + Descricao;
        }
        public string DBName => "PRI" + Codigo;
    }
}
