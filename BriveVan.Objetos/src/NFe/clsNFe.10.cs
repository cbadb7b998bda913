using System;
using System.Text;
using System.Xml;
using System.Data;
using EVRANO.Funcoes;
using System.Security.Cryptography.X509Certificates;
using CALTARIX.NFe.Schemas;
using CALTARIX.NFe.Schemas.Inutilizacao;

namespace BriveVan.Objetos.NFe
{
    public class clsNFe : ClasseBase
    {
        #region  
        /// <summary>
        /// Sets both outputs to null and returns false without reading the note, so a caller must
        /// test the result before using the dataset or the access key.
        /// </summary>
        public bool Gerar_Dataset_NFe_v200_pl_006s(clsNota_Fiscal_Propria objNota_Fiscal, out pl_006s.NewDataSet dsNFe_200_pl_006s, out clsChave_Acesso objChave_Acesso)
        {
            dsNFe_200_pl_006s = null;
            objChave_Acesso = null;
            return false;
        }

        /// <summary>
        /// Returns false without writing anything to the given path.
        /// </summary>
        public bool Gerar_XML_v200_pl_006s(pl_006s.NewDataSet dsNFe_200_pl_006s, string sCaminho, string sArquivo)
        {
            return false;
        }
        #endregion
        #region Propriedades Privadas
        private bool Carregado { get { return myCarregado; } }
        #endregion

        #region Contrutores Publicos
        /// <summary>
        /// Both constructors only pass the session and either a connection string or an open
        /// connection to the base class. The stored-procedure calls below use the myConexao and
        /// mySessao members inherited from that base class.
        /// </summary>
        public clsNFe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsNFe(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Metodos Privados
        private void Salvar()
        {
        
        }

        private void Carregar()
        {
          
        }

        /// <summary>
        /// Normalises free text. It trims, strips accents through the shared text helper, maps line
        /// breaks and a set of symbols to plain characters, then trims again so that symbols turned
        /// into spaces at either end are dropped.
        /// </summary>
        private string Pegar_Texto_Acertado(string sTexto)
        {
          
            sTexto = sTexto.Trim();
            sTexto = EVRANO.Funcoes.Texto.Remover_Acentos(sTexto);

            // Environment.NewLine is replaced before the lone carriage return and line feed. On
            // Windows this turns "a\r\nb" into "a. b", where the reverse order would give "a. .
            // b".
            sTexto = sTexto.Replace(Environment.NewLine, ". ");
            sTexto = sTexto.Replace("\r", ". ");
            sTexto = sTexto.Replace("\n", ". ");
            // Ordinal and degree marks become letters and braces become parentheses, so their
            // meaning survives. The middle dot, cedilla, en dash and sharp s map to a similar
            // plain character, and most other symbols and typographic quotes become a space.
            sTexto = sTexto.Replace("º", "o");
            sTexto = sTexto.Replace("°", "o");
            sTexto = sTexto.Replace("ª", "a");
            sTexto = sTexto.Replace("{", "(");
            sTexto = sTexto.Replace("|", " ");
            sTexto = sTexto.Replace("}", ")");
            sTexto = sTexto.Replace("~", " ");
            sTexto = sTexto.Replace("¡", " ");
            sTexto = sTexto.Replace("¢", " ");
            sTexto = sTexto.Replace("£", " ");
            sTexto = sTexto.Replace("¤", " ");
            sTexto = sTexto.Replace("¥", " ");
            sTexto = sTexto.Replace("¦", " ");
            sTexto = sTexto.Replace("§", " ");
            sTexto = sTexto.Replace("¨", " ");
            sTexto = sTexto.Replace("©", " ");
            sTexto = sTexto.Replace("«", " ");
            sTexto = sTexto.Replace("¬", " ");
            sTexto = sTexto.Replace("®", " ");
            sTexto = sTexto.Replace("¯", " ");
            sTexto = sTexto.Replace("±", " ");
            sTexto = sTexto.Replace("¹", " ");
            sTexto = sTexto.Replace("²", " ");
            sTexto = sTexto.Replace("³", " ");
            sTexto = sTexto.Replace("´", " ");
            sTexto = sTexto.Replace("µ", " ");
            sTexto = sTexto.Replace("¶", " ");
            sTexto = sTexto.Replace("·", ".");
            sTexto = sTexto.Replace("¸", ",");
            sTexto = sTexto.Replace("»", " ");
            sTexto = sTexto.Replace("¼", " ");
            sTexto = sTexto.Replace("½", " ");
            sTexto = sTexto.Replace("¾", " ");
            sTexto = sTexto.Replace("¿", " ");
            sTexto = sTexto.Replace("“", " ");
            sTexto = sTexto.Replace("”", " ");
            sTexto = sTexto.Replace("\u00A0", " ");
            sTexto = sTexto.Replace("–", "-");
            sTexto = sTexto.Replace("ß", "b");
            sTexto = sTexto.Replace("\u0093", " ");
            sTexto = sTexto.Replace("\u0094", " ");
            sTexto = sTexto.Replace("\t", " ");
            sTexto = sTexto.Replace("\t", " ");
            sTexto = sTexto.Replace("\u00A0", " ");

            return(sTexto.Trim());
        }


        /// <summary>
        /// Writes the status-query request for one note into the folder sCaminho, naming the file
        /// with the note's access key plus "-ped-sit.xml". Only the file name, without the folder,
        /// comes back through sNome_Arquivo.
        /// </summary>
        public bool Gerar_XML_Consulta_Situacao_v310( clsNota_Fiscal_Propria objNota_Fiscal, string sCaminho, out string sNome_Arquivo)
        {
            sNome_Arquivo = string.Format("{0}{1}", objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, "-ped-sit.xml");

            // Adds a trailing backslash when it is missing, so "saida" and "saida\" both lead to
            // "saida\<key>-ped-sit.xml".
            sCaminho = EVRANO.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != "\\" ? string.Format("{0}\\", sCaminho) : sCaminho;

            // sCaminho is passed by value, so the full path built here stays inside this method.
            sCaminho = string.Format("{0}{1}", sCaminho , sNome_Arquivo);

            // Opening the writer on a file name creates the file and replaces any file already at
            // that path; the text is UTF-8.
            XmlTextWriter objXML_TextWriter = new XmlTextWriter(sCaminho, Encoding.UTF8);

            objXML_TextWriter.WriteStartDocument();
            // Formatting is set after the XML declaration and before the first element, so the
            // elements written next are indented.
            objXML_TextWriter.Formatting = Formatting.Indented;

            objXML_TextWriter.WriteStartElement("consSitNFe");
            objXML_TextWriter.WriteAttributeString("versao", "4.00");
            // The namespace is written as a plain xmlns attribute on the root. The child elements
            // carry no prefix, so a parser reads them in that default namespace.
            objXML_TextWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            // The environment enum is written as its integer value, not its name.
            objXML_TextWriter.WriteElementString("tpAmb", ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString());
            objXML_TextWriter.WriteElementString("xServ", "CONSULTAR");
            objXML_TextWriter.WriteElementString("chNFe", objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso);

            objXML_TextWriter.WriteEndElement();
            // Close ends the document, flushes it and releases the file. The method then returns
            // true in every case; an I/O error shows up as an exception, not as false.
            objXML_TextWriter.Close();

            objXML_TextWriter = null;

            return (true);
        }

        /// <summary>
        /// Records the result of voiding a range of numbers. It writes one header row built from
        /// the request and the response, then one row for each voided number, linked to the
        /// header's id.
        /// </summary>
        public void Processar_Inutilizacao(clsEnvio_SP_NFE_PL009_V4 objEnvio, clsRetorno_SP_NFE_PL009_V4 objRetorno, clsSerie_Fiscal objSerie)
        {
            EVRANO.Stored_Procedure objStored_Procedure;

            objStored_Procedure = new EVRANO.Stored_Procedure("sp_clsNFe_Processar_Inutilizacao");

            // After the procedure runs, this return value holds the id of the new header row.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@ninut_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_ano", SqlDbType.Int, objRetorno.ano, false); //CAMPO 01
            objStored_Procedure.Adicionar_Parametro("@ninut_seri_fkey", SqlDbType.Char, objSerie.ID, false); //CAMPO 02
            objStored_Procedure.Adicionar_Parametro("@ninut_xml_envio", SqlDbType.Xml, objEnvio.XML, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xml_retorno", SqlDbType.Xml, objRetorno.XML, false);
            objStored_Procedure.Adicionar_Parametro("@ninut_xJust", SqlDbType.VarChar, objEnvio.xJust, false); //CAMPO 09

            //RETORNO
            objStored_Procedure.Adicionar_Parametro("@ninut_cStat", SqlDbType.VarChar, objRetorno.cStat, false); //CAMPO 16
            objStored_Procedure.Adicionar_Parametro("@ninut_xMotivo", SqlDbType.VarChar, objRetorno.xMotivo, false); //CAMPO 17
            objStored_Procedure.Adicionar_Parametro("@ninut_verAplic", SqlDbType.VarChar, objRetorno.verAplic, false); //CAMPO 18
            // The receipt timestamp has a "T" between date and time; swapping it for a space lets
            // Convert.ToDateTime parse it. A bad value throws here, before the transaction starts,
            // so nothing is written.
            objStored_Procedure.Adicionar_Parametro("@ninut_dhRecbto", SqlDbType.DateTime, Convert.ToDateTime(objRetorno.dhRecbto.Replace("T", " ")), false); //CAMPO 19
            objStored_Procedure.Adicionar_Parametro("@ninut_nProt", SqlDbType.VarChar, objRetorno.nProt, false); //CAMPO 20

            // The header row and every number row share one transaction, so a failure partway
            // leaves no header without its numbers.
            myConexao.Transacao_Begin();
            try
            {
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            // The returned id is turned into a string and passed as the Int parameter of every
            // number row.
            string sinut_id = objStored_Procedure.Retorno_Valor.ToString();

            #region INUTILIZACAOES

            // The range is inclusive: nNFIni "5" and nNFFin "7" insert three rows, "0000000005",
            // "0000000006" and "0000000007". If the start is greater than the end, the loop does
            // not run and only the header is committed.
            int nStart = Convert.ToInt32(objEnvio.nNFIni);
            int nFinish = Convert.ToInt32(objEnvio.nNFFin);
            for (int i = nStart; i <= nFinish; i++)
            {
                // A new procedure object for each number keeps one iteration's parameters out of
                // the next.
                objStored_Procedure = new EVRANO.Stored_Procedure("sp_clsNFe_Processar_Inutilizacao_Numeros");

                objStored_Procedure.Adicionar_Parametro("@inutn_ninut_id", SqlDbType.Int, sinut_id, false);
                objStored_Procedure.Adicionar_Parametro("@inutn_numero", SqlDbType.VarChar, i.ToString().PadLeft(10, '0'), false);
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }

            #endregion

            myConexao.Transacao_Commit(false);
            }
            catch
            {
                // After the rollback, the bare throw re-raises the original exception with its
                // stack trace intact.
                myConexao.Transacao_Rollback();
                throw;
            }

        }

        #endregion
    }

    /// <summary>
    /// Holds the parts of a note's access key as settable values with no checks. The full key is
    /// used to name the status-query file above.
    /// </summary>
    public class clsChave_Acesso
    {


        #region Propriedades Privadas
        private string myChave_Acesso = string.Empty;
        private string myCodigo_Numerico = string.Empty;
        /// <summary>
        /// Starts at -1 rather than 0, so an unset check digit can be told apart from a digit of 0.
        /// </summary>
        private int myDigito_Verificador = -1;

        #endregion

        #region Construtores Publicos
        public clsChave_Acesso()
        {

        }

        #endregion

        #region Propriedades Publicas

        public int Digito_Verificador { get { return myDigito_Verificador; } set { myDigito_Verificador = value; } }
        public string Codigo_Numerico { get { return myCodigo_Numerico; } set { myCodigo_Numerico = value; } }
        public string Chave_Acesso { get { return myChave_Acesso; } set { myChave_Acesso = value; } }


        #endregion
    }
}
