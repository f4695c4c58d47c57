/*
 * Pins the display texts and the derived database name of several entity records to fixed strings.
 */
using PRINENO.CertificateExchange.V10.Entities;
using Xunit;

namespace CertificateExchange.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void RecordsShowTheirDisplayTexts()
        {
            Assert.Equal("(Nenhum)", new ParCodigoDescricao().ToString());
            Assert.Equal("Ausente", new TipoAusencia { Descricao = "Ausente" }.ToString());
            // A code without a description still keeps the " - " separator.
            Assert.Equal("C1 - ", new ParCodigoDescricao { Codigo = "C1" }.ToString());

            var company = new Company { Codigo = "DEMO", Descricao = "Demonstração" };
            // Here the code is padded to eight characters before the description. DBName puts PRI
            // in front of the code.
            Assert.Equal("DEMO    Demonstração", company.ToString());
            Assert.Equal("PRIDEMO", company.DBName);

            var list = new ClientList { Codigo = "C1", Nome = "Lista" };
            // A client list shows as empty text until Company is set. After that it shows code,
            // name and the company's code.
            Assert.Equal(string.Empty, list.ToString());
            list.Company = company;
            Assert.Equal("C1, Lista (DEMO)", list.ToString());
        }
    }
}
