/*
 * Lists fabrication routes from a stored procedure and lets the user create, open, delete,
 * duplicate or revise the focused route. The Load event runs Inicializar_Componentes, which hands
 * the refresh and clear-filter methods to a shared UI helper and prepares the revision-status
 * icons. Each ribbon action reads rotaf_id from the focused grid row, opens its own
 * ConexaoSqlClient, and works through clsRota_Fabricacao or frmRota_Fabricacao. Atualizar_Grid
 * rebinds the grid from the filter controls and, when given an ID, moves focus back to that route
 * so the user keeps their place after a change.
 */
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Producao
{
    public partial class frmManutencao_Rotas_Fabricacao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Fixed identifier handed to Ajustar_UI together with the grid and its options bar; it is
        /// the one constant value this form supplies to that helper.
        /// </summary>
        private const string myGrid_Layout_ID = "78FE3FB6-68DF-4017-BEE1-C5CB2FEC190A";

        /// <summary>
        /// Only Vigentes is read here: Limpar_Filtros casts it to 0, which selects the first radio
        /// item.
        /// </summary>
        private enum eFiltro_Revisoes
        {
            Vigentes = 0,
            Obsoletas = 2,
            Todos = 3,
        }

        /// <summary>
        /// Wires the ribbon buttons and the grid double-click; setup that needs the designer
        /// controls and the shared helpers waits for Load through Inicializar_Componentes.
        /// </summary>
        public frmManutencao_Rotas_Fabricacao()
        {
            InitializeComponent();

            this.barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            this.barButtonItem_Detalhar.ItemClick += BarButtonItem_Detalhar_ItemClick;
            this.barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;
            this.barButtonItem_Duplicar.ItemClick += BarButtonItem_Duplicar_ItemClick;
            this.barButtonItem_Revisar.ItemClick += BarButtonItem_Revisar_ItemClick;
            this.barButtonItem_Avancado_Cod_Inteligente.ItemClick += BarButtonItem_Avancado_Cod_Inteligente_ItemClick;
            this.gridView_Consulta.DoubleClick += GridView_Consulta_DoubleClick;
            this.Load += (e, s) => { Inicializar_Componentes(); };
        }

        /// <summary>
        /// Double-click is a shortcut for Detalhar; a negative handle means no data row is focused
        /// (none, or a group row), so nothing opens.
        /// </summary>
        private void GridView_Consulta_DoubleClick(object sender, EventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0) return;

            Detalhar_Rota(this.gridView_Consulta.GetRowCellValue(this.gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString());
        }

        /// <summary>
        /// Passes the rotaf_id keys that Pegar_Chaves returns for the grid to the attribute dialog;
        /// with no keys it warns and returns before the dialog is created.
        /// </summary>
        private void BarButtonItem_Avancado_Cod_Inteligente_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> Chaves = new List<string>();

            Chaves = CALTARIX.Winforms.Util.Funcoes_GridView.Pegar_Chaves(this.gridView_Consulta, "rotaf_id");

            if (Chaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione ou Marque uma ou mais rotas primeiro.");
                Chaves = null;

                return;
            }

            // The dialog is modal and disposed on return; its result is not read and the grid is
            // not refreshed.
            using (var Frm = new frmRota_Fabricacao_Atributo())
            {
                Frm.Chaves_Rotas = Chaves;

                Frm.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the focused route after a Yes/No confirmation; any answer other than No goes
        /// ahead.
        /// </summary>
        private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da rota atual?") == DialogResult.No) return;

            ConexaoSqlClient Lc = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao Obj = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, Lc);
            
            Obj.ID = this.gridView_Consulta.GetRowCellValue(this.gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();

            // Iniciar and Descansar bracket the work, with Descansar in finally so the busy state
            // ends on success and on failure. The refresh gets an empty ID because the deleted row
            // can no longer be focused.
            try
            {
                Util.Trabalho.Iniciar(true);

                Obj.Excluir();

                Atualizar_Grid(string.Empty);
            }
            catch(Exception Ex)
            {
                // On failure the connection is closed before the error is shown.
                Lc.Fechar();
                Lc = null;

                Util.Erros.Processar_Erro(Ex, "Não foi possível excluir esta rota devido ao erro abaixo");
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Creates a new revision from the focused route inside one transaction on its own
        /// connection.
        /// </summary>
        private void BarButtonItem_Revisar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma nova revisão partindo da rota atual?") == DialogResult.No) return;                             

            ConexaoSqlClient Lc = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao Obj = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, Lc);

            Obj.ID = this.gridView_Consulta.GetRowCellValue(this.gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();
            
            try
            {
                // Revisar runs between Transacao_Begin and Transacao_Commit, so a failure partway
                // leaves nothing committed; the catch rolls back only while Em_Transacao is still
                // true, that is, before the commit.
                Lc.Transacao_Begin();

                clsRota_Fabricacao Obj_Duplic = Obj.Revisar();

                // The connection is committed and closed before the follow-up prompt, so it is not
                // held while the user decides; Lc is nulled so the catch skips it.
                Lc.Transacao_Commit(false);
                Lc.Fechar();
                Lc = null;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Rota revisada com sucesso. Deseja abri-la?") == DialogResult.Yes)
                {
                    // Opening the new revision goes through Detalhar_Rota, which refreshes and
                    // focuses it only when that dialog returns OK.
                    Detalhar_Rota(Obj_Duplic.ID);
                }
            }
            catch (Exception Ex)
            {
                if (Lc != null && Lc.Em_Transacao) Lc.Transacao_Rollback();

                if (Lc != null) Lc.Fechar();
                Lc = null;

                Util.Erros.Processar_Erro(Ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }
        }

        /// <summary>
        /// Copies the focused route; the second question decides whether linked products are copied
        /// too (Yes gives chkProdutos true, No gives false).
        /// </summary>
        private void BarButtonItem_Duplicar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação da rota atual?", this) == DialogResult.No) return;

            bool chkProdutos = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Os produtos vinculados à rota atual também devem ser copiados?", this) == DialogResult.Yes;

            ConexaoSqlClient Lc = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao Obj = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, Lc);

            Obj.ID = this.gridView_Consulta.GetRowCellValue(this.gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();

            try
            {
                // Duplicar runs without an explicit transaction here; the connection is closed as
                // soon as it returns, before any dialog opens.
                clsRota_Fabricacao Obj_Duplic = Obj.Duplicar(chkProdutos);

                Lc.Fechar();
                Lc = null;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Rota duplicada com sucesso. Deseja abri-la?", this) == DialogResult.Yes)
                {
                    using (var Frm = new frmRota_Fabricacao())
                    {
                        Frm.ID = Obj_Duplic.ID;
                        Frm.ShowDialog();
                    }
                }

                // The grid is refreshed and focused on the copy whether or not the user opened it,
                // so the new row is visible either way.
                Atualizar_Grid(Obj_Duplic.ID);
            }
            catch (Exception Ex)
            {
                if (Lc != null && Lc.Em_Transacao) Lc.Transacao_Rollback();

                if (Lc != null) Lc.Fechar();
                Lc = null;

                Util.Erros.Processar_Erro(Ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }
        }

        private void BarButtonItem_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0) return;

            Detalhar_Rota(this.gridView_Consulta.GetRowCellValue(this.gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString());
        }

        private void BarButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var Frm = new frmRota_Fabricacao())
            {
                Frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the route form for one ID and, only if it closes with OK, reloads the grid and
        /// refocuses that same route; cancelling leaves the grid as it was.
        /// </summary>
        private void Detalhar_Rota(string sRotaf_ID)
        {
            using (var Frm = new frmRota_Fabricacao())
            {
                Frm.ID = sRotaf_ID;

                if(Frm.ShowDialog() == DialogResult.OK) Atualizar_Grid(sRotaf_ID);
            }
        }

        private void Inicializar_Componentes()
        {
            // Ajustar_UI receives the grid, dock manager, button panel, options bar and layout ID,
            // plus Atualizar_Grid and Limpar_Filtros as callbacks for the shared refresh and clear
            // actions.
            Util.Guidelines.Tela_Manutencao.Ajustar_UI(this.ribbon_Principal,
                                                       this.gridView_Consulta,
                                                       this.dockManager_Principal,
                                                       this.panelControl_Botoes,
                                                       this.evranoOpcoesGridView_Consulta,
                                                       myGrid_Layout_ID,
                                                       null,
                                                       null,
                                                       Atualizar_Grid,
                                                       Limpar_Filtros,
                                                       false, false);

            this.gridView_Consulta.OptionsBehavior.Editable = false;

            // The images go in this order so image index N matches combo item N below: 0
            // N-Obsoleta red, 1 N-Vigente green, 2 0-Obsoleta red, 3 0-Vigente green. Reordering
            // either list changes which icon each Situacao_Revisao value shows.
            this.imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_1);
            this.imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_1);
            this.imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_2);
            this.imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_2);

            this.repositoryItemImageComboBox_Revisao.SmallImages = this.imageList_Revisao;
            // Each item maps a Situacao_Revisao value (second argument) to a caption and an image
            // index (third); a row whose value is 3, for example, shows 0-Vigente with the fourth
            // image.
            this.repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("N-Obsoleta", 0, 0));
            this.repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("N-Vigente", 1, 1));
            this.repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("0-Obsoleta", 2, 2));
            this.repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("0-Vigente", 3, 3));

            this.barButtonItem_Novo.ImageIndex = 3;
            this.barButtonItem_Novo.LargeImageIndex = 3;
            this.barButtonItem_Detalhar.ImageIndex = 12;
            this.barButtonItem_Detalhar.LargeImageIndex = 12;
            this.barButtonItem_Excluir.ImageIndex = 7;
            this.barButtonItem_Excluir.LargeImageIndex = 7;
            this.barButtonItem_Duplicar.ImageIndex = 13;
            this.barButtonItem_Duplicar.LargeImageIndex = 13;
            this.barButtonItem_Revisar.ImageIndex = 111;
            this.barButtonItem_Revisar.LargeImageIndex = 111;
            this.barSubItem_Avancado.ImageIndex = 142;
            this.barSubItem_Avancado.LargeImageIndex = 142;
            
            //------------Controller---------------------------

            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            // Binds the options bar to the grid and shows only columns, expand, collapse, export
            // and print; edit, process, mark and unmark stay hidden.
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;

            // The attributes button starts disabled; its click handler runs only once something
            // enables it.
            this.barButtonItem_Avancado_Cod_Inteligente.Enabled = false;
        }

        /// <summary>
        /// Restores the default filters: the first radio item and an empty product code, which
        /// Atualizar_Grid then sends as DBNull.
        /// </summary>
        private void Limpar_Filtros()
        {
            this.radioGroup_Revisao.SelectedIndex = (int)eFiltro_Revisoes.Vigentes;
            this.textEdit_Codigo.Text = string.Empty;
        }

        /// <summary>
        /// Parameterless overload so the method fits the refresh callback given to Ajustar_UI; it
        /// reloads without refocusing any row.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid from sp_frmManutencao_Rotas_Fabricacao_Atualizar_Grid on a short-lived
        /// connection and, if an ID is given, focuses that route's row.
        /// </summary>
        private void Atualizar_Grid(string sRotaf_ID_Selecionada)
        {
            ConexaoSqlClient Lc = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Util.Trabalho.Iniciar(true);

            // Docks the filter panel back to the top on every refresh, restoring that position if
            // the user moved it.
            this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;

            Stored_Procedure Sp = new Stored_Procedure("sp_frmManutencao_Rotas_Fabricacao_Atualizar_Grid");

            // @Situacao_Revisao receives the selected radio index as is: 0 Vigentes, 1 Obsoletas,
            // 2 Todas.
            Sp.Adicionar_Parametro("@Situacao_Revisao", System.Data.SqlDbType.Int, this.radioGroup_Revisao.SelectedIndex, false);

            // A blank or whitespace-only code is sent as DBNull; otherwise it is trimmed, so " AB1
            // " is sent as "AB1".
            if (!string.IsNullOrWhiteSpace(this.textEdit_Codigo.Text)) Sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.VarChar, this.textEdit_Codigo.Text.Trim(), false);
            else Sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);

            Lc.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.Query);

            // Only the first result table is bound; the grid columns read fields such as rotaf_id
            // and Situacao_Revisao from it.
            this.gridControl_Consulta.DataSource = Sp.Retorno_DataSet.Tables[0];

            // Row handles 0 to RowCount-1 are walked and the first case-insensitive match on
            // rotaf_id is focused, so "a1" matches "A1". With no match, focus stays where the
            // rebind left it.
            if (!string.IsNullOrWhiteSpace(sRotaf_ID_Selecionada))
            {
                for (int i = 0; i < this.gridView_Consulta.RowCount; i++)
                {
                    if (this.gridView_Consulta.GetRowCellValue(i, "rotaf_id").ToString().ToUpper() == sRotaf_ID_Selecionada.ToUpper())
                    {
                        this.gridView_Consulta.FocusedRowHandle = i;

                        break;
                    }
                }
            }

            Lc.Fechar();
            Lc = null;
            Sp = null;

            Util.Trabalho.Descansar();
        }
    }
}
