/*
 * Carries the choices shared across one session: the product and instance, the credentials, a year
 * and month, the ERP path, the selected companies and the engine object. Only ShowTypeAndInstance
 * starts with a non-default value, true.
 */
using System.Collections.Generic;
using PRINENO.CertificateExchange.V10.Engines;
using PRINENO.CertificateExchange.V10.Helpers;

namespace PRINENO.CertificateExchange.V10.Entities
{
    public class Context
    {
        #region Constructor

        public Context()
        {
            ShowTypeAndInstance = true;
        }

        #endregion

        #region Properties
        
        public DtoProduct SelectedProduct { get; set; }

        public string SelectedInstance { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int Ano { get; set; }

        public int Mes { get; set; }

        public bool ShowTypeAndInstance { get; set; }

        public string ErpPath { get; set; }

        public List<Company> SelectedCompanies;

        public EngineBase Engine;

        #endregion
    }
}
