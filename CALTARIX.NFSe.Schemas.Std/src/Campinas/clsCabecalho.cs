/*
 * Writes the request XML files for a municipal service-invoice (NFS-e) web service. Each file goes
 * to disk, named from a path prefix, the sender's CPF/CNPJ and a number taken from the RPS list.
 * The caller builds the object with an output path, fills the header properties and the Lote_Rps
 * list, then calls one generator: send a batch, query a batch, query notes or RPS, query a
 * sequence, or cancel. Every generator shares the writer settings and en-US culture built in the
 * constructor. The batch sender also computes a per-RPS SHA-1 signature from a fixed-width field
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;

namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    /// <summary>
    /// Holds the header data shared by all requests plus the list of RPS items, and produces one
    /// XML request file per generator call. Most generators read element zero of Lote_Rps, so the
    /// list must hold at least one item before they are called.
    /// </summary>
    public class clsCabecalho
    {
        #region Objetos
        /// <summary>
        /// Built once in the constructor and passed to every XmlWriter.Create call, so all
        /// generated files share the same encoding and layout.
        /// </summary>
        XmlWriterSettings oSettings; // Objeto de configurações da criação do XML
        UTF8Encoding c; // Objeto de codificação do XML
        #endregion

        #region Variaveis Globais
        private string myCod_Cidade = String.Empty;
        private string myCPF_CNPJ_Remetente = String.Empty;
        private string myRazao_Social_Remetente = String.Empty;
        private string myTransacao = String.Empty;
        private DateTime myData_Inicio = DateTime.MinValue;
        private DateTime myData_Fim = DateTime.MinValue;
        private int myQtd_RPS = 0;
        private decimal myValor_Total_Servicos = 0;
        private string myVersao = String.Empty;
        private string myMetodo_Envio = String.Empty;
        /// <summary>
        /// Prepended to the file name with plain concatenation, so it must already end with a
        /// directory separator. Otherwise the separator is missing and the text fuses with the
        /// CNPJ.
        /// </summary>
        private string myPath = String.Empty;
        /// <summary>
        /// Element zero supplies the file-name number, the Lote Id and some header values. An empty
        /// list makes every generator except Gerar_Xml_ReqConsultaLote throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<clsLoteRps> myLote_Rps = new List<clsLoteRps>();
        /// <summary>
        /// When greater than zero, a Deducoes block is written for every RPS in the batch, not only
        /// for those that have deductions.
        /// </summary>
        private decimal myValor_Deducoes = 0;
        /// <summary>
        /// Used for every decimal written to the XML, so the separator is always a dot whatever the
        /// machine culture is. For example, 1234.5 with "f2" gives "1234.50".
        /// </summary>
        private CultureInfo US = null; // Objeto com cultura americana
        /// <summary>
        /// Read only by the signature routine, which parses it with Convert.ToInt64. A non-numeric
        /// or empty value therefore throws FormatException while the batch file is being written.
        /// </summary>
        private string myCodigo_Atividade = string.Empty;
        private string myNome_Banco_Dados_Servidor = string.Empty;
        #endregion

        #region Propriedades
        public string Cod_Cidade
        {
            get { return myCod_Cidade; }
            set { myCod_Cidade = value; }
        }

        public string CPF_CNPJ_Remetente
        {
            get { return myCPF_CNPJ_Remetente; }
            set { myCPF_CNPJ_Remetente = value; }
        }

        public string Razao_Social_Remetente
        {
            get { return myRazao_Social_Remetente; }
            set { myRazao_Social_Remetente = value; }
        }

        public string Transacao
        {
            get { return myTransacao; }
            set { myTransacao = value; }
        }

        public DateTime Data_Inicio
        {
            get { return myData_Inicio; }
            set { myData_Inicio = value; }
        }

        public DateTime Data_Fim
        {
            get { return myData_Fim; }
            set { myData_Fim = value; }
        }

        /// <summary>
        /// Written to QtdRPS exactly as set. It is not recounted from Lote_Rps, so the caller must
        /// keep it in step with the list.
        /// </summary>
        public int Qtd_RPS
        {
            get { return myQtd_RPS; }
            set { myQtd_RPS = value; }
        }

        public decimal Valor_Total_Servicos
        {
            get { return myValor_Total_Servicos; }
            set { myValor_Total_Servicos = value; }
        }

        public string Versao
        {
            get { return myVersao; }
            set { myVersao = value; }
        }

        public string Metodo_Envio
        {
            get { return myMetodo_Envio; }
            set { myMetodo_Envio = value; }
        }

        /// <summary>
        /// Replacing the list with null makes every generator throw NullReferenceException when it
        /// reads the list.
        /// </summary>
        public List<clsLoteRps> Lote_Rps
        {
            get { return myLote_Rps; }
            set { myLote_Rps = value; }
        }

        public decimal Valor_Deducoes
        {
            get { return myValor_Deducoes; }
            set { myValor_Deducoes = value; }
        }

        public string Codigo_Atividade
        {
            get { return myCodigo_Atividade; }
            set { myCodigo_Atividade = value; }
        }

        public string Nome_Banco_Dados_Servidor
        {
            get { return myNome_Banco_Dados_Servidor; }
            set { myNome_Banco_Dados_Servidor = value; }
        }
        #endregion


        /// <summary>
        /// Only prepares shared state; no file is touched until a generator method is called.
        /// </summary>
        public clsCabecalho(string Path)
        {
            // Built once here and passed explicitly to ToString, instead of relying on the thread
            // culture.
            US = new CultureInfo("en-US");
            myPath = Path;
            // Indent is on but IndentChars is empty, so each element starts on its own line with
            // no leading whitespace. The Encoding property is assigned twice, and the later
            // assignment of Encoding.UTF8 is the one the writers get.
            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            // ident the Xml document. 
            oSettings.Indent = true;
            // indent' char(s) for an indentation level.
            oSettings.IndentChars = "";
            // place attributes on new line if needed.
            oSettings.NewLineOnAttributes = false;
            // Omit the xml decleration
            oSettings.OmitXmlDeclaration = false;
            // Encoding
            oSettings.Encoding = System.Text.Encoding.UTF8;
        }

        #region Métodos Públicos
        /// <summary>
        /// Writes the full batch-send request: a Cabecalho with the totals, then one RPS element
        /// per list item, each with its signature, parties, taxes, optional deductions and service
        /// lines. Elements are written in a fixed order that the target schema expects, so
        /// reordering calls changes the document.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // The file name uses element zero's Numero_Lote padded to eight digits. For example,
            // prefix "out/", CNPJ "12345678000190" and lote 42 give
            // "out/12345678000190_00000042-env-loterps.xml". An existing file with that name is
            // overwritten.
            using (XmlWriter o = XmlWriter.Create(myPath + myCPF_CNPJ_Remetente + "_" + myLote_Rps[0].Numero_Lote.ToString("00000000") + "-env-loterps.xml", oSettings))
            {
                o.WriteStartDocument();
                // The root element uses prefix ns1 in the batch namespace. The next three
                // attributes declare the xsi and tipos prefixes and point xsi:schemaLocation at
                // the request's XSD.
                o.WriteStartElement("ns1", "ReqEnvioLoteRPS", "http://localhost:8080/WsNFe2/lote");
                o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqEnvioLoteRPS.xsd");
                // Cabeçalho
                o.WriteStartElement("Cabecalho");
                o.WriteElementString("CodCidade", myCod_Cidade);
                o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                // Remover_Caracter_Especial is applied to the sender's name here and in
                // RazaoSocialPrestador. The other free-text fields, such as the taker's name, are
                // written unchanged.
                o.WriteElementString("RazaoSocialRemetente", CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(myRazao_Social_Remetente));
                o.WriteElementString("transacao", myTransacao);
                // Unset dates keep DateTime.MinValue and are written as "0001-01-01".
                o.WriteElementString("dtInicio", Data_Inicio.ToString("yyyy-MM-dd"));
                o.WriteElementString("dtFim", myData_Fim.ToString("yyyy-MM-dd"));
                o.WriteElementString("QtdRPS", myQtd_RPS.ToString());
                o.WriteElementString("ValorTotalServicos", myValor_Total_Servicos.ToString("f2",US));
                o.WriteElementString("ValorTotalDeducoes", myValor_Deducoes.ToString("f2", US));
                // Versao and MetodoEnvio are written as fixed literals. The Versao and
                // Metodo_Envio properties do not affect this output.
                o.WriteElementString("Versao", "1");
                o.WriteElementString("MetodoEnvio", "WS");
                o.WriteEndElement();

                // Lote
                o.WriteStartElement("Lote");
                // The Id is built from element zero's batch number without padding plus a fixed
                // suffix. Lote 42 becomes "lote_42ABCDZ".
                o.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_Lote.ToString() + "ABCDZ");
                // Every RPS in the list is written under this single Lote, even though the Id
                // above comes from the first item only.
                foreach (var item in myLote_Rps)
                {
                    o.WriteStartElement("RPS");
                    o.WriteAttributeString("Id", "rps:" + item.Numero_RPS.ToString());
                    // The signature is computed per item from that item's own fields; see
                    // Assinatura_Covertida for the field layout.
                    o.WriteElementString("Assinatura", Assinatura_Covertida(item));
                    // Only the digits of the municipal registration are kept, and Preencher_Zeros
                    // is then applied with width 9. The same treatment is used wherever the
                    // prestador registration appears, except in the sequence query.
                    o.WriteElementString("InscricaoMunicipalPrestador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Inscricao_Municipal_Prestador),9));
                    // The prestador name comes from the header sender name, not from the item, so
                    // every RPS in a batch carries the same name.
                    o.WriteElementString("RazaoSocialPrestador", CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(myRazao_Social_Remetente));
                    o.WriteElementString("TipoRPS", "RPS");
                    o.WriteElementString("SerieRPS", "NF");
                    o.WriteElementString("NumeroRPS", item.Numero_RPS.ToString());
                    // Includes the time, unlike the date-only fields elsewhere in the request.
                    o.WriteElementString("DataEmissaoRPS", item.Data_Emissao_RPS.ToString("yyyy-MM-ddTHH:mm:ss"));
                    o.WriteElementString("SituacaoRPS", "N");
                    // SerieRPSSubstituido is always emitted, even when empty. Only the three
                    // detail fields below depend on it.
                    o.WriteElementString("SerieRPSSubstituido", item.Serie_RPS_Substituido);
                    // A non-empty series marks a substitution and adds its RPS number, NFS-e
                    // number and NFS-e date. A null series also passes this test, because null is
                    // not equal to String.Empty.
                    if (item.Serie_RPS_Substituido != String.Empty)
                    {
                        o.WriteElementString("NumeroRPSSubstituido", item.Numero_RPS_Substituido);
                        o.WriteElementString("NumeroNFSeSubstituida", item.Numero_NFSe_Substituida);
                        o.WriteElementString("DataEmissaoNFSeSubstituida", item.Data_Emissao_NFSe_Substituida.ToString("yyyy-MM-dd"));
                    }
                    
                    o.WriteElementString("SeriePrestacao", item.Serie_Prestacao);
                    o.WriteElementString("InscricaoMunicipalTomador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Inscricao_Municipal_Tomador),9));
                    o.WriteElementString("CPFCNPJTomador", item.CPF_CNPJ_Tomador);
                    o.WriteElementString("RazaoSocialTomador", item.Razao_Social_Tomador);
                    o.WriteElementString("TipoLogradouroTomador", item.Tipo_Logradouro_Tomador);
                    o.WriteElementString("LogradouroTomador", item.Logradouro_Tomador);
                    o.WriteElementString("NumeroEnderecoTomador", item.Numero_Endereco_Tomador);
                    o.WriteElementString("TipoBairroTomador", item.Tipo_Bairro_Tomador);
                    o.WriteElementString("BairroTomador", item.Bairro_Tomador);
                    o.WriteElementString("CidadeTomador", item.Cod_Cidade_Tomador);
                    o.WriteElementString("CidadeTomadorDescricao", item.Cidade_Tomador_Descricao);
                    o.WriteElementString("CEPTomador", item.CEP_Tomador);
                    o.WriteElementString("EmailTomador", item.Email_Tomador);
                    o.WriteElementString("CodigoAtividade", item.Codigo_Atividade);
                    o.WriteElementString("AliquotaAtividade", item.Aliquota_Atividade.ToString("f2",US));
                    // Only A_Receber maps to "A"; every other recolhimento value, including
                    // Retido_Na_Fonte, is written as "R".
                    if (item.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                    {
                        o.WriteElementString("TipoRecolhimento", "A");
                    }
                    else
                    {
                        o.WriteElementString("TipoRecolhimento", "R");
                    }
                    o.WriteElementString("MunicipioPrestacao", item.Municipio_Prestacao);
                    o.WriteElementString("MunicipioPrestacaoDescricao", item.Municipio_Prestacao_Descricao);
                    // Each known operation maps to one letter code. An Operacao value outside
                    // these five cases writes no Operacao element at all.
                    if (item.Operacao == eOperacao.Sem_Deducao) { o.WriteElementString("Operacao", "A"); }
                    else if (item.Operacao == eOperacao.Com_Deducao) { o.WriteElementString("Operacao", "B"); }
                    else if (item.Operacao == eOperacao.Imune_Isenta_de_ISSQN) { o.WriteElementString("Operacao", "C"); }
                    else if (item.Operacao == eOperacao.Devolucao_Simples_Remessa) { o.WriteElementString("Operacao", "D"); }
                    else if (item.Operacao == eOperacao.Intermediacao) { o.WriteElementString("Operacao", "J"); }
                    
                    // Same letter mapping as Operacao. A Tributacao value not listed here omits
                    // the element, and the signature's tributação column is also driven by
                    // Tributavel_S_N.
                    if (item.Tributacao == eTributacao.Isenta_de_ISS) { o.WriteElementString("Tributacao", "C"); }
                    else if (item.Tributacao == eTributacao.Nao_Incidencia_No_Municipio) { o.WriteElementString("Tributacao", "E"); }
                    else if (item.Tributacao == eTributacao.Imune) { o.WriteElementString("Tributacao", "F"); }
                    else if (item.Tributacao == eTributacao.Exigibilidade_Susp_Dec_J_Proc_A) { o.WriteElementString("Tributacao", "K"); }
                    else if (item.Tributacao == eTributacao.Nao_Tributavel) { o.WriteElementString("Tributacao", "N"); }
                    else if (item.Tributacao == eTributacao.Tributavel) { o.WriteElementString("Tributacao", "T"); }
                    else if (item.Tributacao == eTributacao.Tributavel_Fixo) { o.WriteElementString("Tributacao", "G"); }
                    else if (item.Tributacao == eTributacao.Tributavel_S_N) { o.WriteElementString("Tributacao", "H"); }
                    else if (item.Tributacao == eTributacao.Micro_Empreendedor_Individual_MEI) { o.WriteElementString("Tributacao", "M"); }
                    
                    // All tax values and rates are rounded to two decimals with a dot separator
                    // through the en-US culture.
                    o.WriteElementString("ValorPIS", item.Valor_PIS.ToString("f2",US));
                    o.WriteElementString("ValorCOFINS", item.Valor_COFINS.ToString("f2",US));
                    o.WriteElementString("ValorINSS", item.Valor_INSS.ToString("f2",US));
                    o.WriteElementString("ValorIR", item.Valor_IR.ToString("f2",US));
                    o.WriteElementString("ValorCSLL", item.Valor_CSLL.ToString("f2",US));
                    o.WriteElementString("AliquotaPIS", item.Aliquota_PIS.ToString("f2",US));
                    o.WriteElementString("AliquotaCOFINS", item.Aliquota_COFINS.ToString("f2", US));
                    o.WriteElementString("AliquotaINSS", item.Aliquota_INSS.ToString("f2", US));
                    o.WriteElementString("AliquotaIR", item.Aliquota_IR.ToString("f2", US));
                    o.WriteElementString("AliquotaCSLL", item.Aliquota_CSLL.ToString("f2", US));
                    o.WriteElementString("DescricaoRPS", item.Descricao_RPS);
                    o.WriteElementString("DDDPrestador", item.DDD_Prestador);
                    // Trim is called on the phone fields, so a null Telefone_Prestador or
                    // Telefone_Tomador throws NullReferenceException. A blank or whitespace-only
                    // phone is replaced by the fixed value written below.
                    if (item.Telefone_Prestador.Trim() != "") {
                        o.WriteElementString("TelefonePrestador", item.Telefone_Prestador);
                    }
                    else {
                        o.WriteElementString("TelefonePrestador", "99999999");
                    }
                    o.WriteElementString("DDDTomador", item.DDD_Tomador);
                    if (item.Telefone_Tomador.Trim() != "") {
                        o.WriteElementString("TelefoneTomador", item.Telefone_Tomador);
                    }
                    else {
                        o.WriteElementString("TelefoneTomador", "99999999");
                    }
                    o.WriteElementString("MotCancelamento", item.Motivo_Cancelamento);
                     // Deducoes
                    if (Valor_Deducoes > 0)
                    {
                        // Written for every RPS when the header Valor_Deducoes is positive. An RPS
                        // with an empty Deducao list then gets an empty Deducoes element.
                        o.WriteStartElement("Deducoes");
                        foreach (var item2 in item.Deducao)
                        {
                            o.WriteStartElement("Deducao");
                            // Valor deductions get a fixed TipoDeducao text. Any other Deducao_Por
                            // value is written as Percentual with an empty TipoDeducao. All three
                            // amount fields are written in either case.
                            if (item2.Deducao_Por == eDeducao_Por.Valor) {
                                o.WriteElementString("DeducaoPor", "Valor");
                                o.WriteElementString("TipoDeducao", "Despesas com Materiais");
                            } else {
                                o.WriteElementString("DeducaoPor", "Percentual");
                                o.WriteElementString("TipoDeducao", "");
                            }
                            o.WriteElementString("CPFCNPJReferencia", item2.CPF_CNPJ_Referencia);
                            o.WriteElementString("NumeroNFReferencia", item2.Numero_NF_Referencia);
                            o.WriteElementString("ValorTotalReferencia", item2.Valor_Total_Referencia.ToString("f2", US));
                            o.WriteElementString("PercentualDeduzir", item2.Percentual_Deduzir.ToString("f2", US));
                            o.WriteElementString("ValorDeduzir", item2.Valor_Deduzir.ToString("f2", US));
                            o.WriteEndElement();
                        }
                        o.WriteEndElement();
                    }

                    // Serviço
                    o.WriteStartElement("Itens");
                    // Quantity and unit price keep four decimals while ValorTotal keeps two. For
                    // example, a quantity of 1.5 is written as "1.5000". Every item is flagged
                    // Tributavel "S".
                    foreach (var item2 in item.Servico)
                    {
                        o.WriteStartElement("Item");
                        o.WriteElementString("DiscriminacaoServico", CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(item2.Discriminacao_Servico));
                        o.WriteElementString("Quantidade", item2.Quantidade.ToString("f4", US));
                        o.WriteElementString("ValorUnitario", item2.Valor_Unitario.ToString("f4", US));
                        o.WriteElementString("ValorTotal", item2.Valor_Total.ToString("f2", US));
                        o.WriteElementString("Tributavel", "S");
                        o.WriteEndElement();
                    }
                    o.WriteEndElement();

                    // Closes RPS. The next two end calls close Lote and the root, and
                    // WriteEndDocument then completes the document.
                    o.WriteEndElement();
                }
                o.WriteEndElement();

                o.WriteEndElement();
                o.WriteEndDocument();
                o.Flush();
                o.Close();
            }
        }

        // Gera o XML de requisição de consulta de lote
        public void Gerar_Xml_ReqConsultaLote()
        {
            // Writes one file per RPS item rather than one file for the batch. Items sharing a
            // Numero_Lote produce the same name, so the last one written replaces the earlier
            // ones. This is the only generator that does nothing on an empty list.
            foreach (var item in myLote_Rps)
            {
                // Unlike the batch send, the lote number is padded to twelve digits. Lote 42 gives
                // "..._000000000042-ped-loterps.xml".
                using (XmlWriter o = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath , myCPF_CNPJ_Remetente , "_" , item.Numero_Lote.ToString("000000000000") ,"-ped-loterps.xml")  , oSettings))
                {
                    o.WriteStartDocument();
                    o.WriteStartElement("ns1", "ReqConsultaLote", "http://localhost:8080/WsNFe2/lote");
                    o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                    o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaLote.xsd");
                    // Cabeçalho
                    o.WriteStartElement("Cabecalho");
                    o.WriteElementString("CodCidade", myCod_Cidade);
                    o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                    o.WriteElementString("Versao", "1");
                    // The NumeroLote element is written unpadded, so lote 42 is "42" here while it
                    // is twelve digits in the file name.
                    o.WriteElementString("NumeroLote", item.Numero_Lote.ToString());
                    o.WriteEndElement();

                    o.Flush();
                    o.Close();
                }
            }
        }

        /// <summary>
        /// Builds one query for all items, either by note number and verification code or by RPS
        /// number, depending on Tipo_Consulta. Any value other than Nota_Consulta takes the RPS
        /// branch.
        /// </summary>
        public void Gerar_Xml_ReqConsultaNFSeRPS(eTipo_Consulta Tipo_Consulta)
        {
            // Named after element zero's Numero_RPS padded to twelve digits, even when the query
            // is by note.
            using (XmlWriter o = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}",myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"),"-ped-sitnfserps.xml") , oSettings))
            {
                o.WriteStartDocument();
                o.WriteStartElement("ns1", "ReqConsultaNFSeRPS", "http://localhost:8080/WsNFe2/lote");
                o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaNFSeRPS.xsd");
                // Constroi o cabeçalho do pedido
                o.WriteStartElement("Cabecalho");
                o.WriteElementString("CodCidade", myCod_Cidade);
                o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                o.WriteElementString("transacao", "true");
                o.WriteElementString("Versao", "1");
                o.WriteEndElement();

                // Lote
                o.WriteStartElement("Lote");
                // The Lote Id uses element zero's NFS-e number, also in the RPS branch.
                o.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_NFSe.ToString() + "ABCDZ");
                if (Tipo_Consulta == eTipo_Consulta.Nota_Consulta)
                {
                    o.WriteStartElement("NotaConsulta");
                    foreach(var item in myLote_Rps)
                    {
                        o.WriteStartElement("Nota");
                        o.WriteAttributeString("Id", "nota:" + item.Numero_NFSe.ToString());
                        o.WriteElementString("InscricaoMunicipalPrestador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Inscricao_Municipal_Prestador), 9));
                        o.WriteElementString("NumeroNota", item.Numero_NFSe.ToString());
                        o.WriteElementString("CodigoVerificacao", item.Codigo_Verificacao);
                        o.WriteEndElement();
                    }
                    o.WriteEndElement();
                } else
                {
                    o.WriteStartElement("RPSConsulta");
                    foreach (var item in myLote_Rps)
                    {
                        o.WriteStartElement("RPS");
                        o.WriteAttributeString("Id", "rps:" + item.Numero_RPS.ToString());
                        o.WriteElementString("InscricaoMunicipalPrestador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Inscricao_Municipal_Prestador), 9));
                        o.WriteElementString("NumeroRPS", item.Numero_RPS.ToString());
                        // SeriePrestacao is a fixed literal here and in the sequence query. It is
                        // not taken from the item's Serie_Prestacao.
                        o.WriteElementString("SeriePrestacao", "99");
                        o.WriteEndElement();
                    }
                    o.WriteEndElement();
                }

                // Closes Lote; nothing further is written before the writer is flushed and closed.
                o.WriteEndElement();

                o.Flush();
                o.Close();
            }
        }

        /// <summary>
        /// Writes a header-only query for a range of notes. The date range comes from Data_Inicio
        /// and Data_Fim, and the prestador registration and starting note number come from element
        /// zero; any other items are ignored.
        /// </summary>
        public void Gerar_Xml_ReqConsultaNotas()
        {
            using (XmlWriter o = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"),"-ped-sitnfse.xml") , oSettings))
            {
                o.WriteStartDocument();
                o.WriteStartElement("ns1", "ReqConsultaNotas", "http://localhost:8080/WsNFe2/lote");
                o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaNotas.xsd");
                // Cabeçalho
                o.WriteStartElement("Cabecalho");
                o.WriteAttributeString("Id", "Consulta:notas");
                o.WriteElementString("CodCidade", myCod_Cidade);
                o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                o.WriteElementString("InscricaoMunicipalPrestador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(myLote_Rps[0].Inscricao_Municipal_Prestador), 9));
                o.WriteElementString("dtInicio", myData_Inicio.ToString("yyyy-MM-dd"));
                o.WriteElementString("dtFim", myData_Fim.ToString("yyyy-MM-dd"));
                // The starting number is element zero's NFS-e number, written unpadded.
                o.WriteElementString("NotaInicial", myLote_Rps[0].Numero_NFSe.ToString());
                o.WriteElementString("Versao", "1");
                o.WriteEndElement();
                // Fecha ReqConsultaNotas
                o.WriteEndElement();

                o.Flush();
                o.Close();
            }
        }

        // Gera o XML de consulta de Sequencía de NFSe e Lote por Serie de RPS
        public void Gerar_Xml_ReqConsultaSequenciaRps()
        {
            // Only element zero is read, for the file name and the registration; the rest of the
            // list does not affect the output.
            using(XmlWriter o = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}" ,myPath , myCPF_CNPJ_Remetente , "_" , myLote_Rps[0].Numero_RPS.ToString("000000000000") , "-ped-seqlotenotarps.xml") , oSettings))
            {
                o.WriteStartDocument();
                o.WriteStartElement("ns1", "ConsultaSeqRps", "http://localhost:8080/WsNFe2/lote");
                o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ConsultaSeqRps.xsd");
                o.WriteStartElement("Cabecalho");
                // This request names the city element CodCid, unlike the CodCidade used by the
                // other requests.
                o.WriteElementString("CodCid", myCod_Cidade);
                // Written exactly as stored, without the digit extraction and nine-digit padding
                // the other requests apply.
                o.WriteElementString("IMPrestador", myLote_Rps[0].Inscricao_Municipal_Prestador);
                o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                o.WriteElementString("SeriePrestacao", "99");
                o.WriteElementString("Versao", "1");
                o.WriteEndElement();

                o.WriteEndElement();
                o.Flush();
                o.Close();
            }
        }

        // Gera o XML de requisição de cancelamento de NFSe por Serie de RPS
        public void Gerar_Xml_ReqCancelamentoNFSe()
        {
            // Writes one cancellation request covering every item, each identified by its NFS-e
            // number, verification code and reason. The file is named after element zero's RPS
            // number padded to twelve digits.
            using (XmlWriter o = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"),"-env-canrps.xml"), oSettings))
            {
                o.WriteStartDocument();
                o.WriteStartElement("ns1", "ReqCancelamentoNFSe", "http://localhost:8080/WsNFe2/lote");
                // Here xsi:schemaLocation is written before the xmlns:xsi declaration, the reverse
                // of the order used by the other generators.
                o.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqCancelamentoNFSe.xsd");
                o.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                o.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                // Corpo
                //Cabeçalho
                o.WriteStartElement("Cabecalho");
                o.WriteElementString("CodCidade", myCod_Cidade);
                o.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                o.WriteElementString("transacao", "true");
                o.WriteElementString("Versao", "1");
                o.WriteEndElement();

                //Lote
                o.WriteStartElement("Lote");
                // The Lote Id here is built from element zero's RPS number, not from a lote
                // number.
                o.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_RPS.ToString() + "ABCDZ");
                foreach (var item in myLote_Rps)
                {
                    o.WriteStartElement("Nota");
                    // The Nota Id carries the RPS number, while NumeroNota below carries the NFS-e
                    // number.
                    o.WriteAttributeString("Id", "Nota:" + item.Numero_RPS.ToString());
                    o.WriteElementString("InscricaoMunicipalPrestador", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Inscricao_Municipal_Prestador),9));
                    o.WriteElementString("NumeroNota", item.Numero_NFSe.ToString());
                    o.WriteElementString("CodigoVerificacao", item.Codigo_Verificacao);
                    o.WriteElementString("MotivoCancelamento", item.Motivo_Cancelamento);
                    o.WriteEndElement();
                }
                o.WriteEndElement();

                o.Flush();
                o.Close();
            }
        }

        /// <summary>
        /// Gera a assinatura
        /// </summary>
        private string Assinatura_Covertida(clsLoteRps objItem)
        {
            // Concatenates fixed-width columns from the item and the header, encodes the text with
            // Encoding.Default and returns its SHA-1 hash as lowercase hex. The order and width of
            // each column determine the hash, so any change gives a different signature.
            string Assinatura = "";
            //| IM do prestador 000000XXXXX (11 caracteres) E
            string Coluna1_000_010_IM_Prestador = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador)).ToString("00000000000");
            //| Série da Nota "NF   " (5 caracteres) F
            string Coluna2_011_015_Serie_Nota = "NF   ";
            //| Número do RPS 000000XXXXXX (12 caracteres) G
            string Coluna3_016_027_Numero_RPS = objItem.Numero_RPS.ToString("000000000000");
            //| Data de emissão do RPS AAAAMMDD (8 caracteres) H
            string Coluna4_028_035_Data_Emissao = objItem.Data_Emissao_RPS.ToString("yyyyMMdd");
            //| Valor "T " para TRIBUTÁVEL e "H " para SIMPLES (2 caracteres) I
            string Coluna5_036_037_Tributacao = "T ";
            // Only Tributavel_S_N yields "H "; every other tributação, including values with no
            // XML code, yields "T ".
            if (objItem.Tributacao == eTributacao.Tributavel_S_N)
            {
                Coluna5_036_037_Tributacao = "H ";
            }
            //| Valor "N" para NÃO RETIDO "S" para RETIDO (1 caracteres) J
            string Coluna6_038_038_Tributacao = "N";
            // Both the preceding "N" column and this retention flag are appended to the string.
            // Only Retido_Na_Fonte sets the flag to "S".
            string Coluna6_038_038_Retencao = "N"; 
            if (objItem.Tipo_Recolhimento == eTipDeRecolhimento.Retido_Na_Fonte)
            {
                Coluna6_038_038_Retencao = "S";
            }
            // Sums the item totals first; the deductions are subtracted afterwards, when the
            // column is built.
            decimal Valor_Menos_Deducoes = 0;
            foreach (var item in objItem.Servico)
            {
                Valor_Menos_Deducoes = Valor_Menos_Deducoes + item.Valor_Total;
            }
            //| Valor dos serviços ("somatório dos serviços" - "somatório das deduções") com duas casas decimais sem ponto de separação 
            //de decimais "0000000XXXXX" (15 caracteres) K
            decimal ValorDeducoes = 0;
            // Deductions are summed from each entry's Valor_Deduzir, regardless of whether it is a
            // value or a percentage deduction.
            foreach (var item in objItem.Deducao)
            {
                ValorDeducoes = ValorDeducoes + item.Valor_Deduzir;
            }
            // Reais are turned into centavos by multiplying by 100 and padding to fifteen digits.
            // For example, services 150.50 + 20.25 with 10.00 deducted give (170.75 - 10.00) * 100
            // = 16075, or "000000000016075". A third decimal is rounded by the format, and a
            // negative result keeps its minus sign.
            string Coluna7_039_053_Valor_Menos_Deducoes = ((Valor_Menos_Deducoes - ValorDeducoes) * 100).ToString("000000000000000");
            //| Valor das deduções com duas casas decimais "0000000XXXXX" (15 caracteres) L
            string Coluna8_054_068_valor_Deducoes = (ValorDeducoes * 100).ToString("000000000000000");
            //| Código da atividade 0000XXXXXX (10 caracteres) M
            string Coluna9_069_078_Codigo_Atividade = Convert.ToInt64(myCodigo_Atividade).ToString("0000000000");
            //| CPF ou CNPJ do tomador "00000000XXXXXX" (14 caracteres) N
            string Coluna10_079_092_CPF_CNPJ_Tomador = CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF( objItem.CPF_CNPJ_Tomador) , 14);

            // The column order must match the layout in the comments above. Each numeric piece has
            // a fixed width only while its value fits, because wider values are not truncated.
            Assinatura = Coluna1_000_010_IM_Prestador + Coluna2_011_015_Serie_Nota + Coluna3_016_027_Numero_RPS + Coluna4_028_035_Data_Emissao + Coluna5_036_037_Tributacao + Coluna6_038_038_Tributacao + Coluna6_038_038_Retencao + Coluna7_039_053_Valor_Menos_Deducoes + Coluna8_054_068_valor_Deducoes + Coluna9_069_078_Codigo_Atividade + Coluna10_079_092_CPF_CNPJ_Tomador;

            //Converte a assinatura em bytes para criar o hash
            Byte[] AsBson = System.Text.Encoding.Default.GetBytes(Assinatura);
            // Calcula o Hash                                 
            SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            // ComputeHash returns 20 bytes. BitConverter writes them as dash-separated uppercase
            // pairs, and removing the dashes and lowering the case gives a 40-character hex
            // string.
            string hashDaAssinatura = BitConverter.ToString(sha.ComputeHash(AsBson)).Replace("-", "").ToLower();
            return hashDaAssinatura;
        }

        #endregion
    }
}
