using System;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.DFe.Manifesto
{
    //Ponto compartilhado por NFe/CT-e/NFS-e: escolha do repositório (falha cedo se não houver)
    //e gravação do XML com a mensagem do rastreio
    internal static class Manifesto_Documentos_Repositorio
    {
        #region Métodos

        /// <summary>
        /// Returns the repository base path for third-party DF-e XML, or throws an informative
        /// message naming the document type.
        /// </summary>
        public static string Validar(CALTARIX.ConexaoSqlClient objConexao, string sDocumento)
        {
            string sCaminho_Base = Repositorio_DFe_Terceiros.Pegar_Caminho_Base(objConexao);
            if (sCaminho_Base.IsNullOrWhiteSpace())
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O repositório de XML de DF-e de terceiros não está configurado, e sem ele não há onde guardar os XML de " + sDocumento + " baixados. Para resolver, escolha o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório (parâmetro ERP_REPOS_ANEXO_XML_DFE_TERCEIROS) e verifique de novo.");
            return sCaminho_Base;
        }

        public static string Guardar_XML(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Base, string sConteudo_XML, string sFilial_ID, Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento eTipo, string sNSU)
        {
            //Falha no armazenamento impede de seguir (senão o pointer avançaria sem o XML,
            //documento perdido em silêncio); rejeição (MensagemInformativa) o documento é pulado mas fica no rastreio por filial
            Exception excFalha = Repositorio_DFe_Terceiros.Enviar_DFe_Conteudo(objConexao, sConteudo_XML, out _, out string sRetorno, sCaminho_Base);
            // On success the repository's return text is used as the stored XML path.
            if (excFalha == null) return sRetorno;

            if (excFalha is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                new Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos_Log(objSessao, objConexao).Registrar(sFilial_ID, eTipo, "GUARDAR_XML", excFalha, sNSU);
                return string.Empty;
            }

            throw new Exception("Não foi possível guardar no repositório o XML do NSU " + sNSU + ". O processamento parou neste documento e a próxima verificação retoma dele. Motivo: " + excFalha.Message, excFalha);
        }

        /// <summary>
        /// Decodes UTF-8 and removes a leading byte-order mark, which would otherwise sit in front
        /// of the XML declaration.
        /// </summary>
        public static string Texto_UTF8(byte[] xmlret)
        {
            return Encoding.UTF8.GetString(xmlret).TrimStart('\uFEFF');
        }

        #endregion
    }
}
