/*
 * Writes the XML request files for an NFS-e web service: a batch submission, lookups by batch, RPS
 * or NFS-e number, and a cancellation, each saved to its own file under the constructor's path.
 * The caller fills the batch properties and ListaRps, whose entries carry service items, Tomador
 * and Prestador, and then calls one Gerar_Xml method. Each method opens a writer with the shared
 * settings from the constructor, writes synchronously, closes the file and returns nothing. Every
 * generator except Gerar_Xml_Envio_Lote and Gerar_Xml_ConsultarLoteRpsEnvio reads ListaRps[0], so
 * the list must hold at least one entry or ArgumentOutOfRangeException is thrown.
 */
using System;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using EVRANO.Funcoes;
using System.IO;
using EVRANO;
using CALTARIX.NFSe.Schemas.Campinas;

namespace EVRANO.NFSe.Schemas.Campinas
{
    public class clsLoteRps_V203
    {
        /// <summary>
        /// Prefix joined directly to the CNPJ in every file name, so it must end with a directory
        /// separator; none is added.
        /// </summary>
        private string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Written as given; nothing checks it against ListaRps.Count.
        /// </summary>
        private int myQuantidadeRps = 0;
        private List<clsListaRps_V203> myListaRps = new List<clsListaRps_V203>();
        /// <summary>
        /// Sent only by Gerar_Xml_ConsultarLoteRpsEnvio; the situation query reads the first RPS's
        /// Protocolo instead.
        /// </summary>
        private string myProtocolo = string.Empty;
        /// <summary>
        /// Used only to build the Gerar_Xml_ConsultarLoteRpsEnvio file name.
        /// </summary>
        private int myNumero_Rps = 0;

        /// <summary>
        /// Settings shared by every generator, built once in the constructor.
        /// </summary>
        System.Xml.XmlWriterSettings oSettings;
        UTF8Encoding c;

        public clsLoteRps_V203(string Path)
        {
            myPath = Path;
            oSettings = new System.Xml.XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            // Indent with empty IndentChars puts each element on its own line without leading
            // spaces.
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            // This assignment replaces the BOM-less UTF8Encoding set above, so the encoding in
            // effect is Encoding.UTF8, whose preamble is a byte-order mark.
            oSettings.Encoding = System.Text.Encoding.UTF8;
        }

        public int NumeroLote
        {
            get { return myNumeroLote; }
            set { myNumeroLote = value; }
        }

        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        public int QuantidadeRps
        {
            get { return myQuantidadeRps; }
            set { myQuantidadeRps = value; }
        }

        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }

        public List<clsListaRps_V203> ListaRps
        {
            get { return myListaRps; }
            set { myListaRps = value; }
        }


        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }
        /// <summary>
        /// Writes the EnviarLoteRpsEnvio batch: a LoteRps header, then one Rps per ListaRps entry
        /// with its identification, services, Prestador, Tomador and tax flags. An empty ListaRps
        /// still produces an empty ListaRps element.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // en-US makes the f2 money formats use a dot and two decimals whatever the machine
            // culture, e.g. 1234.5 becomes 1234.50.
            CultureInfo culture = new CultureInfo("en-US");
            XmlWriterSettings XSettings = new XmlWriterSettings();
            XSettings.Encoding = Encoding.UTF8;
            XSettings.Indent = false;

            // E.g. path C:\out\, Cnpj 111 and lote 42 give C:\out\111000042-env-loterps.xml:
            // NumeroLote is zero-padded to six digits and nothing separates it from the Cnpj.
            string arquivo = myPath + Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";

            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("EnviarLoteRpsEnvio");


                writer.WriteStartElement("LoteRps");
                // The Id attribute is the fixed text Lote, not the batch number.
                writer.WriteAttributeString("Id", ("Lote"));
                writer.WriteAttributeString("versao", ("2.03"));
                writer.WriteElementString("NumeroLote", myNumeroLote.ToString());


                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();

                // The batch InscricaoMunicipal goes through Texto.Pegar_Numeros and then
                // Texto.Preencher_Zeros with width 9; the per-RPS Prestador and
                // ConsultarLoteRpsEnvio do the same.
                writer.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                writer.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());


                writer.WriteStartElement("ListaRps");
                foreach (clsListaRps_V203 oListaRps in ListaRps)
                {
                    writer.WriteStartElement("Rps");
                    writer.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    writer.WriteAttributeString("Id", "RPS_" + oListaRps.ID);
                    // An inner Rps opens inside InfDeclaracaoPrestacaoServico and holds only
                    // IdentificacaoRps, DataEmissao and Status; it closes before Competencia.
                    writer.WriteStartElement("Rps");
                    // ** DADOS DA NOTA
                    writer.WriteStartElement("IdentificacaoRps");
                    writer.WriteElementString("Numero", oListaRps.Numero_Rps.ToString());
                    writer.WriteElementString("Serie", oListaRps.Serie);
                    writer.WriteElementString("Tipo", "1");                    
                    writer.WriteEndElement();

                    writer.WriteElementString("DataEmissao", oListaRps.DataEmissao.ToString("yyyy-MM-dd"));                    
                    
                    // Status is the enum's integer value.
                    writer.WriteElementString("Status", ((int)oListaRps.Status).ToString());
                    writer.WriteEndElement();

                    writer.WriteElementString("Competencia", oListaRps.DataEmissao.ToString("yyyy-MM-dd"));

                    // ** ITENS
                    writer.WriteStartElement("Servico");
                    // All items share the one Servico element, so two items give two consecutive
                    // Valores groups, each followed by its own codes, not two Servico elements.
                    foreach (clsServico_V203 oServico in oListaRps.Servico)
                    {
                        writer.WriteStartElement("Valores");
                        writer.WriteElementString("ValorServicos", oServico.ValorServicos.ToString("f2", culture));
                        // ValorDeducoes is always 0.00, whatever the item holds.
                        writer.WriteElementString("ValorDeducoes", "0.00");
                        writer.WriteElementString("ValorPis", oServico.Valor_PIS.ToString("f2", culture));
                        writer.WriteElementString("ValorCofins", oServico.Valor_COFINS.ToString("f2", culture));
                        writer.WriteElementString("ValorInss", oServico.Valor_INSS.ToString("f2", culture));
                        writer.WriteElementString("ValorIr", oServico.Valor_IR.ToString("f2", culture));
                        writer.WriteElementString("ValorCsll", oServico.Valor_CSLL.ToString("f2", culture));
                        writer.WriteElementString("ValorIss", oServico.ValorIss.ToString("f2", culture));

                        writer.WriteElementString("Aliquota", oServico.Aliquota.ToString("f2", culture));
                        writer.WriteEndElement();
                        // Only Sim maps to 1; every other eSimNao value is written as 2.
                        if (oServico.ISS_Retido == LoteRps_V203_Enum.eSimNao.Sim) writer.WriteElementString("IssRetido", "1"); else writer.WriteElementString("IssRetido", "2");
                        writer.WriteElementString("ResponsavelRetencao", ((int)oServico.ResponsavelRetencao).ToString());
                        writer.WriteElementString("ItemListaServico", oServico.ItemListaServico);
                        writer.WriteElementString("CodigoCnae", oServico.CodigoCnae);

                        writer.WriteElementString("CodigoTributacaoMunicipio", oServico.CodigoTributacaoMunicipio);

                        // Discriminacao is passed through Texto.Remover_Caracter_Especial before
                        // writing, while the other free-text fields are written as given.
                        writer.WriteElementString("Discriminacao", Texto.Remover_Caracter_Especial(oServico.Discriminacao));
                        writer.WriteElementString("CodigoMunicipio", oServico.CodigoMunicipio);
                        writer.WriteElementString("ExigibilidadeISS", "1");
                        // MunicipioIncidencia repeats the item's CodigoMunicipio.
                        writer.WriteElementString("MunicipioIncidencia", oServico.CodigoMunicipio);
                    }
                    writer.WriteEndElement();
                    // Prestador comes from each entry's own Prestador object, so it can differ
                    // from the batch-level Cnpj and InscricaoMunicipal.
                    writer.WriteStartElement("Prestador");
                    writer.WriteStartElement("CpfCnpj");
                    writer.WriteElementString("Cnpj", oListaRps.Prestador.Cnpj);
                    writer.WriteEndElement();
                    writer.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(oListaRps.Prestador.InscricaoMunicipal), 9));
                    writer.WriteEndElement();

                    writer.WriteStartElement("Tomador");

                    writer.WriteStartElement("IdentificacaoTomador");
                    writer.WriteStartElement("CpfCnpj");

                    // Anything that fails Documentos.Eh_CNPJ_Valido, including an empty string, is
                    // written as Cpf with no further check.
                    if (Documentos.Eh_CNPJ_Valido(oListaRps.Tomador.CpfCnpj))
                    {
                        writer.WriteElementString("Cnpj", oListaRps.Tomador.CpfCnpj);
                    }
                    else
                    {
                        writer.WriteElementString("Cpf", oListaRps.Tomador.CpfCnpj);
                    }
                    // These two calls close CpfCnpj and then IdentificacaoTomador.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // Omitted when blank or whitespace; the ToString call needs a non-null value,
                    // or NullReferenceException is thrown.
                    if (oListaRps.Tomador.InscricaoMunicipal.ToString().Trim() != string.Empty)
                        writer.WriteElementString("InscricaoMunicipal", oListaRps.Tomador.InscricaoMunicipal);
                    writer.WriteElementString("RazaoSocial", oListaRps.Tomador.RazaoSocial);
                    writer.WriteStartElement("Endereco");
                    writer.WriteElementString("Endereco", oListaRps.Tomador.Endereco);
                    writer.WriteElementString("Numero", oListaRps.Tomador.Numero);
                    writer.WriteElementString("Complemento", oListaRps.Tomador.Complemento);
                    writer.WriteElementString("Bairro", oListaRps.Tomador.Bairro);
                    writer.WriteElementString("CodigoMunicipio", oListaRps.Tomador.CodigoMunicipio);
                    writer.WriteElementString("Uf", oListaRps.Tomador.Uf);
                    writer.WriteElementString("Cep", oListaRps.Tomador.Cep);
                    writer.WriteEndElement();
                    writer.WriteStartElement("Contato");
                    writer.WriteElementString("Telefone", oListaRps.Tomador.ContatoTelefone);
                    writer.WriteElementString("Email", oListaRps.Tomador.ContatoEmail);
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteElementString("RegimeEspecialTributacao", ((int)oListaRps.RegimeEspecialTributacao).ToString());
                    writer.WriteElementString("OptanteSimplesNacional", ((int)oListaRps.OptanteSimplesNacional).ToString());
                    // IncentivoFiscal is filled from IncentivadorCultural.
                    writer.WriteElementString("IncentivoFiscal", ((int)oListaRps.IncentivadorCultural).ToString());
                    // Closes InfDeclaracaoPrestacaoServico and then the outer Rps.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                // Closes ListaRps, LoteRps and the root, in that order.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Builds the batch-situation query for the first ListaRps entry's protocol; the file name
        /// is path + Cnpj + _ + protocol + -ped-sitloterps.xml.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            string arquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Protocolo.ToString(), "-ped-sitloterps.xml");


            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
            {
                writer.WriteStartDocument();

                // The root's default namespace applies to unprefixed children such as Prestador
                // and Protocolo.
                writer.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");

                writer.WriteStartElement("Prestador");

                // Declares the tipos prefix on Prestador, so Cnpj and InscricaoMunicipal are
                // written in that namespace; InscricaoMunicipal is sent raw here, without the
                // digit and zero-padding helpers.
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
        /// Builds the batch lookup from the lote's own Cnpj, InscricaoMunicipal and Protocolo
        /// without reading ListaRps, so an empty list is accepted; the file name uses Numero_Rps
        /// padded to six digits.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            string arquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-loterps.xml");


            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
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
        /// Builds the NFS-e lookup by RPS from the first ListaRps entry's number and series plus
        /// the batch Cnpj and raw InscricaoMunicipal.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            string arquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_Rps.ToString("000000"), "-ped-sitnfserps.xml");
            
            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
                writer.WriteStartElement("IdentificacaoRps");
                writer.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
                // Serie must parse as an integer and is padded to five digits, e.g. 1 becomes
                // 00001; text fails with FormatException after the file has already been created.
                writer.WriteElementString("Serie", Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
                writer.WriteElementString("Tipo", "1");

                writer.WriteEndElement();
                writer.WriteStartElement("Prestador");
                writer.WriteElementString("Cnpj", myCnpj);
                writer.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
                writer.WriteEndElement();

                // WriteEndDocument closes the root element left open above.
                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Builds the NFS-e query for the first entry's NFS-e number and Tomador document, within
        /// the given date range formatted yyyy-MM-dd.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            string arquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-sitnfse.xml");

            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");

                // Here the tipos prefix is declared on the root, unlike the situation query, where
                // it sits on Prestador.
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
                // A value that is neither a valid CNPJ nor a valid CPF leaves CpfCnpj empty.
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
                // Closes CpfCnpj; WriteEndDocument then closes Tomador and the root.
                writer.WriteEndElement();

                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Builds the cancellation request for the first ListaRps entry's Numero_NFSe and names the
        /// file after it padded to six digits, e.g. 123 gives 000123-ped-cannfse.xml after the Cnpj
        /// and underscore.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            string arquivo = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-cannfse.xml");
            using (XmlWriter writer = XmlWriter.Create(arquivo, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");

                writer.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                writer.WriteStartElement("Prestador");
                writer.WriteElementString("tipos", "Cnpj", null, myCnpj);
                writer.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                writer.WriteEndElement();
                writer.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());

                // WriteEndDocument closes the root, so no explicit end element is needed.
                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
        }
    }
}
