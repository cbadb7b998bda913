/*
 * Lists the budget groups of one project in an editable grid and lets the ribbon add or delete
 * groups, writing each change straight to the database and then reloading the grid through
 * Carregar. Focusing a row builds two child controls, one for free entries and one for material
 * entries, for that group's prjbd_id. When a child control reports changed values, the grid is
 * reloaded while bAtualizandoValores is true, so the focus handler leaves those children in place.
 * Projeto must be set before Carregar or the add button runs, since both read the project's ID.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGantt.Model;
using System.Data;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public partial class uscProjeto_Budget_Grupos : UserControl
    {
        #region "Variaveris"
        /// <summary>
        /// Set only through Projeto, and holds null until then; Carregar and the add handler both
        /// read its ID.
        /// </summary>
        private BriveVan.Objetos.clsProjeto myProjeto;
        /// <summary>
        /// Caption of the entries group while no grid row is focused.
        /// </summary>
        const string cntNao_Selecionado = "Nenhum Grupo Selecionado";

        /// <summary>
        /// Write-only. Setting it enables the ribbon that Inicializar_Componentes disables, so
        /// groups can be added or removed only once a project is known. It does not load the grid;
        /// the caller still has to call Carregar.
        /// </summary>
        public BriveVan.Objetos.clsProjeto Projeto
        {
            set
            {
                myProjeto = value;
                this.ribbonControl_Grupo.Enabled = true;
            }
        }

        /// <summary>
        /// True only while a child control's refresh is reloading the grid; it makes the focus
        /// handler return early instead of discarding the child controls that raised the refresh.
        /// </summary>
        private bool bAtualizandoValores = false;
        #endregion

        #region "Construtor e desenho da tela e eventos"
        public uscProjeto_Budget_Grupos()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures the grid and ribbon that
            // InitializeComponent creates.
            Inicializar_Componentes();

            this.barButtonItem_Adicionar.ItemClick += (s, e) => {
                CALTARIX.ConexaoSqlClient SQL_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit cls_SQLEdit = new CALTARIX.SQLEdit();

                // Inserts a group named "(NOVO)". The ID and the order are SQL expressions
                // evaluated in the insert: with a highest prjbd_id of 7 the new ID is 8, and on an
                // empty table it is 1. The order is the project's current group count, so its
                // first group gets 0 and its second gets 1.
                cls_SQLEdit.AddNew("Projetos_Budget", CALTARIX.SQLEdit.eType.Insert);
                cls_SQLEdit.Fd("prjbd_id", "(SELECT ISNULL(MAX(prjbd_id),0)+1 FROM Projetos_Budget)", CALTARIX.SQLEdit.eSQLEdit_DataType.FuncaoData);
                cls_SQLEdit.Fd("prjbd_proj_id", this.myProjeto.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numerico);
                cls_SQLEdit.Fd("prjbd_criacao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numerico);
                cls_SQLEdit.Fd("prjbd_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numerico);
                cls_SQLEdit.Fd("prjbd_data_criacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.FuncaoData);
                cls_SQLEdit.Fd("prjbd_data_alteracao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.FuncaoData);
                cls_SQLEdit.Fd("prjbd_nome", "(NOVO)", CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
                cls_SQLEdit.Fd("prjbd_ordem", $"(SELECT COUNT(0) FROM Projetos_Budget WHERE prjbd_proj_id = {this.myProjeto.ID})", CALTARIX.SQLEdit.eSQLEdit_DataType.FuncaoData);

                cls_SQLEdit.CreateSQL();
                SQL_Conexao.Executar_Sql(cls_SQLEdit.SQL);
                SQL_Conexao.Fechar();


                // Reloads so the new row appears; Carregar restores focus to the same row
                // position, not to the new row.
                this.Carregar();
            };


            this.barButtonItem_Remover.ItemClick += (s, e) => {
                // Does nothing unless a real data row is focused and the user confirms the
                // deletion.
                if (this.gridView_Grupo.FocusedRowHandle < 0)
                    return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                    return;

                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Grupo);

                // Reads the focused group's ID as a number and builds the three DELETE statements
                // from its text.
                string iID = Convert.ToInt64(this.gridView_Grupo.GetFocusedRowCellValue("prjbd_id")).ToString();
                CALTARIX.ConexaoSqlClient cnx = null;

                try
                {
                    cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    // The entry rows that point at the group are deleted before the group row, all
                    // inside one transaction, so either all three deletes are committed or none
                    // are.
                    cnx.Transacao_Begin();

                    cnx.Executar_Sql("DELETE FROM Projetos_Budget_Lancamento_Livre WHERE pbdll_prjbd_id = " + iID);
                    cnx.Executar_Sql("DELETE FROM Projetos_Budget_Lancamento_Produto WHERE pbdlp_prjbd_id = " + iID);
                    cnx.Executar_Sql("DELETE FROM Projetos_Budget WHERE prjbd_id = " + iID);

                    cnx.Transacao_Commit(false);
                    this.Carregar();
                }
                catch (Exception ex)
                {
                    // Rolls back only when the connection is still open and a transaction is
                    // active.
                    if (cnx != null)
                        if (cnx.Estado_Conexao == ConnectionState.Open)
                            if (cnx.Em_Transacao)
                                cnx.Transacao_Rollback();

                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Grupo);
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (cnx != null)
                        if (cnx.Estado_Conexao == ConnectionState.Open)
                            cnx.Fechar();

                    // The busy state is released in both catch and finally, so a failed delete
                    // still leaves the grid usable.
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Grupo);
                }

            };

            gridView_Grupo.CellValueChanged += GridView_Grupo_CellValueChanged;
            gridView_Grupo.FocusedRowChanged += GridView_Grupo_FocusedRowChanged;
        }

        private void GridView_Grupo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.bAtualizandoValores)
                return;

            // The caption and both panels are reset first, so with no focused row the panels stay
            // empty and show the default caption.
            this.layoutControlGroup_Lancamentos.Text = cntNao_Selecionado;
            this.xtraUserControl_Livre.Controls.Clear();
            this.xtraUserControl_Material.Controls.Clear();

            if (this.gridView_Grupo.FocusedRowHandle < 0)
                return;

            this.layoutControlGroup_Lancamentos.Text = this.gridView_Grupo.GetFocusedRowCellValue("prjbd_nome").ToString();

            uscProjeto_Budget_Grupos_Livre uscProjeto_Budget_Grupos_Livre = new uscProjeto_Budget_Grupos_Livre();
            uscProjeto_Budget_Grupos_Livre.ID = this.gridView_Grupo.GetFocusedRowCellValue("prjbd_id").ToString();
            uscProjeto_Budget_Grupos_Livre.Dock = DockStyle.Fill;
            // Reloads this grid so the group totals reflect the child's changes; the flag keeps
            // the reload's focus change from rebuilding the children.
            uscProjeto_Budget_Grupos_Livre.CALTARIX_Atualizou_Valores += (s,_) => {
                this.bAtualizandoValores = true;
                this.Carregar();
                this.bAtualizandoValores = false;
            };

            // Each child loads its data before it is added to its panel.
            uscProjeto_Budget_Grupos_Livre.Carregar();
            this.xtraUserControl_Livre.Controls.Add(uscProjeto_Budget_Grupos_Livre);



            uscProjeto_Budget_Grupos_Produto uscProjeto_Budget_Grupos_Produto = new uscProjeto_Budget_Grupos_Produto();
            uscProjeto_Budget_Grupos_Produto.ID = this.gridView_Grupo.GetFocusedRowCellValue("prjbd_id").ToString();
            uscProjeto_Budget_Grupos_Produto.Dock = DockStyle.Fill;
            uscProjeto_Budget_Grupos_Produto.CALTARIX_Atualizou_Valores += (s, _) =>
            {
                this.bAtualizandoValores = true;
                this.Carregar();
                this.bAtualizandoValores = false;
            };

            uscProjeto_Budget_Grupos_Produto.Carregar();
            this.xtraUserControl_Material.Controls.Add(uscProjeto_Budget_Grupos_Produto);
        }

        private void GridView_Grupo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only prjbd_nome is editable, so only that column leads to a database write.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            if (e.Column.FieldName == "prjbd_nome")
            {

                CALTARIX.SQLEdit cnxEdit = new CALTARIX.SQLEdit();
                // Updates the edited row's name at once, matched by that row's prjbd_id.
                cnxEdit.Edit("Projetos_Budget", $"WHERE prjbd_id = {Convert.ToInt64(gridView.GetRowCellValue(e.RowHandle, "prjbd_id"))}", CALTARIX.SQLEdit.eType.Update);
                cnxEdit.Fd("prjbd_nome", e.Value.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
                cnxEdit.CreateSQL();

                CALTARIX.ConexaoSqlClient cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                cnx.Executar_Sql(cnxEdit.SQL);
                cnx.Fechar();

            }
        }
        #endregion


        private void Inicializar_Componentes()
        {
            // Kept disabled until Projeto is set.
            this.ribbonControl_Grupo.Enabled = false;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Grupo
              , new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
              {
                  Editavel = DevExpress.Utils.DefaultBoolean.True,
                  Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                  Quebrar_Linha_Row = false,
                  Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                  Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                  Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                  Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                  Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                  Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                  Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                  Exibir_Checkbox_Selecao = false,
                  Exibir_Foco_Na_Selecao = true,
                  Exibir_Painel_Busca = false
              });


            // Makes prjbd_nome the only editable column.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Grupo, false, "prjbd_nome");


            this.layoutControlGroup_Lancamentos.Text = cntNao_Selecionado;

        }

        /// <summary>
        /// Runs the stored procedure for the project's ID and binds its first table to the grid.
        /// </summary>
        public void Carregar()
        {
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Grupo);

            CALTARIX.ConexaoSqlClient cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure stp = new CALTARIX.Stored_Procedure("sp_uscProjeto_Budget_Lancamentos_Atualizar_Grid_Grupo");
            stp.Adicionar_Parametro("@proj_id", SqlDbType.Int, this.myProjeto.ID);
            cnx.Carregar_Stored_Procedure(stp);


            // The focused row handle is saved before rebinding and set again if it was a data row.
            // Focus therefore returns to the same position: after deleting row 2 of 5, it lands on
            // what was row 3.
            int curPos = this.gridView_Grupo.FocusedRowHandle;
            gridControl_Grupo.DataSource = stp.Retorno_DataSet.Tables[0];

            if (curPos >= 0)
                this.gridView_Grupo.FocusedRowHandle = curPos;

            cnx.Fechar();

            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Grupo);
        }
    }
}
