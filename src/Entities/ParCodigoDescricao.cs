/*
 * Pairs a code with a description and can link that pair to a list of companies. TipoAusencia
 * extends the pair with an integer type.
 */
using System.Collections.Generic;

namespace PRINENO.CertificateExchange.V10.Entities
{
    public class ParCodigoDescricao
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Both null gives "(Nenhum)", and a null code gives the description alone. A null
        /// description with a code still prints "code - ".
        /// </summary>
        public override string ToString()
        {
            if (Codigo == null && Descricao == null)
                return "(Nenhum)";
            else if (Codigo == null)
                return Descricao;
            else
                return Codigo + " - " + Descricao;
        }
        public List<Company> AssociatedCompanies { get; set; }
    }

    public class TipoAusencia : ParCodigoDescricao
    {
        public int Tipo { get; set; }
    }
}
