/*
 * Writes the XML request files for a Chapeco NFS-e batch: the batch submission, a batch status
 * query, a batch query, an NFS-e query by RPS, an NFS-e query by period and an NFS-e cancellation.
 * One object holds the output folder, provider identity, batch number, protocol and the RPS
 * entries. Every generator writes a new file through the writer settings built once in the
 * constructor. The submission and the batch query work from the object's own fields and a loop.
 * The other four read the first list entry and throw ArgumentOutOfRangeException when the list is
 * empty.
 */
using EVRANO.Funcoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace EVRANO.NFSe.Schemas.Chapeco
{

    public class clsLoteRps
    {
        /// <summary>
        /// Every file name starts with this text joined by plain concatenation, so it needs a
        /// trailing directory separator: with "C:\nfse", CNPJ "123" and batch 7, the submission
        /// lands beside the folder as "C:\nfse123000007-env-loterps.xml".
        /// </summary>
        private string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Written out as set; it is not derived from the number of entries in ListaRps.
        /// </summary>
        private int myQuantidadeRps = 0;
        private List<clsListaRps> myListaRps = new List<clsListaRps>();
        private string myProtocolo = string.Empty;


        /// <summary>
        /// Used only to name the batch query file, padded to six digits.
        /// </summary>
        private int myNumero_Rps = 0;
        /// <summary>
        /// Built once in the constructor and shared by every generator, so a change here affects
        /// all six files.
        /// </summary>
        private XmlWriterSettings oSettings;
        private Encoding c;
        public int NumeroLote { get => myNumeroLote; set => myNumeroLote = value; }
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
        public int QuantidadeRps { get => myQuantidadeRps; set => myQuantidadeRps = value; }
        public int Numero_Rps { get => myNumero_Rps; set => myNumero_Rps = value; }
        public List<clsListaRps> ListaRps { get => myListaRps; set => myListaRps = value; }
        public string Protocolo { get => myProtocolo; set => myProtocolo = value; }

        public clsLoteRps(string Path)
        {
            myPath = Path;
            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            // define quebra de linhas e espaços pra leitura humana
            oSettings.Indent = true;
            // With Indent on and an empty indent string, each element starts on its own line with
            // no leading spaces.
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            // cria declaração no XML
            oSettings.OmitXmlDeclaration = false;
            // Replaces the UTF8Encoding assigned above, so the files are written with
            // Encoding.UTF8.
            oSettings.Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// The file name is the folder, the CNPJ and the six-digit batch number with no separator:
        /// folder "out\", CNPJ "123" and batch 7 give "out\123000007-env-loterps.xml". An existing
        /// file of that name is overwritten.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // The fixed en-US culture makes every f2 amount use a period as the decimal mark
            // whatever the machine culture: 1234.5 becomes 1234.50, not 1234,50 as a pt-BR setting
            // would give.
            CultureInfo CI = new CultureInfo("en-US");
            using (XmlWriter oWriter = XmlWriter.Create(myPath + Cnpj + myNumeroLote.ToString("000000") + "-env-loterps.xml", oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("EnviarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
                oWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                oWriter.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
                oWriter.WriteStartElement("LoteRps");
                oWriter.WriteAttributeString("Id", "Lote");
                oWriter.WriteAttributeString("versao", "2.04");
                oWriter.WriteElementString("NumeroLote", myNumeroLote.ToString());
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteStartElement("CpfCnpj");
                oWriter.WriteElementString("Cnpj", Cnpj);
                oWriter.WriteEndElement();
                // The registration is passed through Pegar_Numeros and then Preencher_Zeros with
                // width 9; the per-RPS Prestador and the batch query apply the same treatment.
                oWriter.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                oWriter.WriteEndElement();
                oWriter.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());

                oWriter.WriteStartElement("ListaRps");
                // Entries are written in list order; an empty list yields an empty ListaRps
                // element.
                foreach (clsListaRps oListaRps in myListaRps)
                {
                    oWriter.WriteStartElement("Rps");
                    oWriter.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    oWriter.WriteAttributeString("Id", "1");
                    // Repeats the root's default namespace on this element, so each declaration
                    // block carries its own xmlns.
                    oWriter.WriteAttributeString("xmlns", null, null, "http://www.abrasf.org.br/nfse.xsd");

                    oWriter.WriteStartElement("Rps");
                    oWriter.WriteStartElement("IdentificacaoRps");
                    // Only zero is adjusted, and the change stays on the caller's entry; negative
                    // numbers pass through, so -5 formats as -000000005.
                    if (oListaRps.Numero_Rps == 0)
                        oListaRps.Numero_Rps++;

                    string Numero_Rps = oListaRps.Numero_Rps.ToString("000000000");
                    oWriter.WriteElementString("Numero", Numero_Rps.ToString());
                    oWriter.WriteElementString("Serie", oListaRps.Serie);
                    // Tipo is the constant 1 here; the entry's Tipo property is not read.
                    oWriter.WriteElementString("Tipo", "1");
                    oWriter.WriteEndElement();
                    // Only the date part is kept, and the same value is written again as
                    // Competencia.
                    oWriter.WriteElementString("DataEmissao", oListaRps.DataEmissao.ToString("yyyy-MM-dd"));
                    // Writes the enum's numeric value, so renumbering eStatusRps changes what is
                    // sent.
                    oWriter.WriteElementString("Status", ((int)oListaRps.Status).ToString());
                    oWriter.WriteEndElement();

                    oWriter.WriteElementString("Competencia", oListaRps.DataEmissao.ToString("yyyy-MM-dd"));
                    // Serviço
                    oWriter.WriteStartElement("Servico");
                    // The Servico element opened above is closed once, after this loop, whatever
                    // the number of services in the list.
                    foreach (clsServico oServico in oListaRps.Servico)
                    {
                        //Itens Serviço
                        oWriter.WriteStartElement("Valores");
                        // Inside this loop each service writes its own Valores block, retention
                        // codes and description, all as siblings in the one Servico element, so
                        // two services give two Valores blocks. Amounts use f2 and are rounded to
                        // two places.
                        oWriter.WriteElementString("ValorServicos", oServico.ValorServicos.ToString("f2", CI));
                        oWriter.WriteElementString("ValorDeducoes", oServico.ValorDeducoes.ToString("f2", CI)); //*Может быть 0.00 //Errp 488
                        oWriter.WriteElementString("ValorPis", oServico.ValorPis.ToString("f2", CI));
                        oWriter.WriteElementString("ValorCofins", oServico.ValorCofins.ToString("f2", CI));
                        oWriter.WriteElementString("ValorInss", oServico.ValorInss.ToString("f2", CI));
                        oWriter.WriteElementString("ValorIr", oServico.ValorIr.ToString("f2", CI));
                        oWriter.WriteElementString("ValorCsll", oServico.ValorCsll.ToString("f2", CI));
                        // These two are written as a bare 0, while the discounts below are written
                        // as 0.00.
                        oWriter.WriteElementString("OutrasRetencoes", "0");
                        oWriter.WriteElementString("ValTotTributos", "0");
                        oWriter.WriteElementString("ValorIss", oServico.ValorIss.ToString("f2", CI));
                        // The rate is written as held, with two decimals: 2.5 becomes 2.50 and
                        // nothing is divided by 100.
                        oWriter.WriteElementString("Aliquota", oServico.Aliquota.ToString("f2", CI));
                        oWriter.WriteElementString("DescontoIncondicionado", "0.00");
                        oWriter.WriteElementString("DescontoCondicionado", "0.00");
                        oWriter.WriteEndElement();

                        //* 1 = a receber, 2= Retido
                        if (oServico.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                        {
                            oWriter.WriteElementString("IssRetido", "1");
                        }
                        else
                        {
                            // Every value other than A_Receber lands here and writes 2.
                            oWriter.WriteElementString("IssRetido", "2");
                        }

                        //Fixo Prestador 1 = Tomador
                        oWriter.WriteElementString("ResponsavelRetencao", "1");

                        oWriter.WriteElementString("ItemListaServico", oServico.ItemListaServico);
                        oWriter.WriteElementString("CodigoCnae", oServico.CodigoCnae);
                        // Only the description goes through Remover_Caracter_Especial; the other
                        // text fields are written as given, with XmlWriter escaping markup
                        // characters.
                        oWriter.WriteElementString("Discriminacao", Funcoes.Texto.Remover_Caracter_Especial(oServico.Discriminacao));
                        oWriter.WriteElementString("CodigoMunicipio", oServico.CodigoMunicipio);
                        oWriter.WriteElementString("ExigibilidadeISS", "1");
                        // The service's municipality code is written twice, as CodigoMunicipio and
                        // as MunicipioIncidencia.
                        oWriter.WriteElementString("MunicipioIncidencia", oServico.CodigoMunicipio);
                    }
                    oWriter.WriteEndElement();

                    // Prestador
                    oWriter.WriteStartElement("Prestador");
                    oWriter.WriteStartElement("CpfCnpj");
                    // Comes from the entry's own Prestador, not from the batch-level Cnpj written
                    // in the LoteRps header, so the two can differ.
                    oWriter.WriteElementString("Cnpj", oListaRps.Prestador.Cnpj);
                    oWriter.WriteEndElement();
                    oWriter.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(oListaRps.Prestador.InscricaoMunicipal), 9));
                    oWriter.WriteEndElement();

                    //  Tomador

                    if (oListaRps.Tomador.Uf == "EX")
                    {
                        // Only the exact string "EX" selects the foreign layout; the comparison is
                        // ordinal and case-sensitive, so "ex" or " EX" takes the domestic branch.
                        oWriter.WriteStartElement("TomadorServico");
                        // The foreign client's identifier is CpfCnpj after Pegar_Numeros, with no
                        // CPF or CNPJ test.
                        oWriter.WriteElementString("NifTomador", Funcoes.Texto.Pegar_Numeros(oListaRps.Tomador.CpfCnpj));

                        oWriter.WriteElementString("RazaoSocial", oListaRps.Tomador.RazaoSocial);

                        oWriter.WriteStartElement("EnderecoExterior");
                        // A fixed code; nothing on the client is read for the country.
                        oWriter.WriteElementString("CodigoPais", "1058");
                        // The parts are joined with fixed separators even when empty: Endereco
                        // "Rua A", Numero "10", Bairro "Centro" and no complement give "Rua A, 10
                        // - Centro - ".
                        oWriter.WriteElementString("EnderecoCompletoExterior", oListaRps.Tomador.Endereco + ", " + oListaRps.Tomador.Numero + " - " + oListaRps.Tomador.Bairro + " - " + oListaRps.Tomador.Complemento);
                        oWriter.WriteEndElement();

                        oWriter.WriteStartElement("Contato");
                        oWriter.WriteElementString("Telefone", oListaRps.Tomador.ContatoTelefone);
                        oWriter.WriteElementString("Email", oListaRps.Tomador.Numero);
                        oWriter.WriteEndElement();
                        oWriter.WriteEndElement();
                    }

                    else
                    {
                        oWriter.WriteStartElement("TomadorServico");
                        oWriter.WriteStartElement("IdentificacaoTomador");
                        oWriter.WriteStartElement("CpfCnpj");
                        // A valid CPF goes in a Cpf element, any other document in a Cnpj element.
                        oWriter.WriteElementString(Funcoes.Documentos.Eh_CPF_Valido(oListaRps.Tomador.CpfCnpj) ? "Cpf" : "Cnpj", oListaRps.Tomador.CpfCnpj);
                        oWriter.WriteEndElement();
                        oWriter.WriteEndElement();
                        oWriter.WriteElementString("RazaoSocial", oListaRps.Tomador.RazaoSocial);

                        // Domestic addresses go out field by field in this fixed order, each
                        // element written even when its value is empty.
                        oWriter.WriteStartElement("Endereco");
                        oWriter.WriteElementString("Endereco", oListaRps.Tomador.Endereco);
                        oWriter.WriteElementString("Numero", oListaRps.Tomador.Numero);
                        oWriter.WriteElementString("Complemento", oListaRps.Tomador.Complemento);
                        oWriter.WriteElementString("Bairro", oListaRps.Tomador.Bairro);
                        oWriter.WriteElementString("CodigoMunicipio", oListaRps.Tomador.CodigoMunicipio);
                        oWriter.WriteElementString("Uf", oListaRps.Tomador.Uf);
                        oWriter.WriteElementString("Cep", oListaRps.Tomador.Cep);
                        oWriter.WriteEndElement();
                        oWriter.WriteStartElement("Contato");
                        oWriter.WriteElementString("Telefone", oListaRps.Tomador.ContatoTelefone);
                        oWriter.WriteElementString("Email", oListaRps.Tomador.Numero);
                        oWriter.WriteEndElement();
                        oWriter.WriteEndElement();
                    }

                    oWriter.WriteElementString("RegimeEspecialTributacao", ((int)oListaRps.OptanteSimplesNacional).ToString());
                    oWriter.WriteElementString("OptanteSimplesNacional", ((int)oListaRps.OptanteSimplesNacional).ToString());

                    //zero não incentivo fiscal 1 incentivo fiscal
                    oWriter.WriteElementString("IncentivoFiscal", "1");

                    // Written even when empty, producing an empty element.
                    oWriter.WriteElementString("InformacoesComplementares", oListaRps.InformacoesComplementares);
                    // Closes InfDeclaracaoPrestacaoServico and then the outer Rps wrapper.
                    oWriter.WriteEndElement();
                    oWriter.WriteEndElement();
                }
                // Closes ListaRps, LoteRps and the EnviarLoteRpsEnvio root in that order.
                oWriter.WriteEndElement();
                oWriter.WriteEndElement();
                oWriter.WriteEndElement();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        /// <summary>
        /// Status query for a batch protocol that comes from the first list entry, not from the
        /// Protocolo property. The file is named folder + CNPJ + "_" + protocol +
        /// "-ped-sitloterps.xml".
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            string strNome = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Protocolo.ToString(), "-ped-sitloterps.xml");
            using (XmlWriter oWriter = XmlWriter.Create(strNome, oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", System.Convert.ToString("http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd"));
                // ' Prestador
                oWriter.WriteStartElement("Prestador");
                // Declares the tipos prefix on Prestador, so Cnpj and InscricaoMunicipal below are
                // in that namespace while Protocolo after it stays in the root namespace. The
                // registration is written raw, without the padding the batch submission applies.
                oWriter.WriteAttributeString("xmlns", "tipos", null, System.Convert.ToString("http://www.Jundiai.com.br/tipos_v03.xsd"));
                oWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("Protocolo", ListaRps[0].Protocolo.ToString());
                oWriter.WriteEndElement();

                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        /// <summary>
        /// Batch query that reads nothing from ListaRps, so it works with an empty list. The file
        /// name uses the Numero_Rps property padded to six digits, so 12 gives
        /// "_000012-ped-loterps.xml", and the protocol comes from the Protocolo property.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            string strNome = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_",  myNumero_Rps.ToString("000000") ,"-ped-loterps.xml");
            using (XmlWriter oWriter = XmlWriter.Create(strNome, oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
                oWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                oWriter.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
                // ' Prestador
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteStartElement("CpfCnpj");
                oWriter.WriteElementString("Cnpj", myCnpj);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(myInscricaoMunicipal), 9));
                oWriter.WriteEndElement();
                oWriter.WriteElementString("Protocolo", myProtocolo.ToString());
                oWriter.WriteEndElement();

                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        /// <summary>
        /// Query by RPS number built from the first entry. Numero is written unpadded though the
        /// file name pads it to six digits, so 42 gives "42" in the XML and "_000042" in the name.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            string strNome = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_Rps.ToString("000000"), "-ped-sitnfserps.xml");
            using (XmlWriter oWriter = XmlWriter.Create(strNome, oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");

                oWriter.WriteStartElement("IdentificacaoRps");
                oWriter.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
                // The series must parse as an integer: "7" becomes 00007, while an empty or
                // non-numeric series such as "A1" throws FormatException before the rest of the
                // request is written.
                oWriter.WriteElementString("Serie", System.Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
                oWriter.WriteElementString("Tipo", "1");
                oWriter.WriteEndElement();

                // Unlike the batch requests, Cnpj sits directly under Prestador without a CpfCnpj
                // wrapper, and the registration is not padded.
                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("Cnpj", myCnpj);
                oWriter.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
                oWriter.WriteEndElement();

                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }



        /// <summary>
        /// NFS-e query for one number within a date range, using the first entry's NFS-e number and
        /// client. Both dates keep only yyyy-MM-dd, so times of day are dropped.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            string strNome = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-sitnfse.xml");
            using (XmlWriter oWriter = XmlWriter.Create(strNome, oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("ConsultarNfseEnvio", System.Convert.ToString("http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd"));
                oWriter.WriteAttributeString("xmlns", "tipos", null, System.Convert.ToString("http://www.Jundiai.com.br/tipos_v03.xsd"));

                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());


                oWriter.WriteStartElement("PeriodoEmissao");
                oWriter.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                oWriter.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                oWriter.WriteEndElement();

                oWriter.WriteStartElement("Tomador");
                oWriter.WriteStartElement("tipos", "CpfCnpj", null);
                // CNPJ is tested first, then CPF; a document that passes neither leaves the
                // CpfCnpj element empty.
                if (Funcoes.Documentos.Eh_CNPJ_Valido(ListaRps[0].Tomador.CpfCnpj))
                {
                    oWriter.WriteElementString("tipos", "Cnpj", null, ListaRps[0].Tomador.CpfCnpj);
                }

                else if (Funcoes.Documentos.Eh_CPF_Valido(ListaRps[0].Tomador.CpfCnpj))
                {
                    oWriter.WriteElementString("tipos", "Cpf", null, ListaRps[0].Tomador.CpfCnpj);
                }
                // Closes only CpfCnpj; Tomador and the root are still open and are closed by
                // WriteEndDocument.
                oWriter.WriteEndElement();

                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        /// <summary>
        /// Cancellation request for the first entry's NFS-e number, padded to six digits in the
        /// file name but written unpadded in NumeroNfse: 315 gives "_000315-ped-cannfse.xml" and
        /// 315.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            string strNome = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-cannfse.xml");
            using (XmlWriter oWriter = XmlWriter.Create(strNome, oSettings))
            {
                oWriter.WriteStartDocument();
                oWriter.WriteStartElement("CancelarNfseEnvio", System.Convert.ToString("http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd"));
                oWriter.WriteAttributeString("xmlns", "tipos", null, System.Convert.ToString("http://www.Jundiai.com.br/tipos_v03.xsd"));


                oWriter.WriteStartElement("Prestador");
                oWriter.WriteElementString("tipos", "Cnpj", null, myCnpj);
                oWriter.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                oWriter.WriteEndElement();
                oWriter.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());

                oWriter.WriteEndDocument();
                oWriter.Flush();
                oWriter.Close();
            }
        }
    }
}
