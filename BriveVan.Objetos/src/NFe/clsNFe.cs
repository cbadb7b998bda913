/*
 * Writes request XML files for NF-e services and records number-voiding (inutilização) results in
 * the database. The status query, cancellation and correction-letter methods each build one XML
 * file with XmlTextWriter. The query method lets writer errors propagate. The two event methods
 * catch any exception and return it to the caller. Processar_Inutilizacao saves one header row and
 * one row per voided number through stored procedures. It uses the session and the connection held
 * by the base class, and runs all of that inside a single transaction on that connection.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.NFe.Schemas.Std.Inutilizacao;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Classe exclusiva de dados relacionados a NFe.
    /// </summary>
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Hands the session and the connection string to the base class unchanged.
        /// </summary>
        public clsNFe(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Takes an existing connection object instead of a connection string; it also forwards
        /// both arguments to the base class unchanged.
        /// </summary>
        public clsNFe(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #region == Variáveis Particulares ==

        private bool Carregado
        {
            get
            {
                return myCarregado;
            }
        }

        #endregion

        #region == Métodos ==

        private void Salvar()
        {


        }

        private void Carregar()
        {
            return;
        }

        /// <summary>
        /// Returns the text after the library extension strips special characters from it.
        /// </summary>
        private string Pegar_Texto_Acertado(string sTexto)
        {
            return sTexto.CALTARIX_Remover_Caracter_Especial();
        }

        /// <summary>
        /// The file name is the access key plus "-ped-sit.xml", and sNome_Arquivo is set before any
        /// file work. The method returns true whenever it finishes; writer exceptions are not
        /// caught here.
        /// </summary>
        public bool Gerar_XML_Consulta_Situacao_v310(clsNota_Fiscal_Propria objNota_Fiscal, string sCaminho, out string sNome_Arquivo)
        {
            sNome_Arquivo = $"{objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso}{"-ped-sit.xml"}";
            // Adds a trailing backslash only when one is missing, so "C:\xml" becomes "C:\xml\"
            // and "C:\xml\" stays as it is.
            sCaminho = (Texto.Pegar_Direita(sCaminho, 1) != "\\" ? $@"{sCaminho}\" : sCaminho);
            sCaminho = $"{sCaminho}{sNome_Arquivo}";

            // This XmlTextWriter constructor creates the file, or overwrites it if it already
            // exists.
            System.Xml.XmlTextWriter oXmlWriter = new System.Xml.XmlTextWriter(sCaminho, System.Text.Encoding.UTF8);

            oXmlWriter.WriteStartDocument();
            // Indentation applies to everything written after this point, which here is the whole
            // element tree.
            oXmlWriter.Formatting = System.Xml.Formatting.Indented;
            oXmlWriter.WriteStartElement("consSitNFe");
            oXmlWriter.WriteAttributeString("versao", "4.00");
            // Writing xmlns as an attribute makes that namespace the default for consSitNFe and
            // all of its children.
            oXmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            // The ambient enum is cast to its integer value, so the element holds a digit rather
            // than the enum's name.
            oXmlWriter.WriteElementString("tpAmb", ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString());
            oXmlWriter.WriteElementString("xServ", "CONSULTAR");
            oXmlWriter.WriteElementString("chNFe", objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso);
            oXmlWriter.WriteEndElement();
            oXmlWriter.Close();
            
            return true;
        }

        public void Processar_Inutilizacao
        (
            CALTARIX.NFe.Schemas.Std.Inutilizacao.clsEnvio_SP_NFE_PL009_V4 objEnvio, 
            CALTARIX.NFe.Schemas.Std.Inutilizacao.clsRetorno_SP_NFE_PL009_V4 objRetorno,
            clsSerie_Fiscal objSerie
        )
        {
            string sId_inutilizacao;
            int iNumero;
            int iNumeroFinal;
            Stored_Procedure stpGrava_inutilizacao;

            stpGrava_inutilizacao = new Stored_Procedure("sp_clsNFe_Processar_Inutilizacao");
            // The return parameter receives the key of the new header row, which each number row
            // needs later.
            stpGrava_inutilizacao.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_ano", System.Data.SqlDbType.Int, objRetorno.ano);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_seri_fkey", System.Data.SqlDbType.Char, objSerie.ID);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_xml_envio", System.Data.SqlDbType.Xml, objEnvio.XML);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_xml_retorno", System.Data.SqlDbType.Xml, objRetorno.XML);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_xJust", System.Data.SqlDbType.VarChar, objEnvio.xJust);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_cStat", System.Data.SqlDbType.VarChar, objRetorno.cStat);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_xMotivo", System.Data.SqlDbType.VarChar, objRetorno.xMotivo);
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_verAplic", System.Data.SqlDbType.VarChar, objRetorno.verAplic);
            // The received timestamp comes in with a "T" between date and time, and the "T" is
            // swapped for a space before Convert.ToDateTime parses it. A string that still can't
            // be parsed throws here, before any transaction starts.
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_dhRecbto", System.Data.SqlDbType.DateTime, Convert.ToDateTime(objRetorno.dhRecbto.Replace("T", " ")));
            stpGrava_inutilizacao.Adicionar_Parametro("@ninut_nProt", System.Data.SqlDbType.VarChar, objRetorno.nProt);

            // Both procedure calls share this transaction, so a failure on any number leaves
            // neither the header nor any number saved.
            myConexao.Transacao_Begin();
            try
            {
            myConexao.Executar_Stored_Procedure(stpGrava_inutilizacao);
            // The header key is kept as a string and passed back as the Int parameter of each
            // number row.
            sId_inutilizacao = stpGrava_inutilizacao.Retorno_Valor.ToString();

            // The range is inclusive. For example, nNFIni "5" and nNFFin "7" give rows
            // "0000000005", "0000000006" and "0000000007". If the start is greater than the end,
            // only the header row is committed.
            iNumero = Convert.ToInt32(objEnvio.nNFIni);
            iNumeroFinal = Convert.ToInt32(objEnvio.nNFFin);
            while (iNumero <= iNumeroFinal)
            {
                // A fresh procedure object is built for each number, reusing the variable so that
                // parameters do not pile up.
                stpGrava_inutilizacao = new Stored_Procedure("sp_clsNFe_Processar_Inutilizacao_Numeros");
                stpGrava_inutilizacao.Adicionar_Parametro("@inutn_ninut_id", SqlDbType.Int, sId_inutilizacao);
                // Pads each number to ten digits, which is enough to hold any int.
                stpGrava_inutilizacao.Adicionar_Parametro("@inutn_numero", SqlDbType.VarChar, iNumero.ToString().PadLeft(10, '0'));

                myConexao.Executar_Stored_Procedure(stpGrava_inutilizacao);

                iNumero++;
            }

            myConexao.Transacao_Commit();
            }
            catch
            {
                // Undoes every row written so far, then rethrows the original exception with its
                // stack trace.
                myConexao.Transacao_Rollback();
                throw;
            }
        }


        /// <summary>
        /// Gerar XML cancelamento.
        /// </summary>
        public Exception Gerar_XML_Evento_Cancelamento_v100
        (
            string sFile_Path, DataRow drNota, clsNota_Fiscal_Propria_Evento evento, string sDhEvento
        )
        {
            // Returns null on success, or the caught exception instead of throwing it.
            System.Xml.XmlTextWriter oXmlWriter = null;

            try
            {
                oXmlWriter = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
                oXmlWriter.WriteStartDocument();
                oXmlWriter.Formatting = System.Xml.Formatting.Indented;
                oXmlWriter.WriteStartElement("envEvento");
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                // A fixed batch id is used because each file carries exactly one event.
                oXmlWriter.WriteElementString("idLote", "000000000000001");
                oXmlWriter.WriteStartElement("evento");
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                oXmlWriter.WriteStartElement("infEvento");
                // The event Id comes ready-made from the caller's event object.
                oXmlWriter.WriteAttributeString("Id", evento.idEvento);
                // cOrgao is the first two characters of the stored access key.
                oXmlWriter.WriteElementString("cOrgao", drNota["fiou_nfe_chave_acesso"].ToString().CALTARIX_Pegar_Esquerda(2));
                oXmlWriter.WriteElementString("tpAmb", drNota["fiou_nfe_ambiente"].ToString());
                oXmlWriter.WriteElementString("CNPJ", drNota["site_docu_01"].ToString());
                oXmlWriter.WriteElementString("chNFe", drNota["fiou_nfe_chave_acesso"].ToString());
                oXmlWriter.WriteElementString("dhEvento", sDhEvento);
                // 110111 is the cancellation event type, which matches the "Cancelamento"
                // description below.
                oXmlWriter.WriteElementString("tpEvento", "110111");
                oXmlWriter.WriteElementString("nSeqEvento", evento.nSeqEvento.ToString());
                oXmlWriter.WriteElementString("verEvento", "1.00");
                oXmlWriter.WriteStartElement("detEvento"); 
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteElementString("descEvento", "Cancelamento");
                oXmlWriter.WriteElementString("nProt", drNota["fiou_nfe_protocolo"].ToString());
                // The cancellation justification is read from the event's xCorrecao field.
                oXmlWriter.WriteElementString("xJust", evento.xCorrecao);
                // These four calls close detEvento, infEvento, evento and envEvento, in that
                // order.
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.Close();
                // Clearing the reference after a successful Close keeps the finally block from
                // closing the writer a second time.
                oXmlWriter = null;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The writer is still open here only when an exception interrupted the writing, so
                // it is closed to release the file.
                if (oXmlWriter != null)
                {
                    oXmlWriter.Close();
                }
            }
        }

        public Exception Gerar_XML_Evento_CCe_v100
        (string sFile_Path, 
        DataRow drNota, 
        clsNota_Fiscal_Propria_Evento evento, string sDhEvento)
        {
            // Works like the cancellation method, but uses event type 110110, writes xCorrecao as
            // the correction text and adds a fixed conditions-of-use text.
            System.Xml.XmlTextWriter oXmlWriter = null;
            try
            {
                oXmlWriter = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
                oXmlWriter.WriteStartDocument();
                oXmlWriter.Formatting = System.Xml.Formatting.Indented;
                oXmlWriter.WriteStartElement("envEvento");
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                oXmlWriter.WriteElementString("idLote", "000000000000001");
                oXmlWriter.WriteStartElement("evento");
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                oXmlWriter.WriteStartElement("infEvento");
                oXmlWriter.WriteAttributeString("Id", evento.idEvento);
                // Substring throws if the key has fewer than two characters; the catch below
                // returns that exception.
                oXmlWriter.WriteElementString("cOrgao", drNota["fiou_nfe_chave_acesso"].ToString().Substring(0, 2));
                oXmlWriter.WriteElementString("tpAmb", drNota["fiou_nfe_ambiente"].ToString());
                oXmlWriter.WriteElementString("CNPJ", drNota["site_docu_01"].ToString());
                oXmlWriter.WriteElementString("chNFe", drNota["fiou_nfe_chave_acesso"].ToString());
                oXmlWriter.WriteElementString("dhEvento", sDhEvento);
                oXmlWriter.WriteElementString("tpEvento", "110110");
                oXmlWriter.WriteElementString("nSeqEvento", evento.nSeqEvento.ToString());
                oXmlWriter.WriteElementString("verEvento", "1.00");
                oXmlWriter.WriteStartElement("detEvento");
                oXmlWriter.WriteAttributeString("versao", "1.00");
                oXmlWriter.WriteElementString("descEvento", "Carta de Correcao");
                oXmlWriter.WriteElementString("xCorrecao", evento.xCorrecao);
                // This conditions-of-use text is a constant and is written verbatim into every
                // correction letter.
                oXmlWriter.WriteElementString("xCondUso", "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndElement();
                oXmlWriter.Close();
                oXmlWriter = null;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the writer only when an exception left it open, so the file handle is
                // released.
                if(oXmlWriter != null)
                {
                    oXmlWriter.Close();
                }
            }
        }

        public bool Gerar_Dataset_NFe_v200_pl_006s
        (
            clsNota_Fiscal_Propria objNota_Fiscal,
            out pl_006s.NewDataSet dsNFe_200_pl_006s,
            out clsChave_Acesso objChave_Acesso
        )
        {
            dsNFe_200_pl_006s = null;
            objChave_Acesso = null;

            return false;
        }

        public bool Gerar_XML_v200_pl_006s(pl_006s.NewDataSet dsNFe_200_pl_006s, string sCaminho, string sArquivo)
        {
            return false;
        }

        #endregion
    }
}
