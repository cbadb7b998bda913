/*
 * Writes XML request files for an NFS-e service from the data held in this object, with one Gerar_
 * method per request: send an RPS batch, query batch status, query a batch, query an NFS-e by RPS,
 * query NFS-e by number and period, and cancel. The constructor fixes the output folder and the
 * XmlWriter settings that all methods share. Each method names a file from that folder, the CNPJ
 * and a number, creates it (replacing any file with that name) and writes one document. Callers
 * set Cnpj, InscricaoMunicipal and, for four of the methods, at least one ListaRps entry
 * beforehand; nothing is returned.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Campinas;

namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    public class clsLoteRps_V203
    {
        /// <summary>
        /// These settings are passed to every XmlWriter.Create call in this class, so a change here
        /// affects all six output files.
        /// </summary>
        private XmlWriterSettings oSettings;
        private UTF8Encoding c;

        /// <summary>
        /// Path is stored as given and later prefixed directly to file names, so it needs its own
        /// trailing separator. Indent set to true with empty IndentChars puts each element on its
        /// own line with no leading spaces, and the XML declaration is kept.
        /// </summary>
        public clsLoteRps_V203(string Path)
        {
            myPath = Path;
            this.oSettings = new XmlWriterSettings();
            this.c = new UTF8Encoding(false);
            this.oSettings.Encoding = c;
            this.oSettings.Indent = true;
            this.oSettings.IndentChars = "";
            this.oSettings.NewLineOnAttributes = false;
            this.oSettings.OmitXmlDeclaration = false;
            // This second Encoding assignment replaces the UTF8Encoding(false) set above, so the
            // writer uses Encoding.UTF8. That instance carries a byte-order-mark preamble, so the
            // files start with one.
            this.oSettings.Encoding = System.Text.Encoding.UTF8;
        }

        public int NumeroLote { get => myNumeroLote; set => myNumeroLote = value; }
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
        public int QuantidadeRps { get => myQuantidadeRps; set => myQuantidadeRps = value; }
        public List<clsListaRps_V203> ListaRps { get => myListaRps; set => myListaRps = value; }

        /// <summary>
        /// Only Gerar_Xml_ConsultarLoteRpsEnvio reads Protocolo and Numero_Rps. The other query
        /// methods take their protocol and numbers from ListaRps[0] instead.
        /// </summary>
        public string Protocolo { get => myProtocolo; set => myProtocolo = value; }
        public int Numero_Rps { get => myNumero_Rps; set => myNumero_Rps = value; }

        private string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        private int myQuantidadeRps = 0;
        private List<clsListaRps_V203> myListaRps = new List<clsListaRps_V203>();
        private string myProtocolo = string.Empty;
        private int myNumero_Rps = 0;
        /// <summary>
        /// Builds the batch-send document: root EnviarLoteRpsEnvio, then a LoteRps with fixed Id
        /// "Lote" and versao "2.03", the batch header, and one Rps/InfDeclaracaoPrestacaoServico
        /// block per ListaRps item in list order. QuantidadeRps is written as set, not counted from
        /// the list. An empty ListaRps still produces a file, with an empty ListaRps element.
        /// Element order follows the write calls exactly, so reordering lines changes the document.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // The en-US culture makes the "f2" formatting below use a dot and two decimals
            // whatever the machine's culture, so 1234.567m becomes "1234.57".
            CultureInfo Cultura = new CultureInfo("en-US");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = false;
            // Path, CNPJ and the batch number padded to six digits are joined with no separator.
            // NumeroLote 42 gives "000042", so Path "out/" and Cnpj "X" yield
            // out/X000042-env-loterps.xml. Numbers above 999999 print all their digits.
            var xmlFile = myPath + Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("EnviarLoteRpsEnvio");

                writer.WriteStartElement("LoteRps");
                writer.WriteAttributeString("Id", "Lote");
                writer.WriteAttributeString("versao", "2.03");
                writer.WriteElementString("NumeroLote", myNumeroLote.ToString());
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                // The registration passes through Texto.Pegar_Numeros and then
                // Texto.Preencher_Zeros with 9 before it is written. The prestador block below
                // uses the same pair. The query methods other than Gerar_Xml_ConsultarLoteRpsEnvio
                // write InscricaoMunicipal unchanged.
                writer.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(InscricaoMunicipal),9));
                writer.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());
                writer.WriteStartElement("ListaRps");
                foreach (clsListaRps_V203 item in myListaRps)
                {
                    writer.WriteStartElement("Rps");
                    writer.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    // Id values in the file are unique only if the item IDs are.
                    writer.WriteAttributeString("Id", "RPS_" + item.ID);
                    writer.WriteStartElement("Rps");
                    writer.WriteStartElement("IdentificacaoRps");
                    writer.WriteElementString("Numero", item.Numero_Rps.ToString());
                    writer.WriteElementString("Serie", item.Serie);
                    // Tipo is written as "1" for every item. Status is written as the enum's
                    // integer value.
                    writer.WriteElementString("Tipo", "1");
                    writer.WriteEndElement();
                    writer.WriteElementString("DataEmissao", (item.DataEmissao.ToString("yyyy-MM-dd")));
                    writer.WriteElementString("Status", ((int)item.Status).ToString());
                    //2021-01-01 YYYY-MM-DD
                    writer.WriteEndElement();
                    // Competencia reuses the emission date in the same year-month-day format. It
                    // comes after the inner Rps is closed, so it is a direct child of
                    // InfDeclaracaoPrestacaoServico.
                    writer.WriteElementString("Competencia", (item.DataEmissao.ToString("yyyy-MM-dd")));

                    //Serviço
                    writer.WriteStartElement("Servico");
                    // All of an item's services go inside the single Servico element opened above,
                    // each as its own run of Valores and the fields after it. With an empty
                    // Servico list, the element is written empty.
                    foreach (clsServico_V203 sev in item.Servico)
                    {
                        writer.WriteStartElement("Valores");
                        writer.WriteElementString("ValorServicos", sev.ValorServicos.ToString("f2", Cultura));
                        writer.WriteElementString("ValorDeducoes", "0.00"); // Fixo pois não é utilizada nenhuma dedução
                        writer.WriteElementString("ValorPis", sev.Valor_PIS.ToString("f2", Cultura));
                        writer.WriteElementString("ValorCofins", sev.Valor_COFINS.ToString("f2", Cultura));
                        writer.WriteElementString("ValorInss", sev.Valor_INSS.ToString("f2", Cultura));
                        writer.WriteElementString("ValorIr", sev.Valor_IR.ToString("f2", Cultura));
                        writer.WriteElementString("ValorCsll", sev.Valor_CSLL.ToString("f2", Cultura));
                        writer.WriteElementString("ValorIss", sev.ValorIss.ToString("f2", Cultura));
                        writer.WriteElementString("Aliquota", sev.Aliquota.ToString("f2", Cultura));
                        writer.WriteEndElement();
                        // Only eSimNao.Sim maps to "1"; every other value writes "2".
                        if (sev.ISS_Retido == LoteRps_V203_Enum.eSimNao.Sim)
                        {
                            writer.WriteElementString("IssRetido", "1");
                        }
                        else
                        {
                            writer.WriteElementString("IssRetido", "2");
                        }
                        writer.WriteElementString("ResponsavelRetencao", ((int)sev.ResponsavelRetencao).ToString());
                        writer.WriteElementString("ItemListaServico", sev.ItemListaServico);
                        writer.WriteElementString("CodigoCnae", sev.CodigoCnae);
                        // CodigoTributacaoMunicipio and, further down, Tomador.Complemento are the
                        // only optional elements in the service and address blocks. Null, empty or
                        // whitespace-only values leave the element out instead of writing it
                        // empty.
                        if (!string.IsNullOrWhiteSpace(sev.CodigoTributacaoMunicipio))
                        {
                            writer.WriteElementString("CodigoTributacaoMunicipio", sev.CodigoTributacaoMunicipio);
                        }
                        // Discriminacao is the only text passed through
                        // Texto.Remover_Caracter_Especial. RazaoSocial, the address fields and the
                        // contacts are written as held.
                        writer.WriteElementString("Discriminacao", Texto.Remover_Caracter_Especial(sev.Discriminacao));
                        writer.WriteElementString("CodigoMunicipio", sev.CodigoMunicipioServicoPrestado);
                        writer.WriteElementString("ExigibilidadeISS", "1");
                        writer.WriteElementString("MunicipioIncidencia", sev.CodigoMunicipioIncidencia);
                    }
                    writer.WriteEndElement();

                    //Prestador
                    writer.WriteStartElement("Prestador");
                    writer.WriteStartElement("CpfCnpj");
                    writer.WriteElementString("Cnpj", item.Prestador.Cnpj);
                    writer.WriteEndElement();
                    writer.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(item.Prestador.InscricaoMunicipal), 9));
                    writer.WriteEndElement();
                    //Tomador
                    writer.WriteStartElement("Tomador");
                    writer.WriteStartElement("IdentificacaoTomador");
                    writer.WriteStartElement("CpfCnpj");

                    // Any value that Documentos.Eh_CNPJ_Valido rejects is written as Cpf without a
                    // CPF check. Gerar_Xml_ConsultarNfseEnvio instead checks both and writes
                    // neither when both checks fail.
                    if (Documentos.Eh_CNPJ_Valido(item.Tomador.CpfCnpj))
                    {
                        writer.WriteElementString("Cnpj", item.Tomador.CpfCnpj);
                    }
                    else
                    {
                        writer.WriteElementString("Cpf", item.Tomador.CpfCnpj);
                    };

                    writer.WriteEndElement();

                    // The recipient's InscricaoMunicipal is written only when its trimmed text is
                    // non-empty, and unlike the prestador's it is not zero-padded.
                    if (item.Tomador.InscricaoMunicipal.ToString().Trim() != string.Empty)
                    {
                        writer.WriteElementString("InscricaoMunicipal", item.Tomador.InscricaoMunicipal);
                    }
                    writer.WriteEndElement();
                    writer.WriteElementString("RazaoSocial", item.Tomador.RazaoSocial);
                    writer.WriteStartElement("Endereco");
                    writer.WriteElementString("Endereco", item.Tomador.Endereco);
                    writer.WriteElementString("Numero", item.Tomador.Numero);
                    if (!string.IsNullOrWhiteSpace(item.Tomador.Complemento))
                    {
                        writer.WriteElementString("Complemento", item.Tomador.Complemento);
                    }
                    writer.WriteElementString("Bairro", item.Tomador.Bairro);
                    writer.WriteElementString("CodigoMunicipio", item.Tomador.CodigoMunicipio);
                    writer.WriteElementString("Uf", item.Tomador.Uf);
                    writer.WriteElementString("Cep", item.Tomador.Cep);
                    writer.WriteEndElement();
                    writer.WriteStartElement("Contato");
                    writer.WriteElementString("Telefone", item.Tomador.ContatoTelefone);
                    writer.WriteElementString("Email", item.Tomador.ContatoEmail);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // RegimeEspecialTributacao is left out when it is Nenhum.
                    // OptanteSimplesNacional and IncentivoFiscal are always written as enum
                    // integers, the latter taken from IncentivadorCultural.
                    if (item.RegimeEspecialTributacao != LoteRps_V203_Enum.eRegimeEspecialTributacao.Nenhum)
                    {
                        writer.WriteElementString("RegimeEspecialTributacao", ((int)item.RegimeEspecialTributacao).ToString());
                    }

                    writer.WriteElementString("OptanteSimplesNacional", ((int)item.OptanteSimplesNacional).ToString());
                    writer.WriteElementString("IncentivoFiscal", ((int)item.IncentivadorCultural).ToString());
                    // These two calls close InfDeclaracaoPrestacaoServico and the outer Rps for
                    // this item. The three calls after the loop close ListaRps, LoteRps and the
                    // root.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Needs at least one ListaRps entry, because both the file name and the Protocolo element
        /// come from ListaRps[0]. An empty list throws ArgumentOutOfRangeException before any file
        /// is created.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            var xmlFile = String.Format("{0}{1}{2}{3}{4}", myPath, myCnpj,"_", ListaRps[0].Protocolo.ToString(), "-ped-sitloterps.xml");
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");

                writer.WriteStartElement("Prestador");
                // The tipos prefix is declared on Prestador here, so Cnpj and InscricaoMunicipal
                // are in that namespace. Prestador and Protocolo stay in the root's default
                // namespace.
                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();

                writer.WriteElementString("Protocolo", ListaRps[0].Protocolo.ToString());

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Unlike the other queries, this one does not touch ListaRps. The file is named from the
        /// class-level Numero_Rps and the Protocolo element comes from the class-level Protocolo,
        /// so both must be set first. No namespace is declared.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            var xmlFile = String.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-loterps.xml");
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("ConsultarLoteRpsEnvio");

                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", myCnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(myInscricaoMunicipal), 9));
                writer.WriteEndElement();

                writer.WriteElementString("Protocolo", myProtocolo.ToString());

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Reads the RPS number and series from ListaRps[0], so an empty list throws before the
        /// file is created. The root is never closed explicitly; WriteEndDocument closes every
        /// element still open.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            var xmlFile = String.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_Rps.ToString("000000"), "-ped-sitnfserps.xml");
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");

                writer.WriteStartElement("IdentificacaoRps");
                writer.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
                // Serie is converted to an integer and padded to five digits, so "1" becomes
                // "00001". A non-numeric Serie makes Convert.ToInt32 throw FormatException after
                // the file has already been created.
                writer.WriteElementString("Serie", Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
                writer.WriteElementString("Tipo", "1");
                writer.WriteEndElement();

                writer.WriteStartElement("Prestador");
                writer.WriteElementString("Cnpj", myCnpj);
                writer.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// The file name and NumeroNfse come from ListaRps[0], and the period comes from the two
        /// parameters in year-month-day form. The tipos prefix is declared on the root here, so it
        /// is in scope for every tipos element in the document.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            var xmlFile = String.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-sitnfse.xml");
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                writer.WriteStartElement("Prestador");
                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();

                writer.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());

                writer.WriteStartElement("PeriodoEmissao");
                writer.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                writer.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                writer.WriteEndElement();
                writer.WriteStartElement("Tomador");
                writer.WriteStartElement("tipos", "CpfCnpj", null);
                // Writes Cnpj when Eh_CNPJ_Valido accepts the value, otherwise Cpf when
                // Eh_CPF_Valido does. If both reject it, CpfCnpj is written with no child, and
                // WriteEndDocument then closes Tomador and the root.
                if (Documentos.Eh_CNPJ_Valido(ListaRps[0].Tomador.CpfCnpj))
                {
                    writer.WriteElementString("tipos", "Cnpj", null, ListaRps[0].Tomador.CpfCnpj);
                }
                else
                {
                    if (Documentos.Eh_CPF_Valido(ListaRps[0].Tomador.CpfCnpj))
                    {
                        writer.WriteElementString("tipos", "Cpf", null, ListaRps[0].Tomador.CpfCnpj);
                    }
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Cancel request for the NFS-e numbered in ListaRps[0].Numero_NFSe, which gives both the
        /// file name and the NumeroNfse element. WriteEndDocument closes the root.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            var xmlFile = String.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-cannfse.xml");
            using (var writer = XmlWriter.Create(xmlFile, this.oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");

                writer.WriteStartElement("Prestador");
                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();

                writer.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
    }
}
