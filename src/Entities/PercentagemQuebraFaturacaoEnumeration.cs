/*
 * Lists four threshold choices of 25, 40, 60 and 75 percent, valued 0 to 3. Each one carries a
 * Description attribute text for display.
 */
using System.ComponentModel;

namespace PRINENO.CertificateExchange.V10.Entities
{
    public enum PercentagemQuebraFaturacaoEnumeration
    {
        [Description("Igual ou Superior a 25 %")]
        IgualOuSuperior25 = 0,

        [Description("Igual ou Superior a 40 %")]
        IgualOuSuperior40 = 1,

        [Description("Igual ou Superior a 60 %")]
        IgualOuSuperior60 = 2,

        [Description("Igual ou Superior a 75 %")]
        IgualOuSuperior75 = 3
    }
}
