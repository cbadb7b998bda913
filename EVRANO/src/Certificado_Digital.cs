/*
 * Finds a certificate for digital signing in the current user's personal store. It either lets the
 * user pick one in the Windows selection dialog or matches a given subject name or serial number.
 * Both lookups first keep only certificates valid now, then only those whose key usage includes
 * digital signature, and return the first match. When nothing is found or chosen they return an
 * empty X509Certificate2 instead of null. Pegar_Nome_Certificado uses the name lookup to always
 * prompt the user and return the chosen certificate's subject.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace EVRANO
{
    public class Certificado_Digital
    {
        public Certificado_Digital()
        {
        }

        /// <summary>
        /// Busca e retorna o certificado digital baseado no nome do proprietario do certificado
        /// </summary>
        /// <param name="sNome"></param>
        /// <returns></returns>
        public static X509Certificate2 Buscar_Por_Nome(string sNome)
        {
            // Callers always get a certificate object back, never null; an empty one (after Reset)
            // means no certificate was found or chosen.
            X509Certificate2 xRetorno = default;
            var xCertificado = new X509Certificate2();
            try
            {
                // X509Store armazenagem local de chaves do usuário
                X509Store xStore = new X509Store("MY", StoreLocation.CurrentUser);
                // OpenExistingOnly makes Open throw rather than create the store when it is
                // missing, and the catch then returns the empty certificate.
                xStore.Open(OpenFlags.OpenExistingOnly);

                X509Certificate2Collection xCollection_Certificados_Todos = xStore.Certificates;
                // validOnly is false in both finds here, so certificates are filtered by date and
                // key usage only, without the chain validation the serial-number lookup asks for.
                X509Certificate2Collection xCertificados2 = xCollection_Certificados_Todos.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                X509Certificate2Collection xCertificados = xCertificados2.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);

                // A null name also takes the dialog branch, because the VB string comparison
                // treats null as an empty string.
                if (Operators.CompareString(sNome, "", false) == 0)
                {
                    X509Certificate2Collection xRetorno_Colecao = X509Certificate2UI.SelectFromCollection(xCertificados, "Certificado(s) Digital(is) disponível(is)", "Selecione o Certificado Digital para uso no aplicativo", X509SelectionFlag.SingleSelection);
                    // With single selection the dialog yields one certificate, or none when the
                    // user cancels.
                    if (xRetorno_Colecao.Count == 0)
                    {
                        xCertificado.Reset();
                        Console.WriteLine("Nenhum certificado escolhido", "Atenção");
                    }
                    else
                    {
                        xCertificado = xRetorno_Colecao[0];
                    }
                }
                else
                {
                    // Several certificates can share a subject; only the first match in store
                    // order is used.
                    X509Certificate2Collection xRetorno_Filtro = xCertificados.Find(X509FindType.FindBySubjectDistinguishedName, sNome, false);
                    if (xRetorno_Filtro.Count == 0)
                    {
                        Console.WriteLine("Nenhum certificado válido foi encontrado com o nome informado: " + sNome, "Atenção");
                        xCertificado.Reset();
                    }
                    else
                    {
                        xCertificado = xRetorno_Filtro[0];
                    }

                }

                xStore.Close();
                xRetorno = xCertificado;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // An exception leaves the result as whatever xCertificado held at that point,
                // normally the empty certificate created at the start.
                xRetorno = xCertificado;
            }
            return xRetorno;
        }

        /// <summary>
        /// Busca e retorna o certificado digital baseado no No de Serie do certificado 
        /// </summary>
        /// <param name="sNumero_Serie"></param>
        /// <returns></returns>
        public static X509Certificate2 Buscar_Por_Numero_Serie(string sNumero_Serie)
        {
            X509Certificate2 xRetorno = default;
            var xCertificado = new X509Certificate2();
            try
            {

                // X509Store armazenagem local de chaves do usuário
                X509Store xStore = new X509Store("MY", StoreLocation.CurrentUser);
                xStore.Open(OpenFlags.OpenExistingOnly);

                X509Certificate2Collection xCollection_Certificados_Todos = xStore.Certificates;
                // validOnly is true in both finds here, so each certificate must also pass chain
                // validation on top of the date and key usage filters.
                X509Certificate2Collection xCertificados2 = xCollection_Certificados_Todos.Find(X509FindType.FindByTimeValid, DateTime.Now, true);
                X509Certificate2Collection xCertificados = xCertificados2.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, true);

                if (Operators.CompareString(sNumero_Serie, "", false) == 0)
                {
                    X509Certificate2Collection xRetorno_Colecao = X509Certificate2UI.SelectFromCollection(xCertificados, "Certificados Digitais", "Selecione o Certificado Digital para uso no aplicativo", X509SelectionFlag.SingleSelection);
                    if (xRetorno_Colecao.Count == 0)
                    {
                        xCertificado.Reset();
                        Console.WriteLine("Nenhum certificado válido foi encontrado com o número de série informado: " + sNumero_Serie, "Atenção");
                    }
                    else
                    {
                        xCertificado = xRetorno_Colecao[0];
                    }
                }
                else
                {
                    // The same validOnly rule applies, and only the first certificate with this
                    // serial number is returned.
                    X509Certificate2Collection retorno_Filtro = xCertificados.Find(X509FindType.FindBySerialNumber, sNumero_Serie, true);
                    if (retorno_Filtro.Count == 0)
                    {
                        xCertificado.Reset();
                        Console.WriteLine("Nenhum certificado válido foi encontrado com o número de série informado: " + sNumero_Serie, "Atenção");
                    }
                    else
                    {
                        xCertificado = retorno_Filtro[0];
                    }
                }

                xStore.Close();
                xRetorno = xCertificado;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                xRetorno = xCertificado;
            }
            return xRetorno;
        }

        /// <summary>
        /// Pega e retorna o nome do certificado digital do cadastro.
        /// </summary>
        public static string Pegar_Nome_Certificado()
        {
            var Certificado = new X509Certificate2();
            // An empty name always opens the selection dialog, so this method needs an interactive
            // user.
            Certificado = Buscar_Por_Nome(string.Empty);
            string Pegar_Nome_Certificado;
            // Any exception while reading Subject, which can come from the empty certificate left
            // when nothing was chosen, yields an empty string.
            try
            {
                // established the certificate
                Pegar_Nome_Certificado = Certificado.Subject;
            }
            catch (Exception ex)
            {
                // if certificate is not found
                Pegar_Nome_Certificado = string.Empty;
            }
            return Pegar_Nome_Certificado;
        }
    }
}
