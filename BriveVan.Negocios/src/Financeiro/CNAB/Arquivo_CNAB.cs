/*
 * Loads one CNAB file record and the titles it contained, builds a file name for it and writes its
 * stored content to disk. Carregar fills the header properties from the first table returned by
 * the load procedure and Itens from the second. Salvar_Copia then uses the Remessa_ID set there to
 * fetch the raw bytes through a second procedure, so Carregar must succeed first. Both methods
 * report failures by returning an Exception, with null meaning success, rather than throwing.
 * Stored bytes pass through Remover_Nulos_Fim before being written, so trailing zero padding never
 * reaches the saved file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.CNAB
{
  /// <summary>
  /// Inventário dos arquivos de cobrança (remessa e retorno) do sistema (tabela <c>Cnab_File</c>).
  /// </summary>
  public class Arquivo_CNAB : ClasseBaseConexao
  {
    /// <summary>
    /// Grid row for one title in the file; the nullable payment fields stay null when the database
    /// returns no value, so an absent payment can be told apart from a zero amount.
    /// </summary>
    public class Item
    {
      public Int32 GridCol_ID { get; internal set; }
      public String GridCol_Pkey { get; internal set; } = String.Empty;
      public String GridCol_Documento { get; internal set; } = String.Empty;
      public String GridCol_Cliente { get; internal set; } = String.Empty;
      public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;
      public Decimal GridCol_Valor { get; internal set; } = 0;

      public String GridCol_Retorno_Banco { get; internal set; } = String.Empty;
      public String GridCol_Ocorrencia { get; internal set; } = String.Empty;
      public DateTime? GridCol_Data_Pagamento { get; internal set; }
      public Decimal? GridCol_Valor_Pago { get; internal set; }
      public Decimal? GridCol_Juros { get; internal set; }
      public Decimal? GridCol_Multa { get; internal set; }
      public String GridCol_Codigo_Banco { get; internal set; } = String.Empty;

      public Item() { }
    }

    /// <summary>Remessa, quando o arquivo foi gerado por nós; retorno, quando veio do banco.</summary>
    public String Tipo { get { return Remessa ? "Remessa" : "Retorno"; } }

    public String Remessa_ID { get; private set; } = String.Empty;
    public DateTime Data { get; private set; } = DateTime.MinValue;
    /// <summary>
    /// Defaults to true, so Tipo reads Remessa until Carregar sets this from the database.
    /// </summary>
    public Boolean Remessa { get; private set; } = true;
    public String Conta { get; private set; } = String.Empty;
    public String Sequencial { get; private set; } = String.Empty;
    public String Funcionario { get; private set; } = String.Empty;
    public Int64 Tamanho { get; private set; }

    public List<Item> Itens { get; private set; } = new List<Item>();

    public Arquivo_CNAB(clsSessao objSessao) : base(objSessao) { }
    public Arquivo_CNAB(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Arquivo_CNAB(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    /// <summary>Carrega o arquivo e os títulos que ele continha.</summary>
    public Exception Carregar(String sRemessa_ID)
    {
      try
      {
        // Itens is replaced before anything else, so a not-found load leaves an empty list rather
        // than the titles of a previously loaded file; an exception in the middle of the loop
        // leaves only the rows read so far.
        Itens = new List<Item>();

        Stored_Procedure stpCarregar = new Stored_Procedure("sp_Negocios_Arquivo_CNAB_Carregar");
        stpCarregar.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID);

        myConexao.Carregar_Stored_Procedure(stpCarregar);

        // No header row means the key matched nothing; this comes back as an informational
        // message, and the header properties keep their previous values.
        if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count == 0)
        {
          return new MensagemInformativa_Exception("O arquivo de cobrança não foi encontrado.");
        }

        DataRow drArquivo = stpCarregar.Retorno_DataSet.Tables[0].Rows[0];

        Remessa_ID = drArquivo["Remessa_ID"].ToString();
        // A DBNull in any of these header columns makes Convert throw, and the catch returns that
        // exception.
        Data = Convert.ToDateTime(drArquivo["Data"]);
        Remessa = Convert.ToBoolean(drArquivo["Remessa"]);
        Conta = drArquivo["Conta"].ToString();
        Sequencial = drArquivo["Sequencial"].ToString();
        Funcionario = drArquivo["Funcionario"].ToString();
        Tamanho = Convert.ToInt64(drArquivo["Tamanho"]);

        // The second result table holds one row per title; a missing due date or amount becomes
        // DateTime.MinValue or 0, while missing payment data becomes null.
        foreach (DataRow drItem in stpCarregar.Retorno_DataSet.Tables[1].Rows)
        {
          Itens.Add(new Item()
          {
            GridCol_ID = Convert.ToInt32(drItem["ID"]),
            GridCol_Pkey = drItem["Pkey"].ToString(),
            GridCol_Documento = drItem["Documento"].ToString(),
            GridCol_Cliente = drItem["Cliente"].ToString(),
            GridCol_Vencimento = (drItem["Vencimento"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(drItem["Vencimento"]),
            GridCol_Valor = (drItem["Valor"] == DBNull.Value) ? 0 : Convert.ToDecimal(drItem["Valor"]),

            GridCol_Retorno_Banco = drItem["Retorno_Banco"].ToString(),
            GridCol_Ocorrencia = drItem["Ocorrencia"].ToString(),
            GridCol_Data_Pagamento = (drItem["Data_Pagamento"] == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(drItem["Data_Pagamento"]),
            GridCol_Valor_Pago = (drItem["Valor_Pago"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Valor_Pago"]),
            GridCol_Juros = (drItem["Juros"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Juros"]),
            GridCol_Multa = (drItem["Multa"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Multa"]),
            GridCol_Codigo_Banco = drItem["Codigo_Banco"].ToString(),
          });
        }

        return null;
      }
      catch (Exception ex)
      {
        // Any error, including a missing table or column, is returned instead of thrown, so
        // callers must check the result.
        return ex;
      }
    }

    /// <summary>Nome sugerido para salvar o arquivo no computador do usuário.</summary>
    public String Nome_Sugerido
    {
      get
      {
        // With Tipo Remessa, Conta 001-2 and Sequencial 15 this starts as CNAB_Remessa_001-2_15
        // and ends as CNAB_Remessa_001_2_15.txt.
        String sNome = String.Format("CNAB_{0}_{1}_{2}", Tipo, Conta, Sequencial);

        // Characters invalid in file names, plus space, hyphen and dot, all become underscores;
        // because dots are replaced, the only dot left is the one before .txt.
        foreach (Char cInvalido in Path.GetInvalidFileNameChars().Concat(new Char[] { ' ', '-', '.' }))
        {
          sNome = sNome.Replace(cInvalido, '_');
        }

        // Runs of underscores collapse to one and underscores at either edge are dropped: an empty
        // Conta gives CNAB_Remessa__15, which becomes CNAB_Remessa_15.txt.
        return Regex.Replace(sNome, "_+", "_").Trim('_') + ".txt";
      }
    }

    /// <summary>Salva o conteúdo do arquivo no caminho informado.</summary>
    public Exception Salvar_Copia(String sCaminho)
    {
      try
      {
        Stored_Procedure stpConteudo = new Stored_Procedure("sp_Negocios_Arquivo_CNAB_Conteudo");
        // Uses the Remessa_ID filled by Carregar.
        stpConteudo.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, Remessa_ID);

        myConexao.Carregar_Stored_Procedure(stpConteudo);

        // Either no row or a NULL Arquivo column means the content was never stored, and this is
        // reported as an informational message.
        if ((stpConteudo.Retorno_DataSet.Tables[0].Rows.Count == 0) ||
            (stpConteudo.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"] == DBNull.Value))
        {
          return new MensagemInformativa_Exception("O conteúdo deste arquivo não está gravado no sistema.");
        }

        byte[] bConteudo = Remover_Nulos_Fim((byte[])stpConteudo.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"]);

        // WriteAllBytes creates the file at sCaminho or overwrites it.
        File.WriteAllBytes(sCaminho, bConteudo);

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
    }

    /// <summary>
    /// Remove os bytes &lt;nulo&gt; do final do arquivo.
    /// </summary>
    /// <remarks>
    /// Alguns geradores de CNAB preenchem o arquivo até um tamanho fixo e completam o
    /// restante com &lt;nulo&gt;. É padding do fim do arquivo, não faz parte dos registros,
    /// e deve ser retirado.
    /// Somente os do final, porque o preenchimento existe só ali.
    /// </remarks>
    public static byte[] Remover_Nulos_Fim(byte[] bConteudo)
    {
      // Null input yields an empty array instead of an exception.
      if (bConteudo == null)
      {
        return new byte[0];
      }

      int iTamanho = bConteudo.Length;

      // Walks back from the end while the last byte is zero. Two data bytes followed by three
      // zeros stop at length 2, an all-zero array ends at 0 and comes back empty, and zeros inside
      // the content are left alone.
      while ((iTamanho > 0) && (bConteudo[iTamanho - 1] == 0))
      {
        iTamanho--;
      }

      // When nothing was trimmed, the same array instance is returned, not a copy.
      return (iTamanho == bConteudo.Length) ? bConteudo : bConteudo.Take(iTamanho).ToArray();
    }
  }
}
