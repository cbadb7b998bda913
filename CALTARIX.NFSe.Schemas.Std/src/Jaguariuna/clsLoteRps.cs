/*
 * Builds the XML request files in the abrasf.org.br nfse.xsd namespace for one provider in the
 * Jaguariuna layout, writing each straight to disk under the prefix given to the constructor. The
 * caller fills Cnpj, InscricaoMunicipal, NumeroLote, QuantidadeRps, Protocolo and ListaRps, then
 * calls one generator. Each generator opens its own XmlWriter with the settings built in the
 * constructor, writes a complete document and disposes the writer, replacing any file of the same
 * name. The lot submission walks every clsListaRps and each of its services. The other builders
 * need only the provider identity plus Protocolo, a date range or the first list entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsLoteRps
    {

        /// <summary>
        /// Configuração de escrita do Xml
        /// </summary>
        XmlWriterSettings oSettings;
        private UTF8Encoding c = new UTF8Encoding(false);

        /// <summary>
        /// Pega ou seta o Número do Lote.
        /// </summary>
        private int myNumeroLote = 0;
        /// <summary>
        /// Used in two forms. File names pad it to six digits, while the LoteRps Id attribute does
        /// not: lot 42 gives "...000042-env-loterps.xml" but Id "LOTE42".
        /// </summary>
        public int NumeroLote
        {
            get { return myNumeroLote; }
            set { myNumeroLote = value; }
        }

        /// <summary>
        /// Concatenated directly in front of Cnpj in every file name with no separator added, so a
        /// folder prefix must already end with one.
        /// </summary>
        private string myPath = string.Empty;

        private string myCnpj = string.Empty;
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        private string myInscricaoMunicipal = string.Empty;
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        private int myQuantidadeRps = 0;
        /// <summary>
        /// Written as set, not counted from ListaRps, so the two agree only if the caller keeps
        /// them in step.
        /// </summary>
        public int QuantidadeRps
        {
            get { return myQuantidadeRps; }
            set { myQuantidadeRps = value; }
        }

        private int myNumero_Rps = 0;
        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }

        private List<clsListaRps> myListaRps = new List<clsListaRps>();
        public List<clsListaRps> ListaRps
        {
            get { return myListaRps; }
            set { myListaRps = value; }
        }

        /// <summary>
        /// Read by the two lot-query builders as the Protocolo element.
        /// </summary>
        private string myProtocolo = string.Empty;
        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }


        /// <summary>
        /// Contrutor
        /// </summary>
        /// <param name="Path"></param>
        public clsLoteRps(string Path)
        {
            // Only stores the prefix and prepares the writer settings. No file is touched until a
            // generator is called.
            myPath = Path;
            oSettings = new XmlWriterSettings();
            oSettings.Encoding = c;
            oSettings.Indent = true;
            // Indent with an empty IndentChars puts each element on its own line with no leading
            // spaces.
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            // Keeps the XML declaration, which WriteStartDocument emits in every generator.
            oSettings.OmitXmlDeclaration = false;
            // This later assignment replaces c, so every writer uses Encoding.UTF8.
            oSettings.Encoding = Encoding.UTF8;
        }

        public void Gerar_Xml_Envio_Lote()
        {
            // Fixed culture so decimals always use a dot whatever the machine's culture: 1500.5
            // with "f2" becomes "1500.50" rather than "1500,50".
            System.Globalization.CultureInfo Cultura = new System.Globalization.CultureInfo("en-US");
            // With Cnpj "C" and NumeroLote 42 the file is myPath + "C000042-env-loterps.xml".
            // Numbers over six digits keep all their digits.
            var caminho = myPath + Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";

            // Position counter for the Id attributes. It is independent of Numero_Rps.
            int i = 0;

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                // The root element below is the only one given a namespace. The children are
                // written without a namespace argument and fall under the root's default
                // namespace.
                writer.WriteStartDocument();
                // Cabeçalho da Nfs-e
                writer.WriteStartElement("EnviarLoteRpsAlreraoEnvio", "http://www.abrasf.org.br/nfse.xsd");
                // Lote de RPS.
                writer.WriteStartElement("LoteRps");
                writer.WriteAttributeString("Id", "LOTE" + this.NumeroLote.ToString());
                // The version attribute is a fixed literal, not taken from any property.
                writer.WriteAttributeString("versao", "2.01");
                // Número do Lote.
                writer.WriteElementString("NumeroLote", myNumeroLote.ToString());
                // Grupo do CNPJ
                writer.WriteStartElement("CpfCnpj");
                // The lot header always uses a Cnpj element for the provider, never Cpf.
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                // Inscrição Municipal
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                // Número de Rps
                writer.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());
                // Lista de RPS
                writer.WriteStartElement("ListaRps");
                // Each list entry becomes an outer Rps, then InfDeclaracaoPrestacaoServico, then
                // an inner Rps with the identification, in that nesting.
                foreach (clsListaRps ListaRps in myListaRps)
                {
                    // Incremented before use, so Ids start at 1: the third entry gets "ID3" and
                    // "RPS3" whatever its Numero_Rps is.
                    i++;
                    writer.WriteStartElement("Rps");
                    // InfDeclaracaoPrestacaoServico
                    writer.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    writer.WriteAttributeString("Id", "ID"+i.ToString());
                    // Grupo do RPS
                    writer.WriteStartElement("Rps");
                    writer.WriteAttributeString("Id", "RPS"+i.ToString());
                    // Identificação do RPS
                    writer.WriteStartElement("IdentificacaoRps");
                    // Número do RPS.
                    writer.WriteElementString("Numero", ListaRps.Numero_Rps.ToString());
                    // Serie do RPS.
                    writer.WriteElementString("Serie", ListaRps.Serie);
                    // Tipo do RPS.
                    writer.WriteElementString("Tipo", ((int)ListaRps.Tipo).ToString());
                    // Closes IdentificacaoRps. DataEmissao and Status stay inside the inner Rps.
                    writer.WriteEndElement();
                    // Data da Emissão do RPS.
                    writer.WriteElementString("DataEmissao", ListaRps.DataEmissao.ToString("yyyy-MM-dd"));
                    // Status do RPS.
                    writer.WriteElementString("Status", ((int)ListaRps.Status).ToString());
                    // Closes the inner Rps, so Competencia and everything after it sit directly
                    // under InfDeclaracaoPrestacaoServico.
                    writer.WriteEndElement();
                    //Competencia
                    writer.WriteElementString("Competencia", ListaRps.DataEmissao.ToString("yyyy-MM-dd"));

                    // One Servico element wraps all services of this RPS. With two services,
                    // Valores and the other tags appear twice inside it.
                    writer.WriteStartElement("Servico");

                    // Money fields use "f2" and Aliquota uses "f4" under the en-US culture, so 2.5
                    // becomes "2.5000". Enum-typed fields are written as integers.
                    foreach (clsServico Servico in ListaRps.Servico)
                    {
                        // Dados do Serviço.
                        writer.WriteStartElement("Valores");
                        // Valor dos Serviços
                        writer.WriteElementString("ValorServicos", Servico.ValorServicos.ToString("f2", Cultura));
                        // Valor das Deduções.
                        writer.WriteElementString("ValorDeducoes", Servico.ValorDeducoes.ToString("f2", Cultura));
                        // Valor do Pis
                        writer.WriteElementString("ValorPis", Servico.ValorPis.ToString("f2", Cultura));
                        // Valor da Cofins
                        writer.WriteElementString("ValorCofins", Servico.ValorCofins.ToString("f2", Cultura));
                        // Valor da inss
                        writer.WriteElementString("ValorInss", Servico.ValorInss.ToString("f2", Cultura));
                        // Valor do IR
                        writer.WriteElementString("ValorIr", Servico.ValorIr.ToString("f2", Cultura));
                        // Valor do Csll
                        writer.WriteElementString("ValorCsll", Servico.ValorCsll.ToString("f2", Cultura));
                        // Outras Retenções
                        writer.WriteElementString("OutrasRetencoes", Servico.OutrasRetencoes.ToString("f2", Cultura));
                        // Valor do ISS
                        writer.WriteElementString("ValorIss", Servico.ValorIss.ToString("f2", Cultura));
                        // Aliquota do Serviço.
                        writer.WriteElementString("Aliquota", Servico.Aliquota.ToString("f4", Cultura));
                        // Desconto Incondicionado
                        writer.WriteElementString("DescontoIncondicionado", Servico.DescontoIncondicionado.ToString("f2", Cultura));
                        // Desconto Condicionado
                        writer.WriteElementString("DescontoCondicionado", Servico.DescontoCondicionado.ToString("f2", Cultura));
                        // CST
                        writer.WriteElementString("CST", Servico.CST);

                        // Closes Valores. The retention, code and municipality elements follow at
                        // Servico level.
                        writer.WriteEndElement();
                        // Iss Retido.
                        writer.WriteElementString("IssRetido", ((int)Servico.IssRetido).ToString());
                        // Responsavel da Retenção
                        writer.WriteElementString("ResponsavelRetencao", ((int)Servico.ResponsavelRetencao).ToString());
                        // Item da Lita de Serviço
                        writer.WriteElementString("ItemListaServico", Servico.ItemListaServico);
                        // Código do CNAE
                        writer.WriteElementString("CodigoCnae", Servico.CodigoCnae);
                        // Código Tributação Municipio
                        if (!string.IsNullOrEmpty(Servico.CodigoTributacaoMunicipio))
                        {
                            // This and the other optional elements below are left out entirely
                            // when their value is null or empty, rather than written empty.
                            writer.WriteElementString("CodigoTributacaoMunicipio", Servico.CodigoTributacaoMunicipio);
                        }
                        // Discriminação
                        writer.WriteElementString("Discriminacao", Servico.Discriminacao);
                        // Código do Municipio
                        writer.WriteElementString("CodigoMunicipio", Servico.CodigoMunicipio);
                        // Código do País
                        if (!string.IsNullOrEmpty(Servico.CodigoPais))
                        {
                            writer.WriteElementString("CodigoPais", Servico.CodigoPais);
                        }
                        // Exigibilidade IIS
                        writer.WriteElementString("ExigibilidadeISS", ((int)Servico.ExigibilidadeISS).ToString());
                        // Municipio de Incidencia
                        writer.WriteElementString("MunicipioIncidencia", Servico.CodigoMunicipio);
                        // Número Processo
                        if (!string.IsNullOrEmpty(Servico.NumeroProcesso))
                        {
                            // MunicipioIncidencia above and MunicipioPrestacao below both repeat
                            // CodigoMunicipio, so one property fills all three municipality
                            // elements.
                            writer.WriteElementString("NumeroProcesso", Servico.NumeroProcesso);
                        }
                        // Municipio de Prestação
                        writer.WriteElementString("MunicipioPrestacao", Servico.CodigoMunicipio);
                        // País de Prestação
                        if (!string.IsNullOrEmpty(Servico.PaisPrestacao))
                        {
                            writer.WriteElementString("PaisPrestacao", Servico.PaisPrestacao);
                        }

                        // Campos da Reforma 2026 (IBSCBS)
                        if (!string.IsNullOrEmpty(Servico.CodigoNbs))
                        {
                            writer.WriteElementString("CodigoNBS", Servico.CodigoNbs);
                        }

                        if (!string.IsNullOrEmpty(Servico.CIndOp))
                        {
                            writer.WriteElementString("CIndOp", Servico.CIndOp);
                        }

                        if (!string.IsNullOrEmpty(Servico.CClassTribReg))
                        {
                            writer.WriteElementString("CClassTribReg", Servico.CClassTribReg);
                        }

                        // Campos de Imóvel (CCIB)
                        if (!string.IsNullOrEmpty(Servico.CCIB))
                        {
                            // The Imovel wrapper is written only when CCIB has a value, and then
                            // holds just that one child.
                            writer.WriteStartElement("Imovel");
                            writer.WriteElementString("CCIB", Servico.CCIB);
                            writer.WriteEndElement();
                        }
                    }
                    // Closes the Servico element opened before the service loop.
                    writer.WriteEndElement();
                    // Prestador do Serviço
                    writer.WriteStartElement("Prestador");
                    writer.WriteStartElement("CpfCnpj");
                    // Taken from the entry's own Prestador, not from the lot's Cnpj, so the two
                    // can differ.
                    writer.WriteElementString("Cnpj", ListaRps.Prestador.Cnpj);
                    writer.WriteEndElement();
                    // Inscrição Municipal do Prestador.
                    writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(ListaRps.Prestador.InscricaoMunicipal),9));
                    writer.WriteEndElement();
                    // Dados do Tomador do Serviço
                    writer.WriteStartElement("Tomador");
                    writer.WriteStartElement("IdentificacaoTomador");
                    // Grupo do CPF ou CNPJ do Tomador.
                    writer.WriteStartElement("CpfCnpj");
                    // Chooses on raw length alone: 11 characters means Cpf, anything else, empty
                    // included, means Cnpj. A formatted "123.456.789-01" has 14 characters and so
                    // lands under Cnpj.
                    if (ListaRps.Tomador.CpfCnpj.Length == 11)
                    {
                        writer.WriteElementString("Cpf", ListaRps.Tomador.CpfCnpj);
                    }
                    else
                    {
                        writer.WriteElementString("Cnpj", ListaRps.Tomador.CpfCnpj);
                    }
                    writer.WriteEndElement();
                    // Inscrição municipal do Tomador.
                    if (!string.IsNullOrEmpty(ListaRps.Tomador.InscricaoMunicipal))
                    {
                        // Unlike the provider's, the taker's inscription is written exactly as
                        // given, without Pegar_Numeros or Preencher_Zeros.
                        writer.WriteElementString("InscricaoMunicipal", ListaRps.Tomador.InscricaoMunicipal);
                    }

                    // Outros dados do tomador.
                    writer.WriteEndElement();
                    // Razão Social do Tomador.
                    writer.WriteElementString("RazaoSocial", ListaRps.Tomador.RazaoSocial);
                    // Dados do Endereço 
                    writer.WriteStartElement("Endereco");
                    // The inner Endereco element holds the street and sits inside the Endereco
                    // group of the same name.
                    writer.WriteElementString("Endereco", ListaRps.Tomador.Endereco);
                    writer.WriteElementString("Numero", ListaRps.Tomador.Numero);
                    // Complemento
                    if (!string.IsNullOrEmpty(ListaRps.Tomador.Complemento))
                    {
                        writer.WriteElementString("Complemento", ListaRps.Tomador.Complemento);
                    }
                    writer.WriteElementString("Bairro", ListaRps.Tomador.Bairro);
                    writer.WriteElementString("CodigoMunicipio", ListaRps.Tomador.CodigoMunicipio);
                    writer.WriteElementString("Uf", ListaRps.Tomador.Uf);
                    writer.WriteElementString("Cep", ListaRps.Tomador.Cep);
                    writer.WriteEndElement();
                    // Endereço de e-mail e telefone
                    if (!string.IsNullOrEmpty(ListaRps.Tomador.ContatoTelefone) ||
                        !string.IsNullOrEmpty(ListaRps.Tomador.ContatoEmail))
                    {
                        // Only the contact fields that have values are written inside Contato.
                        writer.WriteStartElement("Contato");
                        if (!string.IsNullOrEmpty(ListaRps.Tomador.ContatoTelefone))
                        {
                            writer.WriteElementString("Telefone", ListaRps.Tomador.ContatoTelefone);
                        }
                        if (!string.IsNullOrEmpty(ListaRps.Tomador.ContatoEmail))
                        {
                            writer.WriteElementString("Email", ListaRps.Tomador.ContatoEmail);
                        }
                        writer.WriteEndElement();
                    }
                    else
                    {
                        // With no phone and no e-mail an empty Contato element is still written,
                        // so Contato is always present.
                        writer.WriteStartElement("Contato");
                        writer.WriteEndElement();
                    }
                    // Closes Tomador. The two flags that follow belong to
                    // InfDeclaracaoPrestacaoServico.
                    writer.WriteEndElement();
                    // Optante Simples Nacional
                    writer.WriteElementString("OptanteSimplesNacional", ((int)ListaRps.OptanteSimplesNacional).ToString());
                    // Incentivador Cultural
                    writer.WriteElementString("IncentivoFiscal", ((int)ListaRps.IncentivadorCultural).ToString());
                    // Closes InfDeclaracaoPrestacaoServico, and the next line closes the outer Rps
                    // of this entry.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                // Closes ListaRps, then LoteRps, then the root, in that order. WriteEndDocument
                // closes anything still open.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Needs Protocolo set by the caller. The file name carries the padded lot number and the
        /// "-ped-sitlote.xml" suffix.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            var caminho = myPath + Cnpj + NumeroLote.ToString("000000") + "-ped-sitlote.xml";

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                writer.WriteEndElement();

                // Written as set. It defaults to an empty string, not null.
                writer.WriteElementString("Protocolo", Protocolo);


                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Same body as the situation query apart from the root element name and the
        /// "-ped-lote.xml" suffix.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            var caminho = myPath + Cnpj + NumeroLote.ToString("000000") + "-ped-lote.xml";

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                writer.WriteEndElement();

                writer.WriteElementString("Protocolo", Protocolo);


                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Uses only the first ListaRps entry, so an empty list throws ArgumentOutOfRangeException
        /// after the file has been opened. The name has no lot number, so each call for the same
        /// Cnpj replaces the previous file.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            var caminho = myPath + Cnpj + "-ped-nfseporrps.xml";

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteStartElement("IdentificacaoRps");
                // Number, series and type are written in the same form as in the lot's
                // IdentificacaoRps.
                writer.WriteElementString("Numero", myListaRps[0].Numero_Rps.ToString());
                writer.WriteElementString("Serie", myListaRps[0].Serie);
                writer.WriteElementString("Tipo", ((int)myListaRps[0].Tipo).ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Both dates are written as yyyy-MM-dd, so their times are ignored. Nothing here checks
        /// that Data_Inicio is not after Data_Fim.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime Data_Inicio, DateTime Data_Fim)
        {
            var caminho = myPath + Cnpj + "-ped-nfse.xml";

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ConsultarNfseEnvio", "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteStartElement("Prestador");
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                writer.WriteEndElement();

                writer.WriteStartElement("PeriodoEmissao");
                writer.WriteElementString("DataInicial", Data_Inicio.ToString("yyyy-MM-dd"));
                writer.WriteElementString("DataFinal", Data_Fim.ToString("yyyy-MM-dd"));
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Like the RPS query, it reads the first list entry and writes to a file name without a
        /// lot number.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            var caminho = myPath + Cnpj + "-ped-cannfse.xml";

            using (XmlWriter writer = XmlWriter.Create(caminho, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("CancelarNfseEnvio", "http://www.abrasf.org.br/nfse.xsd");

                writer.WriteStartElement("Pedido");
                writer.WriteStartElement("InfPedidoCancelamento");
                writer.WriteStartElement("IdentificacaoNfse");
                // The number comes from Numero_Rps of the first list entry.
                writer.WriteElementString("Numero", myListaRps[0].Numero_Rps.ToString());
                writer.WriteStartElement("CpfCnpj");
                writer.WriteElementString("Cnpj", Cnpj);
                writer.WriteEndElement();
                writer.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));
                // A fixed literal, not taken from any property, so every cancel request carries
                // this same municipality code.
                writer.WriteElementString("CodigoMunicipio", "3524709");
                // Closes IdentificacaoNfse. CodigoCancelamento is its sibling inside
                // InfPedidoCancelamento.
                writer.WriteEndElement();
                // Also a fixed literal, so every request carries the same cancellation code.
                writer.WriteElementString("CodigoCancelamento", "1");
                writer.WriteEndElement();

                // Closes Pedido, then the root.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
