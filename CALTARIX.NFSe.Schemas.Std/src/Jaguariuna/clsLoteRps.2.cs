/*
 * Builds the request XML files for the Jaguariuna NFSe service: an RPS batch for submission, two
 * batch queries, a query of an NFSe by RPS, a query by issue period and a cancellation. The
 * constructor fixes the output folder and one shared XmlWriterSettings. Each Gerar_Xml_* method
 * then writes its own file straight to disk, naming it from the folder, the Cnpj and, for the
 * batch files, the six-digit lot number. The caller fills Cnpj, InscricaoMunicipal, NumeroLote,
 * QuantidadeRps, ListaRps and Protocolo before calling the method that needs them. The methods
 * return nothing, and nothing is carried from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CALTARIX.Funcoes;
using System.Globalization;
using System.IO;


namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsLoteRps
    {
        #region VARIAVEIS
        /// <summary>
        /// Shared by every generator method, so a change here alters all six output files at once.
        /// </summary>
        private XmlWriterSettings oSettings;
        /// <summary>
        /// Prefix that is concatenated directly with the Cnpj, with no separator between them. It
        /// must therefore end with a directory separator for the files to land inside the folder.
        /// </summary>
        string myPath = string.Empty;
        private int myNumeroLote = 0;
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Written verbatim into QuantidadeRps. It is not derived from ListaRps.Count, so the
        /// caller keeps the two in step.
        /// </summary>
        private int myQuantidadeRps = 0;        
        /// <summary>
        /// Gerar_Xml_Envio_Lote iterates all items. The NFSe-by-RPS query and the cancellation read
        /// only index 0 and throw ArgumentOutOfRangeException when the list is empty.
        /// </summary>
        private List<clsListaRps> myListaRps = new List<clsListaRps>();
        private UTF8Encoding c;
        /// <summary>
        /// Defaults to empty and is only read, by the two batch queries, where it becomes the
        /// Protocolo element; nothing in this class assigns it.
        /// </summary>
        private string myProtocolo = string.Empty;
        private int myNumero_Rps = 0;
        #endregion
        #region PROPRIEDADES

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

        public List<clsListaRps> ListaRps { get => myListaRps; set => myListaRps = value; }
        public string Protocolo { get => myProtocolo; set => myProtocolo = value; }
        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        /// <summary>
        /// Stores the output folder and prepares the writer settings. Indent is on with an empty
        /// IndentChars, so each element starts on its own line with no leading spaces, and the XML
        /// declaration is kept. The last Encoding assignment, Encoding.UTF8, is the one the writers
        /// use.
        /// </summary>
        public clsLoteRps(string Path)
        {
            myPath = Path;
            this.oSettings = new XmlWriterSettings();
            this.c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            this.oSettings.Indent = true;
            this.oSettings.IndentChars = "";
            this.oSettings.NewLineOnAttributes = false;
            this.oSettings.OmitXmlDeclaration = false;
            this.oSettings.Encoding = Encoding.UTF8;
         }
        /// <summary>
        /// Writes the batch submission file in one forward pass. First comes the lot header with
        /// Cnpj, registration and count, then one Rps block per item of ListaRps with
        /// identification, dates, services, provider, customer and the two flags. Each Start call
        /// is matched by an End call in the same order; moving or dropping one shifts every later
        /// element under the wrong parent. XmlWriter.Create overwrites an earlier file of the same
        /// lot.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {            
            // en-US makes the f2/f4 amounts use a dot as the decimal separator whatever the
            // machine culture: 1234.5 becomes 1234.50, and 0.05 with f4 becomes 0.0500.
            CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            // Example: folder out/, Cnpj 123 and lot 42 give out/123000042-env-loterps.xml,
            // because the lot number is padded to six digits.
            var oFile = myPath + this.Cnpj + this.NumeroLote.ToString("000000") + "-env-loterps.xml";
            // Counter for the Id attributes. It restarts at 1 on each call, so the first RPS gets
            // ID1 and RPS1 whatever its Numero_Rps.
            int nItem = 0;
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {                               
                os.WriteStartDocument();
                // The root is opened with the ABRASF namespace and no prefix. Children written
                // without a namespace therefore fall under it as the default namespace.
                os.WriteStartElement("EnviarLoteRpsAlreraoEnvio", "http://www.abrasf.org.br/nfse.xsd");
                os.WriteStartElement("LoteRps");
                // The lot Id uses the unpadded number, e.g. LOTE42, while the file name uses the
                // padded 000042.
                os.WriteAttributeString("Id", "LOTE" + this.NumeroLote.ToString());
                os.WriteAttributeString("versao", "2.01");

                //DADOS PARA GERAÇÃO DO XML DE LOTE
                os.WriteElementString("NumeroLote", myNumeroLote.ToString());
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();

                // The lot-level registration goes through Texto.Pegar_Numeros and then
                // Texto.Preencher_Zeros with width 9. The provider's registration in each RPS and
                // in every query gets the same treatment.
                os.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));
                os.WriteElementString("QuantidadeRps", this.myQuantidadeRps.ToString());

                os.WriteStartElement("ListaRps");

                //RPS CORPO
                foreach (clsListaRps oRps in myListaRps)
                {
                    nItem++;
                    // Two nested elements share the name Rps. The outer one wraps the whole
                    // declaration; the inner one holds only identification, issue date and status
                    // and is closed right after Status.
                    os.WriteStartElement("Rps");
                    os.WriteStartElement("InfDeclaracaoPrestacaoServico");
                    os.WriteAttributeString("Id", "ID" + nItem.ToString());

                    os.WriteStartElement("Rps");
                    os.WriteAttributeString("Id", "RPS" + nItem.ToString());                    

                    //INICIO IDENTIFICAÇÃO DO RPS
                    os.WriteStartElement("IdentificacaoRps");
                    os.WriteElementString("Numero", oRps.Numero_Rps.ToString());
                    os.WriteElementString("Serie", oRps.Serie);
                    // Tipo and Status are written as the enum's integer value, so the enum
                    // members' numbers must match the codes the schema accepts.
                    os.WriteElementString("Tipo", ((int)oRps.Tipo).ToString());
                    os.WriteEndElement();
                    //FIM IDENTIFICAÇÃO DO RPS

                    os.WriteElementString("DataEmissao", oRps.DataEmissao.ToString("yyyy-MM-dd"));
                    os.WriteElementString("Status", ((int)oRps.Status).ToString());

                    os.WriteEndElement();

                    // Competencia reuses the issue date; clsListaRps has no separate competence
                    // field.
                    os.WriteElementString("Competencia", oRps.DataEmissao.ToString("yyyy-MM-dd"));

                    //SERVIÇO DO RPS
                    os.WriteStartElement("Servico");
                    // All services of the RPS go inside one Servico element. Each item adds its
                    // own Valores block followed by its ISS, code and municipality elements, so
                    // two items give two repeated sequences under the same parent.
                    foreach (clsServico item in oRps.Servico)
                    {
                        os.WriteStartElement("Valores");
                        os.WriteElementString("ValorServicos", item.ValorServicos.ToString("f2", culture));
                        os.WriteElementString("ValorDeducoes", item.ValorDeducoes.ToString("f2", culture));
                        os.WriteElementString("ValorPis", item.ValorPis.ToString("f2", culture));
                        os.WriteElementString("ValorCofins", item.ValorCofins.ToString("f2", culture));
                        os.WriteElementString("ValorInss", item.ValorInss.ToString("f2", culture));
                        os.WriteElementString("ValorIr", item.ValorIr.ToString("f2", culture));
                        os.WriteElementString("ValorCsll", item.ValorCsll.ToString("f2", culture));
                        os.WriteElementString("OutrasRetencoes", item.OutrasRetencoes.ToString("f2", culture));
                        os.WriteElementString("ValorIss", item.ValorIss.ToString("f2", culture));
                        // Four decimals instead of two. The value is printed as stored, so the
                        // scale held by the service object is what is sent.
                        os.WriteElementString("Aliquota", item.Aliquota.ToString("f4", culture));

                        os.WriteElementString("DescontoIncondicionado", item.DescontoIncondicionado.ToString("f2", culture));
                        os.WriteElementString("DescontoCondicionado", item.DescontoCondicionado.ToString("f2", culture));
                        os.WriteElementString("CST", item.CST);

                        os.WriteEndElement();
                        // IssRetido, ResponsavelRetencao and ExigibilidadeISS are all emitted as
                        // integer enum codes.
                        os.WriteElementString("IssRetido", ((int)item.IssRetido).ToString());                                   //XTAG_RPS_ISSRETIDO

                        os.WriteElementString("ResponsavelRetencao", ((int)item.ResponsavelRetencao).ToString());

                        os.WriteElementString("ItemListaServico", item.ItemListaServico);                       //XTAG_RPS_ITEMLISTASERVICO

                        os.WriteElementString("CodigoCnae", item.CodigoCnae);                                   //XTAG_RPS_ACTIVITYCODE

                        // Optional elements are written only when the string is non-empty, and
                        // null or empty omits them. Required ones such as Discriminacao and
                        // CodigoCnae are written even when empty.
                        if (!string.IsNullOrEmpty(item.CodigoTributacaoMunicipio))
                        {
                            os.WriteElementString("CodigoTributacaoMunicipio", item.CodigoTributacaoMunicipio);
                        }
                        
                        //Texto
                        os.WriteElementString("Discriminacao", item.Discriminacao);

                        os.WriteElementString("CodigoMunicipio", item.CodigoMunicipio);
                        if (!string.IsNullOrEmpty(item.CodigoPais))
                        {
                            os.WriteElementString("CodigoPais", item.CodigoPais);
                        }
                        
                        os.WriteElementString("ExigibilidadeISS", ((int)item.ExigibilidadeISS).ToString());                            //XTAG_RPS_EXIGIBILIDADEISS

                        // MunicipioIncidencia and MunicipioPrestacao both repeat the service's
                        // CodigoMunicipio, so all three elements carry the same code.
                        os.WriteElementString("MunicipioIncidencia", item.CodigoMunicipio);
                        
                        if (!string.IsNullOrEmpty(item.NumeroProcesso))
                        {
                            os.WriteElementString("NumeroProcesso", item.NumeroProcesso);
                        }
                        
                        os.WriteElementString("MunicipioPrestacao", item.CodigoMunicipio);
                        if (!string.IsNullOrEmpty(item.PaisPrestacao)){
                            os.WriteElementString("PaisPrestacao", item.PaisPrestacao);
                        }
                        if (!string.IsNullOrEmpty(item.CodigoNbs))
                        {
                            os.WriteElementString("CodigoNBS", item.CodigoNbs);
                        }
                        if (!string.IsNullOrEmpty(item.CIndOp))
                        {
                            os.WriteElementString("CIndOp", item.CIndOp);
                        }
                        if (!string.IsNullOrEmpty(item.CClassTribReg))
                        {
                            os.WriteElementString("CClassTribReg", item.CClassTribReg);
                        }
                        // XTAG_RPS_CCIB --- Inscrição Imobiliária 
                        if (!string.IsNullOrEmpty(item.CCIB))
                        {
                            // Imovel is created only when CCIB has a value, and then it contains
                            // just that code.
                            os.WriteStartElement("Imovel");
                            os.WriteElementString("CCIB", item.CCIB);
                            os.WriteEndElement();
                        }
                    }
                    // Closes the single Servico element after all items of the RPS.
                    os.WriteEndElement();
                    //FIM SERVIÇO DO RPS

                    //PRESTADOR
                    os.WriteStartElement("Prestador");
                    os.WriteStartElement("CpfCnpj");
                    os.WriteElementString("Cnpj", oRps.Prestador.Cnpj);
                    os.WriteEndElement();                    

                    os.WriteElementString("InscricaoMunicipal",Texto.Preencher_Zeros(Texto.Pegar_Numeros(oRps.Prestador.InscricaoMunicipal), 9));    //XTAG_RPS_PRESTADOR_INSCRICAOMUNICIPAL
                    os.WriteEndElement();
                    //FIM PRESTADOR

                    //TOMADOR
                    os.WriteStartElement("Tomador");

                    //TOMADOR-IDENTIFICAÇÃO
                    os.WriteStartElement("IdentificacaoTomador");
                    os.WriteStartElement("CpfCnpj");
                    // An 11-character CpfCnpj is treated as a CPF and any other length as a CNPJ,
                    // so the value must already be digits only. A formatted CPF such as
                    // 123.456.789-01 is 14 characters long and would land in Cnpj. A null CpfCnpj
                    // throws here.
                    if(oRps.Tomador.CpfCnpj.Length == 11)
                        os.WriteElementString("Cpf", oRps.Tomador.CpfCnpj);
                    else
                        os.WriteElementString("Cnpj", oRps.Tomador.CpfCnpj); //XTAG_RPS_TOMADOR_CNPJ
                    os.WriteEndElement();
                                        
                    // Unlike the provider's registration, the customer's is written as given, with
                    // no digit extraction or padding, and only when non-empty.
                    if (!string.IsNullOrEmpty(oRps.Tomador.InscricaoMunicipal))
                    {
                        os.WriteElementString("InscricaoMunicipal", oRps.Tomador.InscricaoMunicipal);                 //XTAG_RPS_TOMADOR_INSCRICAOMUNICIPAL
                    }
                    os.WriteEndElement();
                    //TOMADOR-IDENTIFICAÇÃO

                    os.WriteElementString("RazaoSocial", oRps.Tomador.RazaoSocial);                               //XTAG_RPS_TOMADOR_RAZAOSOCIAL

                    //TOMADOR-ENDEREÇO
                    os.WriteStartElement("Endereco");
                    //XTAG_RPS_TOMADOR_ENDERECO_ENDERECO ||  XTAG_RPS_TOMADOR_ENDERECO_NUMERO
                    os.WriteElementString("Endereco", oRps.Tomador.Endereco);
                    os.WriteElementString("Numero", oRps.Tomador.Numero);

                    if (!string.IsNullOrEmpty(oRps.Tomador.Complemento))
                    {
                        os.WriteElementString("Complemento", oRps.Tomador.Complemento);                           //XTAG_RPS_TOMADOR_ENDERECO_COMPLEMENTO
                    }

                    //XTAG_RPS_TOMADOR_ENDERECO_BAIRRO || XTAG_RPS_TOMADOR_ENDERECO_CODIGOMUNICIPIO || 
                    //XTAG_RPS_TOMADOR_ENDERECO_CODIGOUF || XTAG_RPS_TOMADOR_ENDERECO_CEP
                    os.WriteElementString("Bairro", oRps.Tomador.Bairro);
                    os.WriteElementString("CodigoMunicipio", oRps.Tomador.CodigoMunicipio);
                    os.WriteElementString("Uf", oRps.Tomador.Uf);
                    os.WriteElementString("Cep", oRps.Tomador.Cep);

                    os.WriteEndElement();
                    //TOMADOR-ENDEREÇO

                    //TOMADOR-CONTATO BLOCO EDITAVEL, SE NÃO TIVER INFORMAÇÃO MANTER TAG FECHADA <contato/>
                    if (!string.IsNullOrEmpty(oRps.Tomador.ContatoTelefone) || !string.IsNullOrEmpty(oRps.Tomador.ContatoEmail))
                    {
                        os.WriteStartElement("Contato");
                        if (!string.IsNullOrEmpty(oRps.Tomador.ContatoTelefone))
                            os.WriteElementString("Telefone", oRps.Tomador.ContatoTelefone);                      //XTAG_RPS_TOMADOR_CONTATO_TELEFONE
                        if (!string.IsNullOrEmpty(oRps.Tomador.ContatoEmail))
                            os.WriteElementString("Email", oRps.Tomador.ContatoEmail);                            //XTAG_RPS_TOMADOR_CONTATO_EMAIL
                        os.WriteEndElement();
                    }
                    else
                    {
                        os.WriteStartElement("Contato");
                        os.WriteEndElement();
                    }
                    //TOMADOR-CONTATO                                        
                    os.WriteEndElement();
                    //TOMADOR

                    os.WriteElementString("OptanteSimplesNacional", ((int)oRps.OptanteSimplesNacional).ToString());
                    // IncentivoFiscal takes its value from the IncentivadorCultural property.
                    os.WriteElementString("IncentivoFiscal", ((int)oRps.IncentivadorCultural).ToString());

                    // Closes InfDeclaracaoPrestacaoServico and then the outer Rps, which ends this
                    // item.
                    os.WriteEndElement();

                    os.WriteEndElement();
                }

                // Closes ListaRps, LoteRps and the root in that order before ending the document.
                os.WriteEndElement();
                os.WriteEndElement();

                os.WriteEndElement();
                os.WriteEndDocument();
            }
        }               
        /// <summary>
        /// Writes the batch status query: the provider identification plus Protocolo. The file name
        /// follows the batch pattern with the suffix -ped-sitlote.xml, so each lot gets its own
        /// status request file.
        /// </summary>
        public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
        {
            var oFile = myPath + Cnpj + NumeroLote.ToString("000000") + "-ped-sitlote.xml";            
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {
                os.WriteStartDocument();
                os.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");

                os.WriteStartElement("Prestador");
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();
                os.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));

                os.WriteEndElement();
                os.WriteElementString("Protocolo", this.Protocolo);
                os.WriteEndElement();

                os.WriteEndDocument();
            }
        }
        /// <summary>
        /// Same structure as the status query, with a different root and a -ped-lote.xml suffix.
        /// Both depend on Protocolo being assigned first; while it still holds its empty default,
        /// an empty Protocolo element is written.
        /// </summary>
        public void Gerar_Xml_ConsultarLoteRpsEnvio()
        {

            var oFile = myPath + Cnpj + NumeroLote.ToString("000000") + "-ped-lote.xml";            
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {
                os.WriteStartDocument();
                os.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");

                os.WriteStartElement("Prestador");
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();
                os.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));

                os.WriteEndElement();
                os.WriteElementString("Protocolo", this.Protocolo);
                os.WriteEndElement();

                os.WriteEndDocument();
            }
        }              
        /// <summary>
        /// Queries an NFSe using the identification of the first RPS in ListaRps only; other items
        /// are ignored. The file name has no lot number, so a new call for the same Cnpj overwrites
        /// the previous request.
        /// </summary>
        public void Gerar_Xml_ConsultarNfsePorRps()
        {
            var oFile = myPath + Cnpj + "-ped-nfseporrps.xml";            
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {
                os.WriteStartDocument();
                os.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
                os.WriteStartElement("IdentificacaoRps");
                os.WriteElementString("Numero", myListaRps[0].Numero_Rps.ToString());
                os.WriteElementString("Serie", myListaRps[0].Serie);
                os.WriteElementString("Tipo", ((int)myListaRps[0].Tipo).ToString());
                os.WriteEndElement();

                os.WriteStartElement("Prestador");
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();
                os.WriteElementString("InscricaoMunicipal",Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));
                os.WriteEndElement();
                os.WriteEndElement();
                os.WriteEndDocument();
            }
        }        
        /// <summary>
        /// Requests the NFSe issued between the two dates, written as yyyy-MM-dd with the time
        /// dropped. The dates are not checked for order. The file name depends only on the Cnpj and
        /// is overwritten on each call.
        /// </summary>
        public void Gerar_Xml_ConsultarNfseEnvio(DateTime Data_Inicio, DateTime Data_Fim)
        {
            var oFile = myPath + Cnpj + "-ped-nfse.xml";            
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {
                os.WriteStartDocument();
                os.WriteStartElement("ConsultarNfseEnvio", "http://www.abrasf.org.br/nfse.xsd");

                os.WriteStartElement("Prestador");
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();                
                os.WriteElementString("InscricaoMunicipal", Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));
                os.WriteEndElement();

                os.WriteStartElement("PeriodoEmissao");

                os.WriteElementString("DataInicial", Data_Inicio.ToString("yyyy-MM-dd"));
                os.WriteElementString("DataFinal", Data_Fim.ToString("yyyy-MM-dd"));

                os.WriteEndElement();
                os.WriteEndElement();

                os.WriteEndDocument();
            }
        }        
        /// <summary>
        /// Builds a cancellation for one note, taking the number from Numero_Rps of the first list
        /// item. The municipality code and the cancellation code are fixed literals, not read from
        /// any property. It throws when ListaRps is empty and overwrites the previous cancellation
        /// file of the same Cnpj.
        /// </summary>
        public void Gerar_Xml_CancelarNfseEnvio()
        {
            var oFile = myPath + Cnpj + "-ped-cannfse.xml";
            using (XmlWriter os = XmlWriter.Create(oFile, this.oSettings))
            {
                os.WriteStartDocument();
                os.WriteStartElement("CancelarNfseEnvio", "http://www.abrasf.org.br/nfse.xsd");

                os.WriteStartElement("Pedido");
                
                os.WriteStartElement("InfPedidoCancelamento");
                os.WriteStartElement("IdentificacaoNfse");
                os.WriteElementString("Numero", myListaRps[0].Numero_Rps.ToString());
                os.WriteStartElement("CpfCnpj");
                os.WriteElementString("Cnpj", this.Cnpj);
                os.WriteEndElement();
                os.WriteElementString("InscricaoMunicipal",Texto.Preencher_Zeros(Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));
                os.WriteElementString("CodigoMunicipio", "3524709");
                os.WriteEndElement();
                os.WriteElementString("CodigoCancelamento", "1");
                // Closes InfPedidoCancelamento, Pedido and the root in that order.
                os.WriteEndElement();

                os.WriteEndElement();

                os.WriteEndElement();
                os.WriteEndDocument();
            }
        }
        #endregion
    }
}
