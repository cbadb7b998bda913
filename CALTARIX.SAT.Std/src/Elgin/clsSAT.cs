/*
 * Builds a fiscal sale document from the XML part objects assigned to its properties and sends it
 * to the SAT device through native calls. It then stores the returned authorized XML on disk and
 * prints it, and it can also send a cancellation and print its receipt. EnvioElgin joins the
 * parts, picks an activation code by database name, decodes the Base64 XML in field 6 of the
 * pipe-separated reply, and reads the access key, number and series back from that XML. Instance
 * fields carry state between steps: sBancoDeDados must be set before Retorno_Abrir_Conexao runs,
 * because it selects the printer connection, and ChaveNfe and trad hold the results of the last
 * reply. Every file is written under fixed folders below C:\Sat.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using CALTARIX.Funcoes;
using System.Xml.Linq;
using System.Xml;

namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Holds one sale's XML parts plus printing state. Callers fill the XML properties before
    /// calling EnvioElgin, or fill XMLCancelar_Sat before calling CANCELAR_SAT.
    /// </summary>
    public class clsSAT
    {
        string myChaveAcesso = string.Empty;
        string myNumeroCupom = string.Empty;
        clsXML_Cabecalho myXML_Cabecalho;
        List<clsXML_Item> myXMLItems;
        clsXML_InfAdicionais_Produto myXML_InfAdicionais_Produto;
        clsXML_Impostos myXML_Impostos;
        clsXML_Totais myXML_Totais;
        clsXML_Pagamento myXML_Pagamento;
        clsXML_Inf_Adicionais_CFe myXML_Inf_Adicionais_CFe;
        clsXML_Cancelar_Sat myXML_Cancelar_Sat;
        clsXML_Inicio myXML_Inicio;
        clsXML_Fim myXML_Fim;
        public string myXmlCancelamento = string.Empty;
        public string myChaveCancelamento = string.Empty;

        /// <summary>
        /// Session number of the latest native call. CANCELAR_SAT also uses it as the file name of
        /// the saved cancellation reply and of the receipt it prints.
        /// </summary>
        int numsessao;    
        /// <summary>
        /// Decoded XML from the latest device reply, written to disk after each send or
        /// cancellation.
        /// </summary>
        string trad = "";     
        /// <summary>
        /// Access key read from the Id attribute of infCFe. It names the archived file and is
        /// reused after the try block to load that file for printing.
        /// </summary>
        string ChaveNfe = "";
        string sLinha = "";
        string mensagem = "";
        /// <summary>
        /// Read by Retorno_Abrir_Conexao to choose the printer connection, so it must be assigned
        /// before any printing call.
        /// </summary>
        string sBancoDeDados = "";
        /// <summary>
        /// Source of the session number for the branch that does not use
        /// FuncoesDll.GeraNumeroSessao.
        /// </summary>
        Random rdn = new Random();
        Converte Converter = new Converte();
       

        public string NumeroCupom
        {
            get { return this.myNumeroCupom; }
            set { this.myNumeroCupom = value; }
        }

        public string ChaveAcesso
        {
            get { return this.myChaveAcesso; }
            set { this.myChaveAcesso = value; }
        }

        public clsXML_Inf_Adicionais_CFe XML_Inf_Adicionais_CFe
        {
            get { return this.myXML_Inf_Adicionais_CFe; }
            set { this.myXML_Inf_Adicionais_CFe = value; }
        }

        public clsXML_Pagamento XML_Pagamento
        {
            get { return this.myXML_Pagamento; }
            set { this.myXML_Pagamento = value; }
        }

        public clsXML_Totais XML_Totais
        {
            get { return this.myXML_Totais; }
            set { this.myXML_Totais = value; }
        }

        public clsXML_Impostos XML_Impostos
        {
            get { return this.myXML_Impostos; }
            set { this.myXML_Impostos = value; }
        }

        public clsXML_InfAdicionais_Produto XML_InfAdicionais_Produto
        {
            get { return this.myXML_InfAdicionais_Produto; }
            set { this.myXML_InfAdicionais_Produto = value; }
        }

        public clsXML_Cabecalho XML_Cabecalho
        {
            get { return this.myXML_Cabecalho; }
            set { this.myXML_Cabecalho = value; }
        }

        public List<clsXML_Item> XMLItems
        {
            get { return this.myXMLItems; }
            set { this.myXMLItems = value; }
        }

        public clsXML_Cancelar_Sat XMLCancelar_Sat
        {
            get { return this.myXML_Cancelar_Sat; }
            set { this.myXML_Cancelar_Sat = value; }
        }

        public clsXML_Inicio XML_Inicio
        {
            get { return this.myXML_Inicio; }
            set { this.myXML_Inicio = value; }
        }

        public clsXML_Fim XML_Fim
        {
            get { return this.myXML_Fim; }
            set { this.myXML_Fim = value; }
        }

        /// <summary>
        /// Setting this before calling ImprimirSat or ImprimirSatCancelado directly changes which
        /// printer connection Retorno_Abrir_Conexao opens.
        /// </summary>
        public string BancoDeDados
        {
            get { return this.sBancoDeDados; }
            set { this.sBancoDeDados = value; }
        }

        /// <summary>
        /// Returns true after sending, archiving and printing. On a rejected reply, or on any
        /// exception inside the try, it returns false with every string output empty and the error
        /// in objEx. sPastaCfe is assigned before the try, so it is set on every return path.
        /// Errors before or after the try, such as writing the sent copy or loading the archived
        /// file for printing, reach the caller as exceptions. A failed printer connection does not
        /// change the result.
        /// </summary>
        public bool EnvioElgin(out Exception objEx, out string SchaveAcesso, out string sNumeroCupom, out string sArquivoXml, string ModeloImpressora, out string sPastaCfe,out string sSerieSat,string NomeDoBancoDeDados)
        {           

            
            // sLinha is restarted here, so each call on the same instance sends only its own
            // document.
            sLinha = XML_Inicio.ToString();
            sLinha = sLinha + XML_Cabecalho.ToString();

            // Items go between the header and the totals. Each one is wrapped in a det element
            // numbered from 1, so three items give nItem 1, 2 and 3, and each is followed by its
            // own tax block.
            int nItem = 1;
            foreach (clsXML_Item oItem in this.XMLItems)
            {
                sLinha = sLinha + string.Format("<det nItem=\"{0}\">", nItem);
                sLinha = sLinha + oItem.ToString() + oItem.Imposto.ToString();
                sLinha = sLinha + "</det> ";
                nItem++;
            }

            // Totals, payment, additional information and the closing part follow the items in
            // this fixed order.
            sLinha = sLinha + this.XML_Totais.ToString();
            sLinha = sLinha + this.XML_Pagamento.ToString();
            sLinha = sLinha + this.XML_Inf_Adicionais_CFe.ToString();
            sLinha = sLinha + XML_Fim.ToString();
             mensagem = "Cupom Fiscal Emitido";
 
            string sPasta;
            // Monthly archive folder: C:\Sat\ followed by the four-digit year and two-digit month
            // of the current time.
            sPasta = string.Format("{0}{1:yyyyMM}", @"C:\Sat\", DateTime.Now);
            sPastaCfe = sPasta;

            if (!(System.IO.Directory.Exists(sPasta)))
            {
                System.IO.Directory.CreateDirectory(sPasta);
            }
            // Gravar o arquivo que foi enviado para a Sefaz
            System.IO.StreamWriter objArquivoEnvio = System.IO.File.CreateText(string.Format(@"C:\Sat\Envio\{0}.xml", "Cfe_Nao_Autorizado"));
            // The file name is fixed, so each send replaces the previous copy. This runs outside
            // the try, so an I/O error here reaches the caller as an exception.
            objArquivoEnvio.WriteLine(sLinha);
            objArquivoEnvio.Close();


            string retorno = "";
            sNumeroCupom = "";
            try
            {
                // A fresh session number for each send, passed to the device with the activation
                // code and the document.
                numsessao = FuncoesDll.GeraNumeroSessao();
                // Only this exact model string takes the FuncoesDll path; any other value uses
                // Declaracao_Func_SAT.
                if (ModeloImpressora == "ELGIN")
                {
  
                    // The activation code is chosen by the upper-cased database name. A name that
                    // matches none of the listed ones falls through to the final default code.
                    if (NomeDoBancoDeDados.ToUpper() == "DALSATIA")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_1", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "IXTEREL")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_2", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "ANDORINHA")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_3", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "PELVEZO")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_4", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "MELVATIA")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_5", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "EQUIPA")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_6", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_7", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "EVTELIO")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_8", sLinha));
                    }
                    else if (NomeDoBancoDeDados.ToUpper() == "RENNOVEX")
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "CODIGO_ATIVACAO_9", sLinha));
                    }
                    else
                    {
                        retorno = Marshal.PtrToStringAnsi(FuncoesDll.EnviarDadosVenda(numsessao, "123456789", sLinha));
                    }
                   
                    // The reply is pipe-separated: field 0 is stored as the coupon number, field 1
                    // is the status code, field 3 is the message used on rejection and field 6 is
                    // the Base64 XML. A reply with too few fields throws IndexOutOfRangeException,
                    // which the catch turns into a false result.
                    string[] separado = retorno.Split('|');
                    // Only status 06000 counts as accepted. Any other code returns false at once,
                    // with the field-3 text as the ArgumentException message, before anything is
                    // written under Autorizado.
                    if (separado[1] == "06000")
                    {
                        sArquivoXml = Base64ToString(retorno.Split('|')[6].ToString());
                        trad = sArquivoXml;
                        sNumeroCupom = separado[0].ToString();
                    }
                    else
                    {
                        Exception objex = new ArgumentException(separado[3].ToString());
                        SchaveAcesso = "";
                        sNumeroCupom = "";
                        sArquivoXml = "";
                        sSerieSat = "";
                        objEx = objex;
                        return false;
                    }
                }
                else
                {
                    // This branch uses a random session number from 0 to 999998 and the UTF-8
                    // converted default code, and it decodes field 6 before looking at the status.
                    retorno = Marshal.PtrToStringAnsi(Declaracao_Func_SAT.EnviarDadosVenda(rdn.Next(999999), ConverterToUTF8("123456789"), sLinha));
                    trad = Base64ToString(Sep_Delimitador('|', 6, retorno));
                    sArquivoXml = trad;
                    string[] separado = retorno.Split('|');
                    // A status other than 06000 does not return here: sNumeroCupom stays empty and
                    // the code continues with the decoded text.
                    if (separado[1] == "06000")
                    {
                        sNumeroCupom = separado[0].ToString();
                    }



                }
                // Gravar o arquivo que o SAT retorna
                System.IO.Directory.CreateDirectory(@"C:\Sat\Autorizado");
                // The decoded reply is saved under the number from field 0, then reloaded from
                // disk so LINQ to XML can read it.
                System.IO.StreamWriter objProcessado = System.IO.File.CreateText(string.Format(@"C:\Sat\Autorizado\{0}.xml", sNumeroCupom));
                objProcessado.WriteLine(trad);
                objProcessado.Close();

                // Ler o XML para recuperar a chave de pesquisa NFe e arquivo autorizado

                XDocument xDoc = XDocument.Load(string.Format(@"C:\Sat\Autorizado\{0}.xml", sNumeroCupom));
                // These lookups expect a CFe root with infCFe and ide children. A missing element
                // raises NullReferenceException, which is caught below as a false result. The
                // number taken from the reply fields is replaced by nCFe from the XML.
                ChaveNfe = xDoc.Element("CFe").Element("infCFe").Attribute("Id").Value;
                sNumeroCupom = xDoc.Element("CFe").Element("infCFe").Element("ide").Element("nCFe").Value;
                sSerieSat= xDoc.Element("CFe").Element("infCFe").Element("ide").Element("nserieSAT").Value;
                SchaveAcesso = ChaveNfe;

                // Arquivo autorizado
                System.IO.StreamWriter objCFeProcessado = System.IO.File.CreateText(string.Format("{0}/{1}.xml", sPasta, ChaveNfe));
                // WriteLine writes the XDocument's ToString text into a file named by the access
                // key, which the printing step below reloads by that key.
                objCFeProcessado.WriteLine(xDoc);
                objCFeProcessado.Close();



            }
            
            catch (Exception Ex)
            {
                SchaveAcesso = "";
                sNumeroCupom = "";
                sArquivoXml= "";
                sSerieSat = "";
                objEx = Ex;
                return false;
            }
            // Stored before printing because Retorno_Abrir_Conexao reads sBancoDeDados to pick the
            // connection.
            sBancoDeDados = NomeDoBancoDeDados;
            // For this database the receipt prints twice, with a five-second pause between copies,
            // and each copy is followed by a paper advance of 5 and a cut of mode 3. Other
            // databases print one copy through ImprimirSat.
            if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
            {
                XDocument xDoc1 = XDocument.Load(string.Format(@"{0}\{1}.xml", sPasta, ChaveNfe));
                // Printing is skipped when the connection result is not 0, and the method still
                // returns true.
                if (Retorno_Abrir_Conexao() == 0)
                {
                    E1_Impressora01.ImprimeXMLSAT(xDoc1.ToString());
                    E1_Impressora01.AvancaPapel(5);

                    E1_Impressora01.Corte(3);

                    System.Threading.Thread.Sleep(5000);

                    E1_Impressora01.ImprimeXMLSAT(xDoc1.ToString());
                    E1_Impressora01.AvancaPapel(5);

                    E1_Impressora01.Corte(3);
                }
            }
            else
            {
                string sLocalArquivoXml = string.Format(@"{0}\{1}.xml", sPasta, ChaveNfe);
                // This load runs outside the try, so a missing or malformed archive file throws to
                // the caller.
                XDocument xDoc1 = XDocument.Load(sLocalArquivoXml);
                ImprimirSat(sLocalArquivoXml);
            }

            objEx = null;
                  
            return true;


        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes and reads those bytes back with Encoding.Default, whose
        /// code page depends on the runtime and system. For ASCII-only text such as digits the
        /// result equals the input; other characters may change.
        /// </summary>
        private string ConverterToUTF8(string dados)
        {
            Byte[] bytes = Encoding.Unicode.GetBytes(dados);
            Byte[] encodedBytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, bytes);
            dados = Encoding.Default.GetString(encodedBytes);
            return dados;
        }

        /// <summary>
        /// Bytes are read as UTF-8. Input that is not Base64
        /// throws FormatException.
        /// </summary>
        private  string Base64ToString(string base64)
        {
            // For example, the input QUJD decodes to the bytes 65, 66 and 67 and returns ABC.
            System.Text.UTF8Encoding encode = new System.Text.UTF8Encoding();
            byte[] dados = Convert.FromBase64String(base64);
            base64 = encode.GetString(dados);
            return base64;
        }
        /// <summary>
        /// Returns the zero-based field posicao after splitting. For a|b|c|d|e|f|g with posicao 6
        /// it returns g; input with fewer fields throws IndexOutOfRangeException.
        /// </summary>
        private string Sep_Delimitador(char sep, int posicao, string dados)
        {
            return dados.Split(sep)[posicao];
        }

        /// <summary>
        /// Sends the cancellation built from XMLCancelar_Sat and prints its receipt, returning true
        /// only on status 07000. Every step, including the file writes and the parsing, sits inside
        /// the try, so any failure comes back as false with the exception in objEx.
        /// </summary>
        public bool CANCELAR_SAT(out Exception objEx, string NomeDoBancoDeDados)
        {
            #region Envio
            sLinha = XMLCancelar_Sat.ToString();           

            try
            {
                if (!(System.IO.Directory.Exists(@"C:\Sat\Cancelar")))
                {
                    System.IO.Directory.CreateDirectory(@"C:\Sat\Cancelar");
                }

                // The file name is fixed, so each cancellation replaces the previously saved
                // request.
                System.IO.StreamWriter objArquivoEnvio = System.IO.File.CreateText(string.Format(@"C:\Sat\CANCELAR\{0}.xml", "Cfe_Nao_Cancelado"));
                objArquivoEnvio.WriteLine(sLinha);
                objArquivoEnvio.Close();


                System.IO.StringReader stringReader = new System.IO.StringReader(sLinha);

                // Parsing gives access to the chCanc attribute of infCFe, which is passed to
                // CancelarUltimaVenda together with the whole XML. A missing infCFe or chCanc
                // throws NullReferenceException, which is caught as false.
                XDocument xmlCancelar = XDocument.Load(stringReader);

                var DadosOrigem = xmlCancelar.Root.Element("infCFe").Attribute("chCanc").Value;

                numsessao = FuncoesDll.GeraNumeroSessao();
                string retorno = "";
                // This is the same database-to-code mapping as in EnvioElgin, with the same
                // default for unknown names. Changing one list without the other makes sending and
                // cancelling use different codes.
                if (NomeDoBancoDeDados.ToUpper() == "DALSATIA")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_1", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "IXTEREL")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_2", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "ANDORINHA")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_3", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "PELVEZO")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_4", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "MELVATIA")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_5", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "EQUIPA")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_6", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "GARLATOR")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_7", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "EVTELIO")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_8", DadosOrigem, xmlCancelar.ToString()));
                }
                else if (NomeDoBancoDeDados.ToUpper() == "RENNOVEX")
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "CODIGO_ATIVACAO_9", DadosOrigem, xmlCancelar.ToString()));
                }
                else
                {
                    retorno = Marshal.PtrToStringAnsi(FuncoesDll.CancelarUltimaVenda(numsessao, "123456789", DadosOrigem, xmlCancelar.ToString()));
                }


                // Only status 07000 is accepted, and field 6 then holds the Base64 XML. Any other
                // reply becomes the exception message word for word.
                if (retorno.Split('|')[1] == "07000")
                {
                    trad = Base64ToString(retorno.Split('|')[6].ToString());
                    // Named by the session number, so each cancellation gets its own file; the
                    // same path is passed to ImprimirSatCancelado.
                    System.IO.StreamWriter arquivo1 = System.IO.File.CreateText(string.Format(@"C:\Sat\Cancelados\{0}.xml", numsessao));
                    arquivo1.WriteLine(trad);
                    arquivo1.Close();
                    // Set before printing because Retorno_Abrir_Conexao reads it. The five-second
                    // wait runs before the printer is opened.
                    sBancoDeDados = NomeDoBancoDeDados.ToUpper();
                    System.Threading.Thread.Sleep(5000);
                    ImprimirSatCancelado(string.Format(@"C:\Sat\Cancelados\{0}.xml", numsessao));
                    objEx = null;
                    // Results for the caller: the decoded cancellation XML, and
                    // myChaveCancelamento reset to empty.
                    myXmlCancelamento = trad;
                    myChaveCancelamento = "";
                    return true;
                   
                }
                else
                {
                    objEx = new Exception(retorno);
                    return false;
                }
            }
            catch (Exception ex)
            {
                objEx = ex;
                return false;
            }
            #endregion //Envio

        }


        /// <summary>
        /// Opens the printer and returns the library's status code, where 0 means the port opened;
        /// callers print only on 0. iretorno first carries the connection type, 1 by default, and
        /// is then overwritten by the open result. Each result is logged with a message from the
        /// switch, and codes not listed there get the default message.
        /// </summary>
        public int Retorno_Abrir_Conexao()
        {
            int iretorno = 1;
            string strRetorno;
            string fCaminho="USB";
            int iPorta=0;
            string fModelo = "i9";
            // Only this database name on one named machine switches to a network connection with
            // its own address and port. Every other case keeps the USB defaults and model i9.
            if (sBancoDeDados.ToUpper() == "ICCC")
            {
                if (Environment.MachineName.ToUpper() == "MELVATIA-SVR")
                {                    
                    // Tipo de conexão, 1 pra USB, 2 pra Serial e 3 pra TCP
                    iretorno = 3;
                    // Endereço da impressora na rede
                    fCaminho = "192.168.15.31";
                    // Porta da impressora
                    iPorta = 9100;
                }
            }
            iretorno = E1_Impressora01.AbreConexaoImpressora(iretorno,fModelo, fCaminho,iPorta);
            switch (iretorno)
            {
                case 0:
                    strRetorno = "STATUS DE CONEXÃO: PORTA ABERTA COM SUCESSO.";
                    break;
                case -2:
                    strRetorno = "STATUS DE CONEXÃO: TIPO DE CONEXÃO INVÁLIDA.";
                    break;
                case -3:
                    strRetorno = "STATUS DE CONEXÃO: MODELO INVÁLIDO.";
                    break;
                case -4:
                    strRetorno = "STATUS DE CONEXÃO: PORTA DE CONEXÃO FECHADA.";
                    break;
                case -5:
                    strRetorno = "STATUS DE CONEXÃO: CONEXÃO NEGADA.";
                    break;
                case -11:
                    strRetorno = "STATUS DE CONEXÃO: BAUDRATE INVÁLIDO.";
                    break;
                case -9999:
                    strRetorno = "STATUS DE CONEXÃO: ERRO DESCONHECIDO.";
                    break;
                case 1:
                    strRetorno = "STATUS DE CONEXÃO: DISPOSITIVO NÃO EXISTE.";
                    break;
                case 2:
                    strRetorno = "STATUS DE CONEXÃO: DISPOSITIVO EM PROCESSO.";
                    break;
                case 7:
                    strRetorno = "STATUS DE CONEXÃO: ERRO NA ESCRITA DA PORTA";
                    break;
                case 8:
                    strRetorno = "STATUS DE CONEXÃO: ERRO NA LEITURA DA PORTA.";
                    break;
                case 11:
                    strRetorno = "STATUS DE CONEXÃO: ERRO DESCONHECIDO NA PORTA SERIAL.";
                    break;
                case -21:
                    strRetorno = "STATUS DE CONEXÃO: DISPOSITIVO NÃO ENCONTRADO.";
                    break;
                case -22:
                    strRetorno = "STATUS DE CONEXÃO: ERRO NA ABERTURA DA PORTA USB.";
                    break;
                case -23:
                    strRetorno = "STATUS DE CONEXÃO: ERRO DE CLAIM UL";
                    break;
                case -24:
                    strRetorno = "STATUS DE CONEXÃO: ERRO NA ESCRITA DA PORTA";
                    break;
                case -31:
                    strRetorno = "STATUS DE CONEXÃO: ERRO NA CONEXÃO TCP";
                    break;
                default:
                    strRetorno = "STATUS DE CONEXÃO: FAVOR ENTRAR EM CONTATO COM A ELGIN.";
                    break;
            }
            clsUtil.Atualiza_log(System.DateTime.Now.ToString() + "- Retorno_Abrir_Conexao-" + strRetorno);
            return iretorno;
        }

        /// <summary>
        /// Prints the receipt from an XML file only when the connection opens with 0. The print
        /// result is logged, then a cut of mode 4 follows and its result is not checked.
        /// </summary>
        public void ImprimirSat(string sArquivoXml)
        {

            if (Retorno_Abrir_Conexao() == 0)
            {
                string strXML;
                XDocument xDoc1 = XDocument.Load(sArquivoXml);
                strXML = xDoc1.ToString();
                int iretorno;
                iretorno = E1_Impressora01.ImprimeXMLSAT(strXML);
                clsUtil.Atualiza_log(System.DateTime.Now.ToString() + "-ImprimirSat - imprimiu -" + iretorno.ToString());
                iretorno = E1_Impressora01.Corte(4);
            }
        }

        /// <summary>
        /// Prints a cancellation receipt only when the connection opens and the file has a
        /// non-empty ide/assinaturaQRCODE value. The print call takes that value together with the
        /// whole XML; otherwise nothing is printed or logged.
        /// </summary>
        public void ImprimirSatCancelado(string sArquivoXml)
        {

            if (Retorno_Abrir_Conexao() == 0)
            {
                XmlDocument xml1 = new XmlDocument();
                // With no resolver, loading does not fetch external resources that the document
                // refers to.
                xml1.XmlResolver = null;
                xml1.Load(sArquivoXml);

                string sAssinaturaQRCODE = string.Empty;
                int iretorno = -1;
                // The // prefix finds ide at any depth, and only the first match is used.
                XmlNode xnCANCELAMENTO_ASSINATURAQRCODE = xml1.SelectSingleNode("//ide/assinaturaQRCODE");
                if (xnCANCELAMENTO_ASSINATURAQRCODE != null)
                {
                    sAssinaturaQRCODE = xnCANCELAMENTO_ASSINATURAQRCODE.InnerText;
                }

                if (sAssinaturaQRCODE != string.Empty)
                {
                    iretorno = E1_Impressora01.ImprimeXMLCancelamentoSAT(xml1.InnerXml, sAssinaturaQRCODE);
                    clsUtil.Atualiza_log(System.DateTime.Now.ToString() + "-ImprimirSat - imprimiu -" + iretorno.ToString());
                    iretorno = E1_Impressora01.Corte(4);
                    clsUtil.Atualiza_log(System.DateTime.Now.ToString() + "-ImprimirSat - Corte-" + iretorno.ToString());
                }
            }
        }


    }
}
