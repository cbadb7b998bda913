/*
 * Shows the storage locations linked to one key, set through Prom_Pkey, and the component lines of
 * whichever location is focused. Each read or write is a stored procedure call that takes that key
 * as a Guid. Loading the form wires the handlers, sets the ribbon images and fills the location
 * grid. Changing the focused row refills the detail grid. Only the release date can be edited in
 * the grid, and it is saved as soon as it is validated. Adding or changing a location opens the
 * detail dialog, and the grids are reloaded when it closes.
 */
#region Inclusões

using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Properties;
using CALTARIX.Winforms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSpreadsheet.Inplace;
using DevExpress.XtraTreeList;
using static BriveVan.Util;
using Column = DevExpress.XtraGrid.Columns.GridColumn;

#endregion

namespace BriveVan.Producao {
  public partial class frmAlocacao_Separacao : DevExpress.XtraBars.Ribbon.RibbonForm {

    #region Variaveis
    /// <summary>
    /// Stays empty until Prom_Pkey is set, and Guid.Parse throws FormatException on an empty
    /// string, so the key must be assigned before the form loads.
    /// </summary>
    private string myProm_Pkey = string.Empty;

    /// <summary>
    /// Write-only, so the key can be supplied but not read back.
    /// </summary>
    public string Prom_Pkey {
      set {
        this.myProm_Pkey = value;
      }
    }
    #endregion

    #region CLASSE
    public frmAlocacao_Separacao() {
      InitializeComponent();
    }
    #endregion

    #region Eventos
    /// <summary>
    /// The handlers are attached before the first load, so any focus change caused by binding the
    /// grid already refreshes the detail grid.
    /// </summary>
    private void frmAlocacao_Separacao_Load(object sender, EventArgs e) {

      gridView_Localizacao.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_Localizacao_FocusedRowChanged);
      gridView_Localizacao.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView_Localizacao_ShowingEditor);
      gridView_Localizacao.ValidatingEditor += new BaseContainerValidateEditorEventHandler(gridView_Localizacao_ValidatingEditor);

      barButtonItem_Novo.ItemClick += new ItemClickEventHandler(barButtonItem_Novo_ItemClick);
      barButtonItem_Alterar.ItemClick += new ItemClickEventHandler(barButtonItem_Alterar_ItemClick);
      barButtonItem_Excluir.ItemClick += new ItemClickEventHandler(barButtonItem_Excluir_ItemClick);
      barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(barButtonItem_Fechar_ItemClick);

      Inicializar_Componentes();

      Carregar_Localizacoes();
    }

    /// <summary>
    /// Writes the date to the database while the editor is still being validated, before the grid
    /// commits the value. It runs on every validation of that column, even when the value has not
    /// changed. Neither e.Valid nor e.ErrorText is set, so an error from the procedure surfaces as
    /// an exception.
    /// </summary>
    private void gridView_Localizacao_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {

      GridView gridView = (GridView)sender;

      // Only the date column is saved here; ShowingEditor stops editing of every other column.
      if (gridView.FocusedColumn.FieldName == "pmhs_data_liberacao") {
        ConexaoSqlClient conn = new ConexaoSqlClient(Util.Logon.String_Conexao);


        Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmAlocacao_Separacao_Atualizar_Data_Liberacao");
        sp.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey), false);
        sp.Adicionar_Parametro("@pmhs_localizacao", SqlDbType.VarChar, gridView.GetRowCellValue(gridView.FocusedRowHandle, "pmhs_localizacao").ToString(), false);

        // A cleared editor gives a null value, which is sent as DBNull so that the stored date is
        // removed.
        if (e.Value == null) {
          sp.Adicionar_Parametro("@pmhs_data_liberacao", SqlDbType.DateTime, DBNull.Value, false);
        }
        else {
          sp.Adicionar_Parametro("@pmhs_data_liberacao", SqlDbType.DateTime, Convert.ToDateTime(e.Value), false);
        }

        conn.Executar_Stored_Procedure(sp);

        conn.Fechar();
      }
    }

    /// <summary>
    /// The allow-list is compared through ToUpper, so the field-name match ignores case. For
    /// example, a focused column of pmhs_localizacao finds no match and the editor is cancelled.
    /// </summary>
    private void gridView_Localizacao_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
      GridView gridView = (GridView)sender;

      string[] sel = new string[] { "pmhs_data_liberacao" };

      bool permissao = false;

      foreach (string item in sel) {
        if (item.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper()) {
          permissao = true;
        }
      }

      if (!permissao)
        e.Cancel = true;
    }

    /// <summary>
    /// Any exception while reading the focused cell, such as calling ToString on a null value when
    /// no row is focused, is treated as no selection.
    /// </summary>
    private void barButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e) {

      string sLocalizacao = string.Empty;

      try {
        sLocalizacao = gridView_Localizacao.GetRowCellValue(gridView_Localizacao.FocusedRowHandle, "pmhs_localizacao").ToString();
      }
      catch {
        Mensagem.Exibir_Aviso(Mensagens_Telas.frmAlocacao_Separacao__NaoSelecionado);
        return;
      }

      DialogResult dr = Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.frmAlocacao_Separacao__ConfirmarExclusao);

      // Reloading the locations also clears the detail grid, because Carregar_Localizacoes sets
      // its DataSource to null.
      if (dr == DialogResult.Yes) {
        Excluir_Localizacao(sLocalizacao);

        Carregar_Localizacoes();
      }
    }

    private void barButtonItem_Alterar_ItemClick(object sender, ItemClickEventArgs e) {
      string sLocalizacao = string.Empty;

      try {
        sLocalizacao = gridView_Localizacao.GetRowCellValue(gridView_Localizacao.FocusedRowHandle, "pmhs_localizacao").ToString();
      }
      catch {
        Mensagem.Exibir_Aviso(Mensagens_Telas.frmAlocacao_Separacao__NaoSelecionado);
        return;
      }

      // ShowDialog blocks until the dialog closes, and the grids are reloaded whatever result it
      // returns.
      frmAlocacao_Separacao_Detalhe frm = new frmAlocacao_Separacao_Detalhe();
      frm.Prom_Pkey = myProm_Pkey;
      frm.Localizacao = sLocalizacao;

      frm.ShowDialog();

      Carregar_Localizacoes();

      // Loads the detail of the location that was edited, because the reload just cleared the
      // detail grid.
      Carregar_Detalhe_Localizacoes(sLocalizacao);
    }

    private void barButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e) {
      Close();
    }

    /// <summary>
    /// The detail grid is cleared first, so a negative handle, meaning no data row is focused,
    /// leaves it empty.
    /// </summary>
    private void gridView_Localizacao_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {

      gridControl_Localizacao_Detalhe.DataSource = null;

      if (e.FocusedRowHandle >= 0) {
        string sLocalizacao = gridView_Localizacao.GetRowCellValue(e.FocusedRowHandle, "pmhs_localizacao").ToString();

        Carregar_Detalhe_Localizacoes(sLocalizacao);
      }
    }

    private void barButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e) {

      // Passes an empty location, where Alterar passes the focused one.
      frmAlocacao_Separacao_Detalhe frm = new frmAlocacao_Separacao_Detalhe();
      frm.Prom_Pkey = myProm_Pkey;
      frm.Localizacao = string.Empty;

      frm.ShowDialog();

      Carregar_Localizacoes();

      string sLocalizacao = string.Empty;

      // After the reload, the focused row may be missing; the exception is then swallowed and the
      // detail grid stays empty.
      try {
        sLocalizacao = gridView_Localizacao.GetRowCellValue(gridView_Localizacao.FocusedRowHandle, "pmhs_localizacao").ToString();

        Carregar_Detalhe_Localizacoes(sLocalizacao);
      }
      catch { }
    }
    #endregion

    #region Métodos
    /// <summary>
    /// The LargeImageIndex values are positions in the 32-pixel image collection that is assigned
    /// just above them.
    /// </summary>
    private void Inicializar_Componentes() {
      ribbon_Separacao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
      ribbon_Separacao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

      barButtonItem_Novo.LargeImageIndex = 3;
      barButtonItem_Alterar.LargeImageIndex = 1;
      barButtonItem_Excluir.LargeImageIndex = 7;

      barButtonItem_Fechar.LargeImageIndex = 2;
    }

    /// <summary>
    /// Shows the first table returned by the procedure. Conn.Fechar is skipped if any earlier call
    /// throws.
    /// </summary>
    private void Carregar_Localizacoes() {

      gridControl_Localizacao_Detalhe.DataSource = null;

      ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

      Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmDetalhes_Alocacao_Carregar_Localizacoes");
      sp.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey), false);

      conn.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      gridControl_Localizacao.DataSource = sp.Retorno_DataSet.Tables[0];

      conn.Fechar();

    }

    /// <summary>
    /// Returns the lines of a single location under the current key.
    /// </summary>
    private void Carregar_Detalhe_Localizacoes(string sLocalizacao) {

      ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

      Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmDetalhes_Alocacao_Carregar_Detalhe_Localizacao");
      sp.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey), false);
      sp.Adicionar_Parametro("@pmhs_localizacao", SqlDbType.VarChar, sLocalizacao, false);

      conn.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      gridControl_Localizacao_Detalhe.DataSource = sp.Retorno_DataSet.Tables[0];

      conn.Fechar();

    }

    /// <summary>
    /// Does not refresh any grid, so the caller reloads afterwards.
    /// </summary>
    private void Excluir_Localizacao(string sLocalizacao) {
      ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

      Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmAlocacao_Separacao_Excluir");
      sp.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey), false);
      sp.Adicionar_Parametro("@pmhs_localizacao", SqlDbType.VarChar, sLocalizacao, false);

      conn.Executar_Stored_Procedure(sp);

      conn.Fechar();
    }
    #endregion
  }
}
