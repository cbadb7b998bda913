/*
 * Writes request XML files for an NFS-e web service from the values a caller sets on one
 * clsLoteRps. It covers three layouts of a lot (RPS batch) submission, two lot queries by
 * protocol, a query by RPS, an NFS-e query and a cancellation. The caller fills the properties,
 * including the Servico list and the Prestador and Tomador objects, and then calls one Gerar_
 * method. Each method reads the fields, opens its own XmlWriter on a file whose name starts with
 * the Path given to the constructor, writes elements in a fixed order and closes the file. Nothing
 * is returned: the file on disk is the result. The three lot methods build their own unindented
 * settings, while the query and cancel methods share the oSettings built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using EVRANO.Funcoes;

namespace EVRANO.NFSe.Schemas.Jundiai
{
    /// <summary>
    /// Holds the data for one lot with one RPS, plus the protocol and NFS-e numbers the queries
    /// need. Apart from the CPF/CNPJ check on the Tomador, every value is written exactly as set.
    /// </summary>
    public class clsLoteRps
    {
        /// <summary>
        /// Prefix of every output file name. It is joined by plain string concatenation, so if it
        /// names a folder it must already end with a directory separator.
        /// </summary>
        private string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        private int myQuantidadeRps = 0;
        /// <summary>
        /// Written into IdentificacaoRps by the lot methods, and padded to six digits in the file
        /// name of Gerar_Xml_ConsultarNfsePorRps.
        /// </summary>
        private int myNumero_Rps = 0;
        private string mySerie = string.Empty;
        /// <summary>
        /// The eTs enum fields are written by casting to int. The service therefore receives the
        /// numeric values of the enum members, and renumbering those members changes the output.
        /// </summary>
        private eTsTipoRps myTipo = eTsTipoRps.rps;
        private DateTime myDataEmissao = DateTime.MinValue;
        private eTsNaturezaOperacao myNaturezaOperacao = eTsNaturezaOperacao.tributação_no_município;
        private eTsRegimeEspecialTributacao myRegimeEspecialTributacao = eTsRegimeEspecialTributacao.estimativa;
        private eTsSimNao myOptanteSimplesNacional = eTsSimNao.nao;
        private eTsSimNao myIncentivadorCultural = eTsSimNao.nao;
        private eTsStatusRps myStatus = eTsStatusRps.normal;
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Each entry becomes one Servico element inside the single Rps. An empty list writes no
        /// Servico element at all.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        /// <summary>
        /// Tomador and Prestador start as new instances, so the generators can read their members
        /// without null checks. Setting either one to null through its property makes every method
        /// that reads it throw NullReferenceException.
        /// </summary>
        private clsTomador myTomador = new clsTomador();
        private clsPrestador myPrestador = new clsPrestador();
        /// <summary>
        /// Read only by the two lot query methods, both padded to six digits in the file name and
        /// unpadded in the Protocolo element.
        /// </summary>
        private int myProtocolo = 0;
        /// <summary>
        /// Read by the NFS-e query and the cancel method, both for the file name and for the
        /// NumeroNfse element.
        /// </summary>
        private int myNumero_NFSe = 0;

        public int NumeroLote { get => myNumeroLote; set => myNumeroLote = value; }
        /// <summary>
        /// Lot-level CNPJ. It is written in the lot header and in the Prestador element of the
        /// query and cancel requests. It is separate from Prestador.Cnpj, which the lot methods
        /// write inside the Rps, so the two values can differ.
        /// </summary>
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
        /// <summary>
        /// Written as set. No method counts the Servico entries or the RPS, and each lot file holds
        /// one Rps.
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
        /// <summary>
        /// Written as the Tomador's RazaoSocial in all three lot layouts, not as the provider's
        /// name.
        /// </summary>
        public string RazaoSocial { get => myRazaoSocial; set => myRazaoSocial = value; }
        /// <summary>
        /// The setter keeps the caller's list reference, so later changes to that list show up in
        /// the next file generated. A null list makes the foreach in the lot methods throw.
        /// </summary>
        public List<clsServico> Servico { get => myServico; set => myServico = value; }
        public clsPrestador Prestador { get => myPrestador; set => myPrestador = value; }
        public clsTomador Tomador { get => myTomador; set => myTomador = value; }
        public int Protocolo { get => myProtocolo; set => myProtocolo = value; }
        public int Numero_NFSe { get => myNumero_NFSe; set => myNumero_NFSe = value; }

        /// <summary>
        /// Shared by the query and cancel methods. It is built once in the constructor and passed
        /// to XmlWriter.Create for each new writer.
        /// </summary>
        XmlWriterSettings oSettings;
        UTF8Encoding c;

        /// <summary>
        /// Stores the path prefix and prepares oSettings. Indent true with empty IndentChars puts
        /// each element on its own line without leading spaces.
        /// </summary>
        public clsLoteRps(string Path)
        {
            myPath = Path;
            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            // Keeps the XML declaration, which WriteStartDocument in the query methods also asks
            // for.
            oSettings.OmitXmlDeclaration = false;
            // Replaces the BOM-less UTF8Encoding assigned above. The encoding in effect for the
            // query files is System.Text.Encoding.UTF8.
            oSettings.Encoding = System.Text.Encoding.UTF8;
        }
        /// <summary>
        /// First lot layout: the root uses the v03 lot-envio namespace and all children use the
        /// tipos_v03 namespace. One Rps holds InfRps, which carries the identification, date,
        /// operation flags, one Servico per list entry, the Prestador and the Tomador.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // The en-US culture is passed only when formatting amounts and the rate, so decimals
            // use '.' on any machine. For example, 1234.5 with "f2" gives "1234.50", and an
            // Aliquota of 0.05 with "f4" gives "0.0500".
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            // With Indent false the whole lot is written without line breaks, unlike the query
            // files.
            settings.Indent = false;
            // The file name is the prefix, then Tomador.CpfCnpj, then the lot number padded to six
            // digits, then the suffix. Lot 42 gives "...000042-env-loterps.xml", and longer
            // numbers are not cut (1234567 stays "1234567"). All three lot methods build the same
            // name, so a second call for the same lot overwrites the first file.
            string oReg = myPath + Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
            XmlWriter oXmlWriter = XmlWriter.Create(oReg, settings);
            oXmlWriter.WriteStartDocument();
            oXmlWriter.WriteStartElement("EnviarLoteRpsEnvio", "http://www.ginfes.com.br/servico_enviar_lote_rps_envio_v03.xsd");
            oXmlWriter.WriteStartElement("LoteRps");
            // Id is a fixed literal, the same for every lot. The v2_04 layout derives it from the
            // lot number instead.
            oXmlWriter.WriteAttributeString("Id", "ADR10");
            // Declares the tipos prefix on LoteRps. Every later element written with prefix
            // "tipos" and a null namespace resolves to this URI, so this declaration has to come
            // before them.
            oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.ginfes.com.br/tipos_v03.xsd");
            oXmlWriter.WriteElementString("tipos", "NumeroLote", null, myNumeroLote.ToString());
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, Cnpj);
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
            oXmlWriter.WriteElementString("tipos", "QuantidadeRps", null, myQuantidadeRps.ToString());
            oXmlWriter.WriteStartElement("tipos", "ListaRps", null);
            oXmlWriter.WriteStartElement("tipos", "Rps", null);
            oXmlWriter.WriteStartElement("tipos", "InfRps", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoRps", null);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myNumero_Rps.ToString());
            oXmlWriter.WriteElementString("tipos", "Serie", null, mySerie);
            oXmlWriter.WriteElementString("tipos", "Tipo", null, ((int)myTipo).ToString());
            oXmlWriter.WriteEndElement();
            // Uses a literal T and a 24-hour clock, with no fraction or offset. A time of 2:05:09
            // PM is written as T14:05:09 after the date.
            oXmlWriter.WriteElementString("tipos", "DataEmissao", null, myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
            oXmlWriter.WriteElementString("tipos", "NaturezaOperacao", null, ((int)myNaturezaOperacao).ToString());
            oXmlWriter.WriteElementString("tipos", "RegimeEspecialTributacao", null, ((int)myRegimeEspecialTributacao).ToString());
            oXmlWriter.WriteElementString("tipos", "OptanteSimplesNacional", null, ((int)myOptanteSimplesNacional).ToString());
            oXmlWriter.WriteElementString("tipos", "IncentivadorCultural", null, ((int)myIncentivadorCultural).ToString());
            oXmlWriter.WriteElementString("tipos", "Status", null, ((int)myStatus).ToString());
            foreach (var item in myServico)
            {
                oXmlWriter.WriteStartElement("tipos", "Servico", null);
                oXmlWriter.WriteStartElement("tipos", "Valores", null);
                oXmlWriter.WriteElementString("tipos", "ValorServicos", null, item.ValorServicos.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "IssRetido", null, ((int)item.IssRetido).ToString());
                oXmlWriter.WriteElementString("tipos", "ValorIss", null, item.ValorIss.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "BaseCalculo", null, item.BaseCalculo.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "Aliquota", null, item.Aliquota.ToString("f4", provider));
                oXmlWriter.WriteElementString("tipos", "ValorLiquidoNfse", null, item.ValorLiquidoNfse.ToString("f2", provider));
                // Both discounts are written as a fixed "0.00"; no discount value is read from the
                // item.
                oXmlWriter.WriteElementString("tipos", "DescontoIncondicionado", null, "0.00");
                oXmlWriter.WriteElementString("tipos", "DescontoCondicionado", null, "0.00");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("tipos", "ItemListaServico", null, item.ItemListaServico);
                oXmlWriter.WriteElementString("tipos", "CodigoTributacaoMunicipio", null, item.CodigoTributacaoMunicipio);
                oXmlWriter.WriteElementString("tipos", "Discriminacao", null, item.Discriminacao);
                oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, item.CodigoMunicipio);
                oXmlWriter.WriteEndElement();
            }
            // The Prestador data here comes from the Prestador object, not from the lot-level Cnpj
            // and InscricaoMunicipal written in the header.
            oXmlWriter.WriteStartElement("tipos", "Prestador", null);
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, myPrestador.Cnpj);
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myPrestador.InscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteStartElement("tipos", "Tomador", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoTomador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            // Picks the tag by checking the number with Documentos. A valid CNPJ goes under Cnpj,
            // a valid CPF under Cpf, and a value that passes neither check is still written under
            // Cpf. The CNPJ test runs first, so a string that passes both checks ends up as Cnpj.
            if (Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
            else if (Documentos.Eh_CPF_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
            else
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
            oXmlWriter.WriteEndElement();
            // Written inside IdentificacaoTomador, after CpfCnpj has been closed.
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myTomador.InscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "RazaoSocial", null, myRazaoSocial);
            oXmlWriter.WriteStartElement("tipos", "Endereco", null);
            oXmlWriter.WriteElementString("tipos", "Endereco", null, myTomador.Endereco);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myTomador.Numero);
            oXmlWriter.WriteElementString("tipos", "Bairro", null, myTomador.Bairro);
            oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, myTomador.CodigoMunicipio);
            oXmlWriter.WriteElementString("tipos", "Uf", null, myTomador.Uf);
            oXmlWriter.WriteElementString("tipos", "Cep", null, myTomador.Cep);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteStartElement("tipos", "Contato", null);
            oXmlWriter.WriteElementString("tipos", "Telefone", null, myTomador.ContatoTelefone);
            oXmlWriter.WriteElementString("tipos", "Email", null, myTomador.ContatoEmail);
            oXmlWriter.WriteEndElement();
            // These ends close, in order, Tomador, InfRps, Rps, ListaRps, LoteRps and the root.
            // Adding or removing a wrapping element above needs a matching change here.
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.Flush();
            oXmlWriter.Close();
        }
        /// <summary>
        /// 2.04 layout. Prestador moves into the lot header with a CpfCnpj wrapper, and Rps wraps
        /// InfDeclaracaoPrestacaoServico, which holds an inner Rps. IssRetido moves out of Valores,
        /// the Tomador element becomes TomadorServico, and OptanteSimplesNacional and
        /// IncentivoFiscal move to the end.
        /// </summary>
        public void Gerar_Xml_Envio_Lote_v2_04()
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            settings.Indent = false;
            string oReg = myPath + Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
            XmlWriter oXmlWriter = XmlWriter.Create(oReg, settings);
            oXmlWriter.WriteStartDocument();
            oXmlWriter.WriteStartElement("EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_04.xsd");
            oXmlWriter.WriteStartElement("LoteRps");
            // Id is built from the lot number without padding: lot 42 gives "LOTE42".
            oXmlWriter.WriteAttributeString("Id", "LOTE" + myNumeroLote);
            oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.giss.com.br/tipos-v2_04.xsd");
            oXmlWriter.WriteElementString("tipos", "NumeroLote", null, myNumeroLote.ToString());
            // The header Prestador uses the lot-level Cnpj and InscricaoMunicipal.
            oXmlWriter.WriteStartElement("tipos", "Prestador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, Cnpj);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "QuantidadeRps", null, myQuantidadeRps.ToString());
            oXmlWriter.WriteStartElement("tipos", "ListaRps", null);
            oXmlWriter.WriteStartElement("tipos", "Rps", null);
            oXmlWriter.WriteStartElement("tipos", "InfDeclaracaoPrestacaoServico", null);
            // The name Rps appears twice. The outer Rps is the ListaRps entry; this inner one,
            // closed after Status, holds the identification, the date and the flags.
            oXmlWriter.WriteStartElement("tipos", "Rps", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoRps", null);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myNumero_Rps.ToString());
            oXmlWriter.WriteElementString("tipos", "Serie", null, mySerie);
            oXmlWriter.WriteElementString("tipos", "Tipo", null, ((int)myTipo).ToString());
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "DataEmissao", null, myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
            oXmlWriter.WriteElementString("tipos", "NaturezaOperacao", null, ((int)myNaturezaOperacao).ToString());
            oXmlWriter.WriteElementString("tipos", "RegimeEspecialTributacao", null, ((int)myRegimeEspecialTributacao).ToString());
            oXmlWriter.WriteElementString("tipos", "Status", null, ((int)myStatus).ToString());
            // Closes the inner Rps, so Servico, Prestador and Tomador below are siblings inside
            // InfDeclaracaoPrestacaoServico.
            oXmlWriter.WriteEndElement();
            foreach (var item in myServico)
            {
                oXmlWriter.WriteStartElement("tipos", "Servico", null);
                oXmlWriter.WriteStartElement("tipos", "Valores", null);
                oXmlWriter.WriteElementString("tipos", "ValorServicos", null, item.ValorServicos.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "ValorIss", null, item.ValorIss.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "BaseCalculo", null, item.BaseCalculo.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "Aliquota", null, item.Aliquota.ToString("f4", provider));
                oXmlWriter.WriteElementString("tipos", "ValorLiquidoNfse", null, item.ValorLiquidoNfse.ToString("f2", provider));
                oXmlWriter.WriteElementString("tipos", "DescontoIncondicionado", null, "0.00");
                oXmlWriter.WriteElementString("tipos", "DescontoCondicionado", null, "0.00");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("tipos", "IssRetido", null, ((int)item.IssRetido).ToString());
                // CodigoTributacaoMunicipio must hold two parts joined by ';'. Part 0 is appended
                // to ItemListaServico and part 1 becomes CodigoTributacaoMunicipio, so
                // ItemListaServico "X" with "A;B" gives "XA" and "B". Without a ';' the [1] index
                // throws IndexOutOfRangeException, and any parts after the second are ignored.
                oXmlWriter.WriteElementString("tipos", "ItemListaServico", null, item.ItemListaServico + item.CodigoTributacaoMunicipio.Split(';')[0].ToString());
                oXmlWriter.WriteElementString("tipos", "CodigoTributacaoMunicipio", null, item.CodigoTributacaoMunicipio.Split(';')[1].ToString());
                oXmlWriter.WriteElementString("tipos", "Discriminacao", null, item.Discriminacao);
                oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, item.CodigoMunicipio);
                // CodigoPais and ExigibilidadeISS are fixed literals in this layout.
                // MunicipioIncidencia repeats the item's CodigoMunicipio.
                oXmlWriter.WriteElementString("tipos", "CodigoPais", null, "0076");
                oXmlWriter.WriteElementString("tipos", "ExigibilidadeISS", null, "1");
                oXmlWriter.WriteElementString("tipos", "MunicipioIncidencia", null, item.CodigoMunicipio);
                oXmlWriter.WriteEndElement();
            }
            oXmlWriter.WriteStartElement("tipos", "Prestador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, myPrestador.Cnpj);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myPrestador.InscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            // Named TomadorServico here, whereas the Teste layout uses TomadorServicos.
            oXmlWriter.WriteStartElement("tipos", "TomadorServico", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoTomador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            // Same tag choice as the first layout: Cnpj when valid, otherwise Cpf, even for a
            // value that passes neither check.
            if (Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
            else if (Documentos.Eh_CPF_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
            else
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);

            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "RazaoSocial", null, myRazaoSocial);
            oXmlWriter.WriteStartElement("tipos", "Endereco", null);
            oXmlWriter.WriteElementString("tipos", "Endereco", null, myTomador.Endereco);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myTomador.Numero);
            // Complemento is written empty on every RPS; nothing is read from the Tomador for it.
            oXmlWriter.WriteElementString("tipos", "Complemento", null, "");
            oXmlWriter.WriteElementString("tipos", "Bairro", null, myTomador.Bairro);
            oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, myTomador.CodigoMunicipio);
            oXmlWriter.WriteElementString("tipos", "Uf", null, myTomador.Uf);
            oXmlWriter.WriteElementString("tipos", "Cep", null, myTomador.Cep);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteStartElement("tipos", "Contato", null);
            oXmlWriter.WriteElementString("tipos", "Telefone", null, myTomador.ContatoTelefone);
            oXmlWriter.WriteElementString("tipos", "Email", null, myTomador.ContatoEmail);
            oXmlWriter.WriteEndElement();
            // Closes TomadorServico. The two flags below are written after the Tomador, inside
            // InfDeclaracaoPrestacaoServico.
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "OptanteSimplesNacional", null, ((int)myOptanteSimplesNacional).ToString());
            // IncentivoFiscal takes the IncentivadorCultural value.
            oXmlWriter.WriteElementString("tipos", "IncentivoFiscal", null, ((int)myIncentivadorCultural).ToString());
            // Closes InfDeclaracaoPrestacaoServico, the outer Rps, ListaRps, LoteRps and the root,
            // in that order.
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.Flush();
            oXmlWriter.Close();
        }
        /// <summary>
        /// Teste layout, with the same namespaces as v2_04. The root and LoteRps use the prefix
        /// tns, and LoteRps carries versao "10.00" instead of an Id. NaturezaOperacao and
        /// RegimeEspecialTributacao leave the inner Rps, Competencia is added, Valores holds only
        /// ValorServicos, and CodigoTributacaoMunicipio is written whole, without splitting.
        /// </summary>
        public void Gerar_Xml_Envio_Lote_Teste()
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            settings.Indent = false;
            string oReg = myPath + Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
            XmlWriter oXmlWriter = XmlWriter.Create(oReg, settings);
            oXmlWriter.WriteStartDocument();
            // Passing a prefix and a namespace binds tns on the root. LoteRps passes a null
            // namespace, so it resolves tns from this declaration.
            oXmlWriter.WriteStartElement("tns", "EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_04.xsd");
            oXmlWriter.WriteAttributeString("xmlns", "ds", null, "http://www.w3.org/2000/09/xmldsig#");
            // tipos is declared on the root here, unlike the other two lot layouts, which declare
            // it on LoteRps.
            oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.giss.com.br/tipos-v2_04.xsd");
            oXmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            oXmlWriter.WriteStartElement("tns", "LoteRps", null);
            oXmlWriter.WriteAttributeString("versao", "10.00");
            oXmlWriter.WriteElementString("tipos", "NumeroLote", null, myNumeroLote.ToString());
            oXmlWriter.WriteStartElement("tipos", "Prestador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, Cnpj);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "QuantidadeRps", null, myQuantidadeRps.ToString());
            oXmlWriter.WriteStartElement("tipos", "ListaRps", null);
            oXmlWriter.WriteStartElement("tipos", "Rps", null);
            oXmlWriter.WriteStartElement("tipos", "InfDeclaracaoPrestacaoServico", null);
            oXmlWriter.WriteStartElement("tipos", "Rps", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoRps", null);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myNumero_Rps.ToString());
            oXmlWriter.WriteElementString("tipos", "Serie", null, mySerie);
            oXmlWriter.WriteElementString("tipos", "Tipo", null, ((int)myTipo).ToString());
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "DataEmissao", null, myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
            oXmlWriter.WriteElementString("tipos", "Status", null, ((int)myStatus).ToString());
            oXmlWriter.WriteEndElement();
            // Competencia reuses DataEmissao with the same format, because the class has no
            // separate competence value.
            oXmlWriter.WriteElementString("tipos", "Competencia", null, myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
            foreach (var item in myServico)
            {
                oXmlWriter.WriteStartElement("tipos", "Servico", null);
                oXmlWriter.WriteStartElement("tipos", "Valores", null);
                oXmlWriter.WriteElementString("tipos", "ValorServicos", null, item.ValorServicos.ToString("f2", provider));
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("tipos", "IssRetido", null, ((int)item.IssRetido).ToString());
                oXmlWriter.WriteElementString("tipos", "ItemListaServico", null, item.ItemListaServico);
                oXmlWriter.WriteElementString("tipos", "CodigoTributacaoMunicipio", null, item.CodigoTributacaoMunicipio);
                oXmlWriter.WriteElementString("tipos", "Discriminacao", null, item.Discriminacao);
                oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, item.CodigoMunicipio);
                oXmlWriter.WriteElementString("tipos", "MunicipioIncidencia", null, item.CodigoMunicipio);
                oXmlWriter.WriteElementString("tipos", "CodigoPais", null, "0076");
                // ExigibilidadeISS takes NaturezaOperacao's integer value in this layout, while
                // v2_04 writes a fixed "1".
                oXmlWriter.WriteElementString("tipos", "ExigibilidadeISS", null, ((int)myNaturezaOperacao).ToString());
                oXmlWriter.WriteEndElement();
            }
            oXmlWriter.WriteStartElement("tipos", "Prestador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            oXmlWriter.WriteElementString("tipos", "Cnpj", null, myPrestador.Cnpj);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myPrestador.InscricaoMunicipal);
            oXmlWriter.WriteEndElement();
            // Plural TomadorServicos here, against TomadorServico in v2_04.
            oXmlWriter.WriteStartElement("tipos", "TomadorServicos", null);
            oXmlWriter.WriteStartElement("tipos", "IdentificacaoTomador", null);
            oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);
            if (Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
            else if (Documentos.Eh_CPF_Valido(myTomador.CpfCnpj))
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
            else
                oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteElementString("tipos", "RazaoSocial", null, myRazaoSocial);
            oXmlWriter.WriteStartElement("tipos", "Endereco", null);
            oXmlWriter.WriteElementString("tipos", "Endereco", null, myTomador.Endereco);
            oXmlWriter.WriteElementString("tipos", "Numero", null, myTomador.Numero);
            oXmlWriter.WriteElementString("tipos", "Bairro", null, myTomador.Bairro);
            oXmlWriter.WriteElementString("tipos", "CodigoMunicipio", null, myTomador.CodigoMunicipio);
            oXmlWriter.WriteElementString("tipos", "Uf", null, myTomador.Uf);
            oXmlWriter.WriteElementString("tipos", "Cep", null, myTomador.Cep);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteStartElement("tipos", "Contato", null);
            oXmlWriter.WriteElementString("tipos", "Telefone", null, myTomador.ContatoTelefone);
            oXmlWriter.WriteElementString("tipos", "Email", null, myTomador.ContatoEmail);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            // RegimeEspecialTributacao is written after the Tomador in this layout.
            oXmlWriter.WriteElementString("tipos", "RegimeEspecialTributacao", null, ((int)myRegimeEspecialTributacao).ToString());
            oXmlWriter.WriteElementString("tipos", "OptanteSimplesNacional", null, ((int)myOptanteSimplesNacional).ToString());
            oXmlWriter.WriteElementString("tipos", "IncentivoFiscal", null, ((int)myIncentivadorCultural).ToString());
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.Flush();
            oXmlWriter.Close();
        }
        /// <summary>
        /// Lot situation query by protocol. The file name is the prefix, Cnpj, "_", the protocol
        /// padded to six digits and the suffix, so protocol 123 gives
        /// "..._000123-ped-sitloterps.xml". The using block disposes the writer even when a write
        /// throws.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            string oReg = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myProtocolo.ToString("000000"), "-ped-sitloterps.xml");
            using (XmlWriter oXmlWriter = XmlWriter.Create(oReg, oSettings))
            {
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");
                oXmlWriter.WriteStartElement("Prestador");
                // tipos is declared on Prestador, so it is in scope only inside Prestador.
                // Protocolo, written after it, carries no prefix.
                oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oXmlWriter.WriteEndElement();
                // The protocol is written unpadded here, although the file name pads it.
                oXmlWriter.WriteElementString("Protocolo", Protocolo.ToString());
                oXmlWriter.WriteEndElement();
                // WriteEndDocument closes any element still open; here that is the root.
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
            }
        }
        /// <summary>
        /// Same request shape as the situation query, but tipos is declared on the root and the
        /// file suffix is -ped-loterps.xml.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            string oReg = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myProtocolo.ToString("000000"), "-ped-loterps.xml");
            using (XmlWriter oXmlWriter = XmlWriter.Create(oReg, oSettings))
            {
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_lote_rps_envio_v03.xsd");
                oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oXmlWriter.WriteStartElement("Prestador");
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("Protocolo", myProtocolo.ToString());
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
            }
        }
        /// <summary>
        /// Query by RPS. The file is named after the RPS number padded to six digits, and the body
        /// holds IdentificacaoRps and the Prestador.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            string oReg = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-sitnfserps.xml");
            using (XmlWriter oXmlWriter = XmlWriter.Create(oReg, oSettings))
            {
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.ginfes.com.br/servico_consultar_nfse_rps_envio_v03.xsd");
                oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.ginfes.com.br/tipos_v03.xsd");
                oXmlWriter.WriteStartElement("IdentificacaoRps");
                oXmlWriter.WriteElementString("tipos", "Numero", null, myNumero_Rps.ToString());
                // Serie must parse as Int32 and is re-padded to five digits, so "7" becomes
                // "00007". A non-numeric Serie throws FormatException.
                oXmlWriter.WriteElementString("tipos", "Serie", null, Convert.ToInt32(mySerie).ToString("00000"));
                // Tipo is a fixed "1" here; the Tipo property is not read.
                oXmlWriter.WriteElementString("tipos", "Tipo", null, "1");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteStartElement("Prestador");
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
            }
        }
        /// <summary>
        /// NFS-e query filtered by NumeroNfse, emission period and Tomador. The period comes from
        /// the arguments, not from fields.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            string oReg = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_NFSe.ToString("000000"), "-ped-sitnfse.xml");
            using (XmlWriter oXmlWriter = XmlWriter.Create(oReg, oSettings))
            {
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
                oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oXmlWriter.WriteStartElement("Prestador");
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("NumeroNfse", myNumero_NFSe.ToString());
                oXmlWriter.WriteStartElement("PeriodoEmissao");
                // Only the date part is written, as yyyy-MM-dd; the time of day in the arguments
                // is dropped.
                oXmlWriter.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                oXmlWriter.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteStartElement("Tomador");
                oXmlWriter.WriteStartElement("tipos", "CpfCnpj", null);

                // Unlike the lot methods, a number that passes neither check writes no Cnpj or Cpf
                // child, which leaves CpfCnpj empty.
                if (Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj))
                {
                    oXmlWriter.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
                }
                else
                {
                    if (Documentos.Eh_CPF_Valido(myTomador.CpfCnpj))
                    {
                        oXmlWriter.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
                    }
                }

                // Closes CpfCnpj. Tomador and the root are closed by WriteEndDocument.
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
            }
        }
        /// <summary>
        /// Cancellation request. The file name is the prefix, Cnpj, "_", the NFS-e number padded to
        /// six digits and "-ped-cannfse.xml". The body is the Prestador followed by an unpadded
        /// NumeroNfse, and WriteEndDocument closes the root.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            string oReg = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_NFSe.ToString("000000"), "-ped-cannfse.xml");
            using (XmlWriter oXmlWriter = XmlWriter.Create(oReg, oSettings))
            {
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
                oXmlWriter.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                oXmlWriter.WriteStartElement("Prestador");
                oXmlWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oXmlWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteElementString("NumeroNfse", Numero_NFSe.ToString());
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
            }
        }
    }
}
