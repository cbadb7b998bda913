/*
 * Writes the XML request files for a municipal NFSe web service from one header object and its
 * list of RPS entries. The constructor stores the output path prefix and builds one
 * XmlWriterSettings and an en-US culture, which every generator reuses. Callers fill the header
 * properties and Lote_Rps, then call one Gerar_Xml_ method per request: sending a batch, querying
 * a batch, querying notes or RPS, querying the RPS sequence, or cancelling. Each generator writes
 * straight to a file named from the path prefix, the sender's CPF/CNPJ and a zero-padded number.
 * The batch sender also adds a per-RPS SHA-1 signature built by Assinatura_Covertida.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Globalization;

namespace EVRANO.NFSe.Schemas.Campinas
{
    /// <summary>
    /// Header of a request, holding the sender data, period, totals and the RPS entries that the
    /// generator methods turn into XML files. The header values are written as they were set:
    /// nothing here checks or computes them.
    /// </summary>
    public class clsCabecalho
    {
        /// <summary>
        /// Written as given into the CodCidade element (CodCid in the sequence query) of every
        /// request.
        /// </summary>
        private string myCod_Cidade = string.Empty;
        public string Cod_Cidade
        {
            get { return myCod_Cidade; }
            set { myCod_Cidade = value; }
        }

        /// <summary>
        /// Used both as element content and as the start of every output file name, so it should
        /// hold only characters that are valid in a file name.
        /// </summary>
        private string myCPF_CNPJ_Remetente = string.Empty;
        public string CPF_CNPJ_Remetente
        {
            get { return myCPF_CNPJ_Remetente; }
            set { myCPF_CNPJ_Remetente = value; }
        }

        private string myRazao_Social_Remetente = string.Empty;
        public string Razao_Social_Remetente
        {
            get { return myRazao_Social_Remetente; }
            set { myRazao_Social_Remetente = value; }
        }

        /// <summary>
        /// Read only by the batch-send request; the RPS query and the cancellation write the
        /// literal "true" instead.
        /// </summary>
        private string myTransacao = string.Empty;
        public string Transacao
        {
            get { return myTransacao; }
            set { myTransacao = value; }
        }

        /// <summary>
        /// Left at DateTime.MinValue, the date is written as "0001-01-01" by the "yyyy-MM-dd" mask.
        /// </summary>
        private DateTime myData_Inicio = DateTime.MinValue;
        public DateTime Data_Inicio
        {
            get { return myData_Inicio; }
            set { myData_Inicio = value; }
        }

        private DateTime myData_Fim = DateTime.MinValue;
        public DateTime Data_Fim
        {
            get { return myData_Fim; }
            set { myData_Fim = value; }
        }

        /// <summary>
        /// Written as stored; it is not compared with or derived from the number of entries in
        /// Lote_Rps.
        /// </summary>
        private int myQtd_RPS = 0;
        public int Qtd_RPS
        {
            get { return myQtd_RPS; }
            set { myQtd_RPS = value; }
        }

        /// <summary>
        /// Written as stored; it is not summed from the services, unlike the per-RPS total that the
        /// signature computes.
        /// </summary>
        private double myValor_Total_Servicos = 0.0D;
        public double Valor_Total_Servicos
        {
            get { return myValor_Total_Servicos; }
            set { myValor_Total_Servicos = value; }
        }

        private string myVersao = string.Empty;
        public string Versao
        {
            get { return myVersao; }
            set { myVersao = value; }
        }

        private string myMetodo_Envio = string.Empty;
        public string Metodo_Envio
        {
            get { return myMetodo_Envio; }
            set { myMetodo_Envio = value; }
        }

        /// <summary>
        /// Prepended to every file name with plain string concatenation, so it must already end
        /// with a directory separator if it names a folder.
        /// </summary>
        private string myPath = string.Empty;

        /// <summary>
        /// Every generator except Gerar_Xml_ReqConsultaLote indexes entry 0 for the file name or an
        /// Id, so an empty list makes them throw ArgumentOutOfRangeException before any file is
        /// created.
        /// </summary>
        private List<clsLoteRps> myLote_Rps = new List<clsLoteRps>();
        public List<clsLoteRps> Lote_Rps
        {
            get { return myLote_Rps; }
            set { myLote_Rps = value; }
        }

        /// <summary>
        /// Besides being written as ValorTotalDeducoes, a value above zero turns on the Deducoes
        /// block for every RPS in the batch send.
        /// </summary>
        private double myValor_Deducoes = 0.0D;
        public double Valor_Deducoes
        {
            get { return myValor_Deducoes; }
            set { myValor_Deducoes = value; }
        }

        /// <summary>
        /// Only the signature reads this header-level value; the XML CodigoAtividade element takes
        /// each RPS's own Codigo_Atividade.
        /// </summary>
        private string myCodigo_Atividade = string.Empty;
        public string Codigo_Atividade
        {
            get { return myCodigo_Atividade; }
            set { myCodigo_Atividade = value; }
        }

        private string myNome_Banco_Dados_Servidor = string.Empty;
        public string Nome_Banco_Dados_Servidor
        {
            get { return myNome_Banco_Dados_Servidor; }
            set { myNome_Banco_Dados_Servidor = value; }
        }




        /// <summary>
        /// One settings object is shared by all generators, so a change here affects every file the
        /// class writes.
        /// </summary>
        private XmlWriterSettings oSettings;
        private UTF8Encoding c;
        /// <summary>
        /// Fixed en-US culture so that the "f2" and "f4" number formats always use a dot as the
        /// decimal separator, whatever the machine's culture is.
        /// </summary>
        private CultureInfo US;

        /// <summary>
        /// Path is the prefix for output files; it is stored as given and not checked.
        /// </summary>
        public clsCabecalho(String Path)
        {
            US = new System.Globalization.CultureInfo("en-US");
            myPath = Path;

            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            // Indent with an empty IndentChars keeps each element on its own line without leading
            // spaces.
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            oSettings.Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Writes the batch-send request for all entries in Lote_Rps, with the header block, one
        /// RPS element per entry and its signature, deductions and service items. The file is named
        /// from the first entry's batch number. For example, prefix "out/", CPF/CNPJ "123" and
        /// batch 42 give "out/123_00000042-env-loterps.xml". A number longer than eight digits is
        /// not cut.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            string strArquivo = myPath + myCPF_CNPJ_Remetente + "_" + myLote_Rps[0].Numero_Lote.ToString("00000000") + "-env-loterps.xml"; ;

            // XmlWriter.Create with a path creates the file or overwrites an existing one of the
            // same name.
            using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
            {
                #region Cabeçalho
                writer.WriteStartDocument();
                // The root is the only element written with the ns1 prefix and the lote namespace.
                // The child elements take no prefix, and since no default namespace is declared
                // they are unqualified.
                writer.WriteStartElement("ns1", "ReqEnvioLoteRPS", "http://localhost:8080/WsNFe2/lote");
                // Declares the xsi and tipos prefixes on the root; the schemaLocation attribute
                // below is qualified with xsi.
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqEnvioLoteRPS.xsd");

                // bloco cabeçalho
                writer.WriteStartElement("Cabecalho");
                #endregion

                #region Cabecalho
                writer.WriteElementString("CodCidade", myCod_Cidade);
                writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                writer.WriteElementString("RazaoSocialRemetente", EVRANO.Funcoes.Texto.Remover_Caracter_Especial(myRazao_Social_Remetente));
                writer.WriteElementString("transacao", myTransacao);
                // A date left unset gives "0001-01-01". The dash in the mask is copied as it
                // stands.
                writer.WriteElementString("dtInicio", Data_Inicio.ToString("yyyy-MM-dd"));
                writer.WriteElementString("dtFim", myData_Fim.ToString("yyyy-MM-dd"));
                writer.WriteElementString("QtdRPS", myQtd_RPS.ToString());
                // For example, 1234.5 is written as "1234.50". Format "f2" rounds to two decimals
                // and adds no group separators.
                writer.WriteElementString("ValorTotalServicos", myValor_Total_Servicos.ToString("f2", US));
                writer.WriteElementString("ValorTotalDeducoes", myValor_Deducoes.ToString("f2", US));
                writer.WriteElementString("Versao", "1");
                writer.WriteElementString("MetodoEnvio", "WS");
                writer.WriteEndElement();
                #endregion

                #region Corpo
                // corpo
                writer.WriteStartElement("Lote");
                // The batch number is not padded here, unlike in the file name: batch 42 gives Id
                // "lote_42ABCDZ".
                writer.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_Lote.ToString() + "ABCDZ");
                foreach (clsLoteRps objItem in myLote_Rps)
                {
                    writer.WriteStartElement("RPS");
                    writer.WriteAttributeString("Id", "rps:" + objItem.Numero_RPS.ToString());
                    // The signature is the SHA-1 hash of the fixed-width string built by
                    // Assinatura_Covertida from this RPS.
                    writer.WriteElementString("Assinatura", Assinatura_Covertida(objItem));
                    writer.WriteElementString("InscricaoMunicipalPrestador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador), 9));
                    // Each RPS reuses the header's sender name as the provider name instead of
                    // taking a name from the RPS entry.
                    writer.WriteElementString("RazaoSocialPrestador", EVRANO.Funcoes.Texto.Remover_Caracter_Especial(myRazao_Social_Remetente));
                    writer.WriteElementString("TipoRPS","RPS");
                    writer.WriteElementString("SerieRPS", "NF");
                    writer.WriteElementString("NumeroRPS", objItem.Numero_RPS.ToString());
                    // 'T' is not a format specifier, so it is copied as a literal; HH gives a
                    // 24-hour clock, so 2:05 PM is written as "14:05:00".
                    writer.WriteElementString("DataEmissaoRPS", objItem.Data_Emissao_RPS.ToString("yyyy-MM-ddTHH:mm:ss"));
                    writer.WriteElementString("SituacaoRPS","N");
                    writer.WriteElementString("SerieRPSSubstituido", objItem.Serie_RPS_Substituido);
                    // SerieRPSSubstituido is always written, and the three substitution fields
                    // follow only when it differs from the empty string. A null series also
                    // differs from String.Empty, so it writes them too.
                    if (objItem.Serie_RPS_Substituido != String.Empty)
                    {
                        writer.WriteElementString("NumeroRPSSubstituido", objItem.Numero_RPS_Substituido);
                        writer.WriteElementString("NumeroNFSeSubstituida", objItem.Numero_NFSe_Substituida);
                        writer.WriteElementString("DataEmissaoNFSeSubstituida", objItem.Data_Emissao_NFSe_Substituida.ToString("yyyy-MM-dd"));
                    }
                    writer.WriteElementString("SeriePrestacao", objItem.Serie_Prestacao);
                    writer.WriteElementString("InscricaoMunicipalTomador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Tomador),9));
                    writer.WriteElementString("CPFCNPJTomador", objItem.CPF_CNPJ_Tomador);
                    writer.WriteElementString("RazaoSocialTomador", objItem.Razao_Social_Tomador);
                    writer.WriteElementString("TipoLogradouroTomador", objItem.Tipo_Logradouro_Tomador);
                    writer.WriteElementString("LogradouroTomador", objItem.Logradouro_Tomador);
                    writer.WriteElementString("NumeroEnderecoTomador", objItem.Numero_Endereco_Tomador);
                    writer.WriteElementString("TipoBairroTomador", objItem.Tipo_Bairro_Tomador);
                    writer.WriteElementString("BairroTomador", objItem.Bairro_Tomador);
                    writer.WriteElementString("CidadeTomador", objItem.Cod_Cidade_Tomador);
                    writer.WriteElementString("CidadeTomadorDescricao", objItem.Cidade_Tomador_Descricao);
                    writer.WriteElementString("CEPTomador", objItem.CEP_Tomador);
                    writer.WriteElementString("EmailTomador", objItem.Email_Tomador);
                    writer.WriteElementString("CodigoAtividade", objItem.Codigo_Atividade);
                    writer.WriteElementString("AliquotaAtividade", objItem.Aliquota_Atividade.ToString("f2", US));
                    // Every value other than A_Receber, Retido_Na_Fonte included, is written as
                    // "R".
                    if (objItem.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                        writer.WriteElementString("TipoRecolhimento", "A");
                    else
                        writer.WriteElementString("TipoRecolhimento", "R");                        
                    writer.WriteElementString("MunicipioPrestacao", objItem.Municipio_Prestacao);
                    writer.WriteElementString("MunicipioPrestacaoDescricao", objItem.Municipio_Prestacao_Descricao);
                    // Each Operacao value maps to one letter. A value that none of the branches
                    // match writes no Operacao element at all.
                    if (objItem.Operacao == eOperacao.Sem_Deducao)
                        writer.WriteElementString("Operacao", "A");
                    else if (objItem.Operacao == eOperacao.Com_Deducao)
                        writer.WriteElementString("Operacao", "B");
                    else if (objItem.Operacao == eOperacao.Imune_Isenta_de_ISSQN)
                        writer.WriteElementString("Operacao", "C");
                    else if (objItem.Operacao == eOperacao.Devolucao_Simples_Remessa)
                        writer.WriteElementString("Operacao", "D");
                    else if (objItem.Operacao == eOperacao.Intermediacao)
                        writer.WriteElementString("Operacao", "J");

                    // Same scheme for Tributacao: a value outside these nine writes no Tributacao
                    // element. The signature only tells Tributavel_S_N apart from the rest.
                    if (objItem.Tributacao == eTributacao.Isenta_de_ISS)
                        writer.WriteElementString("Tributacao", "C");
                    else if (objItem.Tributacao == eTributacao.Nao_Incidencia_No_Municipio)
                        writer.WriteElementString("Tributacao", "E");
                    else if (objItem.Tributacao == eTributacao.Imune)
                        writer.WriteElementString("Tributacao", "F");
                    else if (objItem.Tributacao == eTributacao.Exigibilidade_Susp_Dec_J_Proc_A)
                        writer.WriteElementString("Tributacao", "K");
                    else if (objItem.Tributacao == eTributacao.Nao_Tributavel)
                        writer.WriteElementString("Tributacao", "N");
                    else if (objItem.Tributacao == eTributacao.Tributavel)
                        writer.WriteElementString("Tributacao", "T");
                    else if (objItem.Tributacao == eTributacao.Tributavel_Fixo)
                        writer.WriteElementString("Tributacao", "G");
                    else if (objItem.Tributacao == eTributacao.Tributavel_S_N)
                        writer.WriteElementString("Tributacao", "H");
                    else if (objItem.Tributacao == eTributacao.Micro_Empreendedor_Individual_MEI)
                        writer.WriteElementString("Tributacao", "M");                    

                    writer.WriteElementString("ValorPIS", objItem.Valor_PIS.ToString("f2", US));
                    writer.WriteElementString("ValorCOFINS", objItem.Valor_COFINS.ToString("f2", US));
                    writer.WriteElementString("ValorINSS", objItem.Valor_INSS.ToString("f2", US));
                    writer.WriteElementString("ValorIR", objItem.Valor_IR.ToString("f2", US));
                    writer.WriteElementString("ValorCSLL", objItem.Valor_CSLL.ToString("f2", US));
                    writer.WriteElementString("AliquotaPIS", objItem.Aliquota_PIS.ToString("f2", US));
                    writer.WriteElementString("AliquotaCOFINS", objItem.Aliquota_COFINS.ToString("f2", US));
                    writer.WriteElementString("AliquotaINSS", objItem.Aliquota_INSS.ToString("f2", US));
                    writer.WriteElementString("AliquotaIR", objItem.Aliquota_IR.ToString("f2", US));
                    writer.WriteElementString("AliquotaCSLL", objItem.Aliquota_CSLL.ToString("f2", US));
                    writer.WriteElementString("DescricaoRPS", objItem.Descricao_RPS);
                    writer.WriteElementString("DDDPrestador", objItem.DDD_Prestador);
                    // A phone that is empty or only whitespace is replaced by "99999999". A null
                    // phone makes Trim throw NullReferenceException, so the entry must hold at
                    // least an empty string.
                    if (objItem.Telefone_Prestador.Trim() != "")
                        writer.WriteElementString("TelefonePrestador",objItem.Telefone_Prestador);
                    else
                        writer.WriteElementString("TelefonePrestador", "99999999");
                    writer.WriteElementString("DDDTomador", objItem.DDD_Tomador);
                    if (objItem.Telefone_Tomador.Trim() != "")
                        writer.WriteElementString("TelefoneTomador", objItem.Telefone_Tomador);
                    else
                        writer.WriteElementString("TelefoneTomador", "99999999");
                    writer.WriteElementString("MotCancelamento", objItem.Motivo_Cancelamento);


                    // The test reads the header total, not this RPS's own list. With header
                    // deductions above zero, every RPS gets a Deducoes block, even an empty one.
                    // At zero or below, no RPS gets one, even if its list holds items.
                    if (myValor_Deducoes>0)
                    { 
                        writer.WriteStartElement("Deducoes");
                        foreach (clsDeducao objDed in objItem.Deducao)
                        {
                            writer.WriteStartElement("Deducao");
                            // Any basis other than Valor is written as "Percentual" with an empty
                            // TipoDeducao. All three amount fields are written in both cases.
                            if (objDed.Deducao_Por == eDeducao_Por.Valor)
                            {
                                writer.WriteElementString("DeducaoPor", "Valor");
                                writer.WriteElementString("TipoDeducao", "Despesas com Materiais");
                            }
                            else
                            {
                                writer.WriteElementString("DeducaoPor", "Percentual");
                                writer.WriteElementString("TipoDeducao", "");
                            }
                            writer.WriteElementString("CPFCNPJReferencia", objDed.CPF_CNPJ_Referencia);
                            writer.WriteElementString("NumeroNFReferencia", objDed.Numero_NF_Referencia);
                            writer.WriteElementString("ValorTotalReferencia", objDed.Valor_Total_Referencia.ToString("f2", US));
                            writer.WriteElementString("PercentualDeduzir", objDed.Percentual_Deduzir.ToString("f2", US));
                            writer.WriteElementString("ValorDeduzir", objDed.Valor_Deduzir.ToString("f2", US));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }

                    writer.WriteStartElement("Itens");
                    // The Itens element is always written, and it is empty if the RPS has no
                    // services.
                    foreach (clsServico servico in objItem.Servico)
                    {
                        writer.WriteStartElement("Item");
                        writer.WriteElementString("DiscriminacaoServico", EVRANO.Funcoes.Texto.Remover_Caracter_Especial(servico.Discriminacao_Servico));
                        // Quantity and unit price use four decimals and the line total two: 2.5
                        // becomes "2.5000".
                        writer.WriteElementString("Quantidade", servico.Quantidade.ToString("f4", US));
                        writer.WriteElementString("ValorUnitario", servico.Valor_Unitario.ToString("f4", US));
                        writer.WriteElementString("ValorTotal", servico.Valor_Total.ToString("f2", US));
                        writer.WriteElementString("Tributavel","S");
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    // The first WriteEndElement closes Itens and the second closes this RPS, so
                    // their order keeps the nesting right.
                    writer.WriteEndElement();
                }

                // fim do bloco lote rps
                writer.WriteEndElement();

                // fim do bloco do NFE
                writer.WriteEndElement();
                // WriteEndDocument closes any element still open before the writer is flushed.
                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
                #endregion
            } 
        }

        /// <summary>
        /// Metodo que gera o xml no formato para consulta nfse por lote
        /// </summary>
        public void Gerar_Xml_ReqConsultaLote()
        {
            // Writes one batch-query file for each entry, named with the batch number padded to
            // twelve digits. Two entries with the same Numero_Lote produce the same file name, so
            // the later file replaces the earlier one. An empty list writes no file.
            foreach (clsLoteRps objItem in myLote_Rps)
            {
                string strArquivo = string.Format("{0}{1}{2}{3}{4}",myPath, myCPF_CNPJ_Remetente, "_", objItem.Numero_Lote.ToString("000000000000"), "-ped-loterps.xml");

                using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
                {
                    #region Cabeçalho
                    writer.WriteStartDocument();
                    writer.WriteStartElement("ns1", "ReqConsultaLote", "http://localhost:8080/WsNFe2/lote");
                    writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                    writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaLote.xsd");

                    // bloco cabeçalho
                    //  <Cabecalho>
                    writer.WriteStartElement("Cabecalho");
                    writer.WriteElementString("CodCidade", myCod_Cidade);
                    writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                    writer.WriteElementString("Versao", "1");
                    // The NumeroLote element holds the unpadded number, while the file name uses
                    // the twelve-digit form.
                    writer.WriteElementString("NumeroLote", objItem.Numero_Lote.ToString());
                    writer.WriteEndElement();
                    // fim do bloco Cabeçalho
                    // </Cabecalho>
                    #endregion

                    writer.Flush();
                    writer.Close();
                } 
            }            
        }


        /// <summary>
        /// Metodo que gera o xml no formato para consulta nfse por RPS
        /// </summary>
        public void Gerar_Xml_ReqConsultaNFSeRPS(eTipo_Consulta Tipo_Consulta)
        {
            // The file is named from the first entry's RPS number padded to twelve digits,
            // whatever kind of query is chosen.
            string strArquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"), "-ped-sitnfserps.xml");

            using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
            {
                #region Cabeçalho
                writer.WriteStartDocument();
                writer.WriteStartElement("ns1", "ReqConsultaNFSeRPS", "http://localhost:8080/WsNFe2/lote");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaNFSeRPS.xsd");

                // bloco cabeçalho
                //  <Cabecalho>
                writer.WriteStartElement("Cabecalho");
                writer.WriteElementString("CodCidade", myCod_Cidade);
                writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                writer.WriteElementString("transacao", "true");
                writer.WriteElementString("Versao", "1");
                writer.WriteEndElement();
                // fim do bloco Cabeçalho
                // </Cabecalho>

                // so vai ter um RPS por vez
                writer.WriteStartElement("Lote");
                // The batch Id is built from the first entry's NFSe number, not from a batch
                // number.
                writer.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_NFSe.ToString() + "ABCDZ");
                // Only Nota_Consulta gives a query by note number and verification code. Every
                // other eTipo_Consulta value gives the RPSConsulta form.
                if (Tipo_Consulta == eTipo_Consulta.Nota_Consulta) //uma consulta por nota
                {
                    writer.WriteStartElement("NotaConsulta");
                    foreach (clsLoteRps objItem in myLote_Rps)
                    {
                        writer.WriteStartElement("Nota");
                        writer.WriteAttributeString("Id", "nota:" + objItem.Numero_NFSe.ToString());
                        writer.WriteElementString("InscricaoMunicipalPrestador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador), 9));
                        writer.WriteElementString("NumeroNota", objItem.Numero_NFSe.ToString());
                        writer.WriteElementString("CodigoVerificacao", objItem.Codigo_Verificacao);
                        writer.WriteEndElement();
                        // fim do bloco nota
                        // </Nota>
                    }                    
                    writer.WriteEndElement();
                }
                else
                {
                    writer.WriteStartElement("RPSConsulta");
                    foreach (clsLoteRps objItem in myLote_Rps)
                    {
                        writer.WriteStartElement("RPS");
                        writer.WriteAttributeString("Id", "rps:" + objItem.Numero_RPS.ToString());
                        writer.WriteElementString("InscricaoMunicipalPrestador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador), 9));
                        writer.WriteElementString("NumeroRPS", myLote_Rps[0].Numero_RPS.ToString());
                        // The series is always written as the fixed "99" here, not from the entry.
                        writer.WriteElementString("SeriePrestacao", "99");
                        writer.WriteEndElement();
                    }                    
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
                #endregion
            }
        }


        /// <summary>
        /// Writes a note query for one period. It takes the prestador registration and the starting
        /// note number from the first entry, and the dates from the header.
        /// </summary>
        public void Gerar_Xml_ReqConsultaNotas()
        {
            string strArquivo = string.Format("{0}{1}{2}{3}{4}",myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"), "-ped-sitnfse.xml");

            using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
            {
                #region Cabeçalho
                writer.WriteStartDocument();
                // nova
                writer.WriteStartElement("ns1", "ReqConsultaNotas", "http://localhost:8080/WsNFe2/lote");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaNotas.xsd");

                // bloco cabeçalho
                //  <Cabecalho>
                writer.WriteStartElement("Cabecalho");
                // Unlike the other requests, this Cabecalho has an Id attribute, and it holds all
                // the query data; no Lote block follows.
                writer.WriteAttributeString("Id", "Consulta:notas");
                writer.WriteElementString("CodCidade", myCod_Cidade);
                writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                writer.WriteElementString("InscricaoMunicipalPrestador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(myLote_Rps[0].Inscricao_Municipal_Prestador), 9));
                // The period comes from the header dates, so unset dates are written as
                // "0001-01-01".
                writer.WriteElementString("dtInicio", myData_Inicio.ToString("yyyy-MM-dd"));
                writer.WriteElementString("dtFim", myData_Fim.ToString("yyyy-MM-dd"));
                writer.WriteElementString("NotaInicial", myLote_Rps[0].Numero_NFSe.ToString());
                writer.WriteElementString("Versao", "1");
                writer.WriteEndElement();
                // fim do bloco Cabeçalho
                // </Cabecalho>
                writer.WriteEndElement();
                #endregion

                writer.Flush();
                writer.Close();
            }
        }


        /// <summary>
        /// Metodo que gera a consulta de sequencia rps
        /// </summary>
        public void Gerar_Xml_ReqConsultaSequenciaRps()
        {
            // Writes the RPS-sequence query for the first entry's prestador, with a file named
            // from the first RPS number.
            string strArquivo = string.Format("{0}{1}{2}{3}{4}",myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"), "-ped-seqlotenotarps.xml");

            using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
            {
                #region Cabeçalho
                writer.WriteStartDocument();
                writer.WriteStartElement("ns1", "ConsultaSeqRps", "http://localhost:8080/WsNFe2/lote");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ConsultaSeqRps.xsd");

                writer.WriteStartElement("Cabecalho");
                writer.WriteElementString("CodCid", myCod_Cidade);
                // The registration is written as stored, without the digit filtering and
                // nine-digit padding the other requests use.
                writer.WriteElementString("IMPrestador", myLote_Rps[0].Inscricao_Municipal_Prestador);
                writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                writer.WriteElementString("SeriePrestacao", "99");
                writer.WriteElementString("Versao", "1");
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
                #endregion

            }
        }


        /// <summary>
        /// Metodo que gera o cancelamento da NFSe
        /// </summary>
        public void Gerar_Xml_ReqCancelamentoNFSe()
        {
            // Writes a cancellation request with one Nota element per entry. The file name and the
            // batch Id both come from the first entry's RPS number.
            string strArquivo = string.Format("{0}{1}{2}{3}{4}",myPath, myCPF_CNPJ_Remetente, "_", myLote_Rps[0].Numero_RPS.ToString("000000000000"), "-env-canrps.xml");

            using (XmlWriter writer = XmlWriter.Create(strArquivo, oSettings))
            {
                #region Cabeçalho
                writer.WriteStartDocument();
                writer.WriteStartElement("ns1", "ReqCancelamentoNFSe", "http://localhost:8080/WsNFe2/lote");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqCancelamentoNFSe.xsd");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://localhost:8080/WsNFe2/tp");

                // bloco cabeçalho
                //  <Cabecalho>
                writer.WriteStartElement("Cabecalho");
                writer.WriteElementString("CodCidade", myCod_Cidade);
                writer.WriteElementString("CPFCNPJRemetente", myCPF_CNPJ_Remetente);
                writer.WriteElementString("transacao", "true");
                writer.WriteElementString("Versao", "1");
                writer.WriteEndElement();
                // fim do bloco Cabeçalho
                // </Cabecalho>
                writer.WriteStartElement("Lote");
                writer.WriteAttributeString("Id", "lote_" + myLote_Rps[0].Numero_RPS.ToString() + "ABCDZ");

                foreach(clsLoteRps objItem in myLote_Rps)
                {
                    writer.WriteStartElement("Nota");
                    // The Nota Id carries the RPS number, while NumeroNota below carries the NFSe
                    // number, so both must be set on each entry.
                    writer.WriteAttributeString("Id", "Nota:" + objItem.Numero_RPS.ToString());
                    writer.WriteElementString("InscricaoMunicipalPrestador", EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador), 9));
                    writer.WriteElementString("NumeroNota", objItem.Numero_NFSe.ToString());
                    writer.WriteElementString("CodigoVerificacao", objItem.Codigo_Verificacao);
                    // Each note is cancelled with its own Motivo_Cancelamento.
                    writer.WriteElementString("MotivoCancelamento", objItem.Motivo_Cancelamento);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();                
                #endregion

            }
        }


        #region criptografia

        /// <summary>
        /// Builds the RPS signature string by joining fixed-width fields in a set order and returns
        /// its SHA-1 hash.
        /// </summary>
        private string Assinatura_Covertida(clsLoteRps objItem)
        {
            String strResult = "";
            string varA, varB, varC, varD, varE, varF, varG, varG1, varH, varI, varJ;
            double vlr_servico;
            double vlr_deducoes;

            // Variavel A - Inscricao Municipal
            varA = Convert.ToInt64(EVRANO.Funcoes.Texto.Pegar_Numeros(objItem.Inscricao_Municipal_Prestador)).ToString("00000000000");
            // Variavel B - Serie
            varB = "NF   ";
            // Variavel C - Numero da RPS
            varC = objItem.Numero_RPS.ToString("000000000000");
            // Variavel D - Data de Emissão
            varD = objItem.Data_Emissao_RPS.ToString("yyyyMMdd");
            // Variavel E - Tributação
            varE = "T ";
            if (objItem.Tributacao == eTributacao.Tributavel_S_N)
            {
                varE = "H ";
            }

            varF = "N";
            // Variavel G - Retido na Fonte
            varG = "N";
            // Only Retido_Na_Fonte gives "S"; A_Receber and any other value give "N".
            if (objItem.Tipo_Recolhimento == eTipDeRecolhimento.Retido_Na_Fonte)
                varG = "S";
            vlr_servico = 0.0;
            // The service value is summed from this RPS's own item totals, not taken from the
            // header's Valor_Total_Servicos.
            foreach (clsServico objser in objItem.Servico)
            {
                vlr_servico = vlr_servico + objser.Valor_Total;
            }

            vlr_deducoes = 0.0;
            // The deductions are summed from this RPS's own list, whatever the header's
            // Valor_Deducoes is. An empty list gives zero, which becomes fifteen zeros.
            foreach (clsDeducao objded in objItem.Deducao)
            {
                vlr_deducoes = vlr_deducoes + objded.Valor_Deduzir;
            }            

            // Variavel H - Deducoes
            varH = (vlr_deducoes * 100).ToString("000000000000000");
            // Variavel G1 - Valor dos servicos menos deducoes
            varG1 = ((vlr_servico - vlr_deducoes) * 100).ToString("000000000000000");
            // Variavel I - Codigo do Servico
            varI = Convert.ToInt64(myCodigo_Atividade).ToString("0000000000");

            // Variavel J - CPF/CNPJ do Tomador
            varJ = Convert.ToInt64(objItem.CPF_CNPJ_Tomador).ToString("00000000000000");

            // Field widths, in order: registration 11, series 5, RPS number 12, date 8, tributação
            // 2, fixed "N" 1, withheld 1, services minus deductions 15, deductions 15, activity
            // code 10, taker CPF/CNPJ 14. That is 94 characters in all. Money fields are in cents,
            // rounded to whole numbers by the zero mask. For example, services of 150.00 and
            // deductions of 50.00 give "000000000010000" followed by "000000000005000". The net
            // value comes before the deductions. The registration keeps only its digits; the header's
            // Codigo_Atividade and the taker's CPF/CNPJ must be digit-only strings that fit in Int64, or
            // Convert.ToInt64 throws. An 11-digit CPF is left-padded with zeros to 14 characters.
            strResult = varA + varB + varC + varD + varE + varF + varG + varG1 + varH + varI + varJ;

            // Every part of the string is ASCII (digits, letters, spaces and possibly a minus
            // sign), so the bytes are the same under any ASCII-compatible default encoding.
            byte[] msg = Encoding.Default.GetBytes(strResult);
            SHA1CryptoServiceProvider sha1hasher = new SHA1CryptoServiceProvider();

            // BitConverter gives pairs like "AB-CD". Removing the dashes and lowering the case
            // gives the 40-character lowercase hex digest that goes into the Assinatura element.
            string hashString = BitConverter.ToString(sha1hasher.ComputeHash(msg)).Replace("-", "").ToLower();
            return hashString;
        }
    

        #endregion

    }
}
