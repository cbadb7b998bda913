/*
 * Writes NF-e request XML files to disk and records the results of an invalidation (inutilização)
 * in the database. The status query document is named after the note's access key. The
 * cancellation event document is built from a data row plus an event object, and its method
 * returns any exception instead of throwing it. Processar_Inutilizacao stores one header row
 * through a stored procedure, then one row per invalidated number, all within a single transaction
 * on the shared connection. The two pl_006s methods return false with empty outputs.
 */
using System;
using System.Xml;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using CALTARIX.NFe.Schemas.Std.Inutilizacao;
using pl_006s;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region "Construtor"

        /// <summary>
        /// Both constructors forward to ClasseBase: this one with a connection string, the next
        /// with an existing connection object.
        /// </summary>
        public clsNFe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNFe(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos privados"

        /// <summary>
        /// Indica se o objeto foi carregado
        /// </summary>
        private bool Carregado { get => myCarregado; }

        private void Salvar() { }

        private void Carregar() { }

        private string Pegar_Texto_Acertado(string sTexto)
        {
            // Returns the text passed through the CALTARIX_Remover_Caracter_Especial extension.
            return sTexto.CALTARIX_Remover_Caracter_Especial();
        }

        #endregion

        #region "Métodos públicos"

        public bool Gerar_XML_Consulta_Situacao_v310(clsNota_Fiscal_Propria objNota_Fiscal, string sCaminho, out string sNome_Arquivo)
        {
            // The file name is the access key plus a suffix, so key K gives "K-ped-sit.xml"; it is
            // handed back through the out parameter.
            sNome_Arquivo = string.Format("{0}{1}", objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, "-ped-sit.xml");
            // Ensures a trailing backslash, so "C:\nfe" becomes "C:\nfe\" before the file name is
            // appended.
            sCaminho = CALTARIX.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != "\\" ? string.Format("{0}\\", sCaminho) : sCaminho;
            sCaminho = string.Format("{0}{1}", sCaminho, sNome_Arquivo);
            // The writer creates or overwrites the file at the full path, encoded as UTF-8.
            System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(sCaminho, System.Text.Encoding.UTF8);
            xml.WriteStartDocument();
            xml.Formatting = System.Xml.Formatting.Indented;
            xml.WriteStartElement("consSitNFe");
            // The versao attribute is fixed at 4.00.
            xml.WriteAttributeString("versao", "4.00");
            // Writing xmlns as a plain attribute makes it the default namespace for every child
            // element.
            xml.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            // tpAmb is written as the integer value of the Tipo_Ambiente enum.
            xml.WriteElementString("tpAmb", ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString());
            xml.WriteElementString("xServ", "CONSULTAR");
            xml.WriteElementString("chNFe", objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso);
            xml.WriteEndElement();
            xml.Close();
            xml = null;
            // Returns true once the file is written; writer exceptions propagate to the caller.
            return true;
        }

        public void Processar_Inutilizacao(clsEnvio_SP_NFE_PL009_V4 objEnvio, clsRetorno_SP_NFE_PL009_V4 objRetorno, clsSerie_Fiscal objSerie)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNFe_Processar_Inutilizacao");
            // The procedure's return value is the new header ID, which is read after execution and
            // links each number row to its header.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@ninut_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_ano", System.Data.SqlDbType.Int, objRetorno.ano, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_seri_fkey", System.Data.SqlDbType.Char, objSerie.ID, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xml_envio", System.Data.SqlDbType.Xml, objEnvio.XML, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xml_retorno", System.Data.SqlDbType.Xml, objRetorno.XML, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xJust", System.Data.SqlDbType.VarChar, objEnvio.xJust, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_cStat", System.Data.SqlDbType.VarChar, objRetorno.cStat, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xMotivo", System.Data.SqlDbType.VarChar, objRetorno.xMotivo, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_verAplic", System.Data.SqlDbType.VarChar, objRetorno.verAplic, false);
            // Replacing "T" with a space lets Convert.ToDateTime parse a timestamp of the form
            // yyyy-MM-ddTHH:mm:ss under the current culture; a failed parse throws before the
            // transaction starts.
            objStored_Procedure.Adicionar_Parametro("@ninut_dhRecbto", System.Data.SqlDbType.DateTime, System.Convert.ToDateTime(objRetorno.dhRecbto.Replace("T", " ")), false);
            objStored_Procedure.Adicionar_Parametro("@ninut_nProt", System.Data.SqlDbType.VarChar, objRetorno.nProt, false);
            // The header row and all number rows share one transaction, so a failure leaves no
            // partial range behind.
            myConexao.Transacao_Begin();
            try
            {
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            // The ID is read only after execution, because the return parameter is filled by the
            // call.
            string sID = objStored_Procedure.Retorno_Valor.ToString();
            //Inseri os números da inutilização...
            int i = System.Convert.ToInt32(objEnvio.nNFIni);
            int iMaximo = System.Convert.ToInt32(objEnvio.nNFFin);
            for (int j = i; j <= iMaximo; j++)
            {
                // A fresh procedure object is created on each pass so parameters do not accumulate
                // across iterations.
                objStored_Procedure = new Stored_Procedure("sp_clsNFe_Processar_Inutilizacao_Numeros");
                objStored_Procedure.Adicionar_Parametro("@inutn_ninut_id", System.Data.SqlDbType.Int, sID, false);
                // Numbers are zero-padded to ten characters, so 42 is stored as "0000000042".
                objStored_Procedure.Adicionar_Parametro("@inutn_numero", System.Data.SqlDbType.VarChar, j.ToString().PadLeft(10, '0'), false);
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                // The plain throw rethrows the exception with its stack trace intact, after the
                // rollback.
                throw;
            }
        }

        /// <summary>
        /// Returns null on success and the caught exception on failure, so callers must check the
        /// result rather than rely on a throw.
        /// </summary>
        public Exception Gerar_XML_Evento_Cancelamento_v100(string sFile_Path, System.Data.DataRow drNota, clsNota_Fiscal_Propria_Evento evento, string sDhEvento)
        {
            try
            {
                System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(sFile_Path, System.Text.Encoding.UTF8);
                xml.WriteStartDocument();
                xml.Formatting = System.Xml.Formatting.Indented;
                xml.WriteStartElement("envEvento");
                xml.WriteAttributeString("versao", "1.00");
                xml.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                // The batch identifier is a fixed constant.
                xml.WriteElementString("idLote", "000000000000001");
                xml.WriteStartElement("evento");
                xml.WriteAttributeString("versao", "1.00");
                xml.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                xml.WriteStartElement("infEvento");
                xml.WriteAttributeString("Id", evento.idEvento);
                // cOrgao is the first two characters of the access key.
                xml.WriteElementString("cOrgao", drNota["fiou_nfe_chave_acesso"].ToString().CALTARIX_Pegar_Esquerda(2));
                xml.WriteElementString("tpAmb", drNota["fiou_nfe_ambiente"].ToString());
                xml.WriteElementString("CNPJ", drNota["site_docu_01"].ToString());
                xml.WriteElementString("chNFe", drNota["fiou_nfe_chave_acesso"].ToString());
                xml.WriteElementString("dhEvento", sDhEvento);
                // The event type code is fixed, matching the descEvento "Cancelamento" written
                // below.
                xml.WriteElementString("tpEvento", "110111");
                xml.WriteElementString("nSeqEvento", evento.nSeqEvento.ToString());
                xml.WriteElementString("verEvento", "1.00");
                xml.WriteStartElement("detEvento");
                xml.WriteAttributeString("versao", "1.00");
                xml.WriteElementString("descEvento", "Cancelamento");
                xml.WriteElementString("nProt", drNota["fiou_nfe_protocolo"].ToString());
                // The justification text comes from evento.xCorrecao.
                xml.WriteElementString("xJust", evento.xCorrecao);
                // These four calls close detEvento, infEvento, evento and envEvento, in that
                // order.
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.Close();
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Both out values are set to null and false is returned, so callers must treat false as
        /// meaning no dataset or key.
        /// </summary>
        public bool Gerar_Dataset_NFe_v200_pl_006s(clsNota_Fiscal_Propria objNota_Fiscal, out NewDataSet dsNFe_200_pl_006s, out clsChave_Acesso objChave_Acesso)
        {
            dsNFe_200_pl_006s = null;
            objChave_Acesso = null;
            return false;
        }

        public bool Gerar_XML_v200_pl_006s(NewDataSet dsNFe_200_pl_006s, string sCaminho, string sArquivo)
        {
            // Returns false without writing a file.
            return false;
        }

        #endregion
    }
}
