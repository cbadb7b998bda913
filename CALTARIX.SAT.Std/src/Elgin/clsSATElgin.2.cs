/*
 * Builds a CF-e sale XML string from separate header, item, totals, payment and extra-info
 * objects, sends it through a native library, saves the returned document under C:\Sat and prints
 * it; a parallel path does the same for cancellations. In clsSAT, EnvioElgin concatenates the
 * pieces into the shared sLinha field, sends them with a session number, splits the pipe-delimited
 * reply, writes the Base64-decoded XML to disk and reads key, coupon number and serial back from
 * that file before printing. CANCELAR_SAT follows the same send, parse, save and print shape for a
 * cancellation document. Both print paths call Retorno_Abrir_Conexao, which reads sBancoDeDados,
 * so both send methods assign that field before printing. clsSATElgin only assembles part of a
 * sale document into its own buffer and sends nothing.
 */
namespace CALTARIX.SAT.Std.Elgin
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    /// <summary>
    /// Holds the XML building blocks for one sale or cancellation, plus scratch fields (sLinha,
    /// trad, ChaveNfe, numsessao) that each send call overwrites, so one instance must not run two
    /// sends at the same time.
    /// </summary>
    public class clsSAT
    {

        #region Atributos e Propriedades



        private clsXML_Cabecalho myXML_Cabecalho;
        /// <summary>
        /// EnvioElgin walks this list in order to produce the det elements, so it must be set and
        /// non-null before a send.
        /// </summary>
        private List<clsXML_Item> myXMLItems;
        private clsXML_InfAdicionais_Produto myXML_InfAdicionais_Produto;


        private clsXML_Impostos myXML_Impostos;
        private clsXML_Totais myXML_Totais;
        private clsXML_Pagamento myXML_Pagamento;
        private clsXML_Inf_Adicionais_CFe myXML_Inf_Adicionais_CFe;
        private clsXML_Cancelar_Sat myXML_Cancelar_Sat;
        private clsXML_Inicio myXML_Inicio;
        private clsXML_Fim myXML_Fim;


        private string myChaveAcesso = string.Empty;
        private string myNumeroCupom = string.Empty;

        public string NumeroCupom
        {
            get { return myNumeroCupom; }
            set { myNumeroCupom = value; }
        }
        public string ChaveAcesso
        {
            get { return myChaveAcesso; }
            set { myChaveAcesso = value; }
        }

        public clsXML_Inf_Adicionais_CFe XML_Inf_Adicionais_CFe
        {
            get { return myXML_Inf_Adicionais_CFe; }
            set { myXML_Inf_Adicionais_CFe = value; }
        }
        public clsXML_Pagamento XML_Pagamento
        {
            get { return myXML_Pagamento; }
            set { myXML_Pagamento = value; }
        }
        public clsXML_Totais XML_Totais
        {
            get { return myXML_Totais; }
            set { myXML_Totais = value; }
        }
        public clsXML_Impostos XML_Impostos
        {
            get { return myXML_Impostos; }
            set { myXML_Impostos = value; }
        }
        public clsXML_InfAdicionais_Produto XML_InfAdicionais_Produto
        {
            get { return myXML_InfAdicionais_Produto; }
            set { myXML_InfAdicionais_Produto = value; }
        }
        public clsXML_Cabecalho XML_Cabecalho
        {
            get { return myXML_Cabecalho; }
            set { myXML_Cabecalho = value; }
        }
        public List<clsXML_Item> XMLItems
        {
            get { return myXMLItems; }
            set { myXMLItems = value; }
        }

        public clsXML_Cancelar_Sat XMLCancelar_Sat
        {
            get { return myXML_Cancelar_Sat; }
            set { myXML_Cancelar_Sat = value; }
        }
        public clsXML_Inicio XML_Inicio
        {
            get { return myXML_Inicio; }
            set { myXML_Inicio = value; }
        }
        public clsXML_Fim XML_Fim
        {
            get { return myXML_Fim; }
            set { myXML_Fim = value; }
        }

        /// <summary>
        /// trad holds the decoded reply XML of the last call, ChaveNfe the access key read from it,
        /// sLinha the request XML being sent, and numsessao the session number of the last call.
        /// </summary>
        string trad = "";
        string ChaveNfe = "";
        string sLinha = "";
        string mensagem = "";
        int numsessao = 0;

        /// <summary>
        /// Read by Retorno_Abrir_Conexao to choose connection settings; EnvioElgin and CANCELAR_SAT
        /// assign it before they print.
        /// </summary>
        private string sBancoDeDados = "";
        public string BancoDeDados
        {
            get
            {
                return sBancoDeDados;
            }

            set
            {
                sBancoDeDados = value;
            }
        }

        /// <summary>
        /// In the branch of EnvioElgin that does not match the compared printer model, this
        /// supplies the session number, from 0 to 999998.
        /// </summary>
        System.Random rdn = new Random();
        Converte Converter = new Converte();

        #endregion Atributos e Propriedades

        /// <summary>
        /// Returns true once the reply has been saved and a print has been attempted. Every failure
        /// exit clears all out strings and puts the cause in objEx, because out parameters must be
        /// assigned on every return. The printing part runs outside the try block, so an error
        /// while loading the saved file for printing reaches the caller as an exception rather than
        /// as a false return. sPastaCfe is C:\Sat\ followed by the four-digit year and the
        /// two-digit month of the call.
        /// </summary>
        public bool EnvioElgin(out Exception objEx, out string SchaveAcesso, out string sNumeroCupom, out string sArquivoXml, string ModeloImpressora,out string sPastaCfe,out string sSerieSat,string NomeDoBancoDeDados)
        {

            #region Gerando Xml de Envio

            // sLinha is restarted here, so each call on the same instance sends only its own
            // document.
            sLinha =  XML_Inicio.ToString();
            // Order matters: start, header, each item, totals, payment, additional info, end.
            // XML_Inicio, XML_Cabecalho, XML_Totais, XML_Pagamento, XML_Inf_Adicionais_CFe and
            // XML_Fim must all be set, or ToString throws before anything is written.
            sLinha = sLinha + XML_Cabecalho.ToString();
            // Items are numbered from 1 in list order, so three items give nItem 1, 2 and 3; each
            // det wraps the item XML followed by that item's tax XML.
            int nItem = 1;
            foreach (clsXML_Item itens in XMLItems)
            {
                sLinha += string.Format("<det nItem=\"{0}\">", nItem); 
                sLinha = sLinha + itens.ToString() + itens.Imposto.ToString();
                sLinha = sLinha + "</det> ";

                nItem++;
            }
            sLinha = sLinha + XML_Totais.ToString();
            sLinha = sLinha + XML_Pagamento.ToString();
            sLinha = sLinha + XML_Inf_Adicionais_CFe.ToString();
            sLinha = sLinha +XML_Fim.ToString();

            mensagem = "Cupom Fiscal Emitido";



            #endregion Gerando Xml de Envio

            #region Enviando para Sat

            // Only this month folder is created here; the Envio folder used next is not created by
            // this method.
            string sPasta = string.Format(@"{0}{1:yyyyMM}", @"C:\Sat\", DateTime.Now);
            sPastaCfe = sPasta;
            if (!System.IO.Directory.Exists(sPasta))
            {
                System.IO.Directory.CreateDirectory(sPasta);
            }
            // The request is saved under a fixed name, so each send replaces the previous file.
            // This happens before the try, so a missing C:\Sat\Envio folder throws to the caller.
            System.IO.StreamWriter sw2 = System.IO.File.CreateText(string.Format(@"C:\Sat\Envio\{0}.xml", "Cfe_Nao_Autorizado"));
            sw2.WriteLine(sLinha);
            sw2.Close();

            var alinha = "";

            // Assigned before the try because the failure exits rely on it already having a value.
            sNumeroCupom = "";

            try
            {

                // The same session number goes with the request and stays in numsessao after the
                // call.
                numsessao = FuncoesDll.GeraNumeroSessao();
                
                // The activation code is picked by comparing NomeDoBancoDeDados upper-cased
                // against a list of names, and any name not listed falls through to the last
                // branch. A null name throws inside the try and comes back through objEx.
                if (ModeloImpressora =="ELGIN")
                {

                    if (NomeDoBancoDeDados.ToUpper() =="DALSATIA")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_1>", sLinha));
                    else
                        if (NomeDoBancoDeDados.ToUpper() == "IXTEREL")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_2>", sLinha));
                    else
                        if (NomeDoBancoDeDados.ToUpper() == "ANDORINHA")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_3>", sLinha));
                    else
                        if (NomeDoBancoDeDados.ToUpper() == "PELVEZO")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_4>", sLinha));
                    else
                        if (NomeDoBancoDeDados.ToUpper() == "MELVATIA")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_5>", sLinha));
                    else
                        if (NomeDoBancoDeDados.ToUpper() == "EQUIPA")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_6>", sLinha));
                    else
                            if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_7>", sLinha));
                    else
                                if (NomeDoBancoDeDados.ToUpper() == "EVTELIO")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_8>", sLinha));
                    else
                            if (NomeDoBancoDeDados.ToUpper() == "RENNOVEX")
                        alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "<ACTIVATION_CODE_9>", sLinha));
                    else
                            alinha = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "123456789", sLinha));


                    // The reply is pipe-delimited: field 0 becomes the coupon number, field 1 is
                    // the return code tested here, field 3 is the error text and field 6 is the
                    // Base64 XML. A reply with too few fields throws IndexOutOfRangeException,
                    // which the catch turns into a false return.
                    string[] split1 = alinha.Split(new Char[] { '|' });

                    if (split1[1] == "06000")
                    {
                        sArquivoXml = Base64ToString(alinha.Split(new Char[] { '|' })[6].ToString());
                        trad = sArquivoXml;

                        sNumeroCupom = split1[0].ToString();
                        
                    }
                    else
                    {
                        // Any code other than 06000 returns false here, with field 3 as the
                        // message, and writes no files and prints nothing.
                        ArgumentException argEx = new ArgumentException(split1[3].ToString());
                        SchaveAcesso = "";
                        sNumeroCupom = ""; 
                        sArquivoXml = "";
                        sSerieSat = "";
                        objEx = argEx;
                        return false;
                    }
                }
                else
                {
                    // For any other ModeloImpressora, the request goes through Declaracao_Func_SAT
                    // with a random session number, and field 6 is decoded before the code is
                    // checked. Unlike the branch above, a code other than 06000 does not return
                    // here, and processing continues with sNumeroCupom empty.
                    alinha = Marshal.PtrToStringAnsi(Declaracao_Func_SAT.EnviarDadosVenda(rdn.Next(999999), ConverterToUTF8("123456789"), sLinha));
                    trad = Base64ToString(Convert.ToString(Sep_Delimitador('|',6,alinha)));
                    sArquivoXml = trad;
                    string[] split1 = alinha.Split(new Char[] { '|' });
                    if (split1[1] == "06000")
                    {
                        sNumeroCupom = split1[0].ToString();
                    }
                }
                
                
                // CreateDirectory does nothing if the folder already exists. The decoded reply is
                // written under the coupon number and then loaded back, so that the values below
                // come from the document itself.
                System.IO.Directory.CreateDirectory(@"C:\Sat\Autorizado");
                sw2 = System.IO.File.CreateText(string.Format(@"C:\Sat\Autorizado\{0}.xml",sNumeroCupom));
                sw2.WriteLine(trad);
                sw2.Close();

                System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(@"C:\Sat\Autorizado\" +sNumeroCupom + ".xml");


                // The Id attribute of infCFe becomes the access key and the file name of the
                // monthly copy. The nCFe value read from the document replaces the number taken
                // from reply field 0. A missing element throws NullReferenceException into the
                // catch.
                ChaveNfe = xDoc.Element("CFe").Element("infCFe").Attribute("Id").Value;
                sNumeroCupom = xDoc.Element("CFe").Element("infCFe").Element("ide").Element("nCFe").Value;
                sSerieSat   = xDoc.Element("CFe").Element("infCFe").Element("ide").Element("nserieSAT").Value ;


                SchaveAcesso = ChaveNfe;


                /// Salvando XML dentro da nova pasta mês
                sw2 = System.IO.File.CreateText(string.Format(@"{0}/{1}.xml", sPasta, ChaveNfe));
                // Writing an XDocument writes its ToString(), which is indented XML without the
                // XML declaration.
                sw2.WriteLine(xDoc);
                sw2.Close();



                #endregion Enviando para Sat
            }
            catch (Exception ex)
            {
                // All out strings are cleared so callers never see values from a partly finished
                // send.
                SchaveAcesso = "";
                sNumeroCupom = "";
                sArquivoXml = "";
                sSerieSat = "";
                objEx = ex;
                return false;
            }

            // Stored before printing because Retorno_Abrir_Conexao reads sBancoDeDados to pick its
            // connection.
            sBancoDeDados = NomeDoBancoDeDados;
            #region Impressão
            // For the database name compared here, the receipt prints twice, 5 seconds apart, with
            // a paper feed of 5 and a cut after each copy; other names print once through
            // ImprimirSat. If the connection does not return 0, nothing prints and the method
            // still returns true.
            if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
            {
                int iRetorno = 0;
                // Joined with a backslash where the save used a slash; Windows treats both as
                // separators, so this is the file written just above.
                string sXml = string.Format(@"{0}\{1}.xml", sPasta, ChaveNfe);
                System.Xml.Linq.XDocument xDocPrint = System.Xml.Linq.XDocument.Load(sXml);
                if (Retorno_Abrir_Conexao() == 0)
                {
                    iRetorno = CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLSAT(xDocPrint.ToString());
                    E1_Impressora01.AvancaPapel(5);
                    E1_Impressora01.Corte(3);
                    System.Threading.Thread.Sleep(5000);
                    iRetorno = CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLSAT(xDocPrint.ToString());
                    E1_Impressora01.AvancaPapel(5);
                    E1_Impressora01.Corte(3);
                }

                    

            }
            else
            {
                // ImprimirSat reloads the same monthly copy from this path itself.
                string sXml = string.Format(@"{0}\{1}.xml", sPasta, ChaveNfe);
                System.Xml.Linq.XDocument xDocPrint = System.Xml.Linq.XDocument.Load(sXml);
                ImprimirSat(sXml);
            }



            #endregion


            objEx = null;
            return true;
        }
        /// <summary>
        /// Encodes the text as UTF-16, converts those bytes to UTF-8 and decodes them with
        /// Encoding.Default. For plain ASCII digits the result equals the input.
        /// </summary>
        private string ConverterToUTF8(string dados)
        {
            var controleEncoding = Encoding.Unicode;
            var destinoEncoding = Encoding.UTF8;

            byte[] testeconv = Encoding.Unicode.GetBytes(dados);
            byte[] encondeado = Encoding.Convert(controleEncoding, destinoEncoding, testeconv);

            return Encoding.Default.GetString(encondeado);

        }

        /// <summary>
        /// Decodes Base64 as UTF-8, so accented characters in the payload are kept.
        /// </summary>
        private string Base64ToString(string base64)
        {
            byte[] data;
            System.Text.UTF8Encoding encode = new System.Text.UTF8Encoding();
            // Invalid Base64 throws FormatException; every caller calls this inside a try, so the
            // error becomes a false return.
            data = System.Convert.FromBase64String(base64);
            base64 = encode.GetString(data);

            return base64;
        }

        /// <summary>
        /// Returns the field at a zero-based index; for example "a|b|c" with index 1 gives "b". An
        /// index past the last field throws IndexOutOfRangeException.
        /// </summary>
        private string Sep_Delimitador(char sep, int posicao, string dados)
        {
            string[] Itens = dados.Split(sep);
            return Itens[posicao];
         }
        /// <summary>
        /// Sends the cancellation XML. It returns true after saving and printing on code 07000, and
        /// false otherwise, with either the raw reply or the caught exception in objEx.
        /// </summary>
        public bool CANCELAR_SAT(out Exception objEx,string NomeDoBancoDeDados)
        {

            #region Gerando Xml de Cancelamento

            // Overwrites sLinha, so whatever a previous sale left there is not sent.
            sLinha = XMLCancelar_Sat.ToString();

            #endregion Gerando Xml de Cancelamento

            try
            {

                if(!System.IO.Directory.Exists(@"C:\Sat\Cancelar"))
                {
                    System.IO.Directory.CreateDirectory(@"C:\Sat\Cancelar");
                }

                // The folder was created as Cancelar and is written to as CANCELAR; Windows paths
                // ignore case, so both name one folder. The fixed file name means each
                // cancellation replaces the last one.
                System.IO.StreamWriter sw2 = System.IO.File.CreateText(string.Format(@"C:\Sat\CANCELAR\{0}.xml", "Cfe_Nao_Cancelado"));
                sw2.WriteLine(sLinha);
                sw2.Close();

                // The request is parsed so that the chCanc attribute of infCFe can be passed as
                // its own argument. XML that fails to parse, or that lacks that attribute, throws
                // into the catch.
                System.IO.StringReader stringReader = new System.IO.StringReader(sLinha);
                var xDocCancelamento = System.Xml.Linq.XDocument.Load(stringReader);

                var sChaveAcesso = xDocCancelamento.Root.Element("infCFe").Attribute("chCanc").Value;
                numsessao = FuncoesDll.GeraNumeroSessao();

                var alinha = "";
                // Same name-to-activation-code selection as in EnvioElgin, and unknown names again
                // fall to the last branch.
                if (NomeDoBancoDeDados.ToUpper() == "DALSATIA")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_1>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                    if (NomeDoBancoDeDados.ToUpper() == "IXTEREL")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_2>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                        if (NomeDoBancoDeDados.ToUpper() == "ANDORINHA")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_3>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                            if (NomeDoBancoDeDados.ToUpper() == "PELVEZO")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_4>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                                if (NomeDoBancoDeDados.ToUpper() == "MELVATIA")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_5>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                                    if (NomeDoBancoDeDados.ToUpper() == "EQUIPA")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_6>", sChaveAcesso, xDocCancelamento.ToString()));
                 else
                 if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_7>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                if (NomeDoBancoDeDados.ToUpper() == "EVTELIO")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_8>", sChaveAcesso, xDocCancelamento.ToString()));
                else
                if (NomeDoBancoDeDados.ToUpper() == "RENNOVEX")
                    alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "<ACTIVATION_CODE_9>", sChaveAcesso, xDocCancelamento.ToString()));
                else

                alinha = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "123456789", sChaveAcesso, xDocCancelamento.ToString()));

                var sTrad = "";
                // Same reply layout as a sale: field 1 is the code and field 6 is the Base64 XML.
                string[] split1 = alinha.Split(new Char[] { '|' });
                if (split1[1] == "07000")
                {
                    trad = Base64ToString(alinha.Split(new Char[] { '|' })[6].ToString());

                    // The file is named after the session number. C:\Sat\Cancelados is not created
                    // here, so if it is missing, DirectoryNotFoundException goes to the catch.
                    sw2 = System.IO.File.CreateText(string.Format(@"C:\Sat\Cancelados\{0}.xml", numsessao));
                    sw2.WriteLine(trad);
                    sw2.Close();

                    sBancoDeDados = NomeDoBancoDeDados.ToUpper();
                    System.Threading.Thread.Sleep(5000);
                    // Printing reads back the file just written, so this path must match the one
                    // used in CreateText.
                    ImprimirSatCancelado(string.Format(@"C:\Sat\Cancelados\{0}.xml", numsessao));
                    objEx = null;
                    // The decoded cancellation XML is left in myXmlCancelamento for the caller,
                    // and myChaveCancelamento is cleared.
                    myXmlCancelamento = trad;
                    myChaveCancelamento = "";

                    return true;
                }
                else
                {
                    // On failure, the whole pipe-delimited reply becomes the exception message.
                    objEx = new Exception(alinha);
                    return false;
                }
            }
            catch(Exception excp)
            {
                
                objEx = excp;
                return false;
            }
        }


        public string myXmlCancelamento = string.Empty;
        public string myChaveCancelamento = string.Empty;

        /// <summary>
        /// Opens the printer and returns the library's code unchanged; per the text table below, 0
        /// means the port opened. The defaults are connection type 1, model i9, "USB" and port 0.
        /// For one database name running on one machine name, it switches to type 3 with a network
        /// address and port 9100. The status text is only logged.
        /// </summary>
        public int Retorno_Abrir_Conexao()
        {

            int iRetorno = 1;
            string modelo = "USB";
            int porta = 0;

            string sModeloImpressoraSAT = "i9";
            string sRetorno = string.Empty;


            if(sBancoDeDados.ToUpper() == "ICCC")
            {
                var maquina = System.Environment.MachineName.ToString();
                if(maquina.ToUpper() =="MELVATIA-SVR")
                {
                    iRetorno = 3;
                    modelo = "192.168.15.31";
                    porta = 9100;

                }

            }


            int retornoImpressora = E1_Impressora01.AbreConexaoImpressora(iRetorno, sModeloImpressoraSAT, modelo, porta);

            // Codes not listed, such as 5, log the default text; the returned value is the raw
            // code either way.
            switch (retornoImpressora)
            {
                case 0:
                    sRetorno = "STATUS DE CONEXÃO: PORTA ABERTA COM SUCESSO.";
                    break;
                case -2:
                    sRetorno = "STATUS DE CONEXÃO: TIPO DE CONEXÃO INVÁLIDA.";
                    break;
                case -3:
                    sRetorno = "STATUS DE CONEXÃO: MODELO INVÁLIDO.";
                    break;
                case -4:
                    sRetorno = "STATUS DE CONEXÃO: PORTA DE CONEXÃO FECHADA.";
                    break;
                case -5:
                    sRetorno = "STATUS DE CONEXÃO: CONEXÃO NEGADA.";
                    break;
                case -11:
                    sRetorno = "STATUS DE CONEXÃO: BAUDRATE INVÁLIDO.";
                    break;
                case 1:
                    sRetorno = "STATUS DE CONEXÃO: DISPOSITIVO NÃO EXISTE.";
                    break;
                case 2:
                    sRetorno = "STATUS DE CONEXÃO: DISPOSITIVO EM PROCESSO.";
                    break;
                case 7:
                    sRetorno = "STATUS DE CONEXÃO: ERRO NA ESCRITA DA PORTA";
                    break;
                case 8:
                    sRetorno = "STATUS DE CONEXÃO: ERRO NA LEITURA DA PORTA.";
                    break;
                case 11:
                    sRetorno = "STATUS DE CONEXÃO: ERRO DESCONHECIDO NA PORTA SERIAL.";
                    break;
                case -21:
                    sRetorno = "STATUS DE CONEXÃO: DISPOSITIVO NÃO ENCONTRADO.";
                    break;
                case -22:
                    sRetorno = "STATUS DE CONEXÃO: ERRO NA ABERTURA DA PORTA USB.";
                    break;
                case -23:
                    sRetorno = "STATUS DE CONEXÃO: ERRO DE CLAIM UL";
                    break;
                case -24:
                    sRetorno = "STATUS DE CONEXÃO: ERRO NA ESCRITA DA PORTA";
                    break;
                case -9999:
                    sRetorno = "STATUS DE CONEXÃO: ERRO DESCONHECIDO.";
                    break;
                case -31:
                    sRetorno = "STATUS DE CONEXÃO: ERRO NA CONEXÃO TCP";
                    break;
                default:
                    sRetorno = "STATUS DE CONEXÃO: FAVOR ENTRAR EM CONTATO COM A ELGIN.";
                    break;
            }
            clsUtil.Atualiza_log(DateTime.Now.ToString() + "- Retorno_Abrir_Conexao-" + sRetorno);

            return retornoImpressora;

        }
        /// <summary>
        /// Prints only when the connection returns 0, and otherwise returns silently. The file is
        /// reloaded and passed as serialized XML text, and the printer is then cut with Corte(4).
        /// </summary>
        public void ImprimirSat(string sArquivoXml)
        {
            if (Retorno_Abrir_Conexao() == 0)
            {
                System.Xml.Linq.XDocument xDocPrint = System.Xml.Linq.XDocument.Load(sArquivoXml);

                int retorno =CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLSAT(xDocPrint.ToString());

                clsUtil.Atualiza_log(DateTime.Now.ToString() + "-ImprimirSat - imprimiu -" + retorno);

                retorno = CALTARIX.SAT.Std.Elgin.E1_Impressora01.Corte(4);
                
                
            }
            

        }
        /// <summary>
        /// Prints a cancellation only when the connection opens with 0 and the document carries a
        /// non-empty assinaturaQRCODE under an ide element. That text is passed along with the full
        /// XML.
        /// </summary>
        public void ImprimirSatCancelado(string sArquivoXml)
        {
            if (Retorno_Abrir_Conexao() == 0)
            {
                System.Xml.XmlDocument xDocPrint = new System.Xml.XmlDocument();
                // With a null resolver, no external entities or DTDs are fetched while the file
                // loads.
                xDocPrint.XmlResolver = null;
                xDocPrint.Load(sArquivoXml);

                string assQRCode = string.Empty;
                int retorno = -1;

                // The // prefix matches an ide element at any depth; SelectSingleNode returns the
                // first match, or null when there is none.
                System.Xml.XmlNode node = xDocPrint.SelectSingleNode("//ide/assinaturaQRCODE");

                if (node != null)
                {
                    assQRCode = node.InnerText;
                }




                if (assQRCode != string.Empty)
                {
                    retorno =CALTARIX.SAT.Std.Elgin.E1_Impressora01.ImprimeXMLCancelamentoSAT(xDocPrint.InnerXml, assQRCode);
                    clsUtil.Atualiza_log(DateTime.Now.ToString() + "-ImprimirSat - imprimiu -" + retorno);
                    retorno = CALTARIX.SAT.Std.Elgin.E1_Impressora01.Corte(4);
                    clsUtil.Atualiza_log(DateTime.Now.ToString() + "-ImprimirSat - Corte-" + retorno);

                }


            }

        }




    }


    /// <summary>
    /// Appends item, totals, payment and extra-info XML to sLinha and reports success; it sends
    /// nothing and writes no file.
    /// </summary>
    public class clsSATElgin
    {

        #region Atributos e Propriedades

        private clsXML_Cabecalho myXML_Cabecalho;
        private List<clsXML_Item> myXMLItems;
        private clsXML_InfAdicionais_Produto myXML_InfAdicionais_Produto;


        private clsXML_Impostos myXML_Impostos;
        private clsXML_Totais myXML_Totais;
        private clsXML_Pagamento myXML_Pagamento;
        private clsXML_Inf_Adicionais_CFe myXML_Inf_Adicionais_CFe;
        private clsXML_Cancelar_Sat myXML_Cancelar_Sat;


        private string myChaveAcesso = string.Empty;
        private string myNumeroCupom = string.Empty;

        public string NumeroCupom
        {
            get { return myNumeroCupom; }
            set { myNumeroCupom = value; }
        }
        public string ChaveAcesso
        {
            get { return myChaveAcesso; }
            set { myChaveAcesso = value; }
        }

        public clsXML_Inf_Adicionais_CFe XML_Inf_Adicionais_CFe
        {
            get { return myXML_Inf_Adicionais_CFe; }
            set { myXML_Inf_Adicionais_CFe = value; }
        }
        public clsXML_Pagamento XML_Pagamento
        {
            get { return myXML_Pagamento; }
            set { myXML_Pagamento = value; }
        }
        public clsXML_Totais XML_Totais
        {
            get { return myXML_Totais; }
            set { myXML_Totais = value; }
        }
        public clsXML_Impostos XML_Impostos
        {
            get { return myXML_Impostos; }
            set { myXML_Impostos = value; }
        }
        public clsXML_InfAdicionais_Produto XML_InfAdicionais_Produto
        {
            get { return myXML_InfAdicionais_Produto; }
            set { myXML_InfAdicionais_Produto = value; }
        }
        public clsXML_Cabecalho XML_Cabecalho
        {
            get { return myXML_Cabecalho; }
            set { myXML_Cabecalho = value; }
        }
        public List<clsXML_Item> XMLItems
        {
            get { return myXMLItems; }
            set { myXMLItems = value; }
        }

        public clsXML_Cancelar_Sat XMLCancelar_Sat
        {
            get { return myXML_Cancelar_Sat; }
            set { myXML_Cancelar_Sat = value; }
        }

        /// <summary>
        /// EnvioElgin appends to this buffer without clearing it, so repeated calls on one instance
        /// accumulate text.
        /// </summary>
        string sLinha = "";
        #endregion Atributos e Propriedades

        string mensagem;

        /// <summary>
        /// Returns true with objEx null whenever it finishes. A null XMLItems, a null item tax
        /// object, or a null totals, payment or extra-info object throws to the caller instead.
        /// </summary>
        public bool EnvioElgin(out Exception objEx)
        {

            #region Gerando Xml de Envio

            int nItem = 1;
            foreach (clsXML_Item itens in XMLItems)
            {
                sLinha = sLinha + string.Format("<det nItem=\"{0}\">", nItem);
                sLinha = sLinha + itens.ToString() + itens.Imposto.ToString();
                sLinha = sLinha + "</det> ";

                nItem++;
            }
            sLinha = sLinha + XML_Totais.ToString();
            sLinha = sLinha + XML_Pagamento.ToString();
            sLinha = sLinha + XML_Inf_Adicionais_CFe.ToString();

            mensagem = "Cupom Fiscal Emitido";
            objEx = null;

            return true;
            #endregion Gerando Xml de Envio

        }


        /// <summary>
        /// Always returns an empty string and clears mensagem.
        /// </summary>
        public string Cancelar()
        {
            mensagem = "";

            return mensagem;
        }






    }










}
