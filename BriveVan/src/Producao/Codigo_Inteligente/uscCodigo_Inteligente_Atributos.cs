/*
 * Shows a product's attributes in a grid, one row per attribute, where the user picks a value for
 * each from a lookup filtered to that attribute. A Carregar variant must run first, since it
 * builds the shared DataTable myDados that every other method reads and writes. Values can also be
 * filled from a caller's table, a preset TAG or saved product attributes, and two flag columns
 * decide which rows later fills or Limpar may overwrite or the user may edit. Gerar_Grade walks
 * the attribute groups, hands each group's chosen values to CALTARIX_Gerou_Grade, colors the rows
 * by its outcome, and ends by raising CALTARIX_Gerar_Descricao_e_Finalizar with the whole table.
 */
using DevExpress.Data.Filtering;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Producao.Codigo_Inteligente
{
  public partial class uscCodigo_Inteligente_Atributos : UserControl
  {
    /// <summary>
    /// Raised once per group by Gerar_Grade; the handler does the work and reports back by setting
    /// Sucesso on the arguments, which decides whether the group is painted as success or failure.
    /// </summary>
    public event EventHandler<CALTARIX_Gerar_Grade_Retorno_EventArgs> CALTARIX_Gerou_Grade;
    /// <summary>
    /// Raised once at the end of each Gerar_Grade run that passes the restriction check, whether or
    /// not any group succeeded, and carries myDados.
    /// </summary>
    public event EventHandler<CALTARIX_Gerar_Descricao_EventArgs> CALTARIX_Gerar_Descricao_e_Finalizar;

    /// <summary>
    /// Returns the same table the grid is bound to, so a caller's edits show in the grid; it is
    /// null until a Carregar variant has run.
    /// </summary>
    public System.Data.DataTable Dados { get { return myDados; } }

    /// <summary>
    /// In this class the mode only decides whether Preencher_Por_Preset_TAG locks the rows it
    /// fills: Completo locks them, Simplificado leaves them editable.
    /// </summary>
    public enum eModo_Uso
    {
      Completo,
      Simplificado
    }
    /// <summary>
    /// Stored as its int value in the Situacao_Geracao_Grade column and read back by
    /// GridView_Atributos_RowCellStyle to pick colors.
    /// </summary>
    private enum eSituacao_Geracao_Grade { Parado, Gerando, Sucesso, Falha }

    private eModo_Uso myModo_Uso;

    /// <summary>
    /// Holds two colors indexed by the 0 or 1 written to Indice_Cor_Fundo: index 0 is the skin's
    /// even-row background, index 1 is white.
    /// </summary>
    private List<Color> colorCor_Fundo_grupo = new List<Color>();

    public bool CALTARIX_Habilitar_TAG_Limpar { get; set; } = false;

    public uscCodigo_Inteligente_Atributos(eModo_Uso Modo_Uso)
    {
      // Designer objects must exist before Inicializar_Componentes configures them and fills the
      // color list that the RowCellStyle handler indexes.
      InitializeComponent();

      myModo_Uso = Modo_Uso;

      Inicializar_Componentes();

      // On each popup, limits the value list to rows whose padv_patd_fkey equals the focused row's
      // patd_pkey, so only values of that attribute can be picked.
      repositoryItemSearchLookUpEdit_Valores.Popup += (s, e) =>
      {
        var editor = s as DevExpress.XtraEditors.GridLookUpEditBase;
        var view = editor.Properties.View;
        string Pkey = Convert.ToString(gridView_Atributos.GetFocusedRowCellValue("patd_pkey"));
        view.ActiveFilterCriteria = CriteriaOperator.Parse("[padv_patd_fkey] == ?", Pkey);
      };
      repositoryItemSearchLookUpEdit_Valores.EditValueChanged += RepositoryItemSearchLookUpEdit_Valores_EditValueChanged;
      gridView_Atributos.ShowingEditor += GridView_Atributos_ShowingEditor;
      gridView_Atributos.RowCellStyle += GridView_Atributos_RowCellStyle;
    }

    /// <summary>
    /// Paints each data cell: the group's alternating background first, then status colors from
    /// Situacao_Geracao_Grade, which override it.
    /// </summary>
    private void GridView_Atributos_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
    {
      // Negative handles are non-data rows, which have no cell values to read.
      if (e.RowHandle < 0) return;

      // Must be 0 or 1, as set by Ajustar_Indice_Cor_Fundo; any other value would be out of range
      // for colorCor_Fundo_grupo.
      int iIndice_Cor_Fundo = Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Indice_Cor_Fundo"));

      e.Appearance.BackColor = colorCor_Fundo_grupo[iIndice_Cor_Fundo];

      if (e.Column.FieldName == "Grupo" || e.Column.FieldName == "Atributo")
      {
        e.Appearance.FontStyleDelta = FontStyle.Bold;
        e.Appearance.ForeColor = Color.DarkSlateBlue;

        if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Gerando)
        {
          e.Appearance.ForeColor = Color.DarkOrange;
        }
        else if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Falha)
        {
          e.Appearance.ForeColor = Color.DarkRed;
        }
        else if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Sucesso)
        {
          e.Appearance.ForeColor = Color.DarkGreen;
        }
      }

      // The row currently being generated gets white text on blue and is scrolled into view, so
      // progress stays visible while Gerar_Grade loops.
      if (e.Column.FieldName == "Grupo" || true == true)
      {
        if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Gerando)
        {
          e.Appearance.ForeColor = Color.White;
          e.Appearance.BackColor = Color.Blue;
          gridView_Atributos.MakeRowVisible(e.RowHandle);
        }
        else if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Falha)
        {
          e.Appearance.ForeColor = Color.DarkRed;
        }
        else if (Convert.ToInt16(gridView_Atributos.GetRowCellValue(e.RowHandle, "Situacao_Geracao_Grade")) == (int)eSituacao_Geracao_Grade.Sucesso)
        {
          e.Appearance.ForeColor = Color.DarkGreen;
        }
      }
    }

    /// <summary>
    /// Only the value column can be edited, and only in rows whose Bloqueado is false; every other
    /// column cancels the editor.
    /// </summary>
    private void GridView_Atributos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
      GridView View = (GridView)sender;

      var SemLiberacao = new List<string>()
      {
        "padv_value_name"
      };

      e.Cancel = !SemLiberacao.Contains(View.FocusedColumn.FieldName.ToString());

      if (!e.Cancel)
      {
        e.Cancel = Convert.ToBoolean(View.GetFocusedRowCellValue("Bloqueado"));
      }

    }

    /// <summary>
    /// Copies the picked value's code, key and descriptions into the edited row, then copies them
    /// to every other row of the same attribute.
    /// </summary>
    private void RepositoryItemSearchLookUpEdit_Valores_EditValueChanged(object sender, EventArgs e)
    {
      // The data source index is read before PostEditor and RefreshData, because the row handle
      // may point elsewhere after the grid refreshes.
      int iIndex_DataSource_Origem = gridView_Atributos.GetFocusedDataSourceRowIndex();
      gridView_Atributos.PostEditor();

      var sLookup = sender as DevExpress.XtraEditors.SearchLookUpEdit;
      // A negative index means the edit value matches no key in the lookup, so the else branch
      // blanks the row's value fields.
      var R = sLookup.Properties.GetIndexByKeyValue(sLookup.EditValue);
      if (R >= 0)
      {

        var Linha = (sLookup.Properties.DataSource as DataTable).Rows[R];

        myDados.Rows[iIndex_DataSource_Origem]["Cod"] = Linha["padv_code"].ToString();
        myDados.Rows[iIndex_DataSource_Origem]["padv_pkey"] = Linha["padv_pkey"].ToString();

        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_pt"] = Linha["padv_prod_desc"].ToString();
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_en"] = Linha["padv_prod_desc_en"].ToString();
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_es"] = Linha["padv_prod_desc_es"].ToString();
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_short"] = Linha["padv_prod_desc_short"].ToString();

      }
      else
      {
        myDados.Rows[iIndex_DataSource_Origem]["Cod"] = string.Empty;
        myDados.Rows[iIndex_DataSource_Origem]["padv_pkey"] = string.Empty;

        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_pt"] = string.Empty;
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_en"] = string.Empty;
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_es"] = string.Empty;
        myDados.Rows[iIndex_DataSource_Origem]["padv_prod_desc_short"] = string.Empty;
      }

      // A manual pick clears the flag, so a later preset TAG fill or Limpar may overwrite this row
      // again.
      myDados.Rows[iIndex_DataSource_Origem]["Ignorar_Preenchimento_Por_Preset"] = false;

      gridView_Atributos.RefreshData();

      Duplicar_Row(gridView_Atributos.GetRowHandle(iIndex_DataSource_Origem));
    }

    /// <summary>
    /// Rows sharing a patd_pkey stand for the same attribute, so a value set in one row is mirrored
    /// into the others; the loop treats each index from 0 to RowCount-1 as a row handle.
    /// </summary>
    private void Duplicar_Row(int iRowHandle_Origem)
    {
      var sPatd_Pkey_Origem = gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "patd_pkey").ToString();

      for (int i = 0; i < gridView_Atributos.RowCount; i++)
      {
        if (i != iRowHandle_Origem)
        {
          var sPatd_Pkey = gridView_Atributos.GetRowCellValue(i, "patd_pkey").ToString();

          if (sPatd_Pkey_Origem == sPatd_Pkey)
          {
            gridView_Atributos.SetRowCellValue(i, "Cod", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "Cod"));
            gridView_Atributos.SetRowCellValue(i, "padv_pkey", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_pkey"));

            // The cell bound to padv_value_name holds the value's key, because the lookup's
            // ValueMember is padv_pkey; the lookup shows the name through its DisplayMember.
            gridView_Atributos.SetRowCellValue(i, "padv_value_name", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_value_name"));

            gridView_Atributos.SetRowCellValue(i, "padv_prod_desc_pt", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_prod_desc_pt"));
            gridView_Atributos.SetRowCellValue(i, "padv_prod_desc_en", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_prod_desc_en"));
            gridView_Atributos.SetRowCellValue(i, "padv_prod_desc_es", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_prod_desc_es"));
            gridView_Atributos.SetRowCellValue(i, "padv_prod_desc_short", gridView_Atributos.GetRowCellValue(iRowHandle_Origem, "padv_prod_desc_short"));
          }
        }
      }
    }

    private void Inicializar_Componentes()
    {
      var UI_GridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
      {
        Editavel = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = false
      };
      Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Atributos, UI_GridView_Atributos);

      // This is set after CALTARIX_Ajustar_UI so the focused cell stays highlighted whatever that
      // call configured.
      gridView_Atributos.OptionsSelection.EnableAppearanceFocusedCell = true;
      gridView_Atributos.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;

      // Return closes the value popup and accepts the highlighted value.
      repositoryItemSearchLookUpEdit_Valores.CloseUpKey = new KeyShortcut(Keys.Return);

      Skin currentSkin = GridSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
      SkinElement mygridSkinInfo = currentSkin[GridSkins.SkinGridEvenRow];
      colorCor_Fundo_grupo.Add(mygridSkinInfo.Color.BackColor);

      mygridSkinInfo = currentSkin[GridSkins.SkinGridOddRow];
      colorCor_Fundo_grupo.Add(Color.White);

    }

    public void Carregar_Resumido_Preset_Camisa()
    {
      _Carregar("sp_uscCodigo_Inteligente_Atributos_Carregar_Resumido_Preset_Camisa");
    }

    public void Carregar_Resumido_Preset_Acionamento()
    {
      _Carregar("sp_uscCodigo_Inteligente_Atributos_Carregar_Resumido_Preset_Acionamento");
    }

    public void Carregar()
    {
      _Carregar("sp_uscCodigo_Inteligente_Atributos_Carregar");
    }

    /// <summary>
    /// Replaces myDados with a fresh table from the given procedure, so values filled before this
    /// call are lost; it then binds the grid and reloads the lookup's value list.
    /// </summary>
    private void _Carregar(string sProcedure)
    {
      var Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      var SP = new CALTARIX.Stored_Procedure(sProcedure);
      {
        // The attribute query is always asked for the non-English texts.
        SP.Adicionar_Parametro("@INGLES", System.Data.SqlDbType.Bit, false, false);
      };
      Conexao.Carregar_Stored_Procedure(SP);
      myDados = SP.Retorno_DataSet.Tables[0];

      // Must run before binding so the first paint already has valid color indexes.
      Ajustar_Indice_Cor_Fundo();

      gridControl_Atributos.DataSource = myDados;

      var UI_GridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true
      };
      Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Valores.View, UI_GridView_Atributos);

      SP = new CALTARIX.Stored_Procedure("sp_uscCodigo_Inteligente_Criar_Repositorio_Pegar_Valores");
      {
        // CALTARIX_Habilitar_TAG_Limpar only has an effect if it is set before a Carregar variant
        // is called.
        SP.Adicionar_Parametro("@Exibir_Limpar", System.Data.SqlDbType.Bit, CALTARIX_Habilitar_TAG_Limpar, false);
      };
      Conexao.Carregar_Stored_Procedure(SP);

      repositoryItemSearchLookUpEdit_Valores.DataSource = SP.Retorno_DataSet.Tables[0];

      // Both queries share this connection; it is closed only after the second one.
      Conexao.Fechar();
    }

    /// <summary>
    /// Flips between 0 and 1 each time Grupo changes from the previous row, so adjacent groups
    /// alternate colors. Groups A, A, B, C, C give 0, 0, 1, 0, 0, since the index starts at 1 and
    /// the first row flips it. It relies on rows of the same group coming together.
    /// </summary>
    private void Ajustar_Indice_Cor_Fundo()
    {
      string sGrupo = string.Empty;
      int iUltimo_indice = 1;

      foreach (DataRow dr in myDados.Rows)
      {
        string sGrupo_Atual = dr["Grupo"].ToString();
        if (sGrupo_Atual != sGrupo)
        {
          if (iUltimo_indice == 0) iUltimo_indice = 1; else iUltimo_indice = 0;
          sGrupo = sGrupo_Atual;
        }
        dr["Indice_Cor_Fundo"] = iUltimo_indice;
      }
    }

    /// <summary>
    /// Returns false only when the restriction check fails; otherwise it returns true even if some
    /// groups fail, and the outcome of each group is shown in its row colors.
    /// </summary>
    public bool Gerar_Grade(string sPatg_Pkey, bool bPermitir_Grupo_Parcial = false, string sInfo_Adicional_Livre = "")
    {
      gridView_Atributos.TopRowIndex = 0;

      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

      System.Text.StringBuilder sRestricoes;
      if (!Util_Codigo_Iteligente.Verificar_Restricoes(objConexao, myDados, out sRestricoes))
      {
        Util.Mensagem.Exibir_Aviso(sRestricoes.ToString());
        objConexao.Fechar();
        return false;
      }

      Dictionary<string, string> Grupos;

      // A blank key means every group returned by Pegar_Grupos; otherwise only the given group is
      // processed.
      if (string.IsNullOrWhiteSpace(sPatg_Pkey))
        Grupos = Util_Codigo_Iteligente.Pegar_Grupos(objConexao);
      else
      {
        Grupos = new Dictionary<string, string>();
        Grupos.Add(sPatg_Pkey, string.Empty);
      }

      if (Grupos.Count > 0)
      {
        foreach (var grupo in Grupos)
        {
          Informar_Situacao_Geracao_Grade(grupo.Key, eSituacao_Geracao_Grade.Gerando);

          CALTARIX_Gerar_Grade_Retorno_EventArgs Parametro = new CALTARIX_Gerar_Grade_Retorno_EventArgs();
          Parametro.Patg_Pkey = grupo.Key;
          Parametro.CALTARIX_Info_Adicional_Livre = sInfo_Adicional_Livre;

          // Collects patd_pkey to padv_pkey pairs from this group's rows in grid order.
          for (int i = 0; i <= gridView_Atributos.RowCount - 1; i++)
          {
            if (gridView_Atributos.GetRowCellValue(i, "patg_pkey").ToString() == grupo.Key)
            {
              string sPatd_Pkey = gridView_Atributos.GetRowCellValue(i, "patd_pkey").ToString();
              string sPadv_Pkey = gridView_Atributos.GetRowCellValue(i, "padv_pkey").ToString();
              if (!string.IsNullOrWhiteSpace(sPadv_Pkey))
                Parametro.Atributos_Valores.Add(sPatd_Pkey, sPadv_Pkey);
              else
              {
                // Without partial groups, one empty value empties the collected pairs and stops
                // scanning, so the handler gets no values. For a group with three attributes where
                // the second is blank, the first pair is added, then cleared at the second.
                if (!bPermitir_Grupo_Parcial)
                {
                  Parametro.Atributos_Valores.Clear();
                  break;
                }
              }
            }
          }

          // Raised even when the pairs are empty; the handler's result decides the row color.
          CALTARIX_Gerou_Grade?.Invoke(this, Parametro);

          if (Parametro.Sucesso)
            Informar_Situacao_Geracao_Grade(grupo.Key, eSituacao_Geracao_Grade.Sucesso);
          else
            Informar_Situacao_Geracao_Grade(grupo.Key, eSituacao_Geracao_Grade.Falha);
        }
      }

      // Scrolls back to the top, since painting a generating row scrolls it into view.
      gridView_Atributos.TopRowIndex = 0;

      CALTARIX_Gerar_Descricao_EventArgs Parametro2 = new CALTARIX_Gerar_Descricao_EventArgs();
      Parametro2.dtDados = myDados;
      CALTARIX_Gerar_Descricao_e_Finalizar?.Invoke(this, Parametro2);

      objConexao.Fechar();

      return true;
    }

    /// <summary>
    /// Marks every row of the group, then refreshes and pumps messages so the new colors paint
    /// while Gerar_Grade is still running on the UI thread.
    /// </summary>
    private void Informar_Situacao_Geracao_Grade(string sGrupo, eSituacao_Geracao_Grade eSituacao)
    {
      foreach (var dr in myDados.Rows)
      {
        string sGrupoAtual = ((DataRow)dr)["patg_pkey"].ToString();
        if (sGrupoAtual == sGrupo)
        {
          ((DataRow)dr)["Situacao_Geracao_Grade"] = (int)eSituacao;
        }
      }
      gridView_Atributos.RefreshData();
      Application.DoEvents();
    }

    /// <summary>
    /// Matches rows on patd_pkey ignoring case and copies the value fields; flagging each matched
    /// row means a later preset TAG fill skips it and Limpar keeps its value.
    /// </summary>
    public void Preencher_Por_DataTable(DataTable dtDados)
    {
      foreach (var dr in dtDados.Rows)      
      {
        foreach (var drDados in myDados.Rows)
        {
          if (((DataRow)dr)["patd_pkey"].ToString().ToUpper() == ((DataRow)drDados)["patd_pkey"].ToString().ToUpper())
          {
            ((DataRow)drDados)["Ignorar_Preenchimento_Por_Preset"] = true;
            ((DataRow)drDados)["Cod"] = ((DataRow)dr)["Cod"].ToString().Trim();
            ((DataRow)drDados)["padv_value_name"] = ((DataRow)dr)["padv_value_name"].ToString();
            ((DataRow)drDados)["padv_pkey"] = ((DataRow)dr)["padv_pkey"].ToString();
            ((DataRow)drDados)["padv_prod_desc_pt"] = ((DataRow)dr)["padv_prod_desc_pt"].ToString();
            ((DataRow)drDados)["padv_prod_desc_en"] = ((DataRow)dr)["padv_prod_desc_en"].ToString();
            ((DataRow)drDados)["padv_prod_desc_es"] = ((DataRow)dr)["padv_prod_desc_es"].ToString();
            ((DataRow)drDados)["padv_prod_desc_short"] = ((DataRow)dr)["padv_prod_desc_short"].ToString();
          }
        }
      }

      gridView_Atributos.RefreshData();
    }

    /// <summary>
    /// Fills values from the preset identified by the TAG, leaving rows flagged
    /// Ignorar_Preenchimento_Por_Preset untouched.
    /// </summary>
    public void Preencher_Por_Preset_TAG(string sTAG)
    {
      var Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      var SP = new CALTARIX.Stored_Procedure("sp_uscCodigo_Inteligente_Atributos_Carregar_Por_Preset_TAG");
      {
        SP.Adicionar_Parametro("@prmap_tag_completa", System.Data.SqlDbType.VarChar, sTAG, false);
      };
      Conexao.Carregar_Stored_Procedure(SP);

      foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
      {
        foreach (var drDados in myDados.Rows)
        {
          if (((DataRow)dr)["pcmpr_patd_fkey"].ToString().ToUpper() == ((DataRow)drDados)["patd_pkey"].ToString().ToUpper())
          {
            if (!Convert.ToBoolean(((DataRow)drDados)["Ignorar_Preenchimento_Por_Preset"]))
            {
              ((DataRow)drDados)["Cod"] = ((DataRow)dr)["padv_code"].ToString().Trim();
              ((DataRow)drDados)["padv_value_name"] = ((DataRow)dr)["pcmpr_padv_fkey"].ToString();
              ((DataRow)drDados)["padv_pkey"] = ((DataRow)dr)["pcmpr_padv_fkey"].ToString();
              ((DataRow)drDados)["padv_prod_desc_pt"] = ((DataRow)dr)["padv_prod_desc"].ToString();
              ((DataRow)drDados)["padv_prod_desc_en"] = ((DataRow)dr)["padv_prod_desc_en"].ToString();
              ((DataRow)drDados)["padv_prod_desc_es"] = ((DataRow)dr)["padv_prod_desc_es"].ToString();
              ((DataRow)drDados)["padv_prod_desc_short"] = ((DataRow)dr)["padv_prod_desc_short"].ToString();

              // In Completo mode the filled row is locked, which GridView_Atributos_ShowingEditor
              // enforces by refusing to open the editor.
              if (myModo_Uso == eModo_Uso.Completo)
                ((DataRow)drDados)["Bloqueado"] = true;
            }

          }
        }
      }

      gridView_Atributos.RefreshData();

      Conexao.Fechar();
    }

    /// <summary>
    /// Clears the flag on every row, so preset fills and Limpar apply to all of them again.
    /// </summary>
    public void Desligar_Atributo_Ignorar_Preenchimento_Por_Preset()
    {
      foreach (var drDados in myDados.Rows)
      {
          ((DataRow)drDados)["Ignorar_Preenchimento_Por_Preset"] = false;
      }

      gridView_Atributos.RefreshData();
    }

    /// <summary>
    /// Unlocks every row for editing.
    /// </summary>
    public void Desligar_Atributo_Bloqueado()
    {
      foreach (var drDados in myDados.Rows)
      {
        ((DataRow)drDados)["Bloqueado"] = false;
      }

      gridView_Atributos.RefreshData();
    }

    /// <summary>
    /// Blanks the value fields of unflagged rows; flagged rows keep their values, but every row is
    /// unlocked either way.
    /// </summary>
    public void Limpar()
    {
      foreach (var drDados in myDados.Rows)
      {
        if (!Convert.ToBoolean(((DataRow)drDados)["Ignorar_Preenchimento_Por_Preset"]))
        {
          ((DataRow)drDados)["Cod"] = string.Empty;
          ((DataRow)drDados)["padv_value_name"] = string.Empty;
          ((DataRow)drDados)["padv_pkey"] = string.Empty;
          ((DataRow)drDados)["padv_prod_desc_pt"] = string.Empty;
          ((DataRow)drDados)["padv_prod_desc_en"] = string.Empty;
          ((DataRow)drDados)["padv_prod_desc_es"] = string.Empty;
          ((DataRow)drDados)["padv_prod_desc_short"] = string.Empty;
        }

        ((DataRow)drDados)["Bloqueado"] = false;

      }

      gridView_Atributos.RefreshData();
    }

    /// <summary>
    /// Uses the caller's connection and leaves it open, so the caller owns its lifetime.
    /// </summary>
    public void Salvar_Atributos(CALTARIX.ConexaoSqlClient objConexao, Objetos.clsProduto objProduto)
    {
      Util_Codigo_Iteligente.Salvar_Atributos_Preenchidos(objConexao, myDados, objProduto);
    }

    /// <summary>
    /// Runs on the caller's connection and leaves it open. It overwrites matched rows whether or
    /// not they are flagged or locked, and stores the value key in upper case.
    /// </summary>
    public void Preencher_Por_Atributos_Salvos(CALTARIX.ConexaoSqlClient objConexao, Objetos.clsProduto objProduto)
    {
      CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_uscCodigo_Inteligente_Atributos_Carregar_Por_Atributos_Salvos");
      {
        SP.Adicionar_Parametro("@pmat_prod_fkey", System.Data.SqlDbType.VarChar, objProduto.Pkey, false);
      };
      objConexao.Carregar_Stored_Procedure(SP);

      foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
      {
        foreach (var drDados in myDados.Rows)
        {
          if (((DataRow)dr)["pmat_patd_fkey"].ToString().ToUpper() == ((DataRow)drDados)["patd_pkey"].ToString().ToUpper())
          {
            ((DataRow)drDados)["Cod"] = ((DataRow)dr)["padv_code"].ToString().Trim();
            ((DataRow)drDados)["padv_value_name"] = ((DataRow)dr)["pmat_padv_fkey"].ToString().ToUpper();
            ((DataRow)drDados)["padv_pkey"] = ((DataRow)dr)["pmat_padv_fkey"].ToString().ToUpper();
            ((DataRow)drDados)["padv_prod_desc_pt"] = ((DataRow)dr)["padv_prod_desc"].ToString();
            ((DataRow)drDados)["padv_prod_desc_en"] = ((DataRow)dr)["padv_prod_desc_en"].ToString();
            ((DataRow)drDados)["padv_prod_desc_es"] = ((DataRow)dr)["padv_prod_desc_es"].ToString();
            ((DataRow)drDados)["padv_prod_desc_short"] = ((DataRow)dr)["padv_prod_desc_short"].ToString();
          }
        }
      }

      gridView_Atributos.RefreshData();
    }
  }
}
