/*
 * Describes each title of a bank return as a grid row with its situation and warnings, checks an
 * already registered remittance by rebuilding it, and builds CNAB 240 remittances for four banks
 * through connector classes. Conferencia_Remessa.Conferir reads the stored file and its title IDs,
 * loads the titles into Remessa_Cobranca, and picks a generator from the bank code and a layout
 * guessed from the file. It sorts the titles by where they appear in the stored text, fills a
 * Contexto_Remessa, calls the generator's Validar and then Montar, and compares the two files line
 * by line. The connector generators share the filial and CNAB parameter checks. They differ only
 * in bank data, parameter lists and the connector class that writes the text, and the Caixa one
 * adds its own boleto check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;
using BriveVan.Objetos.CNAB.SOFISA.C240;
using BriveVan.Objetos.CNAB.SICOOB.C240;
using BriveVan.Objetos.CNAB.SICREDI.C240;
using BriveVan.Objetos.CNAB.CAIXA.C240;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
  /// <summary>
  /// Um título de um retorno, pronto para ser mostrado na grade do "passo" e gravado.
  /// </summary>
  public class Titulo_Retorno
  {
    internal String Tore_Pkey { get; set; } = String.Empty;
    internal String Barv_Pkey { get; set; } = String.Empty;
    internal Boolean Ocorrencia_Liquida { get; set; } = false;
    internal String Descricao_Banco { get; set; } = String.Empty;
    internal String Cliente_Codigo { get; set; } = String.Empty;
    internal String Cliente_Razao_Social { get; set; } = String.Empty;

    /// <summary>
    /// Read-only public view of Tore_Pkey, which is internal; it is the only member here that
    /// exposes that key outside the assembly.
    /// </summary>
    public String Titulo_Pkey => this.Tore_Pkey;

    /// <summary>
    /// Internal amounts kept apart from the GridCol_ display columns below; each starts at zero and
    /// is never read by the code in this class.
    /// </summary>
    internal Decimal Juros_Lancar { get; set; } = 0;
    internal Decimal Multa_Lancar { get; set; } = 0;
    internal Decimal Desconto_Lancar { get; set; } = 0;
    internal Decimal Abatimento_Lancar { get; set; } = 0;
    internal Decimal Liquidacao_Lancar { get; set; } = 0;

    public Boolean Tarifa_Na_Soma { get; internal set; } = false;

    /// <summary>
    /// Nao_Achado is 99, outside the 0 to 6 run of the other members. Any code that stores or
    /// compares the numbers must allow for that gap.
    /// </summary>
    public enum eSituacao
    {
      So_Registra = 0,
      Liquidado = 1,
      Parcial = 2,
      Ja_Quitado = 3,
      Divergente = 4,
      Rejeitada = 5,
      Ocorrencia_Desconhecida = 6,
      Nao_Achado = 99,
    }

    /// <summary>
    /// The default So_Registra means a row whose situation is never set counts as no settlement:
    /// Baixa is false and Texto_Situacao gives "Só registra".
    /// </summary>
    public eSituacao Situacao { get; internal set; } = eSituacao.So_Registra;
    /// <summary>
    /// Set to true only by Avisar in this class; Informar appends text without touching it.
    /// </summary>
    public Boolean Atencao { get; internal set; } = false;
    public Boolean Rotina { get; internal set; } = false;
    public Linha_Retorno Linha { get; internal set; } = null;

    public Int32 GridCol_Linha { get; internal set; } = 0;
    public String GridCol_Situacao { get; internal set; } = String.Empty;
    public String GridCol_Documento { get; internal set; } = String.Empty;
    public String GridCol_Cliente { get; internal set; } = String.Empty;
    public String GridCol_Nosso_Numero { get; internal set; } = String.Empty;
    public DateTime? GridCol_Vencimento { get; internal set; } = null;
    public String GridCol_Ocorrencia { get; internal set; } = String.Empty;
    public String GridCol_Motivos { get; internal set; } = String.Empty;
    public DateTime? GridCol_Data_Baixa { get; internal set; } = null;
    public Decimal GridCol_Valor_Titulo { get; internal set; } = 0;
    /// <summary>
    /// Nullable and null by default, unlike every other amount column, which starts at zero.
    /// </summary>
    public Decimal? GridCol_Em_Aberto { get; internal set; } = null;
    public Decimal GridCol_Pago { get; internal set; } = 0;
    public Decimal GridCol_Juros { get; internal set; } = 0;
    public Decimal GridCol_Multa { get; internal set; } = 0;
    public Decimal GridCol_Desconto { get; internal set; } = 0;
    public Decimal GridCol_Abatimento { get; internal set; } = 0;
    public Decimal GridCol_Tarifa { get; internal set; } = 0;
    public Decimal GridCol_Fica_Em_Aberto { get; internal set; } = 0;

    /// <summary>
    /// Accumulates the texts passed to Avisar and Informar, joined by a single space in call order.
    /// </summary>
    public String GridCol_Aviso { get; internal set; } = String.Empty;

    /// <summary>
    /// Acrescenta o texto ao aviso e marca o título para atenção.
    /// </summary>
    internal void Avisar(String sTexto)
    {
      // The flag is raised before the text is appended, and nothing in this class lowers it again.
      // For example, with aviso "A", Avisar("B") leaves "A B" and Atencao true.
      this.Atencao = true;
      this.GridCol_Aviso = String.IsNullOrEmpty(this.GridCol_Aviso) ? sTexto : this.GridCol_Aviso + " " + sTexto;
    }

    /// <summary>
    /// Acrescenta o texto ao aviso sem marcar o título para atenção.
    /// </summary>
    internal void Informar(String sTexto)
    {
      // Same join as Avisar: an empty or null aviso takes the text alone, so there is no leading
      // space. With "A" already present, Informar("B") gives "A B" and Atencao stays as it was.
      this.GridCol_Aviso = String.IsNullOrEmpty(this.GridCol_Aviso) ? sTexto : this.GridCol_Aviso + " " + sTexto;
    }

    /// <summary>
    /// True only for Liquidado and Parcial. Ja_Quitado, Divergente, Rejeitada and the others all
    /// give false.
    /// </summary>
    public Boolean Baixa => this.Situacao == eSituacao.Liquidado || this.Situacao == eSituacao.Parcial;

    internal static String Texto_Situacao(eSituacao Situacao)
    {
      switch (Situacao)
      {
        case eSituacao.Liquidado: return "Liquida";
        case eSituacao.Parcial: return "Parcial";
        case eSituacao.Ja_Quitado: return "Já quitado";
        case eSituacao.Divergente: return "Divergente";
        case eSituacao.Rejeitada: return "Rejeitada";
        case eSituacao.Ocorrencia_Desconhecida: return "Ocorrência desconhecida";
        case eSituacao.Nao_Achado: return "Não achado";
      }
      // Reached for So_Registra and also for any integer cast to eSituacao that matches no case,
      // e.g. (eSituacao)7.
      return "Só registra";
    }
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Confere uma remessa já registrada: remonta o arquivo com os mesmos títulos, na mesma
  /// conta, e lista as linhas em que ele difere do arquivo gravado.
  /// </summary>
  public class Conferencia_Remessa : ClasseBaseConexao
  {
    /// <summary>
    /// Stays DateTime.MinValue until Conferir reads the remittance header, so Resumo shows that
    /// date before a successful load.
    /// </summary>
    public DateTime Data_Remessa { get; private set; } = DateTime.MinValue;
    public Int32 Titulos { get; private set; } = 0;
    public Int32 Linhas_Original { get; private set; } = 0;
    public Int32 Linhas_Nova { get; private set; } = 0;
    public Int32 Linhas_Iguais { get; private set; } = 0;
    public String Gerador { get; private set; } = String.Empty;
    /// <summary>
    /// Replaced by a fresh list each time Conferir reaches the comparison; Resumo reports its Count
    /// as the number of differing lines.
    /// </summary>
    public List<Diferenca> Diferencas { get; private set; } = new List<Diferenca>();

    /// <summary>
    /// Built from the current property values on every read, so it reflects whatever the last call
    /// to Conferir managed to set.
    /// </summary>
    public String Resumo =>
      String.Format("Remessa de {0:dd/MM/yyyy HH:mm}, {1} título(s), gerador {2}: ", Data_Remessa, Titulos, Gerador)
      + String.Format("{0} linha(s) no arquivo gravado, {1} no gerado agora, ", Linhas_Original, Linhas_Nova)
      + String.Format("{0} iguais e {1} diferente(s).", Linhas_Iguais, Diferencas.Count);

    /// <summary>
    /// One line where the stored and rebuilt files disagree. GridCol_Linha is 1-based, and a side
    /// that has no such line holds an empty string.
    /// </summary>
    public class Diferenca
    {
      public Int32 GridCol_Linha { get; internal set; } = 0;
      public String GridCol_Posicoes { get; internal set; } = String.Empty;
      public String GridCol_Original { get; internal set; } = String.Empty;
      public String GridCol_Nova { get; internal set; } = String.Empty;
    }

    /// <summary>
    /// Each constructor forwards to ClasseBaseConexao; Conferir needs the resulting myConexao to be
    /// open.
    /// </summary>
    public Conferencia_Remessa(clsSessao objSessao) : base(objSessao) { }
    public Conferencia_Remessa(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Conferencia_Remessa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    /// <summary>
    /// As remessas já registradas da conta.
    /// </summary>
    public static DataTable Carregar_Remessas(ConexaoSqlClient objConexao, Int32 iConta_ID)
    {
      // Runs on the caller's connection as given and returns only the first table of the result
      // set.
      Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conferencia_Remessas");
      spCarregar.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);
      objConexao.Carregar_Stored_Procedure(spCarregar);
      return spCarregar.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// Returns null on success and an exception instead of throwing. Informational problems come
    /// back as MensagemInformativa_Exception, and anything thrown inside, including from the
    /// generator's Montar, is caught and returned.
    /// </summary>
    public Exception Conferir(String sRemessa_ID)
    {
      try
      {
        // Checks the connection instead of opening it; a closed or missing connection ends the
        // check with a message.
        if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
          return new MensagemInformativa_Exception("Não há conexão aberta para a conferência.");

        Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conferencia_Carregar");
        spCarregar.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID, false);
        myConexao.Carregar_Stored_Procedure(spCarregar);

        // Table 0 holds one header row with Data, Conta_ID, Sequencial and Arquivo; table 1, read
        // below, holds ID and Valor for each registered title.
        if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count == 0 || spCarregar.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"] == DBNull.Value)
          return new MensagemInformativa_Exception("A remessa não foi localizada, ou não tem o arquivo gravado.");

        DataRow objCabec = spCarregar.Retorno_DataSet.Tables[0].Rows[0];
        this.Data_Remessa = Convert.ToDateTime(objCabec["Data"]);
        Int32 iConta_ID = Convert.ToInt32(objCabec["Conta_ID"]);
        // A null sequence number becomes 0 before it is handed to the generator.
        Int64 lSequencial = objCabec["Sequencial"] == DBNull.Value ? 0 : Convert.ToInt64(objCabec["Sequencial"]);

        // The stored bytes are decoded with code page 1252 (Windows-1252) and split into lines by
        // _Linhas, the same routine used on the rebuilt text.
        List<String> listOriginal = _Linhas(Encoding.GetEncoding(1252).GetString((Byte[])objCabec["Arquivo"]));
        List<String> listIDs = spCarregar.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>().Select(x => x["ID"].ToString()).ToList();
        // O valor de cada título gravado na remessa.
        Dictionary<Int32, Decimal> dictValor = new Dictionary<Int32, Decimal>();
        // If an ID repeats, the last row's Valor wins in the dictionary, while listIDs keeps every
        // occurrence.
        foreach (DataRow objLinhaID in spCarregar.Retorno_DataSet.Tables[1].Rows)
          dictValor[Convert.ToInt32(objLinhaID["ID"])] = Convert.ToDecimal(objLinhaID["Valor"]);
        // At least two lines are needed because the layout is detected from the second line, index
        // 1.
        if (listOriginal.Count < 2)
          return new MensagemInformativa_Exception("O arquivo gravado da remessa está vazio ou incompleto.");
        if (listIDs.Count == 0)
          return new MensagemInformativa_Exception("A remessa não tem títulos registrados.");

        Remessa_Cobranca objRemessa = new Remessa_Cobranca(this.mySessao, this.myConexao);
        Exception exErro = objRemessa.Carregar_Titulos(listIDs);
        if (exErro != null) return exErro;
        exErro = objRemessa.Definir_Conta(iConta_ID);
        if (exErro != null) return exErro;

        // Only a second line exactly 240 characters long means CNAB 240; any other length, e.g.
        // 400 or 398, is treated as "400".
        String sTipo_CNAB = listOriginal[1].Length == 240 ? "240" : "400";
        IGerador_Remessa objGerador = Geradores_Remessa.Pegar(objRemessa.Banco_Codigo, sTipo_CNAB);
        if (objGerador == null)
          return new MensagemInformativa_Exception("O banco " + objRemessa.Banco_Codigo + " no layout " + sTipo_CNAB + " ainda não tem gerador nesta versão. Não há o que conferir.");
        this.Gerador = objRemessa.Banco_Codigo + "/" + sTipo_CNAB;
        this.Titulos = objRemessa.Titulos.Count;

        // Joined with "\n" so _Posicao can search the whole file at once; the positions it returns
        // are character offsets into this string.
        String sTexto_Original = String.Join("\n", listOriginal);
        // Sorts the titles by where each first appears in the stored file, so the rebuilt file
        // lists them in the same order and equal records line up for the line-by-line comparison.
        // Titles not found get Int32.MaxValue, and because OrderBy is stable they keep their order
        // from objRemessa.Titulos at the end.
        List<Titulo_Remessa> listTitulos = objRemessa.Titulos
          .Select(x => new { Titulo = x, Posicao = _Posicao(sTexto_Original, x) })
          .OrderBy(x => x.Posicao).Select(x => x.Titulo).ToList();
        // For generators outside the connector base, a title with ID 5 stored at 100.00 gets
        // 100.00 even if its emission value differs, and an ID missing from dictValor falls back
        // to Valor_Emissao. For connector generators Valor_Emissao is always used.
        Boolean bCategoriaConector = objGerador is Gerador_Classe_Conector;
        // Fora do conector vale o valor gravado na remessa; no conector, o valor de emissão do título.
        foreach (Titulo_Remessa objTitulo in listTitulos)
          objTitulo.GridCol_Valor = (!bCategoriaConector && dictValor.TryGetValue(objTitulo.ID, out Decimal dCaixa)) ? dCaixa : objTitulo.Valor_Emissao;

        // The stored date and sequence number are passed in place of fresh ones, together with the
        // ordered titles, and Conferencia is set to true for the generator to see.
        Contexto_Remessa objContexto = new Contexto_Remessa
        {
          Sessao = this.mySessao, Conexao = this.myConexao, Conta = objRemessa.Conta,
          Banco_Codigo = objRemessa.Banco_Codigo, Tipo_CNAB = sTipo_CNAB, Parametros = objRemessa.Parametros,
          Titulos = listTitulos, Data_Geracao = this.Data_Remessa, Sequencial_Arquivo = lSequencial,
          Conferencia = true
        };
        // Validation runs before assembly, and its error is returned unchanged. A throw from
        // Montar goes to the catch at the end and is returned the same way.
        exErro = objGerador.Validar(objContexto);
        if (exErro != null) return exErro;
        // The rebuilt text goes through the same _Linhas as the stored file, so CRLF against LF
        // and trailing blank lines are not counted as differences.
        List<String> listNova = _Linhas(objGerador.Montar(objContexto));

        this.Linhas_Original = listOriginal.Count;
        this.Linhas_Nova = listNova.Count;
        this.Diferencas = new List<Diferenca>();
        this.Linhas_Iguais = 0;
        for (Int32 i = 0; i < Math.Max(listOriginal.Count, listNova.Count); ++i)
        {
          String sOriginal = i < listOriginal.Count ? listOriginal[i] : String.Empty;
          String sNova = i < listNova.Count ? listNova[i] : String.Empty;
          if (sOriginal == sNova) { this.Linhas_Iguais++; continue; }
          this.Diferencas.Add(new Diferenca { GridCol_Linha = i + 1, GridCol_Posicoes = _Posicoes(sOriginal, sNova), GridCol_Original = sOriginal, GridCol_Nova = sNova });
        }
        return null;
      }
      catch (Exception errTrapped) { return errTrapped; }
    }

    /// <summary>
    /// Strips trailing NUL characters, turns CRLF into LF and splits on LF. It then drops trailing
    /// lines that are empty once NUL, space and CR are trimmed; blank lines in the middle stay. A
    /// null or empty text gives an empty list.
    /// </summary>
    private static List<String> _Linhas(String sTexto)
    {
      List<String> listRetorno = (sTexto ?? String.Empty).TrimEnd('\0').Replace("\r\n", "\n").Split('\n').ToList();
      while (listRetorno.Count > 0 && listRetorno[listRetorno.Count - 1].Trim('\0', ' ', '\r').Length == 0)
        listRetorno.RemoveAt(listRetorno.Count - 1);
      return listRetorno;
    }

    /// <summary>
    /// Onde cada título aparece no texto do arquivo: primeiro pela chave dele (Pkey);
    /// falhando, pelo número do documento. Se nada bater, fica no final da ordenação.
    /// </summary>
    private static Int32 _Posicao(String sTexto, Titulo_Remessa objTitulo)
    {
      // Ordinal search for the trimmed Pkey, taking its first occurrence; a blank Pkey skips
      // straight to the document number.
      Int32 iPosicao = String.IsNullOrWhiteSpace(objTitulo.Pkey) ? -1 : sTexto.IndexOf(objTitulo.Pkey.Trim(), StringComparison.Ordinal);
      if (iPosicao < 0 && !String.IsNullOrWhiteSpace(objTitulo.GridCol_Documento))
        iPosicao = sTexto.IndexOf(objTitulo.GridCol_Documento.Trim(), StringComparison.Ordinal);
      // Int32.MaxValue sends a title that matches neither key to the end of the ordering.
      return iPosicao < 0 ? Int32.MaxValue : iPosicao;
    }

    /// <summary>
    /// As posições em que as duas linhas diferem, como "12, 15-20".
    /// </summary>
    private static String _Posicoes(String sOriginal, String sNova)
    {
      // Builds 1-based, inclusive ranges of the differing characters. For "ABCDE" against "AXCYZ",
      // index 1 differs alone and indexes 3 and 4 differ together, so the result is "2, 4-5".
      List<String> listRetorno = new List<String>();
      Int32 iInicio = -1;
      Int32 iMaximo = Math.Max(sOriginal.Length, sNova.Length);
      // The loop runs one step past the longer length, where bDiferente is forced false, so a run
      // that reaches the end of a line is still closed and written.
      for (Int32 i = 0; i <= iMaximo; ++i)
      {
        // A position beyond the end of the shorter line counts as different, so extra trailing
        // characters show up as a range.
        Boolean bDiferente = i < iMaximo && (i >= sOriginal.Length || i >= sNova.Length || sOriginal[i] != sNova[i]);
        if (bDiferente && iInicio < 0) iInicio = i;
        else if (!bDiferente && iInicio >= 0)
        {
          listRetorno.Add(iInicio + 1 == i ? i.ToString() : String.Format("{0}-{1}", iInicio + 1, i));
          iInicio = -1;
        }
      }
      // Two equal lines produce an empty string, since no run is ever opened.
      return String.Join(", ", listRetorno);
    }
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Base dos geradores que montam a remessa pela classe do conector do banco: carrega cada
  /// título como clsTitulo_Receber e repassa a lista à classe. Descendentes dizem o banco,
  /// o CNAB, o nome e os parâmetros exigidos; validação e tratamento de erro são da base.
  /// </summary>
  public abstract class Gerador_Classe_Conector : IGerador_Remessa
  {
    public abstract String Banco_Codigo { get; }
    public abstract String Tipo_CNAB { get; }
    protected abstract String Nome_Banco { get; }
    /// <summary>
    /// Virtual with an empty default, so descendants list decimal parameters only if they need
    /// them; among the generators here only Sicredi does.
    /// </summary>
    protected virtual String[] Parametros_Decimais { get { return new String[0]; } }
    protected abstract String[] Parametros_Obrigatorios { get; }
    protected abstract String[] Parametros_Numericos { get; }

    /// <summary>
    /// Checks the filial first and then builds the missing list in order: blank required names,
    /// names not parseable as Int32, then names not parseable as Decimal, never listing a name
    /// twice. A blank numeric parameter fails TryParse, so it is reported even when it is not in
    /// the required list. Decimal.TryParse uses the current culture, so the accepted decimal
    /// separator depends on it. Example: for Sicredi, an empty CodigoBeneficiario and DiasProtesto
    /// "abc" report both names.
    /// </summary>
    public virtual Exception Validar(Contexto_Remessa objContexto)
    {
      // An empty title list gives no filial and passes this check; two or more distinct filial IDs
      // stop the remittance.
      List<String> listFilial = objContexto.Titulos.Select(x => x.Filial_ID).Distinct().OrderBy(x => x).ToList();
      if (listFilial.Count > 1)
        return new MensagemInformativa_Exception("Os títulos marcados são de filiais diferentes (" + String.Join(", ", listFilial) + "). Na remessa do " + this.Nome_Banco + " cada arquivo leva títulos de uma filial só: gere uma remessa para cada filial.");
      List<String> listFaltando = Parametros_Obrigatorios.Where(x => String.IsNullOrWhiteSpace(_Parametro(objContexto, x))).ToList();
      listFaltando.AddRange(Parametros_Numericos.Where(x => !listFaltando.Contains(x) && !Int32.TryParse(_Parametro(objContexto, x), out Int32 iNumero)));
      listFaltando.AddRange(Parametros_Decimais.Where(x => !listFaltando.Contains(x) && !Decimal.TryParse(_Parametro(objContexto, x), out Decimal dNumero)));
      if (listFaltando.Count > 0)
        return new MensagemInformativa_Exception("Os parâmetros de CNAB da conta estão incompletos para a remessa do " + this.Nome_Banco
          + ": " + String.Join(", ", listFaltando) + ". Preencha-os em Parâmetros CNAB, na Manutenção de Contas Bancárias (os de código e de percentual têm de ser número).");
      return null;
    }

    /// <summary>
    /// A whitespace-only value in the context counts as absent and falls through to the account's
    /// stored parameter, looked up with the trimmed account Pkey. A missing parameter or a null
    /// value gives an empty string, and a stored value is returned trimmed.
    /// </summary>
    protected static String _Parametro(Contexto_Remessa objContexto, String sNome)
    {
      String sValor = objContexto.Parametro(sNome);
      if (!String.IsNullOrWhiteSpace(sValor)) return sValor;
      // Sem o parâmetro no contexto, busca o da conta no banco de dados.
      clsParametro objParametro = clsParametro.Pegar(objContexto.Conexao, sNome, objContexto.Conta.Pkey.Trim());
      return objParametro == null ? String.Empty : (objParametro.Valor ?? String.Empty).Trim();
    }

    /// <summary>
    /// Reloads every title through clsTitulo_Receber before building anything; the first title that
    /// fails to load throws and no text is produced. The connector class's exceptions are also
    /// handled here: informational ones pass through unchanged, and any other is wrapped with the
    /// bank name and a hint about parameters and customer data.
    /// </summary>
    public String Montar(Contexto_Remessa objContexto)
    {
      List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
      foreach (Titulo_Remessa objTitulo in objContexto.Titulos)
      {
        clsTitulo_Receber objNegocio = new clsTitulo_Receber(objContexto.Sessao, objContexto.Conexao) { Pkey = objTitulo.Pkey };
        if (!objNegocio.Carregar()) throw new MensagemInformativa_Exception("O título " + objTitulo.GridCol_Documento + " não foi localizado. Nada foi gravado.");
        // A classe usa o valor de emissão: vai o valor definido para o título na remessa.
        objNegocio.Valor_Emissao = objTitulo.GridCol_Valor;
        listTitulos.Add(objNegocio);
      }
      try
      {
        return Montar_Classe(objContexto, listTitulos);
      }
      catch (MensagemInformativa_Exception) { throw; }
      catch (Exception errTrapped) { throw new MensagemInformativa_Exception("Não foi possível montar a remessa do " + this.Nome_Banco + ": " + errTrapped.Message + " Confira os parâmetros de CNAB da conta e o cadastro dos clientes (endereço de cobrança, cidade, CPF/CNPJ). Nada foi gravado."); }
    }

    /// <summary>
    /// Receives the titles already loaded and in the context's order; each bank descendant hands
    /// them to its own connector class.
    /// </summary>
    protected abstract String Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos);
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Sofisa em 240 pela classe do conector.
  /// </summary>
  public class Gerador_Sofisa_240 : Gerador_Classe_Conector
  {
    public override String Banco_Codigo { get { return "637"; } }
    public override String Tipo_CNAB { get { return "240"; } }
    protected override String Nome_Banco { get { return "Sofisa (CNAB 240)"; } }

    /// <summary>
    /// These codes are not in the required list, but a blank one still fails the Int32 parse in
    /// Validar and is reported.
    /// </summary>
    protected override String[] Parametros_Numericos { get { return new String[] { "sofisa_240_JurosMoraCodigo", "sofisa_240_CodigoProtesto", "sofisa_240_MultaCodigo" }; } }
    protected override String[] Parametros_Obrigatorios { get { return new String[] { "sofisa_240_CodigoBeneficiario", "sofisa_240_CodigoEmpresa", "sofisa_240_CodigoConvenio", "sofisa_240_LayoutArquivo", "sofisa_240_BancoCorrespondente" }; } }

    protected override String Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
    {
        clsCnab_Sofisa_240 objRemessa = new clsCnab_Sofisa_240();
        // Every bank here passes an empty string as the second argument and the context's account;
        // the text returned by the connector class becomes the remittance as is.
        return objRemessa.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
    }
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Sicoob em 240 pela classe do conector.
  /// </summary>
  public class Gerador_Sicoob_240 : Gerador_Classe_Conector
  {
    public override String Banco_Codigo { get { return "756"; } }
    public override String Tipo_CNAB { get { return "240"; } }
    protected override String Nome_Banco { get { return "Sicoob (CNAB 240)"; } }

    /// <summary>
    /// With both lists empty, Validar for Sicoob checks only that the titles share one filial.
    /// </summary>
    protected override String[] Parametros_Numericos { get { return new String[0]; } }
    protected override String[] Parametros_Obrigatorios { get { return new String[0]; } }

    protected override String Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
    {
        clsCnab_Sicoob_240 objRemessa = new clsCnab_Sicoob_240();
        return objRemessa.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
    }
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Sicredi em 240 pela classe do conector, com os parâmetros sicredi_240_*.
  /// </summary>
  public class Gerador_Sicredi_240 : Gerador_Classe_Conector
  {
    public override String Banco_Codigo { get { return "748"; } }
    public override String Tipo_CNAB { get { return "240"; } }
    protected override String Nome_Banco { get { return "Sicredi (CNAB 240)"; } }

    /// <summary>
    /// Sicredi's percentages must parse as Decimal under the current culture, while its codes and
    /// protest days must parse as Int32.
    /// </summary>
    protected override String[] Parametros_Decimais { get { return new String[] { "sicredi_240_JurosMoraPerc", "sicredi_240_MultaPercentual" }; } }
    protected override String[] Parametros_Numericos { get { return new String[] { "sicredi_240_JurosMoraCodigo", "sicredi_240_CodigoProtesto", "sicredi_240_DiasProtesto", "sicredi_240_MultaCodigo" }; } }
    protected override String[] Parametros_Obrigatorios { get { return new String[] { "sicredi_240_CodigoBeneficiario", "sicredi_240_LayoutArquivo" }; } }

    protected override String Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
    {
        clsCnab_Sicredi_240 objRemessa = new clsCnab_Sicredi_240();
        return objRemessa.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
    }
  }
}

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
  /// <summary>
  /// Caixa em 240 pela classe do conector. Só leva títulos com o boleto impresso na conta
  /// da remessa; parâmetro obrigatório só o beneficiário (caixa_240_CodigoBeneficiario).
  /// </summary>
  public class Gerador_Caixa_240 : Gerador_Classe_Conector
  {
    public override String Banco_Codigo { get { return "104"; } }
    public override String Tipo_CNAB { get { return "240"; } }
    protected override String Nome_Banco { get { return "Caixa (CNAB 240)"; } }

    protected override String[] Parametros_Numericos { get { return new String[] { }; } }
    protected override String[] Parametros_Obrigatorios { get { return new String[] { "caixa_240_CodigoBeneficiario" }; } }

    public override Exception Validar(Contexto_Remessa objContexto)
    {
      String sConta = objContexto.Conta.Pkey.Trim();
      // Both sides are trimmed before comparing, and only the first title whose boleto account
      // differs is named in the message.
      Titulo_Remessa objSemBoleto = objContexto.Titulos.FirstOrDefault(x => x.Boleto_Conta_Pkey.Trim() != sConta);
      if (objSemBoleto != null)
        return new MensagemInformativa_Exception("O título " + objSemBoleto.GridCol_Documento + " não tem boleto impresso nesta conta. A remessa da Caixa só leva títulos com o boleto já impresso na conta da remessa.");
      // The base filial and parameter checks run only after every title passes the boleto check.
      return base.Validar(objContexto);
    }

    protected override String Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
    {
        clsCnab_Caixa_240 objRemessa = new clsCnab_Caixa_240();
        return objRemessa.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);
    }
  }
}
