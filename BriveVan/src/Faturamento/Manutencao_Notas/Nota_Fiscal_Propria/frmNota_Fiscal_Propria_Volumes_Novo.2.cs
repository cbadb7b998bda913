/*
 * Builds one shipping volume, or rebuilds an existing one, from the pending items of an outgoing
 * invoice, a production schedule or an export invoice. A Carregar overload stores the source and
 * may reload an existing volume. It then fills the grid from a stored procedure and turns each
 * row's pending amount into the most this volume may take. The user fills Qtde_Volume by typing,
 * which GridView_Itens_ValidatingEditor checks, or by scanning through Localizar and
 * Localizar_Por_Produto. Salvar deletes any old volume and inserts the volume and its nonzero rows
 * in one transaction, then sets the dialog result to OK.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Windows.Forms;
using Util = BriveVan.Global.Util;
using BriveVan.Objetos;
using BriveVan.Consultas.Filtros;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using DevExpress.XtraLayout.Helpers;
using CALTARIX.Extensions;
using Guidelines = BriveVan.Global.Util.Guidelines;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Packing screen that builds one shipping volume from the items of an outgoing invoice
    /// (clsNota_Fiscal_Propria), a production schedule or an export invoice. Exactly one of the
    /// three Carregar overloads is expected to run before the form is shown, so that only one of
    /// the three source fields below is set.
    /// </summary>
    public class frmNota_Fiscal_Propria_Volumes_Novo : DevExpress.XtraEditors.XtraForm
    {
        clsNota_Fiscal_Propria_Volume myNota_Fiscal_Propria_Volume;
        clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        clsInvoice myInvoice;

        #region Controles
        DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private GridColumn gridColumn1;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Dimensoes;
        /// <summary>
        /// Its Valor starts at zero in InitializeComponent and is saved as the volume's weight.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Peso;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private GridColumn gridColumn9;
        /// <summary>
        /// Scan input. Enter runs Localizar, which always leaves the field empty and focused again.
        /// </summary>
        private TextEdit textEdit_CodBar;
        private LayoutControlItem layoutControlItem6;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private uscFiltro_Embalagem_Despacho_searchLookUpEdit uscFiltro_Embalagem_Despacho_searchLookUpEdit1;
        private LayoutControlItem layoutControlItem7;
        private GridColumn gridColumn13;
        private GridColumn gridColumn_PV_Item;
        #endregion
        private System.ComponentModel.IContainer components = null;
        #region Construtora

        /// <summary>
        /// InitializeComponent must run first, because the handlers below attach to controls it
        /// creates. Inicializar_Componentes comes last, since it configures the grid and loads the
        /// packaging list into those controls.
        /// </summary>
        public frmNota_Fiscal_Propria_Volumes_Novo()
        {
            InitializeComponent();
            // Eventos
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
            textEdit_CodBar.KeyDown += TextEdit_CodBar_KeyDown;

            // Picking a package fills the dimensions field from that package's database record.
            uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Controle_SearchLookUpEdit.EditValueChanged += Controle_SearchLookUpEdit_EditValueChanged;

            // Demais inicializações
            Inicializar_Componentes();
        }

        private void Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Dimensions are cleared on every packaging change, so a cleared or unknown selection
            // never keeps the previous package's dimensions. Any value typed by hand is
            // overwritten when a package is picked.
            textEdit_Dimensoes.Text = string.Empty;

            // A null selection and a selection with an empty ID both leave the dimensions empty,
            // as they were cleared above.
            if (uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho != null)
            {
                if (!string.IsNullOrEmpty(uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho.ID))
                {
                    // Declared outside the try so the finally block can see it. It stays null if
                    // the constructor throws.
                    CALTARIX.ConexaoSqlClient objConexao = null;
                    try
                    {
                        // Conectar
                        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                        // Preenchendo dados
                        var embalagem = new clsEmbalagem_Despacho(Util.Sessao.Sessao_Atual, objConexao);
                        // Only the ID comes from the selection. Carregar reads the rest of the
                        // package, including Dimensoes, from the database.
                        embalagem.ID = uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho.ID;
                        embalagem.Carregar();

                        textEdit_Dimensoes.Text = embalagem.Dimensoes;
                    }
                    finally
                    {
                        // The connection is closed only if it actually opened, so a failure while
                        // connecting does not throw a second time from the finally block.
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                    }
                }
            }
        }
        #endregion

        #region Métodos
        #region Públicos
        /// <summary>
        /// Loads the form for an outgoing invoice. A null volume means a new volume; otherwise the
        /// existing volume is reloaded by ID with its own connection and its name and notes are
        /// shown.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume, clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            // One connection serves both the volume reload and the grid procedure, and it is
            // closed once both are done.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (objNota_Fiscal_Propria_Volume != null)
            {
                // A new object bound to this form's connection is created. Only the ID is taken
                // from the caller's object, and Carregar reads the rest.
                myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                // If the volume is not found, name and notes stay empty, but the field still holds
                // the object. The grid is then queried with that ID, and Salvar still deletes that
                // ID before inserting.
                if (myNota_Fiscal_Propria_Volume.Carregar())
                {
                    textEdit_Nome.Text = myNota_Fiscal_Propria_Volume.Nome;
                    memoEdit_Observacoes.Text = myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid");
            // A new volume passes DBNull for @fiov_pkey. An existing one passes its ID, which must
            // parse as a Guid or Guid.Parse throws.
            if (myNota_Fiscal_Propria_Volume != null) objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myNota_Fiscal_Propria_Volume.ID), false); else objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            // The invoice is identified by its Pkey, sent as Char. The other two overloads send
            // Int IDs instead.
            objStored_Procedure.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, myNota_Fiscal_Propria.Pkey, false);
            // The procedure's result is read from Retorno_DataSet, and its first table feeds the
            // grid.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Tratar valores
            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // The procedure returns the total pending and the amount already placed in
                // volumes. The remaining amount is pending minus placed. Example: pending 10 and
                // placed 4 give 6.
                decimal tmp = Convert.ToDecimal(dr["Qtde_Pendente"]) - Convert.ToDecimal(dr["Qtde_Lancada"]);

                // For a new volume the editable limit is the remaining amount. For example,
                // pending 10 and placed 4 give a limit of 6.
                if (myNota_Fiscal_Propria_Volume == null)
                {
                    dr["Qtde_Pendente"] = tmp;
                }
                else
                {
                    // When editing a volume, its own placed amount is added back, because Salvar
                    // deletes and re-inserts the volume. Example: placed 4 plus remaining 6 gives
                    // a limit of 10.
                    dr["Qtde_Pendente"] = Convert.ToDecimal(dr["Qtde_Lancada"]) + tmp;
                }
            }
            // The adjusted table is bound directly, so Qtde_Volume edits and SetRowCellValue calls
            // write back into these same DataRows, and Salvar reads them from there.
            gridControl_Itens.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // The sales order item column is shown only for outgoing invoices.
            // Inicializar_Componentes hides it by default, and here it is placed right after the
            // description.
            gridColumn_PV_Item.Visible = true;
            // The index is taken from the description column at run time, so PV Item lands right
            // after it whatever the current column layout is.
            gridColumn_PV_Item.VisibleIndex = gridColumn_Descricao.VisibleIndex + 1;

            objConexao.Fechar();
        }
        /// <summary>
        /// Loads the form for a production schedule. It follows the outgoing invoice overload, but
        /// it hides the Lote column, queries its own procedure with the schedule's Int ID and
        /// leaves the PV Item column hidden.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume, clsOrdem_Producao_Programacao objOrdem_Producao_Programacao)
        {
            myOrdem_Producao_Programacao = objOrdem_Producao_Programacao;

            // Desabilitando alguns campos
            this.gridView_Itens.Columns["Lote"].Visible = false;
            // The column is looked up by field name. Turning off ShowInCustomizationForm also
            // keeps users from showing it again through the column chooser.
            this.gridView_Itens.Columns["Lote"].OptionsColumn.ShowInCustomizationForm = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (objNota_Fiscal_Propria_Volume != null)
            {
                myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                if (myNota_Fiscal_Propria_Volume.Carregar())
                {
                    textEdit_Nome.Text = myNota_Fiscal_Propria_Volume.Nome;
                    memoEdit_Observacoes.Text = myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Prom");
            // Same rule as the outgoing invoice overload: DBNull for a new volume, otherwise the
            // volume's ID parsed as a Guid.
            if (myNota_Fiscal_Propria_Volume != null) objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myNota_Fiscal_Propria_Volume.ID), false); else objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, myOrdem_Producao_Programacao.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Tratar valores
            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Same adjustment as the outgoing invoice overload. For an edited volume the
                // limit, placed plus remaining, equals the original pending value. Example:
                // pending 8 and placed 3 give remaining 5 and a limit of 8.
                decimal tmp = Convert.ToDecimal(dr["Qtde_Pendente"]) - Convert.ToDecimal(dr["Qtde_Lancada"]);

                if (myNota_Fiscal_Propria_Volume == null)
                {
                    dr["Qtde_Pendente"] = tmp;
                }
                else
                {
                    dr["Qtde_Pendente"] = Convert.ToDecimal(dr["Qtde_Lancada"]) + tmp;
                }
            }
            gridControl_Itens.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Closed only after the table has been read and bound, because the reload above used
            // the same connection.
            objConexao.Fechar();
        }
        public void Carregar(clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume, clsInvoice objInvoice)
        {
            myInvoice = objInvoice;

            // Desabilitando alguns campos
            this.gridView_Itens.Columns["Lote"].Visible = false;
            this.gridView_Itens.Columns["Lote"].OptionsColumn.ShowInCustomizationForm = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (objNota_Fiscal_Propria_Volume != null)
            {
                myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                if (myNota_Fiscal_Propria_Volume.Carregar())
                {
                    textEdit_Nome.Text = myNota_Fiscal_Propria_Volume.Nome;
                    memoEdit_Observacoes.Text = myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Invoice");
            if (myNota_Fiscal_Propria_Volume != null) objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myNota_Fiscal_Propria_Volume.ID), false); else objStored_Procedure.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            // Only this overload sets myInvoice, so Salvar links the volume to the invoice only
            // when the form was loaded this way.
            objStored_Procedure.Adicionar_Parametro("@invoi_id", SqlDbType.Int, myInvoice.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Tratar valores
            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Same pending and placed arithmetic as the other two overloads.
                decimal tmp = Convert.ToDecimal(dr["Qtde_Pendente"]) - Convert.ToDecimal(dr["Qtde_Lancada"]);

                if (myNota_Fiscal_Propria_Volume == null)
                {
                    dr["Qtde_Pendente"] = tmp;
                }
                else
                {
                    dr["Qtde_Pendente"] = Convert.ToDecimal(dr["Qtde_Lancada"]) + tmp;
                }
            }
            gridControl_Itens.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
        }
        #endregion
        #region Privados
        /// <summary>
        /// Handles one scan. A code containing '}' carries a quantity after it, and the numeric
        /// part is divided by 100. Example: "ABC}250" looks up "ABC" with quantity 2.50.
        /// </summary>
        private void Localizar(String sCodigo)
        {
            // A blank scan only resets the field and refocuses it, so the next read starts clean.
            if (sCodigo.IsNullOrWhiteSpace())
            {
                textEdit_CodBar.Text = string.Empty;
                textEdit_CodBar.Focus();
                return;
            }

            // Paired with Util.Trabalho.Descansar after the lookup.
            Util.Trabalho.Iniciar(true);

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // If the text after '}' is not a number, nothing is added and no warning is shown.
            // Only the part after the first '}' is read.
            if (sCodigo.Split('}').Length > 1)
            {
                decimal dQuantidade_Pesquisa;
                // Example: "ABC}7" gives 0.07. In "ABC}" the text after the brace is empty and
                // fails TryParse, so nothing is added.
                if (decimal.TryParse(sCodigo.Split('}')[1], out dQuantidade_Pesquisa))
                {
                    dQuantidade_Pesquisa = dQuantidade_Pesquisa / 100;

                    // The part before '}' is passed on as is. The caller trimmed only the whole
                    // text, so spaces next to '}' stay in the code.
                    Localizar_Por_Produto(objConexao, sCodigo.Split('}')[0], dQuantidade_Pesquisa);
                }
            }
            else
            {
                // With no '}', no quantity is passed, so the default of zero applies and one unit
                // is added.
                Localizar_Por_Produto(objConexao, sCodigo);
            }

            // The input is always cleared and refocused after the lookup, so a scanner can send
            // the next code at once.
            objConexao.Fechar();

            Util.Trabalho.Descansar();

            textEdit_CodBar.Text = string.Empty;
            textEdit_CodBar.Focus();
        }

        /// <summary>
        /// Adds a scanned quantity to the first grid row whose full code, short code or GTIN
        /// matches. A quantity of zero, including when none is given, counts as one unit.
        /// </summary>
        private void Localizar_Por_Produto(CALTARIX.ConexaoSqlClient objConexao, String sCodigo, decimal dQuantidade_Sugerida = 0)
        {
            // Zero also means no quantity was given, so "ABC}0" and "ABC}000" add one unit as
            // well.
            if (dQuantidade_Sugerida == 0) dQuantidade_Sugerida = 1;

            bool bEncontrou = false;

            // Row handles from 0 to DataRowCount - 1 cover only the rows the view shows, so rows
            // hidden by the auto filter are not searched.
            for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
            {
                // ToString is called on every cell, so none of these four columns may be null in
                // any row.
                String sCodigoFinal = gridView_Itens.GetRowCellValue(i, "Codigo").ToString();
                String sCodigoResumido = gridView_Itens.GetRowCellValue(i, "prod_codigo_resumido").ToString();
                String sCodigoGTIN = gridView_Itens.GetRowCellValue(i, "prod_codigo_gtin").ToString();
                String sDescricao = gridView_Itens.GetRowCellValue(i, "fiot_prod_desc").ToString();

                // Qtde_Pendente already holds the limit computed in Carregar, not the raw value
                // from the procedure.
                decimal dQtdePendente = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Qtde_Pendente"));
                decimal dQtdeVolume = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Qtde_Volume"));

                // Grid values are trimmed and upper-cased before comparing. sCodigo is compared
                // exactly as received.
                if ((sCodigoFinal.Trim().ToUpper() != sCodigo) &&
                    (sCodigoResumido.Trim().ToUpper() != sCodigo) &&
                    (sCodigoGTIN.Trim().ToUpper() != sCodigo)) continue;

                // The addition is accepted only if it fits in what is still pending for this
                // volume. Example: pending 5 with 4.5 already in the volume accepts 0.5 but
                // rejects 1.
                if (dQtdePendente - dQtdeVolume >= dQuantidade_Sugerida)
                {
                    // This writes to the bound DataRow, so Salvar sees the new quantity.
                    // GridView_Itens_ValidatingEditor is not involved, because it checks only
                    // in-cell edits.
                    gridView_Itens.SetRowCellValue(i, "Qtde_Volume", dQtdeVolume + dQuantidade_Sugerida);
                    bEncontrou = true;
                    break;
                }
                else
                {
                    // The first matching row decides the result. If it has no room, the search
                    // stops here with this warning, even when a later row with the same code could
                    // take the quantity.
                    Util.Mensagem.Exibir_Aviso("A quantidade adicionada (" + dQuantidade_Sugerida.ToString("N2") + " unidades) do item [" + sCodigoFinal + "]-[" + sDescricao + "] supera a quantidade pendente no volume.", this);

                    // Marking the code as found keeps the "not found" warning below from also
                    // appearing.
                    bEncontrou = true;
                    break;
                }
            }

            if (!bEncontrou)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum item foi encontrado com o código informado.", this);
                return;
            }
        }

        /// <summary>
        /// Saves the volume. It requires the required fields to pass validation and at least one
        /// row with a positive quantity.
        /// </summary>
        private void Salvar()
        {
            // Validar
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Example: quantities of 0 and 0 fail this check, while 0 and 1 pass it.
            bool valido = false;

            for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
            {
                if (Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Qtde_Volume")) > 0)
                {
                    valido = true;
                    break;
                }
            }

            if (!valido)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um produto deve ter quantidade informada.");
                return;
            }

            // Iniciar Trabalho
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Everything from here to the commit, the delete included, runs in this one
            // transaction.
            objConexao.Transacao_Begin();

            // An existing volume is deleted and then recreated together with all its items, rather
            // than updated in place. The volume then gets a new identity.
            if (myNota_Fiscal_Propria_Volume != null)
            {
                // The ID is kept because the field is about to be replaced by an object bound to
                // the transactional connection. The object loaded in Carregar belongs to a
                // connection that was already closed.
                var sID_Volume = myNota_Fiscal_Propria_Volume.ID;
                myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                myNota_Fiscal_Propria_Volume.ID = sID_Volume;
                myNota_Fiscal_Propria_Volume.Excluir();
            }
            // The new volume and every item share objConexao, so they are inserted inside the
            // transaction begun above.
            myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);

            myNota_Fiscal_Propria_Volume.Nota_Fiscal_Propria = myNota_Fiscal_Propria;
            // Only the source that was loaded is non-null. The other two references stay null.
            myNota_Fiscal_Propria_Volume.Ordem_Producao_Programacao = myOrdem_Producao_Programacao;
            myNota_Fiscal_Propria_Volume.Invoice = myInvoice;
            myNota_Fiscal_Propria_Volume.Nome = textEdit_Nome.Text.Trim();
            myNota_Fiscal_Propria_Volume.Observacoes = memoEdit_Observacoes.Text.Trim();
            myNota_Fiscal_Propria_Volume.Peso = caltarixTextEditNumero_Peso.Valor;
            myNota_Fiscal_Propria_Volume.Dimensao = textEdit_Dimensoes.Text;
            // May be null when no package was picked, because only the name is registered for
            // validation.
            myNota_Fiscal_Propria_Volume.Embalagem_Despacho = uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho;
            // The volume is inserted before its items so that each item can reference it through
            // Nota_Fiscal_Propria_Volume.
            myNota_Fiscal_Propria_Volume.Inserir();

            for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
            {
                    // Rows with zero quantity are skipped, so items left out of the volume are not
                    // saved.
                    if (Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Qtde_Volume")) > 0)
                {
                    clsNota_Fiscal_Propria_Volume_Item objItem = new clsNota_Fiscal_Propria_Volume_Item(Util.Sessao.Sessao_Atual, objConexao);

                    objItem.Nota_Fiscal_Propria_Volume = myNota_Fiscal_Propria_Volume;
                    // Each related record is represented by a new object that carries only its
                    // key, which is taken from the grid row.
                    objItem.Nota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item();
                    objItem.Nota_Fiscal_Propria_Item.Pkey = gridView_Itens.GetRowCellValue(i, "fiot_pkey").ToString();
                    objItem.Ordem_Producao_Alocacao = new clsOrdem_Producao_Alocacao();
                    // Every row supplies fiot_pkey, prhy_id and solbi_id, whichever source it came
                    // from. A null cell would throw here at ToString.
                    objItem.Ordem_Producao_Alocacao.ID = gridView_Itens.GetRowCellValue(i, "prhy_id").ToString();
                    objItem.Pedido_Venda_Solicitacao_Liberacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item();
                    objItem.Pedido_Venda_Solicitacao_Liberacao_Item.ID = gridView_Itens.GetRowCellValue(i, "solbi_id").ToString();
                    objItem.Quantidade = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Qtde_Volume"));
                    objItem.Observacoes = string.Empty;
                    objItem.Produto_Descricao = gridView_Itens.GetRowCellValue(i, "fiot_prod_desc").ToString();
                    objItem.Produto_Apelido = gridView_Itens.GetRowCellValue(i, "fiot_prod_alia").ToString();
                    objItem.Inserir();
                }
            }

            // The commit makes the delete and all the inserts permanent together.
            objConexao.Transacao_Commit(false);

            if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();

            // Ends the busy state started before the transaction.
            Util.Trabalho.Descansar();

            // Setting DialogResult closes a modal form and tells the caller that the volume was
            // saved.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #endregion

        #region Eventos
        #region Formulário
        #endregion
        #region Controles de entrada de dados
        /// <summary>
        /// Grid edits of Qtde_Volume are rejected if the text is not a decimal or if it exceeds
        /// Qtde_Pendente. The value already in the row is not counted, because the new value
        /// replaces it.
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = (GridView)sender;

            // Only Qtde_Volume is checked, so edits to description and alias pass without
            // validation.
            if (gridView.FocusedColumn.FieldName == "Qtde_Volume")
            {
                // TryParse uses the current culture, so the decimal separator follows regional
                // settings.
                if (!decimal.TryParse(e.Value.ToString(), out decimal value))
                {
                    e.ErrorText = "Valor inválido.";
                    e.Valid = false;
                    return;
                }

                // Example: with pending 6, typing 6 is accepted and 6.5 is rejected.
                decimal dQtdePendente = Convert.ToDecimal(gridView.GetFocusedRowCellValue("Qtde_Pendente"));

                if (Convert.ToDecimal(e.Value) > dQtdePendente)
                {
                    e.ErrorText = "A quantidade informada supera a quantidade pendente.";
                    e.Valid = false;
                    return;
                }
            }

        }
        #endregion
        #region Leitor de código de barras
        private void TextEdit_CodBar_KeyDown(object sender, KeyEventArgs e)
        {
            // Scanners end each read with Enter, which triggers the lookup.
            if (e.KeyCode == Keys.Return)
            {
                // The text is trimmed here, so spaces around the whole scan never reach Localizar.
                Localizar(textEdit_CodBar.Text.Trim());
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Sets up save and close actions, grid appearance, editable columns, the required name
        /// field and the packaging list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Guidelines de Tela de Interação Simples
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Confirmacao.Salvar, Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, () => { this.Close(); });
            // Editavel is False for the grid as a whole, and the columns users may edit are named
            // separately below.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objAtributos);
            // Only the quantity, description and alias columns can be edited. Description and
            // alias are saved with each item.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new String[] { "Qtde_Volume", "fiot_prod_desc", "fiot_prod_alia" });

            // Validações
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");

            // Hidden by default. Only the outgoing invoice overload shows it again.
            gridColumn_PV_Item.Visible = false;

            // Obtem Embalagens validas
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The packaging list is loaded each time the form is built, before any Carregar
            // overload runs.
            uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Carregar(objConexao);
            objConexao.Fechar();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to caltarixValidacao in InitializeComponent, so
            // disposing it also releases that validator.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1 = new BriveVan.Consultas.Filtros.uscFiltro_Embalagem_Despacho_searchLookUpEdit();
            this.textEdit_CodBar = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Dimensoes = new DevExpress.XtraEditors.TextEdit();
            this.caltarixTextEditNumero_Peso = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CodBar);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Dimensoes);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Peso);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(897, 522);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // uscFiltro_Embalagem_Despacho_searchLookUpEdit1
            // 
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho = null;
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Location = new System.Drawing.Point(83, 28);
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Name = "uscFiltro_Embalagem_Despacho_searchLookUpEdit1";
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Permitir_Opcao_Todos = false;
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Size = new System.Drawing.Size(810, 22);
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.TabIndex = 10;
            // 
            // textEdit_CodBar
            // 
            this.textEdit_CodBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_CodBar.EditValue = "";
            this.textEdit_CodBar.Location = new System.Drawing.Point(4, 131);
            this.textEdit_CodBar.Name = "textEdit_CodBar";
            this.textEdit_CodBar.Properties.Appearance.Font = new System.Drawing.Font("C39HrP24DhTt", 18F);
            this.textEdit_CodBar.Properties.Appearance.Options.UseFont = true;
            this.textEdit_CodBar.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CodBar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CodBar.Properties.NullText = "Posicione para Leitura por Código de Barras";
            this.textEdit_CodBar.Size = new System.Drawing.Size(889, 30);
            this.textEdit_CodBar.StyleController = this.layoutControl_Principal;
            this.textEdit_CodBar.TabIndex = 9;
            //
            // textEdit_Dimensoes
            // 
            this.textEdit_Dimensoes.Location = new System.Drawing.Point(314, 54);
            this.textEdit_Dimensoes.Name = "textEdit_Dimensoes";
            this.textEdit_Dimensoes.Size = new System.Drawing.Size(579, 20);
            this.textEdit_Dimensoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Dimensoes.TabIndex = 8;
            // 
            // caltarixTextEditNumero_Peso
            // 
            this.caltarixTextEditNumero_Peso.Location = new System.Drawing.Point(83, 54);
            this.caltarixTextEditNumero_Peso.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Peso.Name = "caltarixTextEditNumero_Peso";
            this.caltarixTextEditNumero_Peso.Size = new System.Drawing.Size(148, 20);
            this.caltarixTextEditNumero_Peso.TabIndex = 7;
            this.caltarixTextEditNumero_Peso.Valor = 0M;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(4, 165);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(889, 353);
            this.gridControl_Itens.TabIndex = 6;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn_Descricao,
            this.gridColumn_PV_Item,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "fiot_prod_desc";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 300;
            // 
            // gridColumn_PV_Item
            // 
            this.gridColumn_PV_Item.Caption = "PV Item";
            this.gridColumn_PV_Item.FieldName = "PV_Item";
            this.gridColumn_PV_Item.Name = "gridColumn_PV_Item";
            this.gridColumn_PV_Item.Visible = true;
            this.gridColumn_PV_Item.VisibleIndex = 2;
            this.gridColumn_PV_Item.Width = 100;

            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "fiot_prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 45;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Qtde Pendente";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Qtde_Pendente";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Lote";
            this.gridColumn5.FieldName = "Lote";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Qtde Volume";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Qtde_Volume";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "fiot_sequ";
            this.gridColumn7.FieldName = "fiot_sequ";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "fiot_pkey";
            this.gridColumn8.FieldName = "fiot_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "prhy_id";
            this.gridColumn9.FieldName = "prhy_id";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "solbi_id";
            this.gridColumn13.FieldName = "solbi_id";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Código Resumido";
            this.gridColumn10.FieldName = "prod_codigo_resumido";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Código GTIN";
            this.gridColumn11.FieldName = "prod_codigo_gtin";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Apelido";
            this.gridColumn12.FieldName = "fiot_prod_alia";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 7;
            this.gridColumn12.Width = 150;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(83, 78);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(810, 49);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 5;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(83, 4);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(810, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(897, 522);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(893, 24);
            this.layoutControlItem1.Text = "Identificação:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_Observacoes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(893, 53);
            this.layoutControlItem2.Text = "Observações:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Itens;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(893, 357);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixTextEditNumero_Peso;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(231, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(231, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Peso:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Dimensoes;
            this.layoutControlItem5.Location = new System.Drawing.Point(231, 50);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(662, 24);
            this.layoutControlItem5.Text = "Dimensões:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_CodBar;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 127);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(893, 34);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(893, 26);
            this.layoutControlItem7.Text = "Embalagem:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(67, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmNota_Fiscal_Propria_Volumes_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 522);
            this.Controls.Add(this.layoutControl_Principal);
            this.KeyPreview = true;
            this.Name = "frmNota_Fiscal_Propria_Volumes_Novo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Volume";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
