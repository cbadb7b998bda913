/*
 * Runs a two-step flow for sending sales-order items to industrialization. The upper grid holds
 * the items of one order, searched by number in the logged-in branch, and the user marks the
 * focused item with a raw product or removes its mark. The lower grid lists every marked item
 * still waiting. The rows checked there are assembled into a shipment and shown in the
 * frmIndustrializacao dialog, and the saved process ID is then linked back to them. Database calls
 * go through myMarcacao, which gets a new connection for each call via _Executar, and every change
 * reloads both grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;

using CALTARIX.Resources;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Marcação dos pedidos de venda que vão para a industrialização e a posterior geração
    /// da remessa ao fornecedor (Industrialização por Pedido de Venda).
    /// </summary>
    public class frmIndustrializacao_Pedidos : XtraForm
    {
        /// <summary>
        /// Controls built in InitializeComponent. groupControl_Pedido holds the search panel, the
        /// item grid and the marking panel. groupControl_Aguardando holds the waiting grid and its
        /// action panel.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl_Pedido;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private GridColumn gridColumn_Item_Codigo;
        private GridColumn gridColumn_Item_Descricao;
        private GridColumn gridColumn_Item_Unidade;
        private GridColumn gridColumn_Item_Quantidade;
        private GridColumn gridColumn_Item_Observacao;
        private GridColumn gridColumn_Item_Produto_C_Codigo;
        private GridColumn gridColumn_Item_Produto_C_Descricao;
        private GridColumn gridColumn_Item_Situacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Marcar;
        private DevExpress.XtraEditors.LabelControl labelControl_Produto_C;
        /// <summary>
        /// Raw product picker. Marcar reads its CALTARIX_Produto and clears it with Limpar only
        /// after a mark succeeds.
        /// </summary>
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_C;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Busca;
        private DevExpress.XtraEditors.LabelControl labelControl_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.GroupControl groupControl_Aguardando;
        private DevExpress.XtraGrid.GridControl gridControl_Aguardando;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Aguardando;
        private GridColumn gridColumn_Aguardando_Pedido;
        private GridColumn gridColumn_Aguardando_Cliente;
        private GridColumn gridColumn_Aguardando_Produto_A_Codigo;
        private GridColumn gridColumn_Aguardando_Produto_A_Descricao;
        private GridColumn gridColumn_Aguardando_Produto_C_Codigo;
        private GridColumn gridColumn_Aguardando_Produto_C_Descricao;
        private GridColumn gridColumn_Aguardando_Unidade;
        private GridColumn gridColumn_Aguardando_Quantidade;
        private GridColumn gridColumn_Aguardando_Marcado_Em;
        private GridColumn gridColumn_Aguardando_Usuario;
        private DevExpress.XtraEditors.PanelControl panelControl_Aguardando_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Gerar_Remessa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The single data object for the form's whole life, built on the current session. Its
        /// Conexao is set only while _Executar runs an operation.
        /// </summary>
        readonly clsIndustrializacao_Pedido_Item myMarcacao = new clsIndustrializacao_Pedido_Item(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// ID do processo de industrialização gerado pela remessa desta sessão (vazio se não gerou).
        /// </summary>
        public string ID_Processo_Gerado { get; private set; } = string.Empty;

        /// <summary>
        /// The order currently shown, in its stored and trimmed form. It is empty when no order is
        /// loaded or the last search found nothing, and Recarregar searches again with it.
        /// </summary>
        string myPedido_Numero = string.Empty;

        public frmIndustrializacao_Pedidos()
        {
            // Must run first, because Inicializar_Componentes uses the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer host must not reach the database.
            if (Program.IsInDesignMode(this)) return;

            // Only the waiting list is loaded on open. The item grid stays empty until a search.
            Atualizar_Aguardando();
        }

        #region Componentes da tela

        private void Inicializar_Componentes()
        {
            Ajustar_Grid(gridView_Itens, false);
            // Selection checkboxes and the auto filter are enabled only on the waiting grid,
            // because Gerar_Remessa reads several selected rows from it.
            Ajustar_Grid(gridView_Aguardando, true);

            // Each handler only calls one of the form's methods, so all database work passes
            // through those methods and, from there, through _Executar.
            simpleButton_Buscar.Click += (s, e) => Buscar_Pedido(textEdit_Pedido.Text);
            // Enter is consumed so the key press does not also reach the form or trigger a beep.
            textEdit_Pedido.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; e.SuppressKeyPress = true; Buscar_Pedido(textEdit_Pedido.Text); } };
            simpleButton_Marcar.Click += (s, e) => Marcar();
            simpleButton_Desmarcar.Click += (s, e) => Desmarcar();
            simpleButton_Atualizar.Click += (s, e) => Atualizar_Aguardando();
            simpleButton_Gerar_Remessa.Click += (s, e) => Gerar_Remessa();
            simpleButton_Fechar.Click += (s, e) => Close();

            // The client box only shows the text written by Buscar_Pedido. It is read-only and
            // skipped by Tab.
            textEdit_Cliente.Properties.ReadOnly = true;
            textEdit_Cliente.TabStop = false;

            simpleButton_Buscar.ImageOptions.Image = Icones_16.Buscar;
            simpleButton_Marcar.ImageOptions.Image = Icones_16.Ok;
            simpleButton_Desmarcar.ImageOptions.Image = Icones_16.Cancelar;
            simpleButton_Atualizar.ImageOptions.Image = Icones_16.Atualizar;
            simpleButton_Gerar_Remessa.ImageOptions.Image = Icones_16.Seta_Direita;
            simpleButton_Fechar.ImageOptions.Image = Icones_16.Fechar;

            // Example: Marcar sits at x 672 and grows from 150 to 175, so it ends at 847.
            // Desmarcar therefore moves from its designer position of 828 to 853.
            simpleButton_Marcar.Width = 175;
            // Marcar is widened from its designer width, so Desmarcar is moved to keep a gap of 6
            // after it.
            simpleButton_Desmarcar.Left = simpleButton_Marcar.Right + 6;

            // Atualizar grows from its designer width of 100. The waiting grid's unit column goes
            // from 35 to a fixed minimum of 50.
            simpleButton_Atualizar.Width = 120;
            gridColumn_Aguardando_Unidade.MinWidth = gridColumn_Aguardando_Unidade.Width = 50;

            // The bold fonts are built from each control's current font, so only the style changes
            // and the size and family are kept.
            labelControl_Pedido.Appearance.Font = new Font(labelControl_Pedido.Font, FontStyle.Bold);
            textEdit_Pedido.Properties.Appearance.Font = new Font(textEdit_Pedido.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Applies the shared grid look. bCheckbox turns on both multi-select checkboxes and the
        /// auto filter row.
        /// </summary>
        private void Ajustar_Grid(DevExpress.XtraGrid.Views.Grid.GridView objGridView, bool bCheckbox)
        {
            // Both grids get the same settings except the selection checkboxes and the auto filter
            // row.
            objGridView.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = bCheckbox ? DefaultBoolean.True : DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = bCheckbox,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });

            // Alinha à direita o cabeçalho e as células das colunas numéricas.
            foreach (GridColumn objColuna in objGridView.Columns)
            {
                // Only columns formatted as numeric are right-aligned, so adding a number column
                // without FormatType.Numeric leaves it aligned to the left.
                if (objColuna.DisplayFormat.FormatType != FormatType.Numeric) continue;

                // With the designer columns, only the two Quantidade columns (N3) reach this
                // point. Marcado_Em is formatted as DateTime and keeps the default alignment.
                objColuna.AppearanceHeader.Options.UseTextOptions = true;
                objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;

                objColuna.AppearanceCell.Options.UseTextOptions = true;
                objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        #endregion

        /// <summary>
        /// Busca o pedido de venda e carrega os itens da filial em que o usuário está logado.
        /// </summary>
        private void Buscar_Pedido(string sNumero)
        {
            // These are read only after _Executar returns true. A failed search returns early and
            // leaves the grids and myPedido_Numero as they were.
            DataTable dtPedido = null;
            DataTable dtItens = null;
            // Without a current branch, the search uses an empty branch ID.
            string sFilial_ID = Util.Logon.Filial_Atual?.ID ?? string.Empty;

            if (!_Executar(() => myMarcacao.Buscar_Pedido(sNumero, sFilial_ID, out dtPedido, out dtItens))) return;

            // Only the first row of dtPedido is used, for the number, client and issue date.
            if (dtPedido.Rows.Count == 0)
            {
                // Clearing the order number makes later calls to Recarregar skip reloading the
                // items grid.
                myPedido_Numero = string.Empty;
                textEdit_Cliente.Text = string.Empty;
                gridControl_Itens.DataSource = null;

                Util.Mensagem.Exibir_Aviso("O pedido de venda " + sNumero.Trim() + " não foi encontrado na filial " + sFilial_ID + ". Confira o número e a filial em que você está.");
            }
            else
            {
                // The box is overwritten with the number as stored, trimmed, so later reloads use
                // the stored form rather than what was typed.
                myPedido_Numero = dtPedido.Rows[0]["selo_docu_numb"].ToString().Trim();
                textEdit_Pedido.Text = myPedido_Numero;
                // Example: a client with an issue date of 5 March 2024 shows as "Client   (emissão
                // 05/03/2024)".
                textEdit_Cliente.Text = string.Format("{0}   (emissão {1:dd/MM/yyyy})", dtPedido.Rows[0]["Cliente"], Convert.ToDateTime(dtPedido.Rows[0]["selo_regi_date"]));
                // Besides the shown fields, dtItens must carry seli_pkey and agii_id. Marcar,
                // Desmarcar and Recarregar read these from the rows, though no column displays
                // them.
                gridControl_Itens.DataSource = dtItens;
            }
        }

        /// <summary>
        /// Marca o item focado como "aguarda envio à industrialização".
        /// </summary>
        private void Marcar()
        {
            // GetFocusedDataRow gives null when no data row is focused, which includes the case
            // where no order has been loaded.
            DataRow objLinha = gridView_Itens.GetFocusedDataRow();

            if (objLinha == null)
            {
                Util.Mensagem.Exibir_Aviso("Busque o pedido de venda e escolha o item que vai para industrialização.");
                return;
            }

            BriveVan.Objetos.clsProduto objProduto = caltarixFiltro_Produto_C.CALTARIX_Produto;

            // The item key is kept as text. Recarregar also uses it to focus this row again after
            // the reload.
            string sItem_ID = objLinha["seli_pkey"].ToString();

            // objProduto may be null when no raw product is chosen. A null Pkey is then passed on,
            // and any check on it is left to Marcar.
            if (!_Executar(() => myMarcacao.Marcar(sItem_ID, objProduto?.Pkey))) return;

            // The product filter is cleared only after a successful mark, so the choice survives a
            // failed attempt.
            caltarixFiltro_Produto_C.Limpar();
            // Reloading shows the new mark in the item grid and adds the item to the waiting list.
            Recarregar(sItem_ID);
        }

        /// <summary>
        /// Desmarca o item focado (retira a marcação).
        /// </summary>
        private void Desmarcar()
        {
            DataRow objLinha = gridView_Itens.GetFocusedDataRow();

            // A DBNull agii_id means the item has no mark, so there is nothing to remove.
            if (objLinha == null || objLinha["agii_id"] == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("Escolha um item marcado para desmarcar.");
                return;
            }

            string sItem_ID = objLinha["seli_pkey"].ToString();
            // agii_id identifies the mark that is removed. The item key is used only to restore
            // focus afterwards.
            string sID = objLinha["agii_id"].ToString();

            // If the removal fails, the error has already been shown and both grids are left
            // unchanged.
            if (!_Executar(() => myMarcacao.Desmarcar(sID))) return;

            Recarregar(sItem_ID);
        }

        /// <summary>
        /// Recarrega os itens do pedido e o grid dos itens aguardando remessa.
        /// </summary>
        private void Recarregar(string sItem_ID)
        {
            // When no order is loaded, only the waiting grid is refreshed.
            if (!string.IsNullOrWhiteSpace(myPedido_Numero))
            {
                // If the order is no longer found, Buscar_Pedido clears the grid and warns the
                // user. The loop below then finds no rows.
                Buscar_Pedido(myPedido_Numero);

                // mantém o foco no item que estava selecionado
                for (int i = 0; i < gridView_Itens.RowCount; i++)
                {
                    // Buscar_Pedido rebinds the grid, which loses the focused row, so focus is
                    // restored by matching the item key without regard to case. With an empty
                    // sItem_ID no real key should match, and focus stays where the rebinding left
                    // it.
                    if (gridView_Itens.GetRowCellValue(i, "seli_pkey").ToString().ToUpper() == sItem_ID.ToUpper())
                    {
                        // Row handles 0 to RowCount-1 are the data rows in display order, so the
                        // matching index is itself the handle to focus.
                        gridView_Itens.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Each reload opens its own connection through _Executar. A failed order reload still
            // lets this waiting-list refresh run.
            Atualizar_Aguardando();
        }

        /// <summary>
        /// Atualiza o grid dos itens aguardando remessa.
        /// </summary>
        private void Atualizar_Aguardando()
        {
            DataTable dtItens = null;
            // On failure the previous data source stays bound, so the user keeps seeing the last
            // list that loaded.
            if (!_Executar(() => myMarcacao.Buscar_Aguardando_Remessa(out dtItens))) return;

            // Rebinding drops the checkbox selection, so after each refresh the items for the next
            // shipment must be checked again.
            gridControl_Aguardando.DataSource = dtItens;
        }

        /// <summary>
        /// Gera e grava a remessa dos itens selecionados, vinculando a remessa ao processo de
        /// industrialização gravado.
        /// </summary>
        private void Gerar_Remessa()
        {
            // Only rows checked in the waiting grid are collected here. The focused row alone does
            // not count as selected.
            List<DataRow> lstSelecionados = new List<DataRow>();

            foreach (int nLinha in gridView_Aguardando.GetSelectedRows())
            {
                // Negative handles are not data rows, such as group rows, and have no DataRow
                // behind them.
                if (nLinha < 0) continue;
                lstSelecionados.Add(gridView_Aguardando.GetDataRow(nLinha));
            }

            // This call is not wrapped in _Executar, so it runs with no connection attached to
            // myMarcacao. An empty selection is left to this call to reject through its returned
            // error.
            Exception objErro = myMarcacao.Montar_Remessa(lstSelecionados, out clsIndustrializacao_Pedido_Item.Remessa objRemessa);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // The shipment assembled by Montar_Remessa is handed to the dialog, which returns the
            // saved process ID through ID_Gravado.
            frmIndustrializacao objRemessa_Form = new frmIndustrializacao(objRemessa);

            // If the shipment dialog is cancelled, nothing is linked and the marks stay as they
            // were.
            if (objRemessa_Form.ShowDialog() != DialogResult.OK) return;

            // ID_Gravado is read only after the dialog returns OK.
            string sProcesso_ID = objRemessa_Form.ID_Gravado;

            // ID_Processo_Gerado is set only when linking succeeds. If linking fails after the
            // record was saved, the property keeps its previous value.
            if (_Executar(() => myMarcacao.Vincular_Processo(objRemessa, sProcesso_ID))) ID_Processo_Gerado = sProcesso_ID;

            // An empty key refreshes both grids without refocusing any item.
            Recarregar(string.Empty);
        }

        /// <summary>
        /// Executa a operação abrindo a conexão com o banco e vinculando-a ao DAO.
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao)
        {
            // The connection is attached to myMarcacao only for the length of one operation and
            // detached in finally. So any DAO call made outside this method runs with Conexao
            // null.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // A new connection is made for each operation from the logon connection string.
                // Nothing is kept open between calls.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myMarcacao.Conexao = objConexao;

                // The operation reports failure by returning an Exception rather than throwing it,
                // and null means success. A returned error and a thrown one end the same way: the
                // error is processed and false is returned.
                Exception objErro = fOperacao();

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objErro, null);
                    return false;
                }

                return true;
            }
            catch (Exception objErro)
            {
                // This also catches failures in building the connection itself, before the
                // operation has run.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro, null);
                return false;
            }
            finally
            {
                // Ends the busy state on every path that started it, whether the operation
                // succeeded, returned an error or threw.
                Util.Trabalho.Descansar();

                // Only an open connection is closed. A constructor or open that failed leaves
                // nothing to close here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // The connection is always detached, even after a failure, so myMarcacao never
                // keeps a closed or broken connection.
                myMarcacao.Conexao = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called through Dispose() and when it was created, then
            // lets the base form release its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Add order sets the dock order. groupControl_Pedido is added last, so it is docked Top
        /// first, and groupControl_Aguardando fills the remaining space below it. In the same way,
        /// the Fill item grid sits between the Top search panel and the Bottom marking panel. The
        /// order number box accepts at most 10 characters. The footers count rows on Codigo and
        /// Pedido and sum the waiting Quantidade.
        /// </summary>
        private void InitializeComponent()
        {
            groupControl_Pedido = new DevExpress.XtraEditors.GroupControl();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Item_Codigo = new GridColumn();
            gridColumn_Item_Descricao = new GridColumn();
            gridColumn_Item_Unidade = new GridColumn();
            gridColumn_Item_Quantidade = new GridColumn();
            gridColumn_Item_Observacao = new GridColumn();
            gridColumn_Item_Produto_C_Codigo = new GridColumn();
            gridColumn_Item_Produto_C_Descricao = new GridColumn();
            gridColumn_Item_Situacao = new GridColumn();
            panelControl_Pedido_Marcar = new DevExpress.XtraEditors.PanelControl();
            labelControl_Produto_C = new DevExpress.XtraEditors.LabelControl();
            caltarixFiltro_Produto_C = new CALTARIXFiltro_Produto_Persistencia_Single();
            simpleButton_Marcar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
            panelControl_Pedido_Busca = new DevExpress.XtraEditors.PanelControl();
            labelControl_Pedido = new DevExpress.XtraEditors.LabelControl();
            textEdit_Pedido = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            groupControl_Aguardando = new DevExpress.XtraEditors.GroupControl();
            gridControl_Aguardando = new DevExpress.XtraGrid.GridControl();
            gridView_Aguardando = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Aguardando_Pedido = new GridColumn();
            gridColumn_Aguardando_Cliente = new GridColumn();
            gridColumn_Aguardando_Produto_A_Codigo = new GridColumn();
            gridColumn_Aguardando_Produto_A_Descricao = new GridColumn();
            gridColumn_Aguardando_Produto_C_Codigo = new GridColumn();
            gridColumn_Aguardando_Produto_C_Descricao = new GridColumn();
            gridColumn_Aguardando_Unidade = new GridColumn();
            gridColumn_Aguardando_Quantidade = new GridColumn();
            gridColumn_Aguardando_Marcado_Em = new GridColumn();
            gridColumn_Aguardando_Usuario = new GridColumn();
            panelControl_Aguardando_Acoes = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Gerar_Remessa = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)groupControl_Pedido).BeginInit();
            groupControl_Pedido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Marcar).BeginInit();
            panelControl_Pedido_Marcar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Busca).BeginInit();
            panelControl_Pedido_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pedido.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Aguardando).BeginInit();
            groupControl_Aguardando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Aguardando).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Aguardando).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Aguardando_Acoes).BeginInit();
            panelControl_Aguardando_Acoes.SuspendLayout();
            SuspendLayout();
            //
            // groupControl_Pedido
            //
            groupControl_Pedido.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            groupControl_Pedido.AppearanceCaption.Options.UseFont = true;
            groupControl_Pedido.Controls.Add(gridControl_Itens);
            groupControl_Pedido.Controls.Add(panelControl_Pedido_Marcar);
            groupControl_Pedido.Controls.Add(panelControl_Pedido_Busca);
            groupControl_Pedido.Dock = DockStyle.Top;
            groupControl_Pedido.Location = new Point(0, 0);
            groupControl_Pedido.Name = "groupControl_Pedido";
            groupControl_Pedido.Size = new Size(1100, 300);
            groupControl_Pedido.TabIndex = 0;
            groupControl_Pedido.Text = "1. Marcar os Itens do Pedido de Venda que Vão para Industrialização";
            //
            // gridControl_Itens
            //
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new Point(2, 57);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(1096, 207);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            //
            // gridView_Itens
            //
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Item_Codigo, gridColumn_Item_Descricao, gridColumn_Item_Unidade, gridColumn_Item_Quantidade, gridColumn_Item_Observacao, gridColumn_Item_Produto_C_Codigo, gridColumn_Item_Produto_C_Descricao, gridColumn_Item_Situacao });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ShowFooter = true;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Item_Codigo
            //
            gridColumn_Item_Codigo.Caption = "Código";
            gridColumn_Item_Codigo.FieldName = "Codigo";
            gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            gridColumn_Item_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0}") });
            gridColumn_Item_Codigo.Visible = true;
            gridColumn_Item_Codigo.VisibleIndex = 0;
            gridColumn_Item_Codigo.Width = 70;
            //
            // gridColumn_Item_Descricao
            //
            gridColumn_Item_Descricao.Caption = "Produto Vendido";
            gridColumn_Item_Descricao.FieldName = "Descricao";
            gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            gridColumn_Item_Descricao.Visible = true;
            gridColumn_Item_Descricao.VisibleIndex = 1;
            gridColumn_Item_Descricao.Width = 260;
            //
            // gridColumn_Item_Unidade
            //
            gridColumn_Item_Unidade.Caption = "Un";
            gridColumn_Item_Unidade.FieldName = "Unidade";
            gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            gridColumn_Item_Unidade.Visible = true;
            gridColumn_Item_Unidade.VisibleIndex = 2;
            gridColumn_Item_Unidade.Width = 35;
            //
            // gridColumn_Item_Quantidade
            //
            gridColumn_Item_Quantidade.Caption = "Qtde";
            gridColumn_Item_Quantidade.DisplayFormat.FormatString = "N3";
            gridColumn_Item_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Quantidade.FieldName = "Quantidade";
            gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            gridColumn_Item_Quantidade.Visible = true;
            gridColumn_Item_Quantidade.VisibleIndex = 3;
            gridColumn_Item_Quantidade.Width = 75;
            //
            // gridColumn_Item_Observacao
            //
            gridColumn_Item_Observacao.Caption = "Observação do Item";
            gridColumn_Item_Observacao.FieldName = "Observacao";
            gridColumn_Item_Observacao.Name = "gridColumn_Item_Observacao";
            gridColumn_Item_Observacao.Visible = true;
            gridColumn_Item_Observacao.VisibleIndex = 4;
            gridColumn_Item_Observacao.Width = 190;
            //
            // gridColumn_Item_Produto_C_Codigo
            //
            gridColumn_Item_Produto_C_Codigo.Caption = "Cód. Bruto";
            gridColumn_Item_Produto_C_Codigo.FieldName = "Produto_C_Codigo";
            gridColumn_Item_Produto_C_Codigo.Name = "gridColumn_Item_Produto_C_Codigo";
            gridColumn_Item_Produto_C_Codigo.Visible = true;
            gridColumn_Item_Produto_C_Codigo.VisibleIndex = 5;
            gridColumn_Item_Produto_C_Codigo.Width = 70;
            //
            // gridColumn_Item_Produto_C_Descricao
            //
            gridColumn_Item_Produto_C_Descricao.Caption = "Produto Bruto a Remeter";
            gridColumn_Item_Produto_C_Descricao.FieldName = "Produto_C_Descricao";
            gridColumn_Item_Produto_C_Descricao.Name = "gridColumn_Item_Produto_C_Descricao";
            gridColumn_Item_Produto_C_Descricao.Visible = true;
            gridColumn_Item_Produto_C_Descricao.VisibleIndex = 6;
            gridColumn_Item_Produto_C_Descricao.Width = 220;
            //
            // gridColumn_Item_Situacao
            //
            gridColumn_Item_Situacao.Caption = "Situação";
            gridColumn_Item_Situacao.FieldName = "Situacao";
            gridColumn_Item_Situacao.Name = "gridColumn_Item_Situacao";
            gridColumn_Item_Situacao.Visible = true;
            gridColumn_Item_Situacao.VisibleIndex = 7;
            gridColumn_Item_Situacao.Width = 170;
            //
            // panelControl_Pedido_Marcar
            //
            panelControl_Pedido_Marcar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            panelControl_Pedido_Marcar.Controls.Add(labelControl_Produto_C);
            panelControl_Pedido_Marcar.Controls.Add(caltarixFiltro_Produto_C);
            panelControl_Pedido_Marcar.Controls.Add(simpleButton_Marcar);
            panelControl_Pedido_Marcar.Controls.Add(simpleButton_Desmarcar);
            panelControl_Pedido_Marcar.Dock = DockStyle.Bottom;
            panelControl_Pedido_Marcar.Location = new Point(2, 264);
            panelControl_Pedido_Marcar.Name = "panelControl_Pedido_Marcar";
            panelControl_Pedido_Marcar.Size = new Size(1096, 34);
            panelControl_Pedido_Marcar.TabIndex = 2;
            //
            // labelControl_Produto_C
            //
            labelControl_Produto_C.Location = new Point(8, 10);
            labelControl_Produto_C.Name = "labelControl_Produto_C";
            labelControl_Produto_C.Size = new Size(122, 13);
            labelControl_Produto_C.TabIndex = 0;
            labelControl_Produto_C.Text = "Produto bruto a remeter:";
            //
            // caltarixFiltro_Produto_C
            //
            caltarixFiltro_Produto_C.CALTARIX_Produto = null;
            caltarixFiltro_Produto_C.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto_C.Location = new Point(140, 7);
            caltarixFiltro_Produto_C.Name = "caltarixFiltro_Produto_C";
            caltarixFiltro_Produto_C.Size = new Size(520, 21);
            caltarixFiltro_Produto_C.TabIndex = 1;
            //
            // simpleButton_Marcar
            //
            simpleButton_Marcar.Location = new Point(672, 5);
            simpleButton_Marcar.Name = "simpleButton_Marcar";
            simpleButton_Marcar.Size = new Size(150, 24);
            simpleButton_Marcar.TabIndex = 2;
            simpleButton_Marcar.Text = "Marcar para Industrializar";
            //
            // simpleButton_Desmarcar
            //
            simpleButton_Desmarcar.Location = new Point(828, 5);
            simpleButton_Desmarcar.Name = "simpleButton_Desmarcar";
            simpleButton_Desmarcar.Size = new Size(90, 24);
            simpleButton_Desmarcar.TabIndex = 3;
            simpleButton_Desmarcar.Text = "Desmarcar";
            //
            // panelControl_Pedido_Busca
            //
            panelControl_Pedido_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            panelControl_Pedido_Busca.Controls.Add(labelControl_Pedido);
            panelControl_Pedido_Busca.Controls.Add(textEdit_Pedido);
            panelControl_Pedido_Busca.Controls.Add(simpleButton_Buscar);
            panelControl_Pedido_Busca.Controls.Add(labelControl_Cliente);
            panelControl_Pedido_Busca.Controls.Add(textEdit_Cliente);
            panelControl_Pedido_Busca.Dock = DockStyle.Top;
            panelControl_Pedido_Busca.Location = new Point(2, 23);
            panelControl_Pedido_Busca.Name = "panelControl_Pedido_Busca";
            panelControl_Pedido_Busca.Size = new Size(1096, 34);
            panelControl_Pedido_Busca.TabIndex = 0;
            //
            // labelControl_Pedido
            //
            labelControl_Pedido.Location = new Point(8, 10);
            labelControl_Pedido.Name = "labelControl_Pedido";
            labelControl_Pedido.Size = new Size(84, 13);
            labelControl_Pedido.TabIndex = 0;
            labelControl_Pedido.Text = "Pedido de venda:";
            //
            // textEdit_Pedido
            //
            textEdit_Pedido.Location = new Point(140, 7);
            textEdit_Pedido.Name = "textEdit_Pedido";
            textEdit_Pedido.Properties.MaxLength = 10;
            textEdit_Pedido.Size = new Size(100, 20);
            textEdit_Pedido.TabIndex = 1;
            //
            // simpleButton_Buscar
            //
            simpleButton_Buscar.Location = new Point(246, 5);
            simpleButton_Buscar.Name = "simpleButton_Buscar";
            simpleButton_Buscar.Size = new Size(80, 24);
            simpleButton_Buscar.TabIndex = 2;
            simpleButton_Buscar.Text = "Buscar";
            //
            // labelControl_Cliente
            //
            labelControl_Cliente.Location = new Point(342, 10);
            labelControl_Cliente.Name = "labelControl_Cliente";
            labelControl_Cliente.Size = new Size(37, 13);
            labelControl_Cliente.TabIndex = 3;
            labelControl_Cliente.Text = "Cliente:";
            //
            // textEdit_Cliente
            //
            textEdit_Cliente.Location = new Point(388, 7);
            textEdit_Cliente.Name = "textEdit_Cliente";
            textEdit_Cliente.Size = new Size(530, 20);
            textEdit_Cliente.TabIndex = 4;
            //
            // groupControl_Aguardando
            //
            groupControl_Aguardando.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            groupControl_Aguardando.AppearanceCaption.Options.UseFont = true;
            groupControl_Aguardando.Controls.Add(gridControl_Aguardando);
            groupControl_Aguardando.Controls.Add(panelControl_Aguardando_Acoes);
            groupControl_Aguardando.Dock = DockStyle.Fill;
            groupControl_Aguardando.Location = new Point(0, 300);
            groupControl_Aguardando.Name = "groupControl_Aguardando";
            groupControl_Aguardando.Size = new Size(1100, 340);
            groupControl_Aguardando.TabIndex = 1;
            groupControl_Aguardando.Text = "2. Itens Aguardando Remessa (marque os que vão juntos ao fornecedor)";
            //
            // gridControl_Aguardando
            //
            gridControl_Aguardando.Dock = DockStyle.Fill;
            gridControl_Aguardando.Location = new Point(2, 23);
            gridControl_Aguardando.MainView = gridView_Aguardando;
            gridControl_Aguardando.Name = "gridControl_Aguardando";
            gridControl_Aguardando.Size = new Size(1096, 279);
            gridControl_Aguardando.TabIndex = 0;
            gridControl_Aguardando.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Aguardando });
            //
            // gridView_Aguardando
            //
            gridView_Aguardando.Columns.AddRange(new GridColumn[] { gridColumn_Aguardando_Pedido, gridColumn_Aguardando_Cliente, gridColumn_Aguardando_Produto_A_Codigo, gridColumn_Aguardando_Produto_A_Descricao, gridColumn_Aguardando_Produto_C_Codigo, gridColumn_Aguardando_Produto_C_Descricao, gridColumn_Aguardando_Unidade, gridColumn_Aguardando_Quantidade, gridColumn_Aguardando_Marcado_Em, gridColumn_Aguardando_Usuario });
            gridView_Aguardando.GridControl = gridControl_Aguardando;
            gridView_Aguardando.Name = "gridView_Aguardando";
            gridView_Aguardando.OptionsView.ShowFooter = true;
            gridView_Aguardando.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Aguardando_Pedido
            //
            gridColumn_Aguardando_Pedido.Caption = "Pedido";
            gridColumn_Aguardando_Pedido.FieldName = "Pedido";
            gridColumn_Aguardando_Pedido.Name = "gridColumn_Aguardando_Pedido";
            gridColumn_Aguardando_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Pedido", "{0:N0}") });
            gridColumn_Aguardando_Pedido.Visible = true;
            gridColumn_Aguardando_Pedido.VisibleIndex = 0;
            gridColumn_Aguardando_Pedido.Width = 85;
            //
            // gridColumn_Aguardando_Cliente
            //
            gridColumn_Aguardando_Cliente.Caption = "Cliente";
            gridColumn_Aguardando_Cliente.FieldName = "Cliente";
            gridColumn_Aguardando_Cliente.Name = "gridColumn_Aguardando_Cliente";
            gridColumn_Aguardando_Cliente.Visible = true;
            gridColumn_Aguardando_Cliente.VisibleIndex = 1;
            gridColumn_Aguardando_Cliente.Width = 150;
            //
            // gridColumn_Aguardando_Produto_A_Codigo
            //
            gridColumn_Aguardando_Produto_A_Codigo.Caption = "Cód. Final";
            gridColumn_Aguardando_Produto_A_Codigo.FieldName = "Produto_A_Codigo";
            gridColumn_Aguardando_Produto_A_Codigo.Name = "gridColumn_Aguardando_Produto_A_Codigo";
            gridColumn_Aguardando_Produto_A_Codigo.Visible = true;
            gridColumn_Aguardando_Produto_A_Codigo.VisibleIndex = 2;
            gridColumn_Aguardando_Produto_A_Codigo.Width = 70;
            //
            // gridColumn_Aguardando_Produto_A_Descricao
            //
            gridColumn_Aguardando_Produto_A_Descricao.Caption = "Produto Final (retorna)";
            gridColumn_Aguardando_Produto_A_Descricao.FieldName = "Produto_A_Descricao";
            gridColumn_Aguardando_Produto_A_Descricao.Name = "gridColumn_Aguardando_Produto_A_Descricao";
            gridColumn_Aguardando_Produto_A_Descricao.Visible = true;
            gridColumn_Aguardando_Produto_A_Descricao.VisibleIndex = 3;
            gridColumn_Aguardando_Produto_A_Descricao.Width = 230;
            //
            // gridColumn_Aguardando_Produto_C_Codigo
            //
            gridColumn_Aguardando_Produto_C_Codigo.Caption = "Cód. Bruto";
            gridColumn_Aguardando_Produto_C_Codigo.FieldName = "Produto_C_Codigo";
            gridColumn_Aguardando_Produto_C_Codigo.Name = "gridColumn_Aguardando_Produto_C_Codigo";
            gridColumn_Aguardando_Produto_C_Codigo.Visible = true;
            gridColumn_Aguardando_Produto_C_Codigo.VisibleIndex = 4;
            gridColumn_Aguardando_Produto_C_Codigo.Width = 70;
            //
            // gridColumn_Aguardando_Produto_C_Descricao
            //
            gridColumn_Aguardando_Produto_C_Descricao.Caption = "Produto Bruto (remetido)";
            gridColumn_Aguardando_Produto_C_Descricao.FieldName = "Produto_C_Descricao";
            gridColumn_Aguardando_Produto_C_Descricao.Name = "gridColumn_Aguardando_Produto_C_Descricao";
            gridColumn_Aguardando_Produto_C_Descricao.Visible = true;
            gridColumn_Aguardando_Produto_C_Descricao.VisibleIndex = 5;
            gridColumn_Aguardando_Produto_C_Descricao.Width = 230;
            //
            // gridColumn_Aguardando_Unidade
            //
            gridColumn_Aguardando_Unidade.Caption = "Un";
            gridColumn_Aguardando_Unidade.FieldName = "Unidade";
            gridColumn_Aguardando_Unidade.Name = "gridColumn_Aguardando_Unidade";
            gridColumn_Aguardando_Unidade.Visible = true;
            gridColumn_Aguardando_Unidade.VisibleIndex = 6;
            gridColumn_Aguardando_Unidade.Width = 35;
            //
            // gridColumn_Aguardando_Quantidade
            //
            gridColumn_Aguardando_Quantidade.Caption = "Qtde";
            gridColumn_Aguardando_Quantidade.DisplayFormat.FormatString = "N3";
            gridColumn_Aguardando_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Aguardando_Quantidade.FieldName = "Quantidade";
            gridColumn_Aguardando_Quantidade.Name = "gridColumn_Aguardando_Quantidade";
            gridColumn_Aguardando_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade", "{0:N3}") });
            gridColumn_Aguardando_Quantidade.Visible = true;
            gridColumn_Aguardando_Quantidade.VisibleIndex = 7;
            gridColumn_Aguardando_Quantidade.Width = 80;
            //
            // gridColumn_Aguardando_Marcado_Em
            //
            gridColumn_Aguardando_Marcado_Em.Caption = "Marcado em";
            gridColumn_Aguardando_Marcado_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Aguardando_Marcado_Em.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Aguardando_Marcado_Em.FieldName = "Marcado_Em";
            gridColumn_Aguardando_Marcado_Em.Name = "gridColumn_Aguardando_Marcado_Em";
            gridColumn_Aguardando_Marcado_Em.Visible = true;
            gridColumn_Aguardando_Marcado_Em.VisibleIndex = 8;
            gridColumn_Aguardando_Marcado_Em.Width = 105;
            //
            // gridColumn_Aguardando_Usuario
            //
            gridColumn_Aguardando_Usuario.Caption = "Marcado por";
            gridColumn_Aguardando_Usuario.FieldName = "Usuario";
            gridColumn_Aguardando_Usuario.Name = "gridColumn_Aguardando_Usuario";
            gridColumn_Aguardando_Usuario.Visible = true;
            gridColumn_Aguardando_Usuario.VisibleIndex = 9;
            gridColumn_Aguardando_Usuario.Width = 110;
            //
            // panelControl_Aguardando_Acoes
            //
            panelControl_Aguardando_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            panelControl_Aguardando_Acoes.Controls.Add(simpleButton_Atualizar);
            panelControl_Aguardando_Acoes.Controls.Add(simpleButton_Gerar_Remessa);
            panelControl_Aguardando_Acoes.Controls.Add(simpleButton_Fechar);
            panelControl_Aguardando_Acoes.Dock = DockStyle.Bottom;
            panelControl_Aguardando_Acoes.Location = new Point(2, 302);
            panelControl_Aguardando_Acoes.Name = "panelControl_Aguardando_Acoes";
            panelControl_Aguardando_Acoes.Size = new Size(1096, 36);
            panelControl_Aguardando_Acoes.TabIndex = 1;
            //
            // simpleButton_Atualizar
            //
            simpleButton_Atualizar.Location = new Point(8, 6);
            simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            simpleButton_Atualizar.Size = new Size(100, 24);
            simpleButton_Atualizar.TabIndex = 0;
            simpleButton_Atualizar.Text = "Atualizar Lista";
            //
            // simpleButton_Gerar_Remessa
            //
            simpleButton_Gerar_Remessa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton_Gerar_Remessa.Location = new Point(852, 6);
            simpleButton_Gerar_Remessa.Name = "simpleButton_Gerar_Remessa";
            simpleButton_Gerar_Remessa.Size = new Size(130, 24);
            simpleButton_Gerar_Remessa.TabIndex = 1;
            simpleButton_Gerar_Remessa.Text = "Gerar Remessa";
            //
            // simpleButton_Fechar
            //
            simpleButton_Fechar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton_Fechar.Location = new Point(988, 6);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new Size(100, 24);
            simpleButton_Fechar.TabIndex = 2;
            simpleButton_Fechar.Text = "Fechar";
            //
            // frmIndustrializacao_Pedidos
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 640);
            Controls.Add(groupControl_Aguardando);
            Controls.Add(groupControl_Pedido);
            MinimizeBox = false;
            Name = "frmIndustrializacao_Pedidos";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Industrialização por Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)groupControl_Pedido).EndInit();
            groupControl_Pedido.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Marcar).EndInit();
            panelControl_Pedido_Marcar.ResumeLayout(false);
            panelControl_Pedido_Marcar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Busca).EndInit();
            panelControl_Pedido_Busca.ResumeLayout(false);
            panelControl_Pedido_Busca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pedido.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Aguardando).EndInit();
            groupControl_Aguardando.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Aguardando).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Aguardando).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Aguardando_Acoes).EndInit();
            panelControl_Aguardando_Acoes.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
