// Stand-in (not the real service reference) for the SOAP client of the customer's file server, which FENVETOR calls
// (VTEX/SOAP/vtexImagem.cs and AcessoWebService.cs, Upload_Documento): written from its callers. The server stores a
// file, sent as Base64, at the path the caller names (the web server's image folder, the parameter
// FENVETOR_VTEX_PASTA_IIS); here the file is written at that path on this machine.
using System;
using System.IO;

namespace BriveVan.WebAtmos_Fenvetor_Service
{
    public partial class WebService_FenvetorSoapClient
    {
        /// <summary>Decodes the Base64 content and writes it to sCaminho_Arquivo (its folder is created if missing).</summary>
        public void Salvar_Arquivo_Base64(string sCaminho_Arquivo, string sConteudo_Base64)
        {
            byte[] bytes = Convert.FromBase64String(sConteudo_Base64);
            string sPasta = Path.GetDirectoryName(sCaminho_Arquivo);
            if (!string.IsNullOrEmpty(sPasta)) Directory.CreateDirectory(sPasta);
            File.WriteAllBytes(sCaminho_Arquivo, bytes);
        }
    }
}
