/*
 * Builds the XML request files for an NFS-e service: a lot submission in two layouts (2.04 with
 * the tax-reform trib and IBSCBS groups, 2.05 with ValorIbs and ValorCbs inside Valores), plus
 * query and cancellation requests. Callers fill the public properties, the Servico list and the
 * Tomador and Prestador objects, then call one Gerar method. That method reads this state and
 * streams elements straight into a file under the constructor's path. Nothing is returned: the
 * file is the only output, named from the path plus a lot, protocol, RPS or NFS-e number padded to
 * six digits.
 */
using System;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
  /// <summary>
  /// Holds one lot with a single RPS header and any number of services. All state is plain fields
  /// behind properties, so a Gerar method emits whatever values are set when it is called, and
  /// nothing is validated beforehand.
  /// </summary>
  public class clsLoteRps
  {
    /// <summary>
    /// Writer settings built once in the constructor and reused by the query and cancel methods.
    /// The two Gerar_Xml_Envio_Lote methods build their own local settings instead.
    /// </summary>
    private XmlWriterSettings oSettings;
    #region "Enumeradores"
    #endregion
    #region "Atributos..."
    /// <summary>
    /// Prefix joined directly to every file name with no separator added, so it must end in one for
    /// the files to land inside that folder.
    /// </summary>
    private string myPath = string.Empty;
    private int myNumeroLote = 0; 
    public int NumeroLote { get { return myNumeroLote;} set { myNumeroLote = value;} }
    private string myCnpj = string.Empty; 
    public string Cnpj { get { return myCnpj;} set { myCnpj = value;} }
    private string myInscricaoMunicipal = string.Empty; 
    public string InscricaoMunicipal { get { return myInscricaoMunicipal;} set { myInscricaoMunicipal = value;} }
    private int myQuantidadeRps = 0; 
    public int QuantidadeRps { get { return myQuantidadeRps;} set { myQuantidadeRps = value;} }
    private int myNumero_Rps = 0; 
    public int Numero_Rps { get { return myNumero_Rps;} set { myNumero_Rps = value;} }
    private string mySerie = string.Empty; 
    public string Serie { get { return mySerie;} set { mySerie = value;} }
    private eTsTipoRps myTipo = eTsTipoRps.rps; 
    public eTsTipoRps Tipo { get { return myTipo;} set { myTipo = value;} }
    /// <summary>
    /// If left at MinValue, the date is written as 0001-01-01 in DataEmissao and in Competencia.
    /// </summary>
    private DateTime myDataEmissao = DateTime.MinValue; 
    public DateTime DataEmissao { get { return myDataEmissao;} set { myDataEmissao = value;} }
    private eTsNaturezaOperacao myNaturezaOperacao = eTsNaturezaOperacao.tributação_no_município; 
    public eTsNaturezaOperacao NaturezaOperacao { get { return myNaturezaOperacao;} set { myNaturezaOperacao = value;} }
    private eTsRegimeEspecialTributacao myRegimeEspecialTributacao = eTsRegimeEspecialTributacao.estimativa; 
    public eTsRegimeEspecialTributacao RegimeEspecialTributacao { get { return myRegimeEspecialTributacao;} set { myRegimeEspecialTributacao = value;} }
    private eTsSimNao myOptanteSimplesNacional = eTsSimNao.nao; 
    public eTsSimNao OptanteSimplesNacional { get { return myOptanteSimplesNacional;} set { myOptanteSimplesNacional = value;} }
    private eTsSimNao myIncentivadorCultural = eTsSimNao.nao; 
    public eTsSimNao IncentivadorCultural { get { return myIncentivadorCultural;} set { myIncentivadorCultural = value;} }
    private eTsStatusRps myStatus = eTsStatusRps.normal; 
    public eTsStatusRps Status { get { return myStatus;} set { myStatus = value;} }
    private string myRazaoSocial = string.Empty; 
    public string RazaoSocial { get { return myRazaoSocial;} set { myRazaoSocial = value;} }
    /// <summary>
    /// Each entry becomes one Servico element inside the single InfDeclaracaoPrestacaoServico. An
    /// empty list writes the lot with no Servico element at all.
    /// </summary>
    private System.Collections.Generic.List<clsServico> myServico = new System.Collections.Generic.List<clsServico>(); 
    public System.Collections.Generic.List<clsServico> Servico { get { return myServico;} set { myServico = value;} }
    /// <summary>
    /// Created here so the Gerar methods can read Tomador fields without a null check, as long as
    /// the setter is never given null.
    /// </summary>
    private clsTomador myTomador = new clsTomador(); 
    public clsTomador Tomador { get { return myTomador;} set { myTomador = value;} }
    private clsPrestador myPrestador = new clsPrestador(); 
    public clsPrestador Prestador { get { return myPrestador;} set { myPrestador = value;} }
    /// <summary>
    /// Gives the number in both lot-query file names and is written as the Protocolo element.
    /// </summary>
    private int myProtocolo = 0; 
    public int Protocolo { get { return myProtocolo; } set { myProtocolo = value; } }
    /// <summary>
    /// Gives the number in the NFS-e query and cancel file names and is written as NumeroNfse.
    /// </summary>
    private int myNumero_NFSe = 0; 
    public int Numero_NFSe { get { return myNumero_NFSe; } set { myNumero_NFSe = value; } }
    #endregion
    #region "Construtor"
    /// <summary>
    /// Only stores the path and prepares the shared writer settings; no file is touched until a
    /// Gerar method runs.
    /// </summary>
    public clsLoteRps(string Path)
    {
      myPath = Path;
      oSettings = new XmlWriterSettings();
      UTF8Encoding encUtf8NoBom = new UTF8Encoding(false); // <- não gera o bom
      oSettings.Encoding = encUtf8NoBom;
      // Indent combined with an empty IndentChars puts each element on its own line without
      // leading spaces.
      oSettings.Indent = true;
      oSettings.IndentChars = "";
      oSettings.NewLineOnAttributes = false;
      // Keeps the XML declaration, so each query file starts with it once WriteStartDocument runs.
      oSettings.OmitXmlDeclaration = false;
      oSettings.Encoding = System.Text.Encoding.UTF8;
    }
    #endregion
    #region "Métodos..."
    /// <summary>
    /// Writes the lot in the 2.04 layout. The root uses prefix ns4 and every inner type uses ns2.
    /// There is one Rps, whose InfDeclaracaoPrestacaoServico holds the dates, every service, the
    /// provider, the taker and the regime flags. XmlWriter.Create on a path creates or replaces the
    /// file, so a second call with the same taker document and lot number overwrites the first
    /// file.
    /// </summary>
    public void Gerar_Xml_Envio_Lote_v2_04()
    {
      // A fixed culture makes every amount use a dot as decimal separator whatever the machine's
      // culture; for example, 1234.5 with f2 becomes 1234.50.
      System.Globalization.CultureInfo EnUsCi = new System.Globalization.CultureInfo("en-US");

      XmlWriterSettings Settings = new XmlWriterSettings();
      Settings.Encoding = System.Text.Encoding.UTF8;
      // These local settings, not oSettings, drive this method. With no indentation the whole
      // document comes out on one line.
      Settings.Indent = false;

      // Example: path C:\lotes\, taker document 123 and lot 42 give
      // C:\lotes\123000042-env-loterps.xml. The taker document is not padded, and lot numbers
      // above six digits print in full.
      string Nome = myPath+Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
      XmlWriter oTxt = XmlWriter.Create(Nome, Settings);

      oTxt.WriteStartDocument();
      // The ns2 prefix is declared on the root, so every later ns2 element at any depth resolves
      // without another declaration.
      oTxt.WriteStartElement("ns4", "EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_04.xsd");
      oTxt.WriteAttributeString("xmlns", "ns2", null, "http://www.giss.com.br/tipos-v2_04.xsd");
      oTxt.WriteStartElement("ns4", "LoteRps", null);
      // The Id uses the unpadded lot number, so lot 42 gives LOTE42.
      oTxt.WriteAttributeString("Id", "LOTE" + myNumeroLote.ToString());
      oTxt.WriteAttributeString("versao", "2.04");
      // This first Prestador is the lot's sender, taken from the class's own Cnpj and
      // InscricaoMunicipal, not from the Prestador object used further down.
      oTxt.WriteElementString("ns2", "NumeroLote", null, myNumeroLote.ToString());
      oTxt.WriteStartElement("ns2", "Prestador", null);
      oTxt.WriteStartElement("ns2", "CpfCnpj", null);
      oTxt.WriteElementString("ns2", "Cnpj", null, Cnpj);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("ns2", "InscricaoMunicipal", null, myInscricaoMunicipal);
      oTxt.WriteEndElement();
      // QuantidadeRps is written exactly as set; the method writes one Rps whatever this count
      // says.
      oTxt.WriteElementString("ns2", "QuantidadeRps", null, myQuantidadeRps.ToString());
      oTxt.WriteStartElement("ns2", "ListaRps", null);
      oTxt.WriteStartElement("ns2", "Rps", null);
      // The declaration gets ID and the inner Rps gets RPS before the same unpadded number, so RPS
      // 7 gives ID7 and RPS7.
      oTxt.WriteStartElement("ns2", "InfDeclaracaoPrestacaoServico", null);
      oTxt.WriteAttributeString("Id", "ID" + myNumero_Rps.ToString());
      oTxt.WriteStartElement("ns2", "Rps", null);
      oTxt.WriteAttributeString("Id", "RPS" + myNumero_Rps.ToString());
      oTxt.WriteStartElement("ns2", "IdentificacaoRps", null);
      oTxt.WriteElementString("ns2", "Numero", null, myNumero_Rps.ToString());
      oTxt.WriteElementString("ns2", "Serie", null, mySerie);
      // Enums are written as their integer value, here and for Status, IssRetido, ExigibilidadeISS
      // and the regime flags.
      oTxt.WriteElementString("ns2", "Tipo", null, ((int)myTipo).ToString());
      oTxt.WriteEndElement();
      // Only the date is written in this layout. Competencia below reuses the same value, so both
      // carry the emission day.
      oTxt.WriteElementString("ns2", "DataEmissao", null, myDataEmissao.ToString("yyyy-MM-dd"));
      oTxt.WriteElementString("ns2", "Status", null, ((int)myStatus).ToString());
      oTxt.WriteEndElement();
      oTxt.WriteElementString("ns2", "Competencia", null, myDataEmissao.ToString("yyyy-MM-dd"));
      // Services are written in list order. Each iteration closes its own Servico element, so the
      // nesting stays balanced for any list length.
      foreach (clsServico x in myServico)
      {
        oTxt.WriteStartElement("ns2", "Servico", null);
        oTxt.WriteStartElement("ns2", "Valores", null);
        oTxt.WriteElementString("ns2", "ValorServicos", null, x.ValorServicos.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorDeducoes", null, x.ValorDeducoes.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorPis", null, x.ValorPis.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorCofins", null, x.ValorCofins.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorInss", null, x.ValorInss.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorIr", null, x.ValorIr.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorCsll", null, x.ValorCsll.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "OutrasRetencoes", null, x.OutrasRetencoes.ToString("f2", EnUsCi));
        // The total adds only Inss, Ir, Csll and OutrasRetencoes; Pis and Cofins are left out.
        // Example: 10 + 5 + 3 + 0 gives 18.00.
        decimal VTribTotRetidos = x.ValorInss + x.ValorIr + x.ValorCsll + x.OutrasRetencoes;
        oTxt.WriteElementString("ns2", "ValTotTributos", null, VTribTotRetidos.ToString("f2", EnUsCi));
        oTxt.WriteElementString("ns2", "ValorIss", null, x.ValorIss.ToString("f2", EnUsCi));
        // The rate uses four decimals, so 0.05 becomes 0.0500. The two discount fields below are
        // always written as zero.
        oTxt.WriteElementString("ns2", "Aliquota", null, x.Aliquota.ToString("f4", EnUsCi));
        oTxt.WriteElementString("ns2", "DescontoIncondicionado", null, "0.00");
        oTxt.WriteElementString("ns2", "DescontoCondicionado", null, "0.00");
        oTxt.WriteEndElement(); // Valores
        // ---- Reforma Tributária ---- //
        oTxt.WriteStartElement("ns2", "trib", null);
        oTxt.WriteStartElement("ns2", "tribFed", null);
        oTxt.WriteStartElement("ns2", "piscofins", null);
        // Only ValorPis is tested. A positive value writes CST 01 with the service value as base,
        // plus both rates and both amounts. Zero or negative writes CST 00 with zero rates and no
        // base or amounts, even when ValorCofins is not zero.
        if (x.ValorPis > 0)
        {
          oTxt.WriteElementString("ns2", "CST", null, "01");
          oTxt.WriteElementString("ns2", "vBCPisCofins", null, x.ValorServicos.ToString("f2", EnUsCi));
          oTxt.WriteElementString("ns2", "pAliqPis", null, x.AliqPis.ToString("f2", EnUsCi));
          oTxt.WriteElementString("ns2", "pAliqCofins", null, x.AliqCofins.ToString("f2", EnUsCi));
          oTxt.WriteElementString("ns2", "vPis", null, x.ValorPis.ToString("f2", EnUsCi));
          oTxt.WriteElementString("ns2", "vCofins", null, x.ValorCofins.ToString("f2", EnUsCi));
          // RetemPisCofins true gives 3, false gives 0.
          oTxt.WriteElementString("ns2", "tpRetPisCofins", null, x.RetemPisCofins ? "3" : "0");
        }
        else
        {
          oTxt.WriteElementString("ns2", "CST", null, "00");
          oTxt.WriteElementString("ns2", "pAliqPis", null, "0.00");
          oTxt.WriteElementString("ns2", "pAliqCofins", null, "0.00");
          oTxt.WriteElementString("ns2", "tpRetPisCofins", null, "0");
        }
        oTxt.WriteEndElement(); // piscofins
        oTxt.WriteEndElement(); // tribFed
        // totTrib/pTotTrib
        oTxt.WriteStartElement("ns2", "totTrib", null);
        oTxt.WriteStartElement("ns2", "pTotTrib", null);
        // These three percentages are strings and go out exactly as stored; this method does no
        // number formatting on them.
        oTxt.WriteElementString("ns2", "pTotTribFed", null, x.TribPTotTribFed);
        oTxt.WriteElementString("ns2", "pTotTribEst", null, x.TribPTotTribEst);
        oTxt.WriteElementString("ns2", "pTotTribMun", null, x.TribPTotTribMun);
        oTxt.WriteEndElement(); // pTotTrib
        oTxt.WriteEndElement(); // totTrib
        oTxt.WriteEndElement(); // trib
        // ---- Grupo IBSCBS ---- //
        oTxt.WriteStartElement("ns2", "IBSCBS", null);
        // These fields use plain ToString, without the en-US culture applied to the amounts.
        oTxt.WriteElementString("ns2", "finNFSe", null, x.IbsFinNFSe.ToString());
        oTxt.WriteElementString("ns2", "indFinal", null, x.IbsIndFinal.ToString());
        oTxt.WriteElementString("ns2", "cIndOp", null, x.IbsCIndOp);
        oTxt.WriteElementString("ns2", "indDest", null, x.IbsIndDest.ToString());
        oTxt.WriteStartElement("ns2", "valores", null);
        oTxt.WriteStartElement("ns2", "trib", null);
        oTxt.WriteStartElement("ns2", "gIBSCBS", null);
        oTxt.WriteElementString("ns2", "CST", null, x.IbsCST);
        oTxt.WriteElementString("ns2", "cClassTrib", null, x.IbsCClassTrib);
        oTxt.WriteEndElement(); // gIBSCBS
        oTxt.WriteEndElement(); // trib
        // cLocalidadeIncid: IBS se definido, senão CodigoMunicipio do serviço
        string cLocalidadeIncid = !string.IsNullOrEmpty(x.IbsCLocalidadeIncid) ? x.IbsCLocalidadeIncid : x.CodigoMunicipio;
        oTxt.WriteElementString("ns2", "cLocalidadeIncid", null, cLocalidadeIncid);
        oTxt.WriteElementString("ns2", "pRedutor", null, x.IbsPRedutor);
        // The IBS/CBS base is the full service value, the same figure used as the PIS/COFINS base
        // above.
        oTxt.WriteElementString("ns2", "vBC", null, x.ValorServicos.ToString("f2", EnUsCi));
        oTxt.WriteEndElement(); // valores
        oTxt.WriteEndElement(); // IBSCBS
        // ---- Fim Reforma Tributária ---- //
        oTxt.WriteElementString("ns2", "IssRetido", null, ((int)x.IssRetido).ToString());
        oTxt.WriteElementString("ns2", "ResponsavelRetencao", null, "1"); // 1 - Tomador
        oTxt.WriteElementString("ns2", "ItemListaServico", null, x.ItemListaServico);
        oTxt.WriteElementString("ns2", "CodigoTributacaoMunicipio", null, x.CodigoTributacaoMunicipio);
        // REFORMA TRIBUTARIA: CodigoNbs
        oTxt.WriteElementString("ns2", "CodigoNbs", null, Funcoes.Texto.Pegar_Numeros(x.CodigoNbs).ToString());
        // A null, empty or whitespace-only description falls back to the service list item.
        string discriminacao = !string.IsNullOrWhiteSpace(x.Discriminacao) ? x.Discriminacao : x.ItemListaServico;
        oTxt.WriteElementString("ns2", "Discriminacao", null, discriminacao);
        oTxt.WriteElementString("ns2", "CodigoMunicipio", null, x.CodigoMunicipio);
        oTxt.WriteElementString("ns2", "CodigoPais", null, "0076"); // 0076 = Brasil
        // The nature of operation is a lot-level value repeated in every Servico. Any value other
        // than tributação_no_município also adds IdentifNaoExigibilidade with 1.
        oTxt.WriteElementString("ns2", "ExigibilidadeISS", null, ((int)myNaturezaOperacao).ToString());
        if (myNaturezaOperacao != eTsNaturezaOperacao.tributação_no_município) oTxt.WriteElementString("ns2", "IdentifNaoExigibilidade", null, "1");
        // The incidence municipality is the service's own code, the same value written in
        // CodigoMunicipio.
        oTxt.WriteElementString("ns2", "MunicipioIncidencia", null, x.CodigoMunicipio);
        oTxt.WriteEndElement();
      }
      // This Prestador, inside the declaration, comes from the Prestador object, so it can differ
      // from the sender in the lot header.
      oTxt.WriteStartElement("ns2", "Prestador", null);
      oTxt.WriteStartElement("ns2", "CpfCnpj", null);
      oTxt.WriteElementString("ns2", "Cnpj", null, myPrestador.Cnpj);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("ns2", "InscricaoMunicipal", null, myPrestador.InscricaoMunicipal);
      oTxt.WriteEndElement();
      oTxt.WriteStartElement("ns2", "TomadorServico", null);
      oTxt.WriteStartElement("ns2", "IdentificacaoTomador", null);
      oTxt.WriteStartElement("ns2", "CpfCnpj", null);
      // A valid CNPJ goes into Cnpj. Anything else, whether a valid CPF or not, goes into Cpf, so
      // an unrecognised document is still written.
      if (Funcoes.Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("ns2", "Cnpj", null, myTomador.CpfCnpj);
      else if(Funcoes.Documentos.Eh_CPF_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("ns2", "Cpf", null, myTomador.CpfCnpj);
      else oTxt.WriteElementString("ns2", "Cpf", null, myTomador.CpfCnpj);
      oTxt.WriteEndElement();
      // Optional elements are skipped when null or empty: the taker's municipal registration here,
      // and the e-mail in Contato.
      if (!string.IsNullOrEmpty(myTomador.InscricaoMunicipal)) oTxt.WriteElementString("ns2", "InscricaoMunicipal", null, myTomador.InscricaoMunicipal);
      oTxt.WriteEndElement();
      // The taker's name comes from the lot's RazaoSocial property, not from the Tomador object.
      oTxt.WriteElementString("ns2", "RazaoSocial", null, myRazaoSocial);
      oTxt.WriteStartElement("ns2", "Endereco", null);
      oTxt.WriteElementString("ns2", "Endereco", null, myTomador.Endereco);
      oTxt.WriteElementString("ns2", "Numero", null, myTomador.Numero);
      oTxt.WriteElementString("ns2", "Bairro", null, myTomador.Bairro);
      oTxt.WriteElementString("ns2", "CodigoMunicipio", null, myTomador.CodigoMunicipio);
      oTxt.WriteElementString("ns2", "Uf", null, myTomador.Uf);
      oTxt.WriteElementString("ns2", "Cep", null, myTomador.Cep);
      oTxt.WriteEndElement();
      oTxt.WriteStartElement("ns2", "Contato", null);
      oTxt.WriteElementString("ns2", "Telefone", null, myTomador.ContatoTelefone);
      if (!string.IsNullOrEmpty(myTomador.ContatoEmail)) oTxt.WriteElementString("ns2", "Email", null, myTomador.ContatoEmail);
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      // These three flags follow the taker. The five WriteEndElement calls after them close
      // InfDeclaracaoPrestacaoServico, Rps, ListaRps, LoteRps and the root, in that order.
      oTxt.WriteElementString("ns2", "RegimeEspecialTributacao", null, ((int)myRegimeEspecialTributacao).ToString());
      oTxt.WriteElementString("ns2", "OptanteSimplesNacional", null, ((int)myOptanteSimplesNacional).ToString());
      oTxt.WriteElementString("ns2", "IncentivoFiscal", null, ((int)myIncentivadorCultural).ToString());
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      // Flush and Close write out the buffered text and release the file; until then the file is
      // incomplete.
      oTxt.Flush();
      oTxt.Close();
    }
    /// <summary>
    /// Writes the same lot in the 2.05 layout, under the same file name as 2.04, so whichever
    /// method runs last for a given taker and lot wins. It differs from 2.04 in several ways: no
    /// root prefix, tipos declared on LoteRps, the date written with its time, and ValorIbs and
    /// ValorCbs in place of the trib and IBSCBS groups. It also uses country code 1058 and writes
    /// Discriminacao and Email as they are, without fallback or omission.
    /// </summary>
    public void Gerar_Xml_Envio_Lote_v2_05()
    {
      System.Globalization.CultureInfo EnUsCi = new System.Globalization.CultureInfo("en-US");

      XmlWriterSettings Settings = new XmlWriterSettings();
      Settings.Encoding = System.Text.Encoding.UTF8;
      Settings.Indent = false;

      string Nome = myPath + Tomador.CpfCnpj + NumeroLote.ToString("000000") + "-env-loterps.xml";
      XmlWriter oTxt = XmlWriter.Create(Nome, Settings);

      oTxt.WriteStartDocument();
      // The root puts its namespace in the default position, with no prefix.
      oTxt.WriteStartElement("EnviarLoteRpsEnvio", "http://www.giss.com.br/enviar-lote-rps-envio-v2_05.xsd");
      oTxt.WriteStartElement("LoteRps");
      oTxt.WriteAttributeString("Id", "LOTE" + myNumeroLote.ToString());
      oTxt.WriteAttributeString("versao", "2.05");
      // The tipos prefix is declared on LoteRps, so it is in scope only inside the lot, which
      // holds every tipos element written here.
      oTxt.WriteAttributeString("xmlns", "tipos", null, "http://www.giss.com.br/tipos-v2_05.xsd");
      oTxt.WriteElementString("tipos", "NumeroLote", null, myNumeroLote.ToString());
      oTxt.WriteStartElement("tipos", "Prestador", null);
      oTxt.WriteStartElement("tipos", "CpfCnpj", null);
      oTxt.WriteElementString("tipos", "Cnpj", null, Cnpj);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "QuantidadeRps", null, myQuantidadeRps.ToString());
      oTxt.WriteStartElement("tipos", "ListaRps", null);
      oTxt.WriteStartElement("tipos", "Rps", null);
      oTxt.WriteStartElement("tipos", "InfDeclaracaoPrestacaoServico", null);
      // The Ids differ from 2.04: the declaration gets Rps and the inner Rps gets rps before the
      // number, so RPS 7 gives Rps7 and rps7.
      oTxt.WriteAttributeString("Id", "Rps" + myNumero_Rps.ToString());
      oTxt.WriteStartElement("tipos", "Rps", null);
      oTxt.WriteAttributeString("Id", "rps" + myNumero_Rps.ToString());
      oTxt.WriteStartElement("tipos", "IdentificacaoRps", null);
      oTxt.WriteElementString("tipos", "Numero", null, myNumero_Rps.ToString());
      oTxt.WriteElementString("tipos", "Serie", null, mySerie);
      oTxt.WriteElementString("tipos", "Tipo", null, ((int)myTipo).ToString());
      oTxt.WriteEndElement();
      // Here the emission date keeps its time on a 24-hour clock, so half past two in the
      // afternoon ends in T14:30:00. Competencia stays date only.
      oTxt.WriteElementString("tipos", "DataEmissao", null, myDataEmissao.ToString("yyyy-MM-ddTHH:mm:ss"));
      oTxt.WriteElementString("tipos", "Status", null, ((int)myStatus).ToString());
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "Competencia", null, myDataEmissao.ToString("yyyy-MM-dd"));
      foreach (clsServico x in myServico)
      {
        oTxt.WriteStartElement("tipos", "Servico", null);
        oTxt.WriteStartElement("tipos", "Valores", null);
        oTxt.WriteElementString("tipos", "ValorServicos", null, x.ValorServicos.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorDeducoes", null, x.ValorDeducoes.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorPis", null, x.ValorPis.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorCofins", null, x.ValorCofins.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorInss", null, x.ValorInss.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorIr", null, x.ValorIr.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorCsll", null, x.ValorCsll.ToString("f2", EnUsCi));
        // Reforma Tributária - Valores IBS e CBS
        oTxt.WriteElementString("tipos", "ValorIbs", null, x.ValorIbs.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorCbs", null, x.ValorCbs.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "OutrasRetencoes", null, x.OutrasRetencoes.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "ValorIss", null, x.ValorIss.ToString("f2", EnUsCi));
        oTxt.WriteElementString("tipos", "Aliquota", null, x.Aliquota.ToString("f4", EnUsCi));
        oTxt.WriteElementString("tipos", "DescontoIncondicionado", null, "0.00");
        oTxt.WriteElementString("tipos", "DescontoCondicionado", null, "0.00");
        oTxt.WriteEndElement(); // Valores
        // Retention fields follow Valores directly; ResponsavelRetencao is fixed at 1, as in 2.04.
        oTxt.WriteElementString("tipos", "IssRetido", null, ((int)x.IssRetido).ToString());
        oTxt.WriteElementString("tipos", "ResponsavelRetencao", null, "1"); // 1 - Tomador
        oTxt.WriteElementString("tipos", "ItemListaServico", null, x.ItemListaServico);
        oTxt.WriteElementString("tipos", "CodigoCnae", null, x.CodigoTributacaoMunicipio);
        oTxt.WriteElementString("tipos", "CodigoTributacaoMunicipio", null, x.CodigoTributacaoMunicipio);
        // Discriminacao goes out as stored, with no fallback to ItemListaServico.
        oTxt.WriteElementString("tipos", "Discriminacao", null, x.Discriminacao);
        oTxt.WriteElementString("tipos", "CodigoMunicipio", null, x.CodigoMunicipio);
        oTxt.WriteElementString("tipos", "CodigoPais", null, "1058"); // Reforma Tributária - CodigoPais
        oTxt.WriteElementString("tipos", "ExigibilidadeISS", null, ((int)myNaturezaOperacao).ToString());
        oTxt.WriteElementString("tipos", "MunicipioIncidencia", null, x.CodigoMunicipio);
        oTxt.WriteEndElement(); // Servico
      }
      // As in 2.04, the declaration's provider comes from the Prestador object, not from the
      // header fields.
      oTxt.WriteStartElement("tipos", "Prestador", null);
      oTxt.WriteStartElement("tipos", "CpfCnpj", null);
      oTxt.WriteElementString("tipos", "Cnpj", null, myPrestador.Cnpj);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myPrestador.InscricaoMunicipal);
      oTxt.WriteEndElement();
      oTxt.WriteStartElement("tipos", "TomadorServico", null);
      oTxt.WriteStartElement("tipos", "IdentificacaoTomador", null);
      oTxt.WriteStartElement("tipos", "CpfCnpj", null);
      // Same document rule as 2.04, but here InscricaoMunicipal is the only taker field that can
      // be left out.
      if (Funcoes.Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
      else if (Funcoes.Documentos.Eh_CPF_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
      else oTxt.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
      oTxt.WriteEndElement();
      if (!string.IsNullOrEmpty(myTomador.InscricaoMunicipal)) oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myTomador.InscricaoMunicipal);
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "RazaoSocial", null, myRazaoSocial);
      oTxt.WriteStartElement("tipos", "Endereco", null);
      oTxt.WriteElementString("tipos", "Endereco", null, myTomador.Endereco);
      oTxt.WriteElementString("tipos", "Numero", null, myTomador.Numero);
      // Complemento is always written empty, and the address gets CodigoPais 1058 between Uf and
      // Cep.
      oTxt.WriteElementString("tipos", "Complemento", null, "");
      oTxt.WriteElementString("tipos", "Bairro", null, myTomador.Bairro);
      oTxt.WriteElementString("tipos", "CodigoMunicipio", null, myTomador.CodigoMunicipio);
      oTxt.WriteElementString("tipos", "Uf", null, myTomador.Uf);
      oTxt.WriteElementString("tipos", "CodigoPais", null, "1058"); // Reforma Tributária - CodigoPais
      oTxt.WriteElementString("tipos", "Cep", null, myTomador.Cep);
      oTxt.WriteEndElement();
      oTxt.WriteStartElement("tipos", "Contato", null);
      oTxt.WriteElementString("tipos", "Telefone", null, myTomador.ContatoTelefone);
      // Email is written even when empty, which produces an empty element.
      oTxt.WriteElementString("tipos", "Email", null, myTomador.ContatoEmail);
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteElementString("tipos", "RegimeEspecialTributacao", null, ((int)myRegimeEspecialTributacao).ToString());
      oTxt.WriteElementString("tipos", "OptanteSimplesNacional", null, ((int)myOptanteSimplesNacional).ToString());
      oTxt.WriteElementString("tipos", "IncentivoFiscal", null, ((int)myIncentivadorCultural).ToString());
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.WriteEndElement();
      oTxt.Flush();
      oTxt.Close();
    }
    /// <summary>
    /// Builds the lot-status query for the current Protocolo using the shared settings. Example:
    /// Protocolo 315 gives path, Cnpj, then _000315-ped-sitloterps.xml.
    /// </summary>
    public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
    {
      string arq;
      arq = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myProtocolo.ToString("000000"), "-ped-sitloterps.xml");

      using (var oTxt = XmlWriter.Create(arq, oSettings))
      {
        oTxt.WriteStartDocument();
        oTxt.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");
        oTxt.WriteStartElement("Prestador");
        // The tipos prefix is declared on Prestador, so only Cnpj and InscricaoMunicipal use it.
        // Protocolo is written after Prestador closes, without a prefix.
        oTxt.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
        oTxt.WriteElementString("tipos", "Cnpj", null, myCnpj);
        oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
        oTxt.WriteEndElement();
        // Protocolo is written unpadded, unlike in the file name.
        oTxt.WriteElementString("Protocolo", Protocolo.ToString());
        oTxt.WriteEndElement();
        // WriteEndDocument closes anything still open before the writer is flushed.
        oTxt.WriteEndDocument();
        oTxt.Flush();
        oTxt.Close();
      }
    }
    /// <summary>
    /// Builds the lot-content query. It uses the same Protocolo-based name as the status query but
    /// ends in -ped-loterps.xml, and here the tipos prefix is declared on the root.
    /// </summary>
    public void Gerar_Xml_ConsultarLoteRpsEnvio()
    {
      string arq;
      arq = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myProtocolo.ToString("000000"), "-ped-loterps.xml");
      using (XmlWriter oTxt = XmlWriter.Create(arq, oSettings))
      {
        oTxt.WriteStartDocument();
        oTxt.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_lote_rps_envio_v03.xsd");
        oTxt.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
        oTxt.WriteStartElement("Prestador");
        oTxt.WriteElementString("tipos", "Cnpj", null, myCnpj);
        oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
        oTxt.WriteEndElement();
        oTxt.WriteElementString("Protocolo", myProtocolo.ToString());
        oTxt.WriteEndElement();
        oTxt.WriteEndDocument();
        oTxt.Flush();
        oTxt.Close();
      }
    }
    /// <summary>
    /// Builds the query for the NFS-e of one RPS with the 2.04 ns4/ns2 namespaces. The file is
    /// named after the RPS number, so RPS 7 gives Cnpj followed by _000007-ped-sitnfserps.xml.
    /// </summary>
    public void Gerar_Xml_ConsultarNfsePorRps()
    {
      string arq;
      arq = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-sitnfserps.xml");;

        using (XmlWriter oTxt = XmlWriter.Create(arq, oSettings))
        {
          oTxt.WriteStartDocument();
          oTxt.WriteStartElement("ns4", "ConsultarNfseRpsEnvio", "http://www.giss.com.br/consultar-nfse-rps-envio-v2_04.xsd");
          oTxt.WriteAttributeString("xmlns", "ns2", null, "http://www.giss.com.br/tipos-v2_04.xsd");
          oTxt.WriteStartElement("ns4", "IdentificacaoRps", null);
          oTxt.WriteElementString("ns2", "Numero", null, myNumero_Rps.ToString());
          // Serie must parse as an integer: "1" becomes 00001 and null becomes 00000. An empty or
          // non-numeric value throws before the element is written. Tipo is fixed at 1.
          oTxt.WriteElementString("ns2", "Serie", null, Convert.ToInt32(mySerie).ToString("00000"));
          oTxt.WriteElementString("ns2", "Tipo", null, "1");
          oTxt.WriteEndElement();
          // The provider here is the class's own Cnpj and InscricaoMunicipal.
          oTxt.WriteStartElement("ns4", "Prestador", null);
          oTxt.WriteStartElement("ns2", "CpfCnpj", null);
          oTxt.WriteElementString("ns2", "Cnpj", null, myCnpj);
          oTxt.WriteEndElement(); // CpfCnpj
          oTxt.WriteElementString("ns2", "InscricaoMunicipal", null, myInscricaoMunicipal);
          oTxt.WriteEndElement(); // Prestador
          oTxt.WriteEndElement(); // ConsultarNfseRpsEnvio
          oTxt.WriteEndDocument();
        oTxt.Flush();
        oTxt.Close();
      }
    }
    /// <summary>
    /// Builds the NFS-e query for one NFS-e number and an emission period. Both dates come in as
    /// parameters and are written date only. The file is named after Numero_NFSe, which is also
    /// sent even when it is zero.
    /// </summary>
    public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
    {
      string arq;
      arq = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_NFSe.ToString("000000"), "-ped-sitnfse.xml");
        using (XmlWriter oTxt = XmlWriter.Create(arq, oSettings))
        {
          oTxt.WriteStartDocument();
          oTxt.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
          oTxt.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
          oTxt.WriteStartElement("Prestador");
          oTxt.WriteElementString("tipos", "Cnpj", null, myCnpj);
          oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
          oTxt.WriteEndElement(); // Prestador
          oTxt.WriteElementString("NumeroNfse", myNumero_NFSe.ToString());
          oTxt.WriteStartElement("PeriodoEmissao");
          oTxt.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
          oTxt.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
          oTxt.WriteEndElement(); // PeriodoEmissao
          // The taker's CpfCnpj holds Cnpj or Cpf when the matching check passes, and stays empty
          // when neither passes. Tomador is not closed explicitly; WriteEndDocument closes it and
          // the root.
          oTxt.WriteStartElement("Tomador");
          oTxt.WriteStartElement("tipos", "CpfCnpj", null);
          if (Funcoes.Documentos.Eh_CNPJ_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("tipos", "Cnpj", null, myTomador.CpfCnpj);
          else if (Funcoes.Documentos.Eh_CPF_Valido(myTomador.CpfCnpj)) oTxt.WriteElementString("tipos", "Cpf", null, myTomador.CpfCnpj);
          oTxt.WriteEndElement(); // CpfCnpj
          oTxt.WriteEndDocument();
          oTxt.Flush();
          oTxt.Close();
        }
    }
    /// <summary>
    /// Builds the cancellation request for Numero_NFSe. It shares the file-name number with the
    /// NFS-e query and differs only in the -ped-cannfse.xml ending.
    /// </summary>
    public void Gerar_Xml_CancelarNfseEnvio()
    {
      string arq;
      arq = string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_NFSe.ToString("000000"), "-ped-cannfse.xml");
        using (XmlWriter oTxt = XmlWriter.Create(arq, oSettings))
        {
          oTxt.WriteStartDocument();
          oTxt.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
          oTxt.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
          oTxt.WriteStartElement("Prestador");
          oTxt.WriteElementString("tipos", "Cnpj", null, myCnpj);
          oTxt.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
          oTxt.WriteEndElement(); // Prestador
          oTxt.WriteElementString("NumeroNfse", Numero_NFSe.ToString());
          // WriteEndDocument also closes the root here.
          oTxt.WriteEndDocument();
          oTxt.Flush();
          oTxt.Close();
        }
    }
    #endregion
  }
}
