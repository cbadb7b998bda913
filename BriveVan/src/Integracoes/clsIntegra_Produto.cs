/*
 * Sends a list of products to a remote product web service, either in one call or as a numbered
 * batch, and can look up one product by its code. Both send paths build the same XML document from
 * the product list in _Monta_Xml_Entrada_Parametros. The batch path first reads the next batch
 * number from a stored procedure, then calls IncluirProdutoLote three times with modes "A", "I"
 * and "E", each only after the previous one returned true. Service messages and reply XML land in
 * fields that callers read through the properties after a call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using BriveVan.Objetos;
using CALTARIX.Std.Funcoes;

namespace BriveVan.Integracoes
{
    public class clsIntegra_Produto
    {
        /// <summary>
        /// Products to send; Consulta_Xml_Produto reads only the first one, so an empty list makes
        /// that lookup throw.
        /// </summary>
        private List<clsProduto> myProduto;
        private clsCentralizador myCentralizador;
        /// <summary>
        /// Service client used by the batch path and tied to the completion handler; the single
        /// send and the lookup create their own local client instead.
        /// </summary>
        private BriveVan.RFDProdutoWS.RFDProdutoWS objRF;
        private string myDadosBasicosProdutoFormatoXml = String.Empty;
        /// <summary>
        /// Filled by the service through ref arguments; the " - ..." suffixes below are appended to
        /// whatever the service left there.
        /// </summary>
        private string myMensagemErro = String.Empty;
        private string myRespostaDadosDoProdutoFormatadoXml = String.Empty;
        private string myRespostaMultiplosRefProdutoFormatoXml = String.Empty;
        private string myQtdPaginas = String.Empty;
        private string myListaEmailNotificacao = String.Empty;
        private string myColecaoAlerta = String.Empty;
        /// <summary>
        /// Stays 0 until _Proximo_Numero_Lote runs.
        /// </summary>
        private int myNumeroLote = 0;
        private string myDadosBasicosLoteProdutoFormatoXML = String.Empty;
        /// <summary>
        /// Set to true only by RF_IncluirProdutoLoteCompleted and never reset to false by this
        /// class.
        /// </summary>
        private bool myCompleto = false;

        /// <summary>
        /// Uses a fresh clsCentralizador for the inbox and access code, unlike the other
        /// constructor, which takes one from the caller.
        /// </summary>
        public clsIntegra_Produto(List<clsProduto> myProduto)
        {
            myCentralizador = new clsCentralizador();
            this.myProduto = myProduto;
            objRF = new BriveVan.RFDProdutoWS.RFDProdutoWS();
            objRF.IncluirProdutoLoteCompleted += new BriveVan.RFDProdutoWS.IncluirProdutoLoteCompletedEventHandler(RF_IncluirProdutoLoteCompleted);
        }

        void RF_IncluirProdutoLoteCompleted(object sender, BriveVan.RFDProdutoWS.IncluirProdutoLoteCompletedEventArgs e)
        {
            myCompleto = true; 
        }

        public clsIntegra_Produto(clsCentralizador myCentralizador, List<clsProduto> myProduto)
        {
            this.myProduto = myProduto;
            this.myCentralizador = myCentralizador;
            objRF = new BriveVan.RFDProdutoWS.RFDProdutoWS();
            objRF.IncluirProdutoLoteCompleted += new BriveVan.RFDProdutoWS.IncluirProdutoLoteCompletedEventHandler(RF_IncluirProdutoLoteCompleted);
        }

        public string MensagemErro { get { return myMensagemErro; } }

        public string RespostaDadosDoProdutoFormatadoXml { get { return myRespostaDadosDoProdutoFormatadoXml; } }

        public string RespostaMultiplosRefProdutoFormatoXml { get { return myRespostaMultiplosRefProdutoFormatoXml; } }

        public bool Completo { get { return myCompleto; } }

        public int NumeroLote { get { return myNumeroLote; } }

        /// <summary>
        /// Has a setter because ConsultarProduto takes this field by ref, so the service can fill
        /// in the page count.
        /// </summary>
        public string QtdPaginas
        {
            get { return myQtdPaginas; }
            set { myQtdPaginas = value; }
        }

        /// <summary>
        /// The XML is built first because IncluirProduto sends myDadosBasicosLoteProdutoFormatoXML.
        /// A false return appends a communication error to the service message.
        /// </summary>
        public void Enviar_Xml_Produto()
        {
            _Monta_Xml_Entrada_Parametros();
            BriveVan.RFDProdutoWS.RFDProdutoWS objRF = new BriveVan.RFDProdutoWS.RFDProdutoWS();
            if (objRF.IncluirProduto(myCentralizador.Centralizador, myCentralizador.Caixa_Entrada, myCentralizador.Codigo_Acesso, myDadosBasicosLoteProdutoFormatoXML, ref myMensagemErro, ref myRespostaDadosDoProdutoFormatadoXml, ref myRespostaMultiplosRefProdutoFormatoXml))
            {
                //Xml enviado com sucesso
            }
            else
            {
                myMensagemErro += " -  Erro na comunicação!";
            }
        }

        /// <summary>
        /// The number must be fetched first, because all three batch calls send myNumeroLote.
        /// </summary>
        public void Enviar_Xml_Produto_Lote()
        {
            _Proximo_Numero_Lote();
            _Abertura_Lote();
        }

        public void Consulta_Xml_Produto()
        {
            BriveVan.RFDProdutoWS.RFDProdutoWS objRF = new BriveVan.RFDProdutoWS.RFDProdutoWS();
            // Looks up by the first product's code, with two empty strings in the next two
            // arguments.
            if (objRF.ConsultarProduto(myCentralizador.Centralizador, myCentralizador.Caixa_Entrada, myCentralizador.Codigo_Acesso, myProduto[0].Codigo, "", "", ref myQtdPaginas, ref myMensagemErro, ref myRespostaDadosDoProdutoFormatadoXml, ref myRespostaMultiplosRefProdutoFormatoXml))
            {
                //Xml Consultado com sucesso
            }
            else
            {
                myMensagemErro += " -  Erro na comunicação!";
            }
        }

        /// <summary>
        /// Steps run in order: open ("A"), send items ("I"), close ("E"). Each step runs only if
        /// the one before returned true, and any failure appends text to myMensagemErro.
        /// </summary>
        private void _Abertura_Lote()
        {
            // The open call sends no XML, a count of 0 and no e-mail list; only the batch number
            // matters here.
            if (objRF.IncluirProdutoLote(myCentralizador.Centralizador, myCentralizador.Caixa_Entrada, myCentralizador.Codigo_Acesso, myNumeroLote, "A", "", 0, "", ref myColecaoAlerta, ref myMensagemErro))
            {
                // The XML is built only after the batch opens, so a failed open never builds it.
                _Monta_Xml_Entrada_Parametros();
                // Sends the XML and myProduto.Count, which matches the number of DadosBasicos
                // elements written.
                if (objRF.IncluirProdutoLote(myCentralizador.Centralizador, myCentralizador.Caixa_Entrada, myCentralizador.Codigo_Acesso, myNumeroLote, "I", myDadosBasicosLoteProdutoFormatoXML, myProduto.Count, myListaEmailNotificacao, ref myColecaoAlerta, ref myMensagemErro))
                {
                    // A true return is not enough: any message text left by the service skips the
                    // close call and appends " - Problema!".
                    if (myMensagemErro == String.Empty)
                    {//fecha lote

                        if (objRF.IncluirProdutoLote(myCentralizador.Centralizador, myCentralizador.Caixa_Entrada, myCentralizador.Codigo_Acesso, myNumeroLote, "E", "", 0, "", ref myColecaoAlerta, ref myMensagemErro))
                        {
                            //lote fechado com sucesso
                        }
                        else
                        {
                            myMensagemErro += " -  Erro na comunicação!";
                        }
                    }
                    else
                    {
                        myMensagemErro += " -  Problema!";
                    }
                }
                else
                {
                    myMensagemErro += " -  Erro na comunicação!";
                }
            }
            else
            {
                myMensagemErro += " -  Erro na comunicação!";
            }
        }

        /// <summary>
        /// Reads the batch number from column itwit_numero_lote of the first row of the procedure's
        /// first table. An empty result makes Rows[0] throw before myNumeroLote changes.
        /// </summary>
        private void _Proximo_Numero_Lote()
        {

            System.Data.DataTable myDataTable_Retorno = new System.Data.DataTable();
            EVRANO.ConexaoSqlClient myCon = new EVRANO.ConexaoSqlClient(Util.Logon.String_Conexao);
            EVRANO.Stored_Procedure mySP = new EVRANO.Stored_Procedure("sp_clsIntegra_Produto_Numero_lote");
            myCon.CommandTimeout = 240;
            myCon.Carregar_Stored_Procedure(mySP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.WithParametersDataSet);
            myDataTable_Retorno = mySP.Retorno_DataSet.Tables[0];
            myCon.Fechar();
            myNumeroLote = Convert.ToInt32(myDataTable_Retorno.Rows[0]["itwit_numero_lote"]);
        }

        /// <summary>
        /// Writes one InclusaoProdutoLote root element with a DadosBasicos child for each product,
        /// in list order, into myDadosBasicosLoteProdutoFormatoXML.
        /// </summary>
        private void _Monta_Xml_Entrada_Parametros()
        {
            XDeclaration declaration = new XDeclaration("1.0", "UTF-8", "yes");
            Int32 myIndice = 0;
            XmlWriterSettings settings = new XmlWriterSettings();
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding(false);
            settings.Encoding = encoder;
            settings.Indent = true;
            // Indent with empty IndentChars puts each element on its own line with no leading
            // spaces.
            settings.IndentChars = "";
            settings.NewLineOnAttributes = false;
            settings.OmitXmlDeclaration = false;
            settings.Encoding = System.Text.Encoding.UTF8;
            System.Text.StringBuilder myXmlBuilder = new System.Text.StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(myXmlBuilder, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("InclusaoProdutoLote");
                foreach (clsProduto myItem in myProduto)
                {
                    // Items are numbered from 1; ToString("000") pads them, so the 1st is "001"
                    // and the 12th is "012", while a 1000th would be "1000".
                    myIndice += 1;
                    string myCombustivel = "N";
                    // Going through object makes this a plain reference null test. Any non-null
                    // Codigo_ANP marks the product as fuel with "S".
                    if ((object)myItem.Codigo_ANP != null)
                    {
                        myCombustivel = "S";
                    }
                    writer.WriteStartElement("DadosBasicos");
                    writer.WriteAttributeString("nItem", myIndice.ToString("000"));
                    // The fixed values that follow, from this CNPJ to IndicadorPropriedade, are
                    // the same for every product.
                    writer.WriteElementString("cnpjcpfMandatorio", "99999999999999");
                    writer.WriteElementString("Produto", myItem.Codigo.Trim());
                    writer.WriteElementString("CB", "");
                    writer.WriteElementString("Apelido", Textos.Pegar_Texto_Largura_Fixa(myItem.Apelido, 30).Trim());
                    writer.WriteElementString("Descricao", Textos.Pegar_Texto_Largura_Fixa(myItem.Descricao, 120).Trim());
                    // Same source text as Descricao, passed to the helper with width 29 instead of
                    // 120.
                    writer.WriteElementString("DescricaoFiscal", Textos.Pegar_Texto_Largura_Fixa(myItem.Descricao, 29).Trim());
                    writer.WriteElementString("UnidadeEstoque", myItem.Unidade_Medida.ID);
                    writer.WriteElementString("UnidadeComercial", myItem.Unidade_Medida.ID);
                    writer.WriteElementString("FatorConvComercial", "1.0");
                    writer.WriteElementString("TipoItem", myItem.SPED_Tipo_Item.ID);
                    writer.WriteElementString("ContaContabil", "001");
                    writer.WriteElementString("ContaContabilEntradas", "");
                    // NCM is split into two 4-character parts, e.g. "84715010" gives Capitulo
                    // "8471" and Item "5010". Characters after the eighth are dropped, and an NCM
                    // shorter than 8 characters makes Substring throw.
                    writer.WriteElementString("Capitulo", Textos.Pegar_Texto_Largura_Fixa(myItem.NCM.Substring(0, 4), 4).Trim());
                    writer.WriteElementString("Item", Textos.Pegar_Texto_Largura_Fixa(myItem.NCM.Substring(4, 4), 4).Trim());
                    writer.WriteElementString("IndicadorPropriedade", "0");
                    writer.WriteElementString("flagCombustivel", myCombustivel);
                    writer.WriteElementString("ProdutoRegistroSped", myItem.Codigo.Trim());
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
            // Kept in a field so the send methods can use it after this method returns.
            myDadosBasicosLoteProdutoFormatoXML = myXmlBuilder.ToString();
        }
    }
}
