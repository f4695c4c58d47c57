/*
 * Holds a code and a name together with one Company and a list of client strings. ToString prints
 * code, name and the company's code, or empty text when no company is set.
 */
using System.Collections.Generic;

namespace PRINENO.CertificateExchange.V10.Entities
{
    public class ClientList
    {
        public string Codigo { get; set; }

        public string Nome { get; set; }

        public Company Company { get; set; }

        public List<string> Clients { get; set; }

        public override string ToString()
        {
            if (this.Company == null)
                return string.Empty;
            else
                return string.Format("{0}, {1} ({2})", this.Codigo, this.Nome, this.Company.Codigo);
        }
    }
}
