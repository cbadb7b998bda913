/*
 * Reads and writes rows of the directive table. Listar, Carregar_Diretiva, Listar_Menus and
 * Listar_Contratos only read and return data for the form. Validar collects errors, which block
 * saving, and warnings, which do not. Incluir, Alterar and Excluir each run inside the callback
 * given to clsMenus.Gravar and use one connection for everything in that order: the concurrency
 * check, then revalidation, then the SQLEdit write, then the history entry. Both the check and the
 * history compare rows through Descrever.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using CALTARIX;

using BriveVan.Global;

namespace ValroZa.Menus
{
  internal class clsMenus_Diretivas
  {
    /// <summary>
    /// Checked in Validar against the untrimmed ID.
    /// </summary>
    internal const int cntTamanho_ID = 60;

    /// <summary>
    /// Checked against the name after trimming, so surrounding spaces do not count.
    /// </summary>
    internal const int cntTamanho_Nome = 120;

    // Diretiva do BrinoBex vai no contrato 0 (é da base da CALTARIX)
    private const string cntPrefixo_BrinoBex = "DRTV_CPDADMIN_TOOLS_";

    /// <summary>
    /// A null gMenu lists only directives not bound to any menu item, not every directive.
    /// </summary>
    internal DataTable Listar(Guid? gMenu)
    {
      StringBuilder sbComandoSQL = new StringBuilder();

      sbComandoSQL.Append("SELECT atmdr_id, ISNULL(atmdr_nome, '') AS atmdr_nome, ISNULL(atmdr_descricao, '') AS atmdr_descricao, atmdr_data_criacao, ");
      // Contrato is empty when no specific contract is set. Otherwise it is the contract number,
      // or the raw id when no contract row joins, followed by " - " and the customer or contract
      // description. For example, id 5 with no matching contract row gives "5 - ".
      sbComandoSQL.Append("atmdr_especifico_conts_id, CASE WHEN atmdr_especifico_conts_id IS NULL THEN '' ELSE ISNULL(conts_numero, CAST(atmdr_especifico_conts_id AS VARCHAR(10))) + ' - ' + ISNULL(cust_desc, ISNULL(conts_descricao, '')) END AS Contrato ");
      sbComandoSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu_Diretiva ");
      // LEFT JOINs keep directives whose contract or customer row is missing.
      sbComandoSQL.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico ON conts_id = atmdr_especifico_conts_id ");
      sbComandoSQL.Append("LEFT JOIN Customer ON cust_pkey = conts_cust_fkey ");

      if (gMenu != null)
      {
        sbComandoSQL.AppendFormat("WHERE atmdr_atmnu_id = '{0}' ", gMenu.Value);
      }
      else
      {
        sbComandoSQL.Append("WHERE atmdr_atmnu_id IS NULL ");
      }

      sbComandoSQL.Append("ORDER BY atmdr_id");

      return clsMenus.Carregar(sbComandoSQL.ToString());
    }

    internal clsMenus_Diretiva Carregar_Diretiva(string sID)
    {
      // Quotes in the ID are doubled. No row gives null instead of an object.
      DataTable lstDados = clsMenus.Carregar("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_id = '" + sID.Replace("'", "''") + "'");

      return lstDados.Rows.Count > 0 ? clsMenus_Diretiva.De_Linha(lstDados.Rows[0]) : null;
    }

    // Itens do menu que podem receber a diretiva.
    internal DataTable Listar_Menus()
    {
      StringBuilder sbComandoSQL = new StringBuilder();

      // Under SQL Server's default concatenation rules, a NULL in any of the three columns makes
      // the whole Descricao NULL.
      sbComandoSQL.Append("SELECT atmnu_id, atmes_descricao + ' / ' + atmnu_classificacao + ' ' + atmnu_pt_BR AS Descricao ");
      sbComandoSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu ");
      sbComandoSQL.Append("INNER JOIN CALTARIX_Admin_ATMOS_Menu_Esquema ON atmes_id = atmnu_atmes_id ");
      sbComandoSQL.Append("ORDER BY atmes_id, atmnu_classificacao");

      return clsMenus.Carregar(sbComandoSQL.ToString());
    }

    // Contratos que o Pacotes pode dar à diretiva.
    internal DataTable Listar_Contratos()
    {
      return new ValroZa.Updater.clsUpdater_Pacotes().Listar_Contratos();
    }

    // Nada é gravado aqui, então não importa qual base recebe a conexão.
    internal clsMenus_Validacao Validar(clsMenus_Diretiva objDiretiva, clsMenus_Diretiva objOriginal)
    {
      ConexaoSqlClient objConexao = null;

      try
      {
        // The finally block closes the connection even when validation throws.
        objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

        return Validar(objConexao, objDiretiva, objOriginal);
      }
      finally
      {
        if (objConexao != null)
        {
          objConexao.Fechar();
        }
      }
    }

    // Valida na conexão recebida, que pode ser a mesma que vai gravar.
    private clsMenus_Validacao Validar(ConexaoSqlClient objConexao, clsMenus_Diretiva objDiretiva, clsMenus_Diretiva objOriginal)
    {
      // Every check runs, so the screen can show all problems at once instead of only the first.
      clsMenus_Validacao objValidacao = new clsMenus_Validacao();
      string sID = objDiretiva.ID ?? string.Empty;

      // Only on edit. Alterar also writes its UPDATE against the original ID.
      if (objOriginal != null && sID != objOriginal.ID)
      {
        objValidacao.Erros.Add("O ID da diretiva não muda depois de criado: o código do ATMOS e as concessões dos usuários apontam para ele.");
      }

      // An empty ID fails here too. For example, "drtv_x" fails because of the lowercase letters,
      // while "DRTV_X_1" passes.
      if (!Regex.IsMatch(sID, "^DRTV_[A-Z0-9_]+$"))
      {
        objValidacao.Erros.Add("ID \"" + sID + "\" fora do padrão: começa com DRTV_ e tem só letras maiúsculas sem acento, números e sublinhado (ex.: DRTV_FAT_VALE_EXCLUIR).");
      }

      // Independent of the pattern check, so a long ID in the wrong format gets both errors.
      if (sID.Length > cntTamanho_ID)
      {
        objValidacao.Erros.Add(string.Format("ID com {0} caracteres. O limite é {1}.", sID.Length, cntTamanho_ID));
      }

      // Checked only on insert with a non-empty ID. HOLDLOCK keeps the lock on the key range even
      // when no row exists, so an insert of the same ID on another connection waits until this
      // connection's transaction ends.
      if (objOriginal == null && (sID.Length > 0) && Convert.ToInt32(objConexao.Carregar_DataSet("SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WITH (UPDLOCK, HOLDLOCK) WHERE atmdr_id = '" + sID.Replace("'", "''") + "'").Tables[0].Rows[0][0]) > 0)
      {
        objValidacao.Erros.Add("A diretiva " + sID + " já existe.");
      }

      string sNome = (objDiretiva.Nome ?? string.Empty).Trim();

      // Whitespace-only names become empty after Trim and fail here.
      if (sNome.Length == 0)
      {
        objValidacao.Erros.Add("Nome vazio. É o que aparece na tela de diretivas do ATMOS.");
      }
      else if (sNome.Length > cntTamanho_Nome)
      {
        objValidacao.Erros.Add(string.Format("Nome com {0} caracteres. O limite é {1}.", sNome.Length, cntTamanho_Nome));
      }

      // No length limit is checked for the description.
      if (string.IsNullOrWhiteSpace(objDiretiva.Descricao))
      {
        objValidacao.Erros.Add("Descrição vazia. Diga o que a diretiva libera, para quem concede saber o que está dando.");
      }

      // Name and description are checked together, so the message does not say which of the two
      // holds the character.
      string sForaLatin1 = ValroZa.Updater.clsUpdater_Pacotes.Caracteres_Fora_Latin1(sNome + (objDiretiva.Descricao ?? string.Empty));

      if (sForaLatin1.Length > 0)
      {
        objValidacao.Erros.Add("Nome ou descrição com caractere que o banco não guarda e viraria \"?\": " + sForaLatin1);
      }

      // A null Menu_ID is accepted and leaves the directive unbound; only a chosen item must still
      // exist.
      if ((objDiretiva.Menu_ID != null) && Convert.ToInt32(objConexao.Carregar_DataSet(string.Format("SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_id = '{0}'", objDiretiva.Menu_ID.Value)).Tables[0].Rows[0][0]) == 0)
      {
        objValidacao.Erros.Add("O menu escolhido não existe mais. Atualize a tela.");
      }

      // Contrato_ID null is also different from 0, so a BrinoBex directive without a contract gets
      // this warning too.
      if (sID.StartsWith(cntPrefixo_BrinoBex) && objDiretiva.Contrato_ID != 0)
      {
        objValidacao.Avisos.Add("Diretiva do BrinoBex fica no contrato 0 (a CALTARIX). Em outro contrato, ou sem contrato, ela chega às bases dos clientes.");
      }

      // Mirror of the previous rule: contract 0 on an ID without the prefix only warns.
      if (!sID.StartsWith(cntPrefixo_BrinoBex) && objDiretiva.Contrato_ID == 0)
      {
        objValidacao.Avisos.Add("Contrato 0 é o da própria CALTARIX: a diretiva não chega a nenhuma base de cliente.");
      }

      return objValidacao;
    }

    /// <summary>
    /// Validation runs on the same connection as the insert, so a refusal leaves nothing written.
    /// atmdr_id is set only here; Preencher_Campos never writes it.
    /// </summary>
    internal void Incluir(clsMenus_Diretiva objDiretiva)
    {
      clsMenus.Gravar(objConexao =>
      {
        Garantir_Valida(objConexao, objDiretiva, null);

        SQLEdit objRS = new SQLEdit();

        objRS.AddNew("CALTARIX_Admin_ATMOS_Menu_Diretiva");
        objRS.Fd("atmdr_id", objDiretiva.ID);
        Preencher_Campos(objRS, objDiretiva);
        objRS.CreateSQL();
        objConexao.Executar_Sql(objRS.SQL);

        // The history gets no "before" text and the full description as "after".
        clsMenus.Registrar_Historico(objConexao, 'D', objDiretiva.ID, 'I', "Incluiu \"" + objDiretiva.Nome.Trim() + "\".", null, objDiretiva.Descrever());
      });
    }

    // A diferença entre antes e depois, que vai para o histórico, sai dos próprios campos.
    internal void Alterar(clsMenus_Diretiva objDiretiva, clsMenus_Diretiva objOriginal)
    {
      clsMenus.Gravar(objConexao =>
      {
        // The staleness check comes first, so an edit made by someone else is reported before any
        // validation message.
        Garantir_Inalterada(objConexao, objOriginal);
        Garantir_Valida(objConexao, objDiretiva, objOriginal);

        SQLEdit objRS = new SQLEdit();

        // The WHERE clause uses the original ID. This equals the new ID, because validation
        // refuses an ID change.
        objRS.Edit("CALTARIX_Admin_ATMOS_Menu_Diretiva", "WHERE atmdr_id = '" + objOriginal.ID.Replace("'", "''") + "'");
        Preencher_Campos(objRS, objDiretiva);
        objRS.CreateSQL();
        objConexao.Executar_Sql(objRS.SQL);

        // The summary lists only the fields that changed. The full old and new descriptions go
        // alongside it.
        clsMenus.Registrar_Historico(objConexao, 'D', objDiretiva.ID, 'A', clsMenus_Diretiva.Diferencas(objOriginal, objDiretiva), objOriginal.Descrever(), objDiretiva.Descrever());
      });
    }

    internal void Excluir(clsMenus_Diretiva objOriginal)
    {
      clsMenus.Gravar(objConexao =>
      {
        // Deletion skips validation and only checks that the row is unchanged since it was opened.
        Garantir_Inalterada(objConexao, objOriginal);

        // Só a diretiva é apagada.
        objConexao.Executar_Sql("DELETE FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_id = '" + objOriginal.ID.Replace("'", "''") + "'");

        // The history keeps the full old description and no "after" text.
        clsMenus.Registrar_Historico(objConexao, 'D', objOriginal.ID, 'E', "Excluiu \"" + objOriginal.Nome.Trim() + "\".", objOriginal.Descrever(), null);
      });
    }

    private static void Preencher_Campos(SQLEdit objRS, clsMenus_Diretiva objDiretiva)
    {
      // Both nullable columns are sent as text with the number type: the GUID arrives already
      // quoted, and a missing value becomes the literal NULL.
      objRS.Fd("atmdr_atmnu_id", objDiretiva.Menu_ID != null ? string.Format("'{0}'", objDiretiva.Menu_ID.Value) : "NULL", SQLEdit.eSQLEdit_DataType.sqlNumber);
      // Garantir_Valida runs first and refuses null or blank names and descriptions, so Trim here
      // receives non-null values.
      objRS.Fd("atmdr_nome", objDiretiva.Nome.Trim());
      objRS.Fd("atmdr_descricao", objDiretiva.Descricao.Trim());
      objRS.Fd("atmdr_especifico_conts_id", objDiretiva.Contrato_ID != null ? objDiretiva.Contrato_ID.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.sqlNumber);
    }

    // A tela congela a lista quando abre; se outro técnico mexer na linha nesse meio-tempo,
    // gravar cego reverteria a alteração dele em silêncio.
    // O UPDLOCK segura a linha até commitar o que o SQLEdit gravar logo em seguida.
    private static void Garantir_Inalterada(ConexaoSqlClient objConexao, clsMenus_Diretiva objOriginal)
    {
      // Quotes in the ID are doubled before the lookup.
      DataTable lstAgora = objConexao.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WITH (UPDLOCK) WHERE atmdr_id = '" + objOriginal.ID.Replace("'", "''") + "'").Tables[0];

      if (lstAgora.Rows.Count == 0)
      {
        throw new clsMenus_Recusa("A diretiva " + objOriginal.ID + " não existe mais: outro técnico a excluiu. Atualize a tela.");
      }

      // The whole row is compared through Descrever: ID, trimmed name, uppercase menu GUID,
      // contract and trimmed description. A change to any one of them refuses the save. The
      // creation date is not part of the comparison.
      if (clsMenus_Diretiva.De_Linha(lstAgora.Rows[0]).Descrever() != objOriginal.Descrever())
      {
        throw new clsMenus_Recusa("A diretiva " + objOriginal.ID + " foi alterada por outro técnico depois que você a abriu. Atualize a tela e refaça a alteração.");
      }
    }

    // Valida de novo na conexão que vai gravar: só os erros recusam a gravação.
    private void Garantir_Valida(ConexaoSqlClient objConexao, clsMenus_Diretiva objDiretiva, clsMenus_Diretiva objOriginal)
    {
      clsMenus_Validacao objValidacao = Validar(objConexao, objDiretiva, objOriginal);

      // Warnings are ignored here; the form is expected to have shown them already.
      if (objValidacao.Erros.Count > 0)
      {
        throw new clsMenus_Recusa("A diretiva não pode ser gravada:\n\n" + string.Join("\n", objValidacao.Erros));
      }
    }
  }
}
