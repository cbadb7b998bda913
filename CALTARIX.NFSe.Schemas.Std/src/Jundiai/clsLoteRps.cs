/*
 * Builds XML request documents for an NFS-e web service and writes each one to disk. A caller
 * fills the properties of one RPS lot (provider, taker, services, numbers and codes) and then
 * calls one Gerar_ method per request. Every method opens an XmlWriter on a file whose name is the
 * constructor's path plus an identifier and a fixed suffix, writes elements in a fixed nested
 * order and closes the file; nothing is returned, so the output exists only as that file. The two
 * lot-sending methods, for layouts 2.04 and 2.05, build their own unindented writer settings and
 * loop over Servico; the query and cancel methods share the settings built in the constructor. No
 * method changes the stored values, so one instance can produce several requests in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CALTARIX.Funcoes;

namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
    public class clsLoteRps
    {
        #region Propriedades
        /// <summary>
        /// Folder prefix for every output file. It is joined to the file name with no separator
        /// added, so it needs a trailing separator for the files to land inside that folder.
        /// </summary>
        private string myPath = String.Empty;
        private string myCnpj = String.Empty;
        private string myInscricaoMunicipal = String.Empty;        
        private string mySerie = String.Empty;
        /// <summary>
        /// The enum defaults below are written to the XML as their underlying integers, so an unset
        /// property still produces a value in every request.
        /// </summary>
        private eTsTipoRps myTipo = eTsTipoRps.rps;        
        /// <summary>
        /// Stays at DateTime.MinValue until set, and is then formatted into DataEmissao and
        /// Competencia like any other date.
        /// </summary>
        private DateTime myDataEmissao= DateTime.MinValue;        
        private eTsNaturezaOperacao myNaturezaOperacao = eTsNaturezaOperacao.tributação_no_município;        
        private eTsRegimeEspecialTributacao myRegimeEspecialTributacao = eTsRegimeEspecialTributacao.estimativa;        
        private eTsSimNao myOptanteSimplesNacional = eTsSimNao.nao;
        private eTsSimNao myIncentivadorCultural = eTsSimNao.nao;        
        private eTsStatusRps myStatus = eTsStatusRps.normal;
        private string myRazaoSocial = String.Empty;                
        
        /// <summary>
        /// Written unpadded inside the XML, but zero-padded to six digits in the lot file names,
        /// e.g. 42 gives "42" in NumeroLote and "000042" in the name.
        /// </summary>
        public int NumeroLote { get => myNumeroLote; set => myNumeroLote = value; }
        /// <summary>
        /// Provider identity used in the lot header and in every query and cancel request; the
        /// declaration body uses the separate Prestador object instead.
        /// </summary>
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
        /// <summary>
        /// Written exactly as set; nothing counts the Servico list to fill it.
        /// </summary>
        public int QuantidadeRps { get => myQuantidadeRps; set => myQuantidadeRps = value; }
        public int Numero_Rps { get => myNumero_Rps; set => myNumero_Rps = value; }
        public string Serie { get => mySerie; set => mySerie = value; }
        public eTsTipoRps Tipo { get => myTipo; set => myTipo = value; }        
        public DateTime DataEmissao { get => myDataEmissao; set => myDataEmissao = value; }
        public eTsNaturezaOperacao NaturezaOperacao { get => myNaturezaOperacao; set => myNaturezaOperacao = value; }
        public eTsRegimeEspecialTributacao RegimeEspecialTributacao { get => myRegimeEspecialTributacao; set => myRegimeEspecialTributacao = value; }
        public eTsSimNao OptanteSimplesNacional { get => myOptanteSimplesNacional; set => myOptanteSimplesNacional = value; }
        public eTsSimNao IncentivadorCultural { get => myIncentivadorCultural; set => myIncentivadorCultural = value; }
        public eTsStatusRps Status { get => myStatus; set => myStatus = value; }
        public string RazaoSocial { get => myRazaoSocial; set => myRazaoSocial = value; }
        /// <summary>
        /// Each item becomes one Servico element inside the single RPS of the lot; an empty list
        /// writes no Servico element at all.
        /// </summary>
        public List<clsServico> Servico { get => myServico; set => myServico = value; }

        /// <summary>
        /// Supplies the Cnpj and InscricaoMunicipal written inside the RPS declaration, independent
        /// of the Cnpj and InscricaoMunicipal properties of this class.
        /// </summary>
        public clsPrestador Prestador { get => myPrestador; set => myPrestador = value; }

        public clsTomador Tomador { get => myTomador; set => myTomador = value; }
        /// <summary>
        /// Used both in the file name and in the body of the two lot-status queries.
        /// </summary>
        public int Protocolo { get => myProtocolo; set => myProtocolo = value; }
        /// <summary>
        /// Used in the file name and body of the NFS-e query and cancel requests.
        /// </summary>
        public int Numero_NFSe { get => myNumero_NFSe; set => myNumero_NFSe = value; }

        private int myNumeroLote;
        private int myQuantidadeRps;
        private int myNumero_Rps;
        /// <summary>
        /// These objects are created up front so the lot methods can read their members without
        /// null checks, as long as a caller does not replace them with null.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        private clsTomador myTomador = new clsTomador();
        private clsPrestador myPrestador = new clsPrestador();
        private int myProtocolo;
        private int myNumero_NFSe;
        #endregion

        #region Metodos

        /// <summary>
        /// Built once in the constructor and used by the four query methods and the cancel method;
        /// the two lot methods declare a local variable with the same name and never read this one.
        /// </summary>
        private XmlWriterSettings oSettings;
        private UTF8Encoding myEncoding;

        public clsLoteRps(string Path)
        {
            this.myPath = Path;
            this.oSettings = new System.Xml.XmlWriterSettings();
            this.myEncoding = new UTF8Encoding(false);
            this.oSettings.Encoding = myEncoding;
            // Indent on with an empty IndentChars starts each element on its own line with no
            // leading spaces.
            this.oSettings.Indent = true;
            this.oSettings.IndentChars = "";
            this.oSettings.NewLineOnAttributes = false;
            this.oSettings.OmitXmlDeclaration = false;
            // This second assignment replaces the BOM-less encoding set above, so these files
            // begin with the byte-order mark that Encoding.UTF8 emits.
            this.oSettings.Encoding = System.Text.Encoding.UTF8;            
        }

        public void Gerar_Xml_Envio_Lote_v2_04()
        {
            // en-US makes every numeric format below use a dot as decimal separator whatever the
            // machine culture, e.g. 1234.5 with "f2" gives "1234.50".
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
            // Indent off writes the whole lot on a single line.
            XmlWriterSettings oSettings = new XmlWriterSettings();
            oSettings.Encoding = System.Text.Encoding.UTF8;
            oSettings.Indent = false;
            // The name joins path, taker document, zero-padded lot number and suffix, e.g. taker
            // "123" and lot 42 give "123000042-env-loterps.xml" after the path.
            XmlWriter firstNode = XmlWriter.Create(this.myPath + this.Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml", oSettings);
            firstNode.WriteStartDocument();
            // The root binds prefix ns4, and the next line binds ns2 on the same element. Every
            // later call that passes null as namespace resolves ns4 or ns2 against these
            // declarations, so both must stay on the root, ahead of any element that uses them.
            firstNode.WriteStartElement("ns4", "EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_04.xsd");
            firstNode.WriteAttributeString("xmlns", "ns2", null, "http://www.giss.com.br/tipos-v2_04.xsd");
            firstNode.WriteStartElement("ns4", "LoteRps", null);
            // With NumeroLote 42 the attribute reads "LOTE42".
            firstNode.WriteAttributeString("Id", "LOTE" + this.myNumeroLote.ToString());
            firstNode.WriteAttributeString("versao", "2.04");
            firstNode.WriteElementString("ns2", "NumeroLote", null, this.myNumeroLote.ToString());
            // This header Prestador comes from the Cnpj and InscricaoMunicipal properties, while
            // the one inside the declaration comes from the Prestador object.
            firstNode.WriteStartElement("ns2", "Prestador", null);
            firstNode.WriteStartElement("ns2", "CpfCnpj", null);
            firstNode.WriteElementString("ns2", "Cnpj", null, this.Cnpj);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("ns2", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("ns2", "QuantidadeRps", null, this.myQuantidadeRps.ToString());
            // Only one Rps element is ever written, whatever QuantidadeRps says; all services are
            // nested inside its single declaration.
            firstNode.WriteStartElement("ns2", "ListaRps", null);
            firstNode.WriteStartElement("ns2", "Rps", null);
            firstNode.WriteStartElement("ns2", "InfDeclaracaoPrestacaoServico", null);
            // With Numero_Rps 7 the declaration gets Id "ID7" and the inner Rps gets Id "RPS7".
            firstNode.WriteAttributeString("Id", "ID" + this.myNumero_Rps.ToString());
            firstNode.WriteStartElement("ns2", "Rps", null);
            firstNode.WriteAttributeString("Id", "RPS" + this.myNumero_Rps.ToString());
            firstNode.WriteStartElement("ns2", "IdentificacaoRps", null);
            firstNode.WriteElementString("ns2", "Numero", null, this.myNumero_Rps.ToString());
            firstNode.WriteElementString("ns2", "Serie", null, this.mySerie);
            // The enum's underlying integer is written, not its name.
            firstNode.WriteElementString("ns2", "Tipo", null, ((int)this.myTipo).ToString());
            firstNode.WriteEndElement();
            firstNode.WriteElementString("ns2", "DataEmissao", null, this.myDataEmissao.ToString("yyyy-MM-dd"));
            firstNode.WriteElementString("ns2", "Status", null, ((int)this.myStatus).ToString());
            // Closes the inner Rps, so Competencia and the Servico elements that follow sit
            // directly under InfDeclaracaoPrestacaoServico.
            firstNode.WriteEndElement();
            // Competencia takes the date of DataEmissao; no separate competence date exists.
            firstNode.WriteElementString("ns2", "Competencia", null, this.myDataEmissao.ToString("yyyy-MM-dd"));
            foreach (clsServico objServico in this.myServico)
            {
                // Each service opens Servico and then Valores. The trib group closes at the end of
                // this block and IBSCBS closes with Valores further down, so both tax groups sit
                // inside Valores, while the service codes that follow sit directly under Servico.
                // Any element added here must keep the start and end calls balanced.
                firstNode.WriteStartElement("ns2", "Servico", null);
                firstNode.WriteStartElement("ns2", "Valores", null);
                // All money values use "f2" with the en-US culture, so they always carry two
                // decimals and a dot.
                firstNode.WriteElementString("ns2", "ValorServicos", null, objServico.ValorServicos.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorDeducoes", null, objServico.ValorDeducoes.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorPis", null, objServico.ValorPis.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorCofins", null, objServico.ValorCofins.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorInss", null, objServico.ValorInss.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorIr", null, objServico.ValorIr.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorCsll", null, objServico.ValorCsll.ToString("f2", cultureInfo));
                // Sums INSS, IR, CSLL and OutrasRetencoes only; PIS and COFINS are left out. For
                // example, 10 + 15 + 5 + 0 gives "30.00".
                decimal retencoesTotal = objServico.ValorInss + objServico.ValorIr + objServico.ValorCsll + objServico.OutrasRetencoes;
                firstNode.WriteElementString("ns2", "ValTotTributos", null, retencoesTotal.ToString("f2", cultureInfo));
                firstNode.WriteElementString("ns2", "ValorIss", null, objServico.ValorIss.ToString("f2", cultureInfo));
                // The rate uses four decimals, e.g. 0.05 becomes "0.0500".
                firstNode.WriteElementString("ns2", "Aliquota", null, objServico.Aliquota.ToString("f4", cultureInfo));
                // Both discounts are fixed at zero and no service value feeds them.
                firstNode.WriteElementString("ns2", "DescontoIncondicionado", null, "0.00");
                firstNode.WriteElementString("ns2", "DescontoCondicionado", null, "0.00");
                firstNode.WriteStartElement("ns2", "trib", null);
                firstNode.WriteStartElement("ns2", "tribFed", null);
                firstNode.WriteStartElement("ns2", "piscofins", null);
                // The branch is chosen by ValorPis alone: a service with COFINS but zero PIS still
                // takes the zero branch below.
                if (objServico.ValorPis > 0)
                {
                    firstNode.WriteElementString("ns2", "CST", null, "01");
                    // The PIS/COFINS base is the full ValorServicos, with no deduction subtracted.
                    firstNode.WriteElementString("ns2", "vBCPisCofins", null, objServico.ValorServicos.ToString("f2", cultureInfo));
                    firstNode.WriteElementString("ns2", "pAliqPis", null, objServico.AliqPis.ToString("f2", cultureInfo));
                    firstNode.WriteElementString("ns2", "pAliqCofins", null, objServico.AliqCofins.ToString("f2", cultureInfo));
                    firstNode.WriteElementString("ns2", "vPis", null, objServico.ValorPis.ToString("f2", cultureInfo));
                    firstNode.WriteElementString("ns2", "vCofins", null, objServico.ValorCofins.ToString("f2", cultureInfo));
                    // Writes "3" when the service has RetemPisCofins set and "0" otherwise.
                    firstNode.WriteElementString("ns2", "tpRetPisCofins", null, objServico.RetemPisCofins ? "3" : "0");
                }
                else
                {
                    // The zero branch writes CST "00" with zero rates and omits vBCPisCofins, vPis
                    // and vCofins entirely.
                    firstNode.WriteElementString("ns2", "CST", null, "00");
                    firstNode.WriteElementString("ns2", "pAliqPis", null, "0.00");
                    firstNode.WriteElementString("ns2", "pAliqCofins", null, "0.00");
                    firstNode.WriteElementString("ns2", "tpRetPisCofins", null, "0");
                }
                // Closes piscofins and then tribFed.
                firstNode.WriteEndElement();
                firstNode.WriteEndElement();
                firstNode.WriteStartElement("ns2", "totTrib", null);
                firstNode.WriteStartElement("ns2", "pTotTrib", null);
                // These percentages are written as the service's strings exactly as stored;
                // nothing here formats or checks them.
                firstNode.WriteElementString("ns2", "pTotTribFed", null, objServico.TribPTotTribFed);
                firstNode.WriteElementString("ns2", "pTotTribEst", null, objServico.TribPTotTribEst);
                firstNode.WriteElementString("ns2", "pTotTribMun", null, objServico.TribPTotTribMun);
                firstNode.WriteEndElement();
                firstNode.WriteEndElement();
                // Closes trib, leaving Valores open so IBSCBS nests inside it.
                firstNode.WriteEndElement();
                firstNode.WriteStartElement("ns2", "IBSCBS", null);
                // These values are written through ToString or as stored strings, with no format
                // or culture applied.
                firstNode.WriteElementString("ns2", "finNFSe", null, objServico.IbsFinNFSe.ToString());
                firstNode.WriteElementString("ns2", "indFinal", null, objServico.IbsIndFinal.ToString());
                firstNode.WriteElementString("ns2", "cIndOp", null, objServico.IbsCIndOp);
                firstNode.WriteElementString("ns2", "indDest", null, objServico.IbsIndDest.ToString());
                firstNode.WriteStartElement("ns2", "valores", null);
                firstNode.WriteStartElement("ns2", "trib", null);
                firstNode.WriteStartElement("ns2", "gIBSCBS", null);
                firstNode.WriteElementString("ns2", "CST", null, objServico.IbsCST);
                firstNode.WriteElementString("ns2", "cClassTrib", null, objServico.IbsCClassTrib);
                firstNode.WriteEndElement();
                // Closes gIBSCBS's parent trib, leaving valores open so cLocalidadeIncid, pRedutor
                // and vBC follow the trib group inside valores.
                firstNode.WriteEndElement();
                {
                    // Falls back to the service's CodigoMunicipio when IbsCLocalidadeIncid is null
                    // or empty, so the element always gets a municipality code when one is set.
                    string cLocalidadeIncid = !string.IsNullOrEmpty(objServico.IbsCLocalidadeIncid)
                        ? objServico.IbsCLocalidadeIncid
                        : objServico.CodigoMunicipio;
                    firstNode.WriteElementString("ns2", "cLocalidadeIncid", null, cLocalidadeIncid);
                    firstNode.WriteElementString("ns2", "pRedutor", null, objServico.IbsPRedutor);
                    // The IBS/CBS base is the same ValorServicos used for vBCPisCofins.
                    firstNode.WriteElementString("ns2", "vBC", null, objServico.ValorServicos.ToString("f2", cultureInfo));
                    // Closes valores, then IBSCBS, then the outer Valores opened at the start of
                    // the service.
                    firstNode.WriteEndElement();
                    firstNode.WriteEndElement();
                    firstNode.WriteEndElement();
                    firstNode.WriteElementString("ns2", "IssRetido", null, ((int)objServico.IssRetido).ToString());
                    // ResponsavelRetencao is fixed at "1" whatever IssRetido holds.
                    firstNode.WriteElementString("ns2", "ResponsavelRetencao", null, "1");
                    firstNode.WriteElementString("ns2", "ItemListaServico", null, objServico.ItemListaServico);
                    firstNode.WriteElementString("ns2", "CodigoTributacaoMunicipio", null, objServico.CodigoTributacaoMunicipio);
                    // The code is passed through Texto.Pegar_Numeros and the result's string form
                    // is written.
                    firstNode.WriteElementString("ns2", "CodigoNbs", null, CALTARIX.Funcoes.Texto.Pegar_Numeros(objServico.CodigoNbs).ToString());
                    // An empty or whitespace-only Discriminacao is replaced by ItemListaServico;
                    // the 2.05 layout has no such fallback.
                    string discriminacao = !string.IsNullOrWhiteSpace(objServico.Discriminacao) ? objServico.Discriminacao : objServico.ItemListaServico;
                    firstNode.WriteElementString("ns2", "Discriminacao", null, discriminacao);
                    firstNode.WriteElementString("ns2", "CodigoMunicipio", null, objServico.CodigoMunicipio);
                    // The country code is fixed here and differs from the one the 2.05 layout
                    // writes.
                    firstNode.WriteElementString("ns2", "CodigoPais", null, "0076");
                    // ExigibilidadeISS is the integer of the lot's NaturezaOperacao, shared by
                    // every service in the lot.
                    firstNode.WriteElementString("ns2", "ExigibilidadeISS", null, ((int)this.myNaturezaOperacao).ToString());
                    // Only a value other than tributação_no_município adds IdentifNaoExigibilidade
                    // with a fixed "1".
                    if (this.myNaturezaOperacao != eTsNaturezaOperacao.tributação_no_município)
                    {
                        firstNode.WriteElementString("ns2", "IdentifNaoExigibilidade", null, "1");
                    }
                    // MunicipioIncidencia repeats the service's CodigoMunicipio.
                    firstNode.WriteElementString("ns2", "MunicipioIncidencia", null, objServico.CodigoMunicipio);
                    firstNode.WriteEndElement();
                }
            }
            // This Prestador reads the Prestador object, so both it and the header properties must
            // be filled for the two blocks to agree.
            firstNode.WriteStartElement("ns2", "Prestador", null);
            firstNode.WriteStartElement("ns2", "CpfCnpj", null);
            firstNode.WriteElementString("ns2", "Cnpj", null, this.myPrestador.Cnpj);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("ns2", "InscricaoMunicipal", null, this.myPrestador.InscricaoMunicipal);
            firstNode.WriteEndElement();
            firstNode.WriteStartElement("ns2", "TomadorServico", null);
            firstNode.WriteStartElement("ns2", "IdentificacaoTomador", null);
            firstNode.WriteStartElement("ns2", "CpfCnpj", null);
            //Testar se é CPF ou CNPJ
            if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(this.myTomador.CpfCnpj))
            {
                //Se for CNPJ
                firstNode.WriteElementString("ns2", "Cnpj", null, this.myTomador.CpfCnpj);
            }
            else
            {
                // Reached only when the taker document is not a valid CNPJ.
                if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(this.myTomador.CpfCnpj))
                {
                    //Se for CPF
                    firstNode.WriteElementString("ns2", "Cpf", null, this.myTomador.CpfCnpj);
                }
                else
                {
                    // A value that is neither a valid CNPJ nor a valid CPF is still written
                    // unchanged under Cpf, so the taker always gets one child here.
                    firstNode.WriteElementString("ns2", "Cpf", null, this.myTomador.CpfCnpj);
                }
            }
            // Closes CpfCnpj; the optional InscricaoMunicipal sits beside it inside
            // IdentificacaoTomador.
            firstNode.WriteEndElement();
            // The taker's municipal registration is written only when it is non-empty.
            if (!string.IsNullOrEmpty(this.myTomador.InscricaoMunicipal))
            {
                firstNode.WriteElementString("ns2", "InscricaoMunicipal", null, this.myTomador.InscricaoMunicipal);
            }
            firstNode.WriteEndElement();
            // RazaoSocial comes from this lot's RazaoSocial property, not from the Tomador object.
            firstNode.WriteElementString("ns2", "RazaoSocial", null, this.myRazaoSocial);
            // The address block contains a child that is also named Endereco; only the inner one
            // holds the street text.
            firstNode.WriteStartElement("ns2", "Endereco", null);
            firstNode.WriteElementString("ns2", "Endereco", null, this.myTomador.Endereco);
            firstNode.WriteElementString("ns2", "Numero", null, this.myTomador.Numero);
            firstNode.WriteElementString("ns2", "Bairro", null, this.myTomador.Bairro);
            firstNode.WriteElementString("ns2", "CodigoMunicipio", null, this.myTomador.CodigoMunicipio);
            firstNode.WriteElementString("ns2", "Uf", null, this.myTomador.Uf);
            firstNode.WriteElementString("ns2", "Cep", null, this.myTomador.Cep);
            firstNode.WriteEndElement();
            firstNode.WriteStartElement("ns2", "Contato", null);
            firstNode.WriteElementString("ns2", "Telefone", null, this.myTomador.ContatoTelefone);
            // Email is written only when non-empty, while Telefone is always written.
            if (!string.IsNullOrEmpty(this.myTomador.ContatoEmail))
            {
                firstNode.WriteElementString("ns2", "Email", null, this.myTomador.ContatoEmail);
            }
            firstNode.WriteEndElement();
            // Closes TomadorServico; the three flags that follow are direct children of the
            // declaration.
            firstNode.WriteEndElement();
            // Each flag is written as its enum's underlying integer.
            firstNode.WriteElementString("ns2", "RegimeEspecialTributacao", null, ((int)this.myRegimeEspecialTributacao).ToString());
            firstNode.WriteElementString("ns2", "OptanteSimplesNacional", null, ((int)this.myOptanteSimplesNacional).ToString());
            firstNode.WriteElementString("ns2", "IncentivoFiscal", null, ((int)this.myIncentivadorCultural).ToString());
            // These five ends close, in order, InfDeclaracaoPrestacaoServico, Rps, ListaRps,
            // LoteRps and the root.
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            // Flush and Close push the buffered XML to the file and release it.
            firstNode.Flush();
            firstNode.Close();
        }

        public void Gerar_Xml_Envio_Lote_v2_05()
        {
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
            XmlWriterSettings oSettings = new XmlWriterSettings();
            oSettings.Encoding = System.Text.Encoding.UTF8;
            oSettings.Indent = false;
            // Uses the same file name as the 2.04 method, so calling both for one lot leaves only
            // the output of the later call.
            XmlWriter firstNode = XmlWriter.Create(this.myPath + this.Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml", oSettings);
            firstNode.WriteStartDocument();
            // The root uses a default namespace with no prefix, and LoteRps inherits it.
            firstNode.WriteStartElement("EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_05.xsd");
            firstNode.WriteStartElement("LoteRps");
            firstNode.WriteAttributeString("Id", "LOTE" + this.myNumeroLote.ToString());
            firstNode.WriteAttributeString("versao", "2.05");
            // Binds tipos on LoteRps after its Id and versao attributes; every tipos element below
            // resolves against this declaration.
            firstNode.WriteAttributeString("xmlns", "tipos", null, "http://www.giss.com.br/tipos-v2_05.xsd");
            firstNode.WriteElementString("tipos", "NumeroLote", null, this.myNumeroLote.ToString());
            firstNode.WriteStartElement("tipos", "Prestador", null);
            firstNode.WriteStartElement("tipos", "CpfCnpj", null);
            firstNode.WriteElementString("tipos", "Cnpj", null, this.Cnpj);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "QuantidadeRps", null, this.myQuantidadeRps.ToString());
            firstNode.WriteStartElement("tipos", "ListaRps", null);
            firstNode.WriteStartElement("tipos", "Rps", null);
            firstNode.WriteStartElement("tipos", "InfDeclaracaoPrestacaoServico", null);
            // With Numero_Rps 7 the ids become "Rps7" on the declaration and "rps7" on the inner
            // Rps.
            firstNode.WriteAttributeString("Id", "Rps" + this.myNumero_Rps.ToString());
            firstNode.WriteStartElement("tipos", "Rps", null);
            firstNode.WriteAttributeString("Id", "rps" + this.myNumero_Rps.ToString());
            firstNode.WriteStartElement("tipos", "IdentificacaoRps", null);
            firstNode.WriteElementString("tipos", "Numero", null, this.myNumero_Rps.ToString());
            firstNode.WriteElementString("tipos", "Serie", null, this.mySerie);
            firstNode.WriteElementString("tipos", "Tipo", null, ((int)this.myTipo).ToString());
            firstNode.WriteEndElement();
            // Unlike the date-only Competencia below, DataEmissao here carries the time; the T is
            // not a format specifier and is copied as written.
            firstNode.WriteElementString("tipos", "DataEmissao", null, this.myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
            firstNode.WriteElementString("tipos", "Status", null, ((int)this.myStatus).ToString());
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "Competencia", null, this.myDataEmissao.ToString("yyyy-MM-dd"));
            // In this layout Valores is flat, with ValorIbs and ValorCbs in place of the trib and
            // IBSCBS groups, and it closes before the service codes.
            foreach (clsServico objServico in this.myServico)
            {
                firstNode.WriteStartElement("tipos", "Servico", null);
                firstNode.WriteStartElement("tipos", "Valores", null);
                firstNode.WriteElementString("tipos", "ValorServicos", null, objServico.ValorServicos.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorDeducoes", null, objServico.ValorDeducoes.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorPis", null, objServico.ValorPis.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorCofins", null, objServico.ValorCofins.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorInss", null, objServico.ValorInss.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorIr", null, objServico.ValorIr.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorCsll", null, objServico.ValorCsll.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorIbs", null, objServico.ValorIbs.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorCbs", null, objServico.ValorCbs.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "ValorIss", null, objServico.ValorIss.ToString("f2", cultureInfo));
                firstNode.WriteElementString("tipos", "Aliquota", null, objServico.Aliquota.ToString("f4", cultureInfo));
                firstNode.WriteElementString("tipos", "DescontoIncondicionado", null, "0.00");
                firstNode.WriteElementString("tipos", "DescontoCondicionado", null, "0.00");
                firstNode.WriteEndElement();
                firstNode.WriteElementString("tipos", "IssRetido", null, ((int)objServico.IssRetido).ToString());
                firstNode.WriteElementString("tipos", "ResponsavelRetencao", null, "1");
                firstNode.WriteElementString("tipos", "ItemListaServico", null, objServico.ItemListaServico);
                // CodigoCnae is written with the same CodigoTributacaoMunicipio value as the next
                // element.
                firstNode.WriteElementString("tipos", "CodigoCnae", null, objServico.CodigoTributacaoMunicipio);
                firstNode.WriteElementString("tipos", "CodigoTributacaoMunicipio", null, objServico.CodigoTributacaoMunicipio);
                // Discriminacao is written as stored, with no fallback to ItemListaServico.
                firstNode.WriteElementString("tipos", "Discriminacao", null, objServico.Discriminacao);
                firstNode.WriteElementString("tipos", "CodigoMunicipio", null, objServico.CodigoMunicipio);
                firstNode.WriteElementString("tipos", "CodigoPais", null, "1058");
                // No IdentifNaoExigibilidade follows here, whatever NaturezaOperacao holds.
                firstNode.WriteElementString("tipos", "ExigibilidadeISS", null, ((int)this.myNaturezaOperacao).ToString());
                firstNode.WriteElementString("tipos", "MunicipioIncidencia", null, objServico.CodigoMunicipio);
                firstNode.WriteEndElement();
            }
            firstNode.WriteStartElement("tipos", "Prestador", null);
            firstNode.WriteStartElement("tipos", "CpfCnpj", null);
            firstNode.WriteElementString("tipos", "Cnpj", null, this.myPrestador.Cnpj);
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "InscricaoMunicipal", null, this.myPrestador.InscricaoMunicipal);
            firstNode.WriteEndElement();
            firstNode.WriteStartElement("tipos", "TomadorServico", null);
            firstNode.WriteStartElement("tipos", "IdentificacaoTomador", null);
            firstNode.WriteStartElement("tipos", "CpfCnpj", null);
            //Testar se é CPF ou CNPJ
            if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(this.myTomador.CpfCnpj))
            {
                //Se for CNPJ
                firstNode.WriteElementString("tipos", "Cnpj", null, this.myTomador.CpfCnpj);
            }
            else
            {
                if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(this.myTomador.CpfCnpj))
                {
                    //Se for CPF
                    firstNode.WriteElementString("tipos", "Cpf", null, this.myTomador.CpfCnpj);
                }
                else
                {
                    // As in the 2.04 layout, a value that is not a valid CNPJ is written under Cpf
                    // even when it is not a valid CPF either.
                    firstNode.WriteElementString("tipos", "Cpf", null, this.myTomador.CpfCnpj);
                }
            }
            firstNode.WriteEndElement();
            if (!string.IsNullOrEmpty(this.myTomador.InscricaoMunicipal))
            {
                firstNode.WriteElementString("tipos", "InscricaoMunicipal", null, this.myTomador.InscricaoMunicipal);
            }
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "RazaoSocial", null, this.myRazaoSocial);
            firstNode.WriteStartElement("tipos", "Endereco", null);
            firstNode.WriteElementString("tipos", "Endereco", null, this.myTomador.Endereco);
            firstNode.WriteElementString("tipos", "Numero", null, this.myTomador.Numero);
            // Complemento is always written as an empty element, and the address gets a fixed
            // country code.
            firstNode.WriteElementString("tipos", "Complemento", null, "");
            firstNode.WriteElementString("tipos", "Bairro", null, this.myTomador.Bairro);
            firstNode.WriteElementString("tipos", "CodigoMunicipio", null, this.myTomador.CodigoMunicipio);
            firstNode.WriteElementString("tipos", "Uf", null, this.myTomador.Uf);
            firstNode.WriteElementString("tipos", "CodigoPais", null, "1058");
            firstNode.WriteElementString("tipos", "Cep", null, this.myTomador.Cep);
            firstNode.WriteEndElement();
            firstNode.WriteStartElement("tipos", "Contato", null);
            firstNode.WriteElementString("tipos", "Telefone", null, this.myTomador.ContatoTelefone);
            // Email is always written here, even when empty.
            firstNode.WriteElementString("tipos", "Email", null, this.myTomador.ContatoEmail);
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteElementString("tipos", "RegimeEspecialTributacao", null, ((int)this.myRegimeEspecialTributacao).ToString());
            firstNode.WriteElementString("tipos", "OptanteSimplesNacional", null, ((int)this.myOptanteSimplesNacional).ToString());
            firstNode.WriteElementString("tipos", "IncentivoFiscal", null, ((int)this.myIncentivadorCultural).ToString());
            // Same five ends as the 2.04 layout: declaration, Rps, ListaRps, LoteRps, root.
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.WriteEndElement();
            firstNode.Flush();
            firstNode.Close();
        }


        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            // The name joins path, provider CNPJ, "_" and the zero-padded protocol, e.g. CNPJ
            // "123" and Protocolo 5 give "123_000005-ped-sitloterps.xml" after the path.
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(String.Format("{0}{1}{2}{3}{4}", this.myPath, this.myCnpj, "_", this.myProtocolo.ToString("000000"), "-ped-sitloterps.xml"), this.oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");
                oWriter.WriteStartElement("Prestador");
                // tipos is bound on Prestador, so it is in scope only inside that element;
                // Protocolo after it stays in the root's default namespace.
                oWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oWriter.WriteElementString("tipos", "Cnpj", null, this.myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("Protocolo", this.Protocolo.ToString());
                oWriter.WriteEndElement();
                oWriter.WriteEndDocument();
                oWriter.Flush();
                // The explicit Close finishes the file before the using block disposes the writer.
                oWriter.Close();
            }
        }

        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            // Same naming pattern as the status query, with a different suffix.
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(String.Format("{0}{1}{2}{3}{4}", this.myPath, this.myCnpj, "_", this.myProtocolo.ToString("000000"), "-ped-loterps.xml"), this.oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_lote_rps_envio_v03.xsd");
                // Here tipos is bound on the root, so it is in scope for the whole document.
                oWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("tipos", "Cnpj", null, this.myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("Protocolo", this.myProtocolo.ToString());
                oWriter.WriteEndElement();
                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            // This file is named by the zero-padded RPS number instead of a protocol.
            using (XmlWriter oWriter = System.Xml.XmlWriter.Create(String.Format("{0}{1}{2}{3}{4}", this.myPath, this.myCnpj, "_", this.myNumero_Rps.ToString("000000"), "-ped-sitnfserps.xml"), this.oSettings))
            {
                oWriter.WriteStartDocument();
                // Uses the same ns4/ns2 namespace pair as the 2.04 lot, declared on the root
                // before any ns2 element.
                oWriter.WriteStartElement("ns4", "ConsultarNfseRpsEnvio", "http://www.giss.com.br/consultar-nfse-rps-envio-v2_04.xsd");
                oWriter.WriteAttributeString("xmlns", "ns2", null, "http://www.giss.com.br/tipos-v2_04.xsd");
                oWriter.WriteStartElement("ns4", "IdentificacaoRps", null);
                oWriter.WriteElementString("ns2", "Numero", null, this.myNumero_Rps.ToString());
                // Serie must hold integer text: an empty or non-numeric value makes
                // Convert.ToInt32 throw FormatException, while "1" is written as "00001".
                oWriter.WriteElementString("ns2", "Serie", null, Convert.ToInt32(this.mySerie).ToString("00000"));
                // Tipo is fixed at "1" and ignores the Tipo property.
                oWriter.WriteElementString("ns2", "Tipo", null, "1");
                oWriter.WriteEndElement();
                oWriter.WriteStartElement("ns4", "Prestador", null);
                oWriter.WriteStartElement("ns2", "CpfCnpj", null);
                oWriter.WriteElementString("ns2", "Cnpj", null, this.myCnpj);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("ns2", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
                oWriter.WriteEndElement();
                // Closes Prestador and then the root.
                oWriter.WriteEndElement();
                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            // Named by the zero-padded NFS-e number, e.g. NFS-e 15 gives "_000015-ped-sitnfse.xml"
            // after the path and CNPJ.
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(String.Format("{0}{1}{2}{3}{4}", this.myPath, this.myCnpj, "_", this.myNumero_NFSe.ToString("000000"), "-ped-sitnfse.xml"), this.oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
                oWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("tipos", "Cnpj", null, this.myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("NumeroNfse", this.myNumero_NFSe.ToString());
                oWriter.WriteStartElement("PeriodoEmissao");
                // Both period bounds are written as dates only, with any time part dropped.
                oWriter.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                oWriter.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                oWriter.WriteEndElement();
                oWriter.WriteStartElement("Tomador");
                // Tomador and its CpfCnpj are opened here and closed at the end of the document.
                oWriter.WriteStartElement("tipos", "CpfCnpj", null);
                //Testar se é CPF ou CNPJ
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj))
                {
                    //Se for CNPJ
                    oWriter.WriteElementString("tipos", "Cnpj", null, this.myTomador.CpfCnpj);
                }
                else
                {
                    // When the taker document is neither a valid CNPJ nor a valid CPF, nothing is
                    // written and CpfCnpj stays empty.
                    if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(this.myTomador.CpfCnpj))
                    {
                        //Se for CPF
                        oWriter.WriteElementString("tipos", "Cpf", null, this.myTomador.CpfCnpj);
                    }
                }
                // Closes only CpfCnpj; WriteEndDocument then closes Tomador and the root.
                oWriter.WriteEndElement();
                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        public void Gerar_Xml_CancelarNfseEnvio()
        {
            // Same naming pattern as the NFS-e query, with the "-ped-cannfse.xml" suffix.
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(String.Format("{0}{1}{2}{3}{4}", this.myPath, this.myCnpj, "_", this.myNumero_NFSe.ToString("000000"), "-ped-cannfse.xml"), this.oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
                oWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("tipos", "Cnpj", null, this.myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, this.myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("NumeroNfse", this.Numero_NFSe.ToString());
                // No explicit end is written for the root; WriteEndDocument closes it.
                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        #endregion

    }
}
