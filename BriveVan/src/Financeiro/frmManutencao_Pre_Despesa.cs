/*
 * Lists pre-expense records in a DevExpress grid and lets the user create, open, delete and
 * renumber them, and turn ticked ones into bills to pay. Load wires the handlers, applies icons
 * and the saved layout, and sets a 30-day period, but does not query. Atualizar_Grid fills the
 * grid from a stored procedure using the period and status filters, and each action reloads it
 * afterwards; the two detail dialogs reload it only when they return OK. The Sel check column is
 * the only editable cell, and the rows ticked in it drive both Gerar_Financeiro and
 * Alterar_Documento. A filled prap_topa_fkey marks a closed record: it cannot be ticked or
 * deleted, and it opens read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Data.SqlTypes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Ribbon form for pre-expense upkeep; all grid access goes through gridView_Consulta by field
    /// name, so the column FieldNames set in InitializeComponent must match the columns the stored
    /// procedure returns.
    /// </summary>
    public class frmManutencao_Pre_Despesa : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper objGridHelper;
        CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;

        /// <summary>
        /// Guid.Parse runs on this text in Inicializar_Componentes, so it must stay a well-formed
        /// GUID or the form throws a FormatException while loading.
        /// </summary>
        const string myGrid_Layout_ID = "84076E86-E4E4-43A7-B678-0FBD40CAFBF0";

        public frmManutencao_Pre_Despesa()
        {
            // Only the designer setup runs here; the button, grid and check handlers are attached
            // later in Load, so they are not active until the form has loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached first, then controls are set up, then the filters get their
        /// defaults; Atualizar_Grid is not called, so the grid stays empty until the user
        /// refreshes.
        /// </summary>
        private void frmManutencao_Pre_Despesa_Load(object sender, EventArgs e)
        {
            //Disparar Eventos de Carregando
            barButtonItem_Atualizar_Grid.ItemClick += barButtonItem_Atualizar_Grid_ItemClick;
            barButtonItem_Novo.ItemClick += barButtonItem_Novo_ItemClick;
            barButtonItem_Detalhar.ItemClick += barButtonItem_Detalhar_ItemClick;
            barButtonItem_Alterar_Documento.ItemClick += barButtonItem_Alterar_Documento_ItemClick;
            barButtonItem_Excluir.ItemClick += barButtonItem_Excluir_ItemClick;
            barButtonItem_Gerar_Financeiro.ItemClick += barButtonItem_Gerar_Financeiro_ItemClick;

            // A double-click on a row behaves like the Detalhar button.
            gridView_Consulta.DoubleClick += gridView_Consulta_DoubleClick;
            gridView_Consulta.ShowingEditor += gridView_Consulta_ShowingEditor;

            simpleButton_Limpar.Click += simpleButton_Limpar_Click;
            simpleButton_Atualizar_Grid.Click += simpleButton_Atualizar_Grid_Click;
            // Changing fires before the new check value is kept and can be cancelled; Changed
            // fires after it, and posts the value to the row.
            repositoryItemCheckEdit_Sel.EditValueChanged += repositoryItemCheckEdit_Sel_EditValueChanged;
            repositoryItemCheckEdit_Sel.EditValueChanging += repositoryItemCheckEdit_Sel_EditValueChanging;

            Inicializar_Componentes();
            Limpar_Filtros();
        }

        /// <summary>
        /// The focused row is the row whose check box is being edited, so its closed state decides
        /// the edit; untick attempts on a closed row are cancelled the same way as ticks.
        /// </summary>
        private void repositoryItemCheckEdit_Sel_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Negative handles are the auto filter row or group rows, which have no record behind
            // them.
            if (gridView_Consulta.FocusedRowHandle >= 0)
            {
                // A non-empty prap_topa_fkey marks a pre-expense already closed into a bill to
                // pay; cancelling the change keeps its Sel box unticked, so closed rows never join
                // the list that Gerar_Financeiro builds.
                if (gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "prap_topa_fkey").ToString() != string.Empty)
                {
                    // A DBNull key turns into an empty string through ToString, so a row with a
                    // null prap_topa_fkey counts as open and is not stopped here.
                    Util.Mensagem.Exibir_Aviso("Essa pré-despesa já foi fechada, não podendo ser relacionada para fechamento novamente.");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Deletes the focused pre-expense: it reads the key, refuses closed rows, asks for
        /// confirmation, deletes through clsPre_Despesa and then reloads.
        /// </summary>
        private void barButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string ID = string.Empty; ;

            // GetRowCellValue returns null when no data row is focused, so ToString throws and the
            // catch turns that into the "not selected" warning.
            try { ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "prap_pkey").ToString(); }
            catch { Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Pre_Despesa__NaoSelecionado); return; }

            // Closed rows (prap_topa_fkey filled) cannot be deleted; only open pre-expenses reach
            // the confirmation below.
            if (gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "prap_topa_fkey").ToString() != string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Não é possível excluir uma pré-despesa já encerrada (gerou tíutlo a pagar).");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da pré-despesa selecionada?") == DialogResult.No) return;

            // The object gets the current session and connection string; only ID is set before
            // Excluir, so the delete is driven by the key alone.
            BriveVan.Objetos.clsPre_Despesa oPre_Despesa = new BriveVan.Objetos.clsPre_Despesa(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            oPre_Despesa.ID = ID;
            oPre_Despesa.Excluir();

            // Reloading binds a new table from the stored procedure, so the deleted row disappears
            // and any Sel ticks made before are lost.
            Atualizar_Grid();
        }

        private void repositoryItemCheckEdit_Sel_EditValueChanged(object sender, EventArgs e)
        {
            // ActiveEditor is null, or not a CheckEdit, when no in-place editor is open; then
            // there is nothing to post.
            DevExpress.XtraEditors.CheckEdit edit = gridControl_Consulta.FocusedView.ActiveEditor as DevExpress.XtraEditors.CheckEdit;
            if (edit != null)
            {
                // The check value is posted at once so the data row sees the new Sel state without
                // the user leaving the cell.
                gridControl_Consulta.FocusedView.PostEditor();
            }

            // Called after each Sel change, whether or not an editor was posted.
            Ajustar_Botoes_Ribbon();
        }

        /// <summary>
        /// ShowingEditor fires before any in-place editor opens; setting Cancel keeps the cell
        /// read-only.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            // Only the Sel check column accepts editing; every other column is blocked although
            // the view is made Editable at start-up.
            string[] campos_desbloqueados = { "Sel"};
            // The field names are compared in upper case, so "sel" or "SEL" would also unlock the
            // Sel column; to make another column editable, add its FieldName to the array.
            bool encontrou = false;
            foreach (string s in campos_desbloqueados)
            {
                if (s.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    encontrou = true;
                }
            }
            if (!encontrou) e.Cancel = true;
        }

        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        private void simpleButton_Limpar_Click(object sender, EventArgs e)
        {
            Limpar_Filtros();
        }

        /// <summary>
        /// Builds bills to pay for the ticked rows: it collects keys, checks there are some, asks
        /// for a fresh logon and a confirmation, then generates one bill per key and reloads.
        /// </summary>
        private void barButtonItem_Gerar_Financeiro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BriveVan.Objetos.clsUsuario oUsuario;
            // Holds prap_pkey values as text, in grid row order.
            List<string> lista = new List<string>();

            // DataRowCount counts the rows left after the auto filter row, so ticked rows hidden
            // by a filter are not included.
            for (int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
            {
                // The cast assumes Sel holds a bool on every data row; a null Sel cell would throw
                // here.
                if ((bool)gridView_Consulta.GetRowCellValue(i, "Sel")) //Se o usuário marcou check, adiciona na lista
                {
                    lista.Add(gridView_Consulta.GetRowCellValue(i, "prap_pkey").ToString());
                }
            }

            // With nothing ticked, the warning is shown before any logon prompt or database work.
            if (lista.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Pre_Despesa__NaoMarcado);
                return;
            }

            // The user must confirm a logon again before bills are generated; cancelling leaves
            // every record untouched.
            if (Util.Logon.Validar_Usuario(out oUsuario) == false) return;

            // Confirmation comes after the logon check, so the user validates first and confirms
            // second.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Pre_Despesa__GerarTitulo) == DialogResult.No) return;

            // The progress bar is started here and the Atualizar_Grid call below runs Descansar,
            // which ends it.
            Util.Trabalho.Iniciar(true);

            // Records are processed one by one in list order; an exception part way through leaves
            // the earlier records already turned into bills.
            foreach (string id in lista)
            {
                // Each record gets a session built for the user just validated but carrying the
                // current session ID, so the bill is generated under the person who confirmed the
                // logon.
                BriveVan.Objetos.clsSessao sessao = new BriveVan.Objetos.clsSessao(oUsuario) { ID = Util.Sessao.Sessao_Atual.ID };
                BriveVan.Objetos.clsPre_Despesa oPre_Despesa = new BriveVan.Objetos.clsPre_Despesa(sessao, Util.Logon.String_Conexao);
                oPre_Despesa.ID = id;
                // One call per key; the same clsSessao pattern is rebuilt for each record.
                oPre_Despesa.Gerar_Titulo_Pagar();
            }
            // Reload happens before the success message, so the grid already shows the new closed
            // state when the message appears.
            Atualizar_Grid();
            Util.Mensagem.Exibir_Informacao("Títulos a pagar gerados com sucesso.");
        }

        private void gridView_Consulta_DoubleClick(object sender, EventArgs e)
        {
            // Passing null is harmless because Detalhar never reads its event args.
            barButtonItem_Detalhar_ItemClick(sender, null);
        }

        /// <summary>
        /// Opens the detail dialog for the focused row, read-only when the record is closed.
        /// </summary>
        private void barButtonItem_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string ID = string.Empty;

            try { ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "prap_pkey").ToString(); }
            catch { Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Pre_Despesa__NaoSelecionado); return; }

            // ID and Permitir_Alteracao are set before ShowDialog, while the dialog is not yet
            // shown.
            frmPre_Despesa frmDespesa = new frmPre_Despesa();
            frmDespesa.ID = ID;
            // A closed pre-expense opens read-only; open ones can still be edited in the detail
            // form.
            if (gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "prap_topa_fkey").ToString() != string.Empty)
                frmDespesa.Permitir_Alteracao = false;
            frmDespesa.ShowDialog();

            // The grid is reloaded only when the detail form returns OK, so a cancelled dialog
            // keeps the current selection and filters.
            if (frmDespesa.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Writes one typed document number into prap_documento for every ticked row, with one
        /// UPDATE statement per row on a shared connection.
        /// </summary>
        private void barButtonItem_Alterar_Documento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                List<string> lista = new List<string>();

                for (int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
                {
                    if ((bool)gridView_Consulta.GetRowCellValue(i, "Sel")) //Se o usuário marcou check, adiciona na lista
                    {
                        lista.Add(gridView_Consulta.GetRowCellValue(i, "prap_pkey").ToString());
                    }
                }

                if (lista.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Pre_Despesa__NaoMarcado);
                    return;
                }

                // The dialog helper returns true when the user accepts, and puts the typed text
                // into retorno through the ref argument.
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltaRixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                // One connection serves all the UPDATE statements in the loop below.
                CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string retorno = string.Empty;

                // The typed number goes to every ticked row, closed ones included, since this
                // action does not look at prap_topa_fkey.
                if (caltaRixFormularios.CALTARIX_Exibir_Janela_TextEdit("Alterar Documento", @"Digite o novo número de documento, será aplicado para todos os documentos selecionados.", true, ref retorno, false))
                {
                    foreach (string id in lista)
                    {
                        // A new builder per row, so each SQL text holds only that row's key and
                        // value.
                        CALTARIX.SQLEdit sLQEdit = new CALTARIX.SQLEdit();
                        // Single quotes in the key are doubled before it goes into the WHERE text,
                        // so a quote in the value cannot end the string literal.
                        sLQEdit.Edit("Pre_Account_ToPay", "WHERE prap_pkey = '" + id.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.Update);
                        // The column is written as a string type with the raw typed text; an empty
                        // entry writes an empty document number.
                        sLQEdit.Fd("prap_documento", retorno, CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);
                        // CreateSQL builds the text into the SQL property, which the next line
                        // runs.
                        sLQEdit.CreateSQL();
                        conn.Executar_Sql(sLQEdit.SQL);
                    }
                }

                // The connection is closed whether or not the user confirmed the dialog; an
                // exception inside the loop skips this and goes to Processar_Erro.
                conn.Fechar();

                // Reloads even when the dialog was cancelled, which clears every Sel tick.
                Atualizar_Grid();

            }
            catch (Exception ex)
            {
                // Any failure in the block, including a null Sel cast, goes to the shared error
                // handler instead of escaping the click.
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void barButtonItem_Atualizar_Grid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Atualizar_Grid();
        }

        /// <summary>
        /// Opens an empty detail dialog for a new pre-expense; no ID is set, unlike Detalhar.
        /// </summary>
        private void barButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmPre_Despesa frmDespesa = new frmPre_Despesa();
            frmDespesa.ShowDialog();
            if (frmDespesa.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
            // The dialog is disposed here because ShowDialog does not dispose the form when it
            // closes.
            frmDespesa.Dispose();
            frmDespesa = null;
        }

        /// <summary>
        /// Sets icons, editing, the grid options bar, the saved layout and the close button; it
        /// must run before the user works with the grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Propriedade para exibir os ícones em 16 x 16 e 32 x 32 do processo na tela
            ribbon_Consulta.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            // The ImageIndex values below point into the 16-pixel collection and LargeImageIndex
            // into the 32-pixel one; each button uses the same number in both.
            ribbon_Consulta.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            //Fechar o Painel Dock de filtros do servidor
            dockPanel_Filtros.HideSliding();

            //Ícones de Botões da barra Ribbon
            barButtonItem_Atualizar_Grid.ImageIndex = 9;
            barButtonItem_Atualizar_Grid.LargeImageIndex = 9;

            barButtonItem_Novo.ImageIndex = 3;
            barButtonItem_Novo.LargeImageIndex = 3;

            barButtonItem_Detalhar.ImageIndex = 12;
            barButtonItem_Detalhar.LargeImageIndex = 12;

            barButtonItem_Alterar_Documento.ImageIndex = 1;
            barButtonItem_Alterar_Documento.LargeImageIndex = 1;

            barButtonItem_Excluir.ImageIndex = 7;
            barButtonItem_Excluir.LargeImageIndex = 7;

            barButtonItem_Gerar_Financeiro.ImageIndex = 10;
            barButtonItem_Gerar_Financeiro.LargeImageIndex = 10;

            //Icones de Botões dos Filtros

            simpleButton_Limpar.Image = CALTARIX.Resources.Icones_16.Limpar_Filtros;
            // The refresh button takes its image from the 32-pixel set while the clear button uses
            // the 16-pixel set.
            simpleButton_Atualizar_Grid.Image = CALTARIX.Resources.Icones_32.Atualizar;

            // propriadade q habilida a edição das celulas
            gridView_Consulta.OptionsBehavior.Editable = true;

            evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = true;

            //Parte do componente do grid

            evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = gridView_Consulta;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = true;

            // The saved grid layout for this screen and user is found by this fixed GUID; changing
            // it loses layouts already stored.
            evranoOpcoesGridView_Consulta.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            //Ajustar o Botão Fechar do Ribbon Control
            DevExpress.XtraBars.BarButtonItem btnFechar = Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Consulta.Pages[0]);
            // The close button is created on the first ribbon page and closes this form.
            btnFechar.ItemClick += frmManutencao_Pre_Despesa_ItemClick;
        }

        /// <summary>
        /// Handler for the ribbon close button made in Inicializar_Componentes.
        /// </summary>
        private void frmManutencao_Pre_Despesa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads the grid: it starts the progress bar, builds the procedure parameters from the
        /// filters, loads a DataSet, binds its first table, closes the connection and stops the
        /// progress bar.
        /// </summary>
        private void Atualizar_Grid()
        {
            //Iniciar barra de progresso
            Util.Trabalho.Iniciar(true);

            //Criar conexao
            CALTARIX.ConexaoSqlClient ConexaoDB = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The procedure receives four parameters: @Posicao, @Tipo_Periodo, @Data_Inicial and
            // @Data_Final.
            CALTARIX.Stored_Procedure oStoreProc = new CALTARIX.Stored_Procedure("sp_EVRANO_frmManutencao_Pre_Despesa_Atualizar_Grid");

            #region Montar os parametros da SP 

            if (radioGroup_Exibir.SelectedIndex == 1)
                oStoreProc.Adicionar_Parametro("@Posicao", SqlDbType.Char, "P", false);
            else if (radioGroup_Exibir.SelectedIndex == 2)
                oStoreProc.Adicionar_Parametro("@Posicao", SqlDbType.Char, "F", false);
            else
                oStoreProc.Adicionar_Parametro("@Posicao", SqlDbType.Char, "T", false);

            // Index 0 "Emissão" filters by issue date (E); any other choice filters by closing
            // date (F).
            if (radioGroup_Periodo.SelectedIndex == 0)
                oStoreProc.Adicionar_Parametro("@Tipo_Periodo", SqlDbType.Char, "E", false);
            else
                oStoreProc.Adicionar_Parametro("@Tipo_Periodo", SqlDbType.Char, "F", false);

            // When the period is filled, the control's own start and end values are sent as they
            // are.
            if (evranoPeriodo_Periodo.CALTARIX_Data_Preenchida)
            {
                oStoreProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Periodo.CALTARIX_Data_Inicial, false);
                oStoreProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Periodo.CALTARIX_Data_Final, false);
            }
            else
            {
                // With no date chosen, the widest SQL datetime range is sent so the period filter
                // lets every record through.
                oStoreProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, SqlDateTime.MinValue, false);
                oStoreProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, SqlDateTime.MaxValue, false);
            }

            #endregion Montar os parametros da SP 

            //Carregar SP
            ConexaoDB.Carregar_Stored_Procedure(oStoreProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            //Setando o componente	
            gridControl_Consulta.DataSource = oStoreProc.Retorno_DataSet.Tables[0];

            //Fechar Conexão                       
            ConexaoDB.Fechar();

            oStoreProc = null;

            //Finalizar barra de progresso
            Util.Trabalho.Descansar();
        }

        private void Limpar_Filtros()
        {
            //Limpar o Periodo inicial
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            // Both ends keep the current time of day; for example, run at 14:00, the range starts
            // 30 days earlier at 14:00 and ends today at 14:00.
            evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;
            evranoPeriodo_Periodo.CALTARIX_Data_Preenchida = true;
            radioGroup_Periodo.SelectedIndex = 0;
            radioGroup_Exibir.SelectedIndex = 0;
        }

        private void Ajustar_Botoes_Ribbon()
        {
            List<string> linhas = new List<string>();

            // The ticked keys are collected but the list is not used yet; the ribbon buttons are
            // not changed here.
            linhas = Funcoes_GridView.Pegar_Chaves(gridView_Consulta, "Sel", "prap_pkey");
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the components container also disposes the items registered with it, such as
        /// dockManager1, which is created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup; it leaves the grid view not editable, which Inicializar_Componentes
        /// later changes, and attaches the Load handler at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Consulta = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Grid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gerar_Financeiro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Alterar_Documento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_Filtros = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Exibir = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Periodo = new DevExpress.XtraEditors.RadioGroup();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Consulta = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel_Filtros.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Consulta
            // 
            this.ribbon_Consulta.ApplicationButtonImageOptions.Image = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Consulta.ExpandCollapseItem.Id = 0;
            this.ribbon_Consulta.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Consulta.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Atualizar_Grid,
            this.barButtonItem_Detalhar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Gerar_Financeiro,
            this.barButtonItem_Alterar_Documento});
            this.ribbon_Consulta.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Consulta.MaxItemId = 7;
            this.ribbon_Consulta.Name = "ribbon_Consulta";
            this.ribbon_Consulta.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Consulta.Size = new System.Drawing.Size(1190, 158);
            this.ribbon_Consulta.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Atualizar_Grid
            // 
            this.barButtonItem_Atualizar_Grid.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar_Grid.Id = 2;
            this.barButtonItem_Atualizar_Grid.Name = "barButtonItem_Atualizar_Grid";
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhar";
            this.barButtonItem_Detalhar.Id = 3;
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 4;
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Gerar_Financeiro
            // 
            this.barButtonItem_Gerar_Financeiro.Caption = "Gerar Financeiro";
            this.barButtonItem_Gerar_Financeiro.Id = 5;
            this.barButtonItem_Gerar_Financeiro.Name = "barButtonItem_Gerar_Financeiro";
            // 
            // barButtonItem_Alterar_Documento
            // 
            this.barButtonItem_Alterar_Documento.Caption = "Alterar Documento";
            this.barButtonItem_Alterar_Documento.Id = 6;
            this.barButtonItem_Alterar_Documento.Name = "barButtonItem_Alterar_Documento";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Pré-Despesa";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar_Grid);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Consulta";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Alterar_Documento);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Gerar_Financeiro);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Pré-Despesa";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Consulta;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_Filtros});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_Filtros
            // 
            this.dockPanel_Filtros.Controls.Add(this.dockPanel1_Container);
            this.dockPanel_Filtros.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel_Filtros.ID = new System.Guid("72cdf212-63bb-4e5b-ae35-55d787f0f93c");
            this.dockPanel_Filtros.Location = new System.Drawing.Point(0, 158);
            this.dockPanel_Filtros.Name = "dockPanel_Filtros";
            this.dockPanel_Filtros.OriginalSize = new System.Drawing.Size(200, 116);
            this.dockPanel_Filtros.Size = new System.Drawing.Size(1190, 116);
            this.dockPanel_Filtros.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Limpar);
            this.dockPanel1_Container.Controls.Add(this.groupControl2);
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1184, 86);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Atualizar_Grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(1092, 43);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(89, 44);
            this.simpleButton_Atualizar_Grid.TabIndex = 12;
            this.simpleButton_Atualizar_Grid.TabStop = false;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Limpar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(1092, 3);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(89, 36);
            this.simpleButton_Limpar.TabIndex = 3;
            this.simpleButton_Limpar.TabStop = false;
            this.simpleButton_Limpar.Text = "Limpar Filtros";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.radioGroup_Exibir);
            this.groupControl2.Location = new System.Drawing.Point(207, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(200, 80);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Exibir Somente";
            // 
            // radioGroup_Exibir
            // 
            this.radioGroup_Exibir.Location = new System.Drawing.Point(5, 24);
            this.radioGroup_Exibir.MenuManager = this.ribbon_Consulta;
            this.radioGroup_Exibir.Name = "radioGroup_Exibir";
            this.radioGroup_Exibir.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pendentes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fechados")});
            this.radioGroup_Exibir.Size = new System.Drawing.Size(189, 51);
            this.radioGroup_Exibir.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.evranoPeriodo_Periodo);
            this.groupControl1.Controls.Add(this.radioGroup_Periodo);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(203, 80);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Período";
            // 
            // evranoPeriodo_Periodo
            // 
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Periodo.Location = new System.Drawing.Point(4, 55);
            this.evranoPeriodo_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            this.evranoPeriodo_Periodo.Size = new System.Drawing.Size(193, 20);
            this.evranoPeriodo_Periodo.TabIndex = 2;
            // 
            // radioGroup_Periodo
            // 
            this.radioGroup_Periodo.Location = new System.Drawing.Point(5, 24);
            this.radioGroup_Periodo.MenuManager = this.ribbon_Consulta;
            this.radioGroup_Periodo.Name = "radioGroup_Periodo";
            this.radioGroup_Periodo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fechamento")});
            this.radioGroup_Periodo.Size = new System.Drawing.Size(193, 26);
            this.radioGroup_Periodo.TabIndex = 1;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 306);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.MenuManager = this.ribbon_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Sel});
            this.gridControl_Consulta.Size = new System.Drawing.Size(1190, 349);
            this.gridControl_Consulta.TabIndex = 3;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn8,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.Editable = false;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Sel";
            this.gridColumn11.ColumnEdit = this.repositoryItemCheckEdit_Sel;
            this.gridColumn11.FieldName = "Sel";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn11.Width = 29;
            // 
            // repositoryItemCheckEdit_Sel
            // 
            this.repositoryItemCheckEdit_Sel.AutoHeight = false;
            this.repositoryItemCheckEdit_Sel.Caption = "Check";
            this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Emissão";
            this.gridColumn1.DisplayFormat.FormatString = "d";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "prap_regi_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 108;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Documento";
            this.gridColumn2.FieldName = "prap_documento";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 92;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "prap_descricao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 155;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Conta Fluxo Caixa";
            this.gridColumn4.FieldName = "cafl_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 155;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Colaborador";
            this.gridColumn5.FieldName = "empl_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 155;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Usuário";
            this.gridColumn6.FieldName = "cuse_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 7;
            this.gridColumn6.Width = 155;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Data Fechamento";
            this.gridColumn7.DisplayFormat.FormatString = "d";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "prap_close_date";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 163;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Valor";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "prap_valor";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 74;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "ID Topa";
            this.gridColumn10.FieldName = "prap_topa_fkey";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ID";
            this.gridColumn8.FieldName = "prap_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Vencimento";
            this.gridColumn12.DisplayFormat.FormatString = "d";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "prap_vencimento";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 86;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Fornecedor";
            this.gridColumn13.FieldName = "dist_desc";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "PV Vinculado";
            this.gridColumn14.FieldName = "selo_docu_numb";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Observações";
            this.gridColumn15.FieldName = "prap_memo";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 155;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Veículo";
            this.gridColumn16.FieldName = "Veiculo";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Consulta);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 274);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1190, 32);
            this.panelControl1.TabIndex = 7;
            // 
            // evranoOpcoesGridView_Consulta
            // 
            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Consulta.Location = new System.Drawing.Point(821, 2);
            this.evranoOpcoesGridView_Consulta.Name = "evranoOpcoesGridView_Consulta";
            this.evranoOpcoesGridView_Consulta.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Consulta.TabIndex = 0;
            // 
            // frmManutencao_Pre_Despesa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 679);
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dockPanel_Filtros);
            this.Controls.Add(this.ribbon_Consulta);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmManutencao_Pre_Despesa";
            this.Ribbon = this.ribbon_Consulta;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Pré-Despesas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmManutencao_Pre_Despesa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel_Filtros.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Consulta;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// The prap_pkey column is never made visible, yet the handlers read it by field name
        /// through GetRowCellValue.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Financeiro;
        /// <summary>
        /// The prap_topa_fkey column is hidden as well; its value decides whether a row is closed
        /// in the Sel, Excluir and Detalhar handlers.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Exibir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        /// <summary>
        /// Atualizar_Grid reads its start date, end date and filled flag, and Limpar_Filtros resets
        /// them.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        /// <summary>
        /// The Sel column is at visible index 0, uses repositoryItemCheckEdit_Sel and is the only
        /// column the ShowingEditor handler lets open an editor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Consulta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    }
}
