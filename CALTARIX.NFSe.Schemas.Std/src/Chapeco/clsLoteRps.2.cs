/*
 * Writes the XML request files for an NFS-e service, one file per call: lot submission, lot
 * status, lot query, NFS-e lookup by RPS, NFS-e query and cancellation. The constructor fixes a
 * path prefix and one XmlWriterSettings instance that every Gerar_ method reuses. Each method
 * builds a file name from that prefix, the CNPJ and an identifier, then creates or overwrites that
 * file and writes one document. Callers fill Cnpj, InscricaoMunicipal, NumeroLote, QuantidadeRps,
 * Protocolo and ListaRps first. Most request methods read ListaRps[0], while the submission walks
 * every entry and may change its Numero_Rps. The methods do not depend on each other, and their
 * namespaces and element layouts differ.
 */
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Runtime;

namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsLoteRps
    {



        /// <summary>
        /// File names are appended directly to this prefix with no separator added, so if it names
        /// a folder it must end with a directory separator; relative paths resolve against the
        /// current directory.
        /// </summary>
        string myPath = String.Empty;

        /// <summary>
        /// Built once in the constructor and passed to every XmlWriter.Create call, so all request
        /// files share the same encoding and indentation.
        /// </summary>
        System.Xml.XmlWriterSettings oSettings;
        /// <summary>
        /// A UTF-8 encoder without byte-order mark that the constructor first assigns to
        /// oSettings.Encoding; a later constructor line replaces it with Encoding.UTF8.
        /// </summary>
        UTF8Encoding c;


        // Lote RPS
        private int myNumeroLote = 0;
        /// <summary>
        /// Appears as the Id attribute ("Lote7" for 7), as the NumeroLote element, and padded to
        /// six digits in the submission file name ("000007").
        /// </summary>
        public int NumeroLote
        {
            get { return myNumeroLote; }
            set { myNumeroLote = value; }
        }

        private string myCnpj = String.Empty;
        /// <summary>
        /// Written in the lot's Prestador block and used as the start of every file name; the
        /// request methods write it unchanged.
        /// </summary>
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        private string myInscricaoMunicipal = String.Empty;
        /// <summary>
        /// The submission and lot-query requests pass this through
        /// Pegar_Numeros().Preencher_Zeros(9); the other requests write it exactly as set.
        /// </summary>
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set
            {
                myInscricaoMunicipal = value;
            }
        }

        private int myQuantidadeRps = 0;
        /// <summary>
        /// Written as set; nothing compares it with ListaRps.Count, so the caller must keep the two
        /// in step.
        /// </summary>
        public int QuantidadeRps
        {
            get { return myQuantidadeRps; }
            set { myQuantidadeRps = value; }
        }

        // Gravamos na própria classe Rps o número para cada lote
        private List<clsListaRps> myListaRps = new List<clsListaRps>();
        /// <summary>
        /// Most request methods read only ListaRps[0]; with an empty list they throw
        /// ArgumentOutOfRangeException while building the path, before any file is created.
        /// </summary>
        public List<clsListaRps> ListaRps
        {
            get { return myListaRps; }
            set { myListaRps = value; }
        }

        //Retorno do Processamento
        private string myProtocolo = String.Empty;
        /// <summary>
        /// Used only by the lot-query request; the lot-status request takes the first RPS's
        /// Protocolo instead.
        /// </summary>
        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }

        private int myNumero_Rps = 0;
        /// <summary>
        /// Used only in the lot-query file name, padded to six digits; it is separate from each
        /// RPS's own Numero_Rps.
        /// </summary>
        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set
            {
                myNumero_Rps = value;
            }
        }

        /// <summary>
        /// Stores the path prefix and prepares the shared writer settings; no file is touched until
        /// a Gerar_ method runs.
        /// </summary>
        public clsLoteRps(
            string Path)
        {
            myPath = Path;

            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            // With Indent on and empty IndentChars, each element goes on its own line without
            // leading spaces.
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            // Replaces the encoding assigned a few lines above, so the writers use Encoding.UTF8.
            oSettings.Encoding = Encoding.UTF8;
        }

        public void Gerar_Xml_Envio_Lote()
        {
            // en-US makes the "f2" format use a dot and two decimals regardless of the machine's
            // culture, e.g. 1234.5 becomes "1234.50" with no thousands separator.
            CultureInfo Formatador = new CultureInfo("en-US");

            System.Xml.XmlWriterSettings xmlWriterSetings = new XmlWriterSettings();
            xmlWriterSetings.Encoding = Encoding.UTF8;
            xmlWriterSetings.Indent = false;

            // With Cnpj "12345678000199" and lot 7, the name is the prefix plus
            // "12345678000199000007-env-loterps.xml"; any existing file with that name is
            // overwritten.
            string Path = myPath + Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";

            // The using block disposes the writer even if writing throws; a file created before an
            // exception stays on disk.
            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {
                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "EnviarLoteRpsEnvio",
                    "http://www.abrasf.org.br/nfse.xsd");

                // Declares the xsi and xds prefixes on the root element.
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("LoteRps");
                writer.WriteAttributeString("Id", "Lote" + myNumeroLote.ToString());
                writer.WriteAttributeString("versao", "2.04");

                writer.WriteElementString("NumeroLote", myNumeroLote.ToString());
                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", InscricaoMunicipal.Pegar_Numeros().Preencher_Zeros(9));
                writer.WriteEndElement();
                writer.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());

                // Grupo de RPS
                writer.WriteStartElement("ListaRps");

                // Each RPS produces one Rps element that holds a full
                // InfDeclaracaoPrestacaoServico, in the same order as ListaRps.
                foreach (clsListaRps oRps in myListaRps)
                {

                    writer.WriteStartElement("Rps");
                    writer.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    writer.WriteAttributeString("Id", "ID" + oRps.Numero_Rps);
                    // Repeats the default namespace declaration on this element; it matches the
                    // namespace inherited from the root, so the writer accepts it.
                    writer.WriteAttributeString("xmlns", null, null, "http://www.abrasf.org.br/nfse.xsd");
                    writer.WriteStartElement("Rps");
                    writer.WriteStartElement("IdentificacaoRps");
                    // A zero RPS number is raised to 1 on the list item itself, so the caller's
                    // object keeps the change.
                    if (oRps.Numero_Rps == 0)
                    {
                        oRps.Numero_Rps++;
                    }

                    writer.WriteElementString("Numero", oRps.Numero_Rps.ToString("000000000").ToString());
                    writer.WriteElementString("Serie", oRps.Serie);
                    // Tipo is always written as "1" here.
                    writer.WriteElementString("Tipo", "1");
                    writer.WriteEndElement();
                    // DataEmissao supplies both the issue date and, after this Rps closes, the
                    // Competencia element.
                    writer.WriteElementString("DataEmissao", oRps.DataEmissao.ToString("yyyy-MM-dd"));
                    writer.WriteElementString("Status", ((int)oRps.Status).ToString());
                    writer.WriteEndElement();
                    writer.WriteElementString("Competencia", oRps.DataEmissao.ToString("yyyy-MM-dd"));
                    writer.WriteStartElement("Servico");


                    // Every service adds its Valores group and the following service elements as
                    // siblings inside the one Servico element opened above, so several services
                    // repeat those elements in sequence.
                    foreach (clsServico oServico in oRps.Servico)
                    {
                        writer.WriteStartElement("Valores");
                        // Amounts use "f2" with the en-US formatter, so 10 becomes "10.00" and
                        // 3.456 rounds to "3.46".
                        writer.WriteElementString("ValorServicos", oServico.ValorServicos.ToString("f2", Formatador));
                        writer.WriteElementString("ValorDeducoes", oServico.ValorDeducoes.ToString("f2", Formatador));
                        writer.WriteElementString("ValorPis", oServico.ValorPis.ToString("f2", Formatador));
                        writer.WriteElementString("ValorCofins", oServico.ValorCofins.ToString("f2", Formatador));
                        writer.WriteElementString("ValorInss", oServico.ValorInss.ToString("f2", Formatador));
                        writer.WriteElementString("ValorIr", oServico.ValorIr.ToString("f2", Formatador));
                        writer.WriteElementString("ValorCsll", oServico.ValorCsll.ToString("f2", Formatador));
                        // OutrasRetencoes, ValTotTributos and both discounts are fixed literals,
                        // not taken from the service object.
                        writer.WriteElementString("OutrasRetencoes", "0");
                        writer.WriteElementString("ValTotTributos", "0");
                        writer.WriteElementString("ValorIss", oServico.ValorIss.ToString("f2", Formatador));
                        writer.WriteElementString("Aliquota", oServico.Aliquota.ToString("f2", Formatador));                        
                        writer.WriteElementString("DescontoIncondicionado", "0.00");
                        writer.WriteElementString("DescontoCondicionado", "0.00");
                        writer.WriteEndElement();

                        // IssRetido is "1" only for A_Receber; every other recolhimento type gives
                        // "2".
                        if (oServico.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                            writer.WriteElementString("IssRetido", "1");
                        else
                            writer.WriteElementString("IssRetido", "2");

                        // ResponsavelRetencao, and ExigibilidadeISS below, are fixed at "1" for
                        // every service.
                        writer.WriteElementString("ResponsavelRetencao", "1");
                        writer.WriteElementString("ItemListaServico", oServico.ItemListaServico);
                        writer.WriteElementString("CodigoCnae", oServico.CodigoCnae);
                        // The description goes through Remover_Caracter_Especial before it is
                        // written; the other text fields are written as given.
                        writer.WriteElementString("Discriminacao", oServico.Discriminacao.Remover_Caracter_Especial());
                        writer.WriteElementString("CodigoMunicipio", oServico.CodigoMunicipio);
                        writer.WriteElementString("ExigibilidadeISS", "1");
                        // MunicipioIncidencia repeats the service's CodigoMunicipio.
                        writer.WriteElementString("MunicipioIncidencia", oServico.CodigoMunicipio);
                        // cNBS comes from the RPS, not from the service, so the same code repeats
                        // after each service.
                        if (!String.IsNullOrEmpty(oRps.CodigoNBS))
                            writer.WriteElementString("cNBS", oRps.CodigoNBS);
                    }                    

                    // Closes Servico after all services have been written.
                    writer.WriteEndElement();

                    // Dados do Prestador
                    writer.WriteStartElement("Prestador");
                    writer.WriteStartElement("CpfCnpj");
                    writer.WriteElementString("Cnpj", oRps.Prestador.Cnpj);
                    writer.WriteEndElement();
                    // The provider for each RPS comes from oRps.Prestador, not from the lot's Cnpj
                    // and InscricaoMunicipal, so the two can differ.
                    writer.WriteElementString("InscricaoMunicipal", oRps.Prestador.InscricaoMunicipal.Pegar_Numeros().Preencher_Zeros(9));
                    
                    writer.WriteEndElement();

                    // The comparison is case-sensitive: only "EX" selects the foreign layout, and
                    // "ex" takes the domestic branch.
                    if (oRps.Tomador.Uf == "EX")
                    {

                        writer.WriteStartElement("TomadorServico");
                        writer.WriteElementString("NifTomador", oRps.Tomador.CpfCnpj);
                        writer.WriteElementString("RazaoSocial", oRps.Tomador.RazaoSocial);

                        writer.WriteStartElement("EnderecoExterior");
                        // An empty country, postal code or city is replaced by a fixed fallback
                        // ("NL", "00", "."), and Estado is always "SC".
                        writer.WriteElementString("CodigoPais", String.IsNullOrEmpty(oRps.Tomador.CodigoPaisISO) ? "NL" : oRps.Tomador.CodigoPaisISO);
                        writer.WriteElementString("CodigoPostal", String.IsNullOrEmpty(oRps.Tomador.Cep)  ? "00" : oRps.Tomador.Cep);
                        writer.WriteElementString("Cidade", String.IsNullOrEmpty(oRps.Tomador.CidadeExterior) ? "." : oRps.Tomador.CidadeExterior);
                        writer.WriteElementString("Estado", "SC");

                        // Joins street, number, district and complement with fixed separators;
                        // Trim removes only outer spaces, so if all parts are empty the result is
                        // ",  -  -".
                        String logradouro = oRps.Tomador.Endereco + ", " + oRps.Tomador.Numero + " - " + oRps.Tomador.Bairro + " - " + oRps.Tomador.Complemento;
                        writer.WriteElementString("Logradouro", logradouro.Trim());
                        // Numero, Complemento and Bairro are fixed values here; the taker's own
                        // number, district and complement go into Logradouro instead.
                        writer.WriteElementString("Numero", "01");
                        writer.WriteElementString("Complemento", ".");
                        writer.WriteElementString("Bairro", "CENTRO");
                        writer.WriteEndElement();

                        writer.WriteStartElement("Contato");
                        writer.WriteElementString("Telefone", oRps.Tomador.ContatoTelefone);
                        writer.WriteElementString("Email", oRps.Tomador.ContatoEmail);
                        writer.WriteEndElement();

                        writer.WriteEndElement();
                    }
                    else
                    {
                        // Dados do Tomador
                        writer.WriteStartElement("TomadorServico");
                        writer.WriteStartElement("IdentificacaoTomador");
                        writer.WriteStartElement("CpfCnpj");
                        // The element name depends on Documentos.Eh_CPF_Valido: any document that
                        // fails that check, whatever its form, is written as Cnpj.
                        writer.WriteElementString(Documentos.Eh_CPF_Valido(oRps.Tomador.CpfCnpj) ? "Cpf" : "Cnpj", oRps.Tomador.CpfCnpj);
                        writer.WriteEndElement();
                        writer.WriteEndElement();  // <IdentificacaoTomador>
                        writer.WriteElementString("RazaoSocial", oRps.Tomador.RazaoSocial);

                        writer.WriteStartElement("Endereco");
                        // Domestic address fields are written as given, and empty ones become
                        // empty elements.
                        writer.WriteElementString("Endereco", oRps.Tomador.Endereco);
                        writer.WriteElementString("Numero", oRps.Tomador.Numero);
                        writer.WriteElementString("Complemento", oRps.Tomador.Complemento);
                        writer.WriteElementString("Bairro", oRps.Tomador.Bairro);
                        writer.WriteElementString("CodigoMunicipio", oRps.Tomador.CodigoMunicipio);
                        writer.WriteElementString("Uf", oRps.Tomador.Uf);
                        writer.WriteElementString("Cep", oRps.Tomador.Cep);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Contato");
                        writer.WriteElementString("Telefone", oRps.Tomador.ContatoTelefone);
                        writer.WriteElementString("Email", oRps.Tomador.ContatoEmail);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }

                    // These enums are written as integers; IncentivoFiscal takes its value from
                    // IncentivadorCultural.
                    writer.WriteElementString("RegimeEspecialTributacao", ((int)oRps.RegimeEspecialTributacao).ToString());
                    writer.WriteElementString("OptanteSimplesNacional", ((int)oRps.OptanteSimplesNacional).ToString());
                    writer.WriteElementString("IncentivoFiscal", ((int)oRps.IncentivadorCultural).ToString());

                    writer.WriteElementString("InformacoesComplementares", oRps.InformacoesComplementares);

                    // The IBS/CBS group always writes both localidade fields, writes pRedutor only
                    // when it is greater than zero, then writes the rate block and the totals
                    // block.
                    writer.WriteStartElement("IBSCBS");
                    writer.WriteElementString("cLocalidadeIncid", oRps.IBSCBS.CLocalidadeIncid);
                    writer.WriteElementString("xLocalidadeIncid", oRps.IBSCBS.XLocalidadeIncid);
                    if (oRps.IBSCBS.PRedutor > 0)
                        writer.WriteElementString("pRedutor", oRps.IBSCBS.PRedutor.ToString("f2", Formatador));

                    // valores holds vBC followed by the uf, mun and fed rate groups, all formatted
                    // with "f2".
                    writer.WriteStartElement("valores");
                    writer.WriteElementString("vBC", oRps.IBSCBS.Valores.VBC.ToString("f2", Formatador));

                    writer.WriteStartElement("uf");
                    writer.WriteElementString("pIBSUF", oRps.IBSCBS.Valores.Uf.PIBSUF.ToString("f2", Formatador));
                    writer.WriteElementString("pAliqEfetUF", oRps.IBSCBS.Valores.Uf.PAliqEfetUF.ToString("f2", Formatador));
                    writer.WriteEndElement();

                    writer.WriteStartElement("mun");
                    writer.WriteElementString("pIBSMun", oRps.IBSCBS.Valores.Mun.PIBSMun.ToString("f2", Formatador));
                    writer.WriteElementString("pAliqEfetMun", oRps.IBSCBS.Valores.Mun.PAliqEfetMun.ToString("f2", Formatador));
                    writer.WriteEndElement();

                    writer.WriteStartElement("fed");
                    writer.WriteElementString("pCBS", oRps.IBSCBS.Valores.Fed.PCBS.ToString("f2", Formatador));
                    writer.WriteElementString("pAliqEfetCBS", oRps.IBSCBS.Valores.Fed.PAliqEfetCBS.ToString("f2", Formatador));
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    // totCIBS holds vTotNF, the gIBS group with its UF and municipal subtotals,
                    // and then gCBS.
                    writer.WriteStartElement("totCIBS");
                    writer.WriteElementString("vTotNF", oRps.IBSCBS.TotCIBS.VTotNF.ToString("f2", Formatador));

                    writer.WriteStartElement("gIBS");
                    writer.WriteElementString("vIBSTot", oRps.IBSCBS.TotCIBS.GIBS.VIBSTot.ToString("f2", Formatador));

                    writer.WriteStartElement("gIBSUFTot");
                    writer.WriteElementString("vIBSUF", oRps.IBSCBS.TotCIBS.GIBS.GIBSUFTot.VIBSUF.ToString("f2", Formatador));
                    writer.WriteEndElement();

                    writer.WriteStartElement("gIBSMunTot");
                    writer.WriteElementString("vIBSMun", oRps.IBSCBS.TotCIBS.GIBS.GIBSMunTot.VIBSMun.ToString("f2", Formatador));
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteStartElement("gCBS");
                    writer.WriteElementString("vCBS", oRps.IBSCBS.TotCIBS.GCBS.VCBS.ToString("f2", Formatador));
                    writer.WriteEndElement();

                    // These four calls close totCIBS, IBSCBS, InfDeclaracaoPrestacaoServico and
                    // the outer Rps, in that order, and must match the starts above.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();  // <ListaRps> 
                writer.WriteEndElement();  // <Lote> 
                writer.WriteEndElement();  // <EnviarLoteRpsEnvio>

                // Final do Arquivo
                writer.Flush();
                writer.Close();
            }


        }
        /// <summary>
        /// Lot-status request. It names the file after the CNPJ and the first RPS's Protocolo
        /// (prefix + CNPJ + "_" + protocol + "-ped-sitloterps.xml") and writes Prestador and
        /// Protocolo under a root in its own namespace.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {

            string Path = myPath +
                    String.Format("{0}{1}{2}{3}", myCnpj, "_", ListaRps[0].Protocolo.ToString(), "-ped-sitloterps.xml");

            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {

                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "ConsultarSituacaoLoteRpsEnvio",
                    "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");

                writer.WriteStartElement("Prestador");
                // The tipos prefix is declared on Prestador, so it is in scope only for the two
                // child elements written next.
                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                // With a null namespace, the writer resolves the tipos prefix from the declaration
                // in scope; the CNPJ and registration are written unformatted.
                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();

                // Protocolo has no prefix and takes the root's default namespace.
                writer.WriteElementString("Protocolo", ListaRps[0].Protocolo.ToString());

                writer.WriteEndElement();

                // Final do Arquivo
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
        /// <summary>
        /// Lot-query request. It reads only lot-level fields (Cnpj, InscricaoMunicipal, Protocolo,
        /// Numero_Rps), so it works with an empty ListaRps.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            string Path = myPath + 
                String.Format("{0}{1}{2}{3}", myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-loterps.xml");

            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {
                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "ConsultarLoteRpsEnvio",
                    "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", myCnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal.Pegar_Numeros().Preencher_Zeros(9));
                writer.WriteEndElement();
                writer.WriteElementString("Protocolo", myProtocolo.ToString());

                writer.WriteEndElement();

                // Final do Arquivo
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();

            }
        }
        /// <summary>
        /// Looks up an NFS-e by the RPS number, series and type of the first list entry; the number
        /// is padded to six digits in the file name but written unpadded in Numero.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            string Path =
                myPath + String.Format("{0}{1}{2}{3}", myCnpj, "_", ListaRps[0].Numero_Rps.ToString("000000"), "-ped-sitnfserps.xml");

            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {
                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "ConsultarNfseRpsEnvio",
                    "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");

                writer.WriteStartElement("IdentificacaoRps");
                writer.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
                // Serie must parse as an integer: "3" becomes "00003", while non-numeric text
                // throws FormatException after the file has already been created.
                writer.WriteElementString("Serie",
                                          Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
                writer.WriteElementString("Tipo", "1");
                writer.WriteEndElement();

                writer.WriteStartElement("Prestador");
                // Cnpj sits directly under Prestador here, without a CpfCnpj wrapper, and both
                // values are written unformatted.
                writer.WriteElementString("Cnpj", myCnpj);
                writer.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
                writer.WriteEndElement();

                // Final do Arquivo
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
        /// <summary>
        /// NFS-e query. It filters by the first entry's NFS-e number, the given date range and the
        /// taker's document; the file name uses that NFS-e number padded to six digits.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {


            string Path = myPath +
                          String.Format("{0}{1}{2}{3}", myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-sitnfse.xml");

            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {
                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "ConsultarNfseEnvio",
                    "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");

                // Here the tipos prefix is declared on the root, so the CpfCnpj element under
                // Tomador can use it.
                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                writer.WriteStartElement("Prestador");

                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();

                writer.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());


                writer.WriteStartElement("PeriodoEmissao");
                // Both dates are written as yyyy-MM-dd, with no check that DataInicial comes
                // before DataFinal.
                writer.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                writer.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                writer.WriteEndElement();

                writer.WriteStartElement("Tomador");

                writer.WriteStartElement("tipos", "CpfCnpj", null);

                // The CNPJ check runs first; a document that passes neither check leaves CpfCnpj
                // empty.
                if (ListaRps[0].Tomador.CpfCnpj.Eh_CNPJ_Valido())
                {
                    writer.WriteElementString("tipos", "Cnpj", null, ListaRps[0].Tomador.CpfCnpj);
                }
                else if (ListaRps[0].Tomador.CpfCnpj.Eh_CPF_Valido())
                {
                    writer.WriteElementString("tipos", "Cpf", null, ListaRps[0].Tomador.CpfCnpj);
                }
                else
                {
                    // Não é nem CPF e nem CNPJ
                }

                // Closes only CpfCnpj; WriteEndDocument then ends Tomador and the root, because it
                // closes every open element.
                writer.WriteEndElement();

                // Final do Arquivo
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
        /// <summary>
        /// Cancellation request for the first entry's NFS-e number, which is padded to six digits
        /// in the file name and written unpadded in NumeroNfse.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {

            string Path = myPath +
                          String.Format("{0}{1}{2}{3}", myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-cannfse.xml");

            using (XmlWriter writer = System.Xml.XmlWriter.Create(Path, oSettings))
            {
                // Início do Arquivo
                writer.WriteStartDocument();
                writer.WriteStartElement(
                    "CancelarNfseEnvio",
                    "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");

                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                writer.WriteStartElement("Prestador");

                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();
                writer.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());

                // Final do Arquivo
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
    }
}
