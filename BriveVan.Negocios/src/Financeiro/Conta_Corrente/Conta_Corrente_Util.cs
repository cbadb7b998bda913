/*
 * Saves a bank account and records in an event which of its columns changed.
 * Conta_Corrente_Cadastro.Salvar opens a transaction, reads the stored row with
 * Conta_Corrente_Log.Carregar, lets the account save itself, reads the row again and hands both
 * copies to Conta_Corrente_Log.Registrar before committing. Registrar turns every value into
 * display text with _Texto and compares the two copies column by column. It uses dicCampos to give
 * each changed column a field key and a label, and columns not in the map appear under their own
 * names. Informational problems are returned as exceptions, while other errors trigger a rollback
 * and are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Conta_Corrente
{
  public static class Conta_Corrente_Cadastro
  {
    public static Exception Salvar(clsConta_Bancaria objConta,
                                   string sFonte,
                                   ConexaoSqlClient objConexao)
    {
      // True while this method holds a transaction it began, so the catch rolls back only that
      // transaction and never after a commit or an earlier rollback.
      Boolean bTransacao = false;

      try
      {
        // A missing account or connection is returned as a message, not thrown.
        if ((objConta == null) || (objConexao == null))
        {
          return new MensagemInformativa_Exception("Conta bancária não informada para a gravação.");
        }

        // A negative ID is saved directly, with no transaction, no before copy and no event.
        if (objConta.ID < 0)
        {
          objConta.Salvar();

          return null;
        }

        // The transaction starts before the first read, so the UPDLOCK taken by Carregar lasts
        // until commit or rollback and other writers to that row wait meanwhile.
        objConexao.Transacao_Begin();
        bTransacao = true;

        DataRow drAntes = Conta_Corrente_Log.Carregar(objConexao,
                                                      objConta.ID);

        // The row no longer exists, so the transaction is rolled back and the flag cleared before
        // the message is returned.
        if (drAntes == null)
        {
          objConexao.Transacao_Rollback();
          bTransacao = false;

          return new MensagemInformativa_Exception("A conta bancária não foi localizada. Ela pode ter sido excluída por outro usuário. Atualize a lista.");
        }

        objConta.Salvar();

        // The after copy is read on the same connection, still inside the transaction. Registrar
        // returns false when no column changed, and that result is ignored here, so a save without
        // changes commits with no event.
        Conta_Corrente_Log.Registrar(objConexao,
                                     sFonte,
                                     drAntes,
                                     Conta_Corrente_Log.Carregar(objConexao,
                                                                 objConta.ID));

        // The flag is cleared only after a successful commit.
        objConexao.Transacao_Commit(false);
        bTransacao = false;

        return null;
      }
      catch
      {
        // Rolls back only when the connection is still open and this method began a transaction;
        // throw then passes on the original exception unchanged.
        if ((objConexao != null) &&
            (objConexao.Estado_Conexao == ConnectionState.Open))
        {
          if (bTransacao)
          {
            objConexao.Transacao_Rollback();
          }
        }

        throw;
      }
    }
  }

  /// <summary>
  /// Gera o registro em EVENTO para a alteração de uma conta bancária.
  ///
  /// O corpo do evento é montado pela comparação coluna a coluna da cópia "antes"
  /// (lida dentro da mesma transação, com <c>WITH (UPDLOCK)</c>) e da cópia "depois"
  /// do cadastro de conta bancária (<c>Bank_Account</c>). A tabela nunca é fixada:
  /// se uma coluna for acrescentada ao cadastro, ela já aparece sem qualquer alteração
  /// aqui.
  /// </summary>
  internal static class Conta_Corrente_Log
  {
    /// <summary>
    /// Maps Bank_Account column names, case-insensitively, to a pair whose Key is the field name
    /// used in the event details and whose Value is the label used in the message.
    /// </summary>
    private static readonly Dictionary<string, KeyValuePair<string, string>> dicCampos = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase)
    {
      { "bacc_pkey", new KeyValuePair<string, string>("Chave", "Chave") },
      { "bacc_id", new KeyValuePair<string, string>("ID", "ID") },
      { "bacc_ente", new KeyValuePair<string, string>("Empresa", "Empresa") },
      { "bacc_bank_fkey", new KeyValuePair<string, string>("Banco", "Banco") },
      { "bacc_bank_code", new KeyValuePair<string, string>("Codigo_do_Banco", "Código do banco") },
      { "bacc_site", new KeyValuePair<string, string>("Agencia", "Agência") },
      { "bacc_site_alia", new KeyValuePair<string, string>("Nome_da_Agencia", "Nome da agência") },
      { "bacc_code", new KeyValuePair<string, string>("Numero_da_Conta", "Número da conta") },
      { "bacc_owne_name", new KeyValuePair<string, string>("Titular", "Titular") },
      { "bacc_site_fkey", new KeyValuePair<string, string>("Filial", "Filial") },
      { "bacc_type", new KeyValuePair<string, string>("Tipo", "Tipo") },
      { "bacc_regi_date", new KeyValuePair<string, string>("Data_de_Abertura", "Data de abertura") },
      { "bacc_end__date", new KeyValuePair<string, string>("Data_de_Encerramento", "Data de encerramento") },
      { "bacc_mone_limi", new KeyValuePair<string, string>("Limite", "Limite") },
      { "bacc_base_mont_cost", new KeyValuePair<string, string>("Custo_Mensal", "Custo mensal") },
      { "bacc_conta_contabil", new KeyValuePair<string, string>("Conta_Contabil", "Conta contábil") },
      { "bacc_memo", new KeyValuePair<string, string>("Observacoes", "Observações") },
      { "bacc_mana_name", new KeyValuePair<string, string>("Gerente", "Gerente") },
      { "bacc_mana_phon", new KeyValuePair<string, string>("Telefone_do_Gerente", "Telefone do gerente") },
      { "bacc_mana_inet_mail", new KeyValuePair<string, string>("Email_do_Gerente", "E-mail do gerente") },
      { "bacc_mana_birt_date", new KeyValuePair<string, string>("Aniversario_do_Gerente", "Aniversário do gerente") },
      { "bacc_type_cnab", new KeyValuePair<string, string>("Tipo_de_CNAB", "Tipo de CNAB") },
      { "bacc_cnab_path", new KeyValuePair<string, string>("Pasta_da_Remessa", "Pasta da remessa CNAB") },
      { "bacc_prefixo_cnab", new KeyValuePair<string, string>("Prefixo_CNAB", "Prefixo do arquivo CNAB") },
      { "bacc_apenas_cheque", new KeyValuePair<string, string>("Apenas_Cheque", "Apenas cheque") },
      { "bacc_apenas_especie", new KeyValuePair<string, string>("Apenas_Especie", "Apenas espécie") },
      { "bacc_cust_fkey", new KeyValuePair<string, string>("Cliente", "Cliente") },
      { "bacc_dist_fkey", new KeyValuePair<string, string>("Fornecedor", "Fornecedor") },
      { "bacc_data_conciliacao", new KeyValuePair<string, string>("Conciliada_Ate", "Conciliada até") },
      { "bacc_cessao_credito_rzs", new KeyValuePair<string, string>("Cessao_Razao_Social", "Cessão de crédito: razão social") },
      { "bacc_cessao_credito_cnpj", new KeyValuePair<string, string>("Cessao_CNPJ", "Cessão de crédito: CNPJ") },
      { "bacc_cessao_credito_end_logr", new KeyValuePair<string, string>("Cessao_Logradouro", "Cessão de crédito: logradouro") },
      { "bacc_cessao_credito_end_num", new KeyValuePair<string, string>("Cessao_Numero", "Cessão de crédito: número") },
      { "bacc_cessao_credito_end_compl", new KeyValuePair<string, string>("Cessao_Complemento", "Cessão de crédito: complemento") },
      { "bacc_cessao_credito_end_bairro", new KeyValuePair<string, string>("Cessao_Bairro", "Cessão de crédito: bairro") },
      { "bacc_cessao_credito_end_cep", new KeyValuePair<string, string>("Cessao_CEP", "Cessão de crédito: CEP") },
      { "bacc_cessao_credito_end_cidade", new KeyValuePair<string, string>("Cessao_Cidade", "Cessão de crédito: cidade") },
      { "bacc_cessao_credito_end_uf", new KeyValuePair<string, string>("Cessao_UF", "Cessão de crédito: UF") },
    };

    /// <summary>
    /// pt-BR formatting gives dd/MM/yyyy dates and comma decimals, so 1234.5 is shown as 1.234,50.
    /// </summary>
    private static readonly CultureInfo objCultura = new CultureInfo("pt-BR");

    internal static DataRow Carregar(ConexaoSqlClient objConexao,
                                     Int32 iConta_ID)
    {
      // The ID is formatted with the invariant culture, so the SQL text does not depend on the
      // current culture.
      DataSet dstRetorno = objConexao.Carregar_DataSet("SELECT * " +
                                                       "FROM Bank_Account WITH (UPDLOCK) " +
                                                       "WHERE bacc_id = " + iConta_ID.ToString(CultureInfo.InvariantCulture));

      // Returns null when no row has this ID; Salvar treats that as a removed account.
      if (dstRetorno.Tables[0].Rows.Count == 0)
      {
        return null;
      }

      return dstRetorno.Tables[0].Rows[0];
    }

    internal static Boolean Registrar(ConexaoSqlClient objConexao,
                                      String sFonte,
                                      DataRow drAntes,
                                      DataRow drDepois,
                                      String sMotivo = "",
                                      params KeyValuePair<string, string>[] arrExtras)
    {
      // Without both copies nothing is compared and no event is written.
      if ((drAntes == null) || (drDepois == null))
      {
        return false;
      }

      List<KeyValuePair<string, string>> arrDetalhes = new List<KeyValuePair<string, string>>();
      List<String> arrCampos = new List<String>();

      // Columns come from the after copy; a column absent from the before copy counts as empty,
      // and columns found only in the before copy are not compared.
      foreach (DataColumn colunaDepois in drDepois.Table.Columns)
      {
        string sCampo = colunaDepois.ColumnName;
        object oAntes = drAntes.Table.Columns.Contains(sCampo) ? drAntes[sCampo] : DBNull.Value;
        object oDepois = drDepois[sCampo];

        string sAntes = _Texto(oAntes);
        string sDepois = _Texto(oDepois);

        // The comparison uses the formatted text, not the raw values, so the decimals 10.5 and
        // 10.50 both read 10,50 and count as unchanged.
        if (sAntes != sDepois)
        {
          KeyValuePair<string, string> item;

          if (!dicCampos.TryGetValue(sCampo, out item))
          {
            item = new KeyValuePair<string, string>(sCampo, sCampo);
          }

          // Each change is stored as before → after, for example Limite with 1.000,00 → 2.000,00.
          arrDetalhes.Add(new KeyValuePair<string, string>(item.Key, sAntes + " → " + sDepois));
          arrCampos.Add(item.Value);
        }
      }

      // No difference means no event; a motive or extras alone never create one.
      if (arrDetalhes.Count == 0)
      {
        return false;
      }

      // The motive is trimmed and added to both the details and the message only when it is not
      // blank; extras follow it unformatted.
      sMotivo = (sMotivo ?? string.Empty).Trim();

      if (sMotivo != string.Empty)
      {
        arrDetalhes.Add(new KeyValuePair<string, string>("Motivo", sMotivo));
      }

      if (arrExtras != null)
      {
        arrDetalhes.AddRange(arrExtras);
      }

      // Lists labels in column order, for example Campos alterados: Limite, Titular.
      string sMensagem = "Campos alterados: " + string.Join(", ", arrCampos) + ".";

      if (sMotivo != string.Empty)
      {
        sMensagem += " Motivo: " + sMotivo;
      }

      // Joins bank code, branch and account number with spaces and cuts the result at 30
      // characters; 001, 0123 and 45678-9 give 001 0123 45678-9, 16 characters, kept whole. An
      // empty middle part leaves a double space inside.
      string sChave_Referencia = (drDepois["bacc_bank_code"].ToString().Trim() + " " +
                                  drDepois["bacc_site"].ToString().Trim() + " " +
                                  drDepois["bacc_code"].ToString().Trim()).Trim();

      if (sChave_Referencia.Length > 30)
      {
        sChave_Referencia = sChave_Referencia.Substring(0, 30);
      }

      // The event carries the reference text, the trimmed bacc_pkey, the message and all details,
      // with no restriction list.
      GlobalUtil.Seguranca.Registrar_Evento(objConexao,
                                 eEventos.Financeiro_Conta_Bancaria_Alterada,
                                 sFonte,
                                 sChave_Referencia,
                                 drDepois["bacc_pkey"].ToString().Trim(),
                                 sMensagem,
                                 (List<clsRestricoes_Item>)null,
                                 arrDetalhes.ToArray());

      return true;
    }

    private static string _Texto(object oValor)
    {
      // Null, DBNull and blank text all read (vazio), so they never count as a change against each
      // other.
      if ((oValor == null) || (oValor == DBNull.Value))
      {
        return "(vazio)";
      }

      if (oValor is Boolean)
      {
        return ((Boolean)oValor) ? "Sim" : "Não";
      }

      if (oValor is DateTime)
      {
        DateTime dtValor = (DateTime)oValor;

        // Dates at midnight show only the day; all others also show the time.
        if (dtValor.TimeOfDay == TimeSpan.Zero)
        {
          return dtValor.ToString("dd/MM/yyyy", objCultura);
        }

        return dtValor.ToString("dd/MM/yyyy HH:mm:ss", objCultura);
      }

      if (oValor is Decimal)
      {
        // Shows two to four decimals with thousands separators: 2.125 shows as 2,125 and 0.1 as
        // 0,10.
        return ((Decimal)oValor).ToString("#,##0.00##", objCultura);
      }

      // Any other type uses its own ToString, trimmed, so trailing spaces in fixed-width text do
      // not count as a change.
      string sValor = oValor.ToString().Trim();

      return (sValor == string.Empty) ? "(vazio)" : sValor;
    }
  }
}
