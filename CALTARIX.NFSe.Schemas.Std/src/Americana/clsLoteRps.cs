/*
 * Writes request XML files for an NFS-e web service to disk: a lot submission built from the RPS
 * list, plus single-item queries and a cancellation built from the lot's own fields or from the
 * first RPS in ListaRps. The constructor stores the output folder prefix and builds one
 * XmlWriterSettings that every generator reuses. Callers fill the properties and ListaRps first,
 * then call one Gerar_Xml_ method. That method derives a file name from the CNPJ and a number,
 * opens an XmlWriter on it, writes the element tree in a fixed order and closes the file. Nothing
 * is returned, and XmlWriter.Create overwrites any file that already has the same name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Americana
{

    /// <summary>
    /// Holds the lot-level data (lot number, CNPJ, municipal registration, RPS count, protocol) and
    /// the RPS items. The generators read these fields at the moment they are called, so a change
    /// made between two calls shows up in the next file.
    /// </summary>
    public class clsLoteRps
    {
        /// <summary>
        /// Concatenated directly in front of every file name with no separator added, so it must
        /// already end with a directory separator or the name is glued onto the last folder name.
        /// </summary>
        private string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Written as given into QuantidadeRps and never derived from ListaRps, so the caller must
        /// keep it equal to the number of items added.
        /// </summary>
        private int myQuantidadeRps = 0; 
        private List<clsListaRps> myListaRps = new List<clsListaRps>();
        /// <summary>
        /// Read only by Gerar_Xml_ConsultarLoteRpsEnvio; the situation query takes its protocol
        /// from the first RPS item instead.
        /// </summary>
        private string myProtocolo = string.Empty;
        /// <summary>
        /// Used only to build the file name of the lot query, zero-padded to at least six digits.
        /// </summary>
        private int myNumero_Rps = 0;


        /// <summary>
        /// Shared by every generator and configured once in the constructor, so changing it affects
        /// all files written afterwards.
        /// </summary>
        private XmlWriterSettings oSettings;
        private UTF8Encoding oEncoding;
     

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

        /// <summary>
        /// The setter replaces the whole list. The generators that read ListaRps[0] throw
        /// ArgumentOutOfRangeException when the list is empty, while the lot generator just writes
        /// an empty ListaRps element.
        /// </summary>
        public List<clsListaRps> ListaRps { get => myListaRps; set => myListaRps = value; }
        public string Protocolo { get => myProtocolo; set => myProtocolo = value; }

        /// <summary>
        /// Path is kept as the file-name prefix. Indent true with empty IndentChars puts each
        /// element on its own line without leading spaces, and the XML declaration is kept.
        /// </summary>
        public clsLoteRps(string Path)
        {
            myPath = Path;

            oSettings = new XmlWriterSettings();
            oEncoding = new UTF8Encoding(false);
            oSettings.Encoding = oEncoding;
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            oSettings.Encoding = Encoding.UTF8;
        }

        

        /// <summary>
        /// Builds the lot submission: the EnviarLoteRpsEnvio root, a LoteRps header, then one Rps
        /// per item of ListaRps. Each Rps carries identification, services, provider, taker and two
        /// numeric flags.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            // The en-US culture fixes the decimal separator to a dot for the service value,
            // whatever the machine culture is.
            System.Globalization.CultureInfo _cultureInfo = new System.Globalization.CultureInfo("en-US");

            XmlWriterSettings oConfiguracoes = new XmlWriterSettings();
            oConfiguracoes.Encoding = System.Text.Encoding.UTF8;
            oConfiguracoes.Indent = false;

            // For NumeroLote 15 the name is Path + Cnpj + 000015-env-loterps.xml. Numbers above
            // 999999 keep all their digits, because the format only sets a minimum width.
            string Arquivo = myPath + Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";

            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {
                A.WriteStartDocument();
                A.WriteStartElement("EnviarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
                A.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                A.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");

                A.WriteStartElement("LoteRps");                              //Informações do Lote que será enviado.
                A.WriteAttributeString("Id", "Lote");
                A.WriteAttributeString("versao", "2.03");
                    // Written without padding, unlike the six-digit number used in the file name.
                    A.WriteElementString("NumeroLote", myNumeroLote.ToString());        //Obrigatório. Número do Lote que está sendo enviado. 7 posições.
                    A.WriteStartElement("CpfCnpj");                                     //Obrigatório.
                        A.WriteElementString("Cnpj", Cnpj);                             //Obrigatório.
                    A.WriteEndElement();
                    // The registration goes through Pegar_Numeros and then Preencher_Zeros with
                    // width 9 before it is written. The provider inside each RPS and the lot query
                    // use the same chain.
                    A.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(InscricaoMunicipal), 9));//Opcional. 9 posições.
                    A.WriteElementString("QuantidadeRps", myQuantidadeRps.ToString());          //Obrigatório.
                    A.WriteStartElement("ListaRps");                                         //Relação de notas que serão enviadas neste lote.

                        // Each item becomes one Rps, and all of them sit inside the single
                        // ListaRps element opened above.
                        foreach (clsListaRps L in myListaRps)
                        {
                            A.WriteStartElement("Rps");                             //Informações da Nota que será enviada.
                                A.WriteStartElement("InfDeclaracaoPrestacaoServico");
                                    A.WriteAttributeString("Id", "RPS_1");
                                    A.WriteAttributeString("xmlns", null, null, "http://www.abrasf.org.br/nfse.xsd");
                                    A.WriteStartElement("Rps");                                                 //Obrigatório. Informações da Nota que será enviada.
                                        A.WriteStartElement("IdentificacaoRps");                                //Obrigatório. Informações do RPS.
                                            // The number is the four-digit emission year followed
                                            // by the RPS number padded to nine digits. For
                                            // Numero_Rps 42 the padded part is 000000042, giving
                                            // 13 characters in all; a number above 999999999 makes
                                            // it longer.
                                            string rps_correto = L.DataEmissao.ToString("yyyy") + L.Numero_Rps.ToString("000000000");

                                            A.WriteElementString("Numero", rps_correto.ToString());     //Obrigatório. Numero que quer que seja impesso no RPS.
                                            A.WriteElementString("Serie", L.Serie);                     //Obrigatório. Número da série do RPS
                                            A.WriteElementString("Tipo", "1");                          //Obrigatório. 1 - RPS, 2 - NFS-Nota Fiscal de Serviços Eletrônica, 3 - Cupom.
                                        A.WriteEndElement();
                                        // DataEmissao is reused for Competencia below, so both
                                        // elements carry the same day.
                                        A.WriteElementString("DataEmissao", L.DataEmissao.ToString("yyyy-MM-dd"));      //Obrigatório. Data de Emissão do RPS
                                        // The enum's numeric value is written, so renumbering the
                                        // enum changes the output.
                                        A.WriteElementString("Status", ((int)L.Status).ToString());                     //Obrigatório. Verificar tipo enumerable que controla este campo.
                                    A.WriteEndElement();
                            
                                    A.WriteElementString("Competencia", L.DataEmissao.ToString("yyyy-MM-dd"));
                                    A.WriteStartElement("Servico");                                                     //Obrigadotorio. Informações do Servico.
                                        // Every service writes its own sequence from Valores
                                        // through MunicipioIncidencia inside the one Servico
                                        // element. Two services give two repeated sequences, and
                                        // an empty list leaves Servico empty.
                                        foreach (clsServico S in L.Servico)
                                        {
                                            A.WriteStartElement("Valores");                                         //Obrigatório. Informações dos Valores.
                                                // The f2 format with en-US gives two decimals and a
                                                // dot, so 1500.5 becomes 1500.50, with no thousands
                                                // separator.
                                                A.WriteElementString("ValorServicos", S.ValorServicos.ToString("f2", _cultureInfo)); //Obrigatório. Valor Total do Serviço.
                                            A.WriteEndElement();
                                            // Only A_Receber maps to 1; every other collection
                                            // type is written as 2.
                                            if (S.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                                                A.WriteElementString("IssRetido", "1"); //Obrigatório. Verificar tipo enumerable que controla este campo.
                                            else
                                                A.WriteElementString("IssRetido", "2");
                                            A.WriteElementString("ItemListaServico", S.ItemListaServico);                   //Opcional. códigos padrão federal do serviço.
                                            A.WriteElementString("CodigoCnae", S.CodigoCnae);                               //Opcional.
                                            A.WriteElementString("Discriminacao", Funcoes.Texto.Remover_Caracter_Especial(S.Discriminacao));    //Obrigatório. Discrimição do serviço prestado.
                                            A.WriteElementString("CodigoMunicipio", S.CodigoMunicipio);						//Obrigatório. Codigo do IBGE da Cidade
                                            // Fixed at 1 for every service; none of the other
                                            // codes listed beside it can be chosen here.
                                            A.WriteElementString("ExigibilidadeISS", "1");                                   //Obrigatório 1 - Exigível, 2 - Não incidência,  3 - Isenção, 4-Exportação 5-Imunidade 6-Exigibilidade Suspensa por Decisão Judicial 7 Exigibilidade Suspensa por Procedimento Administrativo
                                            // The incidence municipality reuses the service's own
                                            // municipality code.
                                            A.WriteElementString("MunicipioIncidencia", S.CodigoMunicipio);                  //Obrigatório. Codigo do IBGE da Cidade de incidencia    
                                        }
                                    A.WriteEndElement();

                                    A.WriteStartElement("Prestador");                                                      //Obrigatório. Informações do prestador do servico.
                                        A.WriteStartElement("CpfCnpj");
                                            A.WriteElementString("Cnpj", L.Prestador.Cnpj);
                                        A.WriteEndElement();
                                        // Provider data comes from each item, not from the lot's
                                        // Cnpj and InscricaoMunicipal.
                                        A.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(L.Prestador.InscricaoMunicipal), 9));
                                    A.WriteEndElement();
                                    A.WriteStartElement("Tomador");                                                        //Obrigatório. Informações do Tomador do Serviço.
                                        A.WriteStartElement("IdentificacaoTomador");                                       //Obrigatório.
                                            A.WriteStartElement("CpfCnpj");
                                                // Whatever the taker's document is, it goes into a
                                                // Cnpj element. There is no CPF branch here, unlike
                                                // the NFS-e query.
                                                A.WriteElementString("Cnpj", L.Tomador.CpfCnpj);                        //Opcional. Cpf ou Cnpj do tomador do serviço.
                                            A.WriteEndElement();
                                        A.WriteEndElement();
                                        A.WriteElementString("RazaoSocial", L.Tomador.RazaoSocial);                       //Obrigatório. Nome ou Razão Social do Tomador do Serviço.
                                        A.WriteStartElement("Endereco");                                                   //Opcional. Informações do endereço do Tomador do Serviço.
                                            A.WriteElementString("Endereco", L.Tomador.Endereco);                         //Obrigatório
                                            A.WriteElementString("Numero", L.Tomador.Numero);                             //Obrigatório
                                            A.WriteElementString("Complemento", L.Tomador.Complemento);                   //Opcional
                                            A.WriteElementString("Bairro", L.Tomador.Bairro);                             //Obrigatório
                                            A.WriteElementString("CodigoMunicipio", L.Tomador.CodigoMunicipio);           //Obrigatório
                                            A.WriteElementString("Uf", L.Tomador.Uf);;                                    //Obrigatório
                                            A.WriteElementString("Cep", L.Tomador.Cep);                                   //Obrigatório
                                        A.WriteEndElement();
                                    A.WriteEndElement();
                                    // Both flags write the enum's numeric value, and
                                    // IncentivoFiscal takes its value from IncentivadorCultural.
                                    A.WriteElementString("OptanteSimplesNacional", ((int)L.OptanteSimplesNacional).ToString());
                                    A.WriteElementString("IncentivoFiscal", ((int)L.IncentivadorCultural).ToString());
                                A.WriteEndElement();
                            A.WriteEndElement();
                        }
            

                    // Closes ListaRps, then LoteRps, then the root, in that order. The root is
                    // closed explicitly because WriteEndDocument is not called in this method.
                    A.WriteEndElement();
                A.WriteEndElement();
            A.WriteEndElement();

                // Flush and Close run before the using block disposes the writer, so the file is
                // complete when the method returns.
                A.Flush();
                A.Close();
            }

          
        }

        /// <summary>
        /// Builds the lot situation query from the first RPS's Protocolo, used for both the file
        /// name and the body, so ListaRps needs at least one item. Provider fields go under the
        /// tipos prefix declared on Prestador, and the registration is written raw, without the
        /// digit and zero-fill chain used elsewhere.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            string Arquivo = myPath + Cnpj + "_" + ListaRps[0].Protocolo.ToString() +  "-ped-sitloterps.xml";
          
            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {            
                A.WriteStartDocument();
                A.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");
                    A.WriteStartElement("Prestador");
                        A.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                        A.WriteElementString("tipos", "Cnpj", null, myCnpj);
                        A.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                    A.WriteEndElement();
                    A.WriteElementString("Protocolo", ListaRps[0].Protocolo.ToString());
                A.WriteEndElement();
                A.WriteEndDocument();
                A.Flush();
                A.Close();
            }
        }

        /// <summary>
        /// Builds the lot query from lot-level fields only: Cnpj and the normalized registration
        /// under Prestador, plus the Protocolo property. ListaRps is not read, so it may be empty.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {
            // Numero_Rps only names the file; it is not written into the XML.
            string Arquivo = myPath + Cnpj +  "_" + myNumero_Rps.ToString("000000") + "-ped-loterps.xml";

            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {
                A.WriteStartDocument();
                A.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
                A.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                A.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
                    A.WriteStartElement("Prestador");
                    A.WriteStartElement("CpfCnpj");
                    A.WriteElementString("Cnpj", myCnpj);
                    A.WriteEndElement();
                    A.WriteElementString("InscricaoMunicipal", Funcoes.Texto.Preencher_Zeros(Funcoes.Texto.Pegar_Numeros(myInscricaoMunicipal), 9));
                    // Closes Prestador. The WriteEndElement after Protocolo then closes the root.
                    A.WriteEndElement();
            
                    A.WriteElementString("Protocolo", myProtocolo.ToString());
                    A.WriteEndElement();
                A.WriteEndDocument();
                A.Flush();
                A.Close();
            }

          
        }

        /// <summary>
        /// Builds the NFS-e-by-RPS query from the first item. Its number is written unpadded in the
        /// body but padded in the file name, its Serie is written as a five-digit number, and the
        /// type is fixed to 1.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            string Arquivo = myPath + Cnpj + "_" +  ListaRps[0].Numero_Rps.ToString("000000") + "-ped-sitnfserps.xml";

            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {
                A.WriteStartDocument();
                A.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
                A.WriteStartElement("IdentificacaoRps");
                A.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
                // Serie must be numeric text. 1 becomes 00001, null becomes 00000 through
                // Convert.ToInt32, and letters throw FormatException.
                A.WriteElementString("Serie", Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
                A.WriteElementString("Tipo", "1");
                A.WriteEndElement();
                A.WriteStartElement("Prestador");
                A.WriteElementString("Cnpj", myCnpj);
                A.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
                A.WriteEndElement();
                // WriteEndDocument closes the root element that is still open.
                A.WriteEndDocument();
                A.Flush();
                A.Close();
            }

          
        }

        /// <summary>
        /// Builds the NFS-e query for the first item's NFS-e number within the given period. Both
        /// dates are written as yyyy-MM-dd and are not checked against each other.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
        {
            string Arquivo = myPath + Cnpj +  "_" + ListaRps[0].Numero_NFSe.ToString("000000") + "-ped-sitnfse.xml";

            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {
                 

                A.WriteStartDocument();
                A.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
                A.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                A.WriteStartElement("Prestador");
                A.WriteElementString("tipos", "Cnpj", null, myCnpj);
                A.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                A.WriteEndElement();
                A.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());
                A.WriteStartElement("PeriodoEmissao");
                A.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
                A.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
                A.WriteEndElement();
                A.WriteStartElement("Tomador");
                // The taker's document goes into Cnpj or Cpf depending on which validator accepts
                // it, with CNPJ tested first. If neither accepts it, CpfCnpj is written with no
                // child.
                A.WriteStartElement("tipos", "CpfCnpj", null);
                if (Funcoes.Documentos.Eh_CNPJ_Valido(ListaRps[0].Tomador.CpfCnpj))
                {
                    A.WriteElementString("tipos", "Cnpj", null, ListaRps[0].Tomador.CpfCnpj);
                }
                else
                {
                    if (Funcoes.Documentos.Eh_CPF_Valido(ListaRps[0].Tomador.CpfCnpj))
                    {
                        A.WriteElementString("tipos", "Cpf", null, ListaRps[0].Tomador.CpfCnpj);
                    }
                }
                // Closes CpfCnpj; WriteEndDocument then closes Tomador and the root.
                A.WriteEndElement();
                A.WriteEndDocument();
                A.Flush();
                A.Close();
            }
        }

        /// <summary>
        /// Builds the cancellation request from the lot's Cnpj, the raw registration and the first
        /// item's NFS-e number, which also names the file. WriteEndDocument closes the root.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            string Arquivo = myPath + Cnpj + "_" + ListaRps[0].Numero_NFSe.ToString("000000") + "-ped-cannfse.xml";

            using (XmlWriter A = XmlWriter.Create(Arquivo, oSettings))
            {

                A.WriteStartDocument();
                A.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
                A.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
                A.WriteStartElement("Prestador");
                A.WriteElementString("tipos", "Cnpj", null, myCnpj);
                A.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
                A.WriteEndElement();
                A.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());
                A.WriteEndDocument();
                A.Flush();
                A.Close();
            }
        }
    }
}
