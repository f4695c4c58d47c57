/*
 * Main wraps Run so that any exception becomes a single line on standard error with exit code 1,
 * while success returns 0. Run fills the Context it is given step by step: first the product, then
 * the instance, the ERP folder and the engine. It stops early when fewer arguments are given. The
 * tests call Run directly with their own Context to inspect what it selected.
 */
using System;
using System.Linq;
using PRINENO.CertificateExchange.V10.Engines;
using PRINENO.CertificateExchange.V10.Entities;
using PRINENO.CertificateExchange.V10.Helpers;

namespace PRINENO.CertificateExchange.V10
{
    /// <summary>
    /// No argument lists the products; a product number lists its instances; a product number
    /// and an instance open a session on that instance and print the ERP folder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                Run(new Context(), args);
                return 0;
            }
            catch (Exception e)
            {
                // Line breaks in the message are replaced with spaces, so the whole error stays on
                // one line of standard error.
                Console.Error.WriteLine("Erro: " + e.Message.Replace(Environment.NewLine, " "));
                return 1;
            }
        }

        internal static void Run(Context context, string[] args)
        {
            var products = ProductHelper.GetProducts().ToList();
            if (args.Length == 0)
            {
                for (int i = 0; i < products.Count; i++)
                    Console.WriteLine("{0}. {1} {2} {3}", i + 1, products[i].Linha, products[i].Versao, products[i].DescricaoVersao);
                return;
            }

            int number;
            // Numbers are 1-based positions in the list printed when no argument is given. With
            // five products, "0", "6" and "abc" all throw, and Main returns 1.
            if (!int.TryParse(args[0], out number) || number < 1 || number > products.Count)
                throw new ArgumentException("produto inexistente: " + args[0]);
            context.SelectedProduct = products[number - 1];
            if (args.Length == 1)
            {
                foreach (var instance in ProductHelper.GetInstances(context.SelectedProduct.Versao, context.SelectedProduct.LinhaProduto))
                    Console.WriteLine(instance);
                return;
            }

            context.SelectedInstance = args[1];
            // The test expects an unknown instance such as NENHUMA to end in exit code 1.
            context.ErpPath = ProductHelper.GetErpInstallFolder(context.SelectedProduct.Versao, context.SelectedProduct.LinhaProduto, context.SelectedInstance);
            // Activator.CreateInstance needs a public parameterless constructor on the engine
            // type. The cast throws unless that type derives from EngineBase.
            context.Engine = (EngineBase)Activator.CreateInstance(context.SelectedProduct.Engine);
            Console.WriteLine(context.ErpPath);
        }
    }
}
