/*
 * Shared helpers for the DF-e download classes: they check that the third-party DF-e repository is
 * configured, store downloaded XML in it, and decode byte content as UTF-8. Guardar_XML turns the
 * repository's result into a stored path, an empty string after logging a business rejection, or
 * an exception that carries the NSU.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.DFe.Manifesto
{
    internal static class Manifesto_Documentos_Repositorio
    {
        /// <summary>
        /// Returns the base path, or throws MensagemInformativa_Exception naming the document kind,
        /// so callers can check configuration before downloading anything.
        /// </summary>
        public static string Validar(ConexaoSqlClient objConexao, string sDocumento)
        {
            string sCaminho = Repositorio_DFe_Terceiros.Pegar_Caminho_Base(objConexao);
            if (sCaminho.IsNullOrWhiteSpace())
            {
                throw new MensagemInformativa_Exception("O repositório de XML de DF-e de terceiros não está configurado, e sem ele não há onde guardar os XML de " + sDocumento + " baixados. Para resolver, escolha o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório (parâmetro ERP_REPOS_ANEXO_XML_DFE_TERCEIROS) e verifique de novo.");
            }

            return sCaminho;
        }

        // Devolve o caminho gravado no repositório, ou String.Empty quando o repositório rejeita o arquivo por regra de negócio.
        public static string Guardar_XML(clsSessao objSessao, ConexaoSqlClient objConexao, string sCaminho_Base, string sConteudo_XML,
            string sFilial_ID, eTipo_Documento eTipo, string sNSU)
        {
            Repositorio_DFe_Terceiros.Identificacao objIdentificacao;
            string sCaminho_Arquivo;

            // The repository reports failure as a returned exception rather than by throwing, so
            // each kind is sorted here.
            Exception objErro = Repositorio_DFe_Terceiros.Enviar_DFe_Conteudo(objConexao, sConteudo_XML, out objIdentificacao, out sCaminho_Arquivo, sCaminho_Base);
            if (objErro is null)
            {
                return sCaminho_Arquivo;
            }

            // Rejeição de negócio do repositório: registra no log e segue.
            if (objErro is MensagemInformativa_Exception)
            {
                // Logged as GUARDAR_XML with the branch, type and NSU; the caller then saves its
                // record without a path.
                new clsManifesto_Documentos_Log(objSessao, objConexao).Registrar(
                    sFilial_ID, eTipo, "GUARDAR_XML", objErro, sNSU);
                return string.Empty;
            }

            // Qualquer outro erro interrompe o processamento, indicando o NSU em que parou.
            throw new Exception("Não foi possível guardar no repositório o XML do NSU " + sNSU + ". O processamento parou neste documento e a próxima verificação retoma dele. Motivo: " + objErro.Message, objErro);
        }

        public static string Texto_UTF8(byte[] xmlret)
        {
            // Strips a leading U+FEFF byte order mark left by decoding, so an XML parser sees the
            // declaration first.
            return System.Text.Encoding.UTF8.GetString(xmlret).TrimStart('\uFEFF');
        }
    }
}
