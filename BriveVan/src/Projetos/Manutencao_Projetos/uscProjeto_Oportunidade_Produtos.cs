/*
 * Shows the products of opportunities linked to one project in an editable grid and saves each
 * edit to the database at once. Carregar fills the grid from a stored procedure for the project's
 * ID. When the user changes a cell, the CellValueChanged handler writes it back through a
 * short-lived clsProjeto bound to the same ID. Checking a row adds the link, unchecking removes
 * it, and editing Observações saves the new text. Projeto must be set before Carregar or any edit,
 * because both read myProjeto.ID.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Docs.Globals;
using DevExpress.Utils;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public partial class uscProjeto_Oportunidade_Produtos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only through the write-only Projeto property and null until then, so a load or edit
        /// before it is assigned fails on .ID.
        /// </summary>
        private clsProjeto myProjeto;

        public uscProjeto_Oportunidade_Produtos()
        {
            InitializeComponent();
            Inicializar_Componentes();
            
            this.gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;

        }

        private void GridView_Itens_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Declared outside the try so the catch block can close it if a step fails.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Coluna Checkbox (Selecionado)
                if (e.Column.FieldName == "Selecionado")
                {
                    clsProjeto obj = new clsProjeto(Util.Sessao.Sessao_Atual, objConexao);
                    obj.ID = this.myProjeto.ID;
                    // Convert.ToBoolean turns a null value into false, so a null checkbox is
                    // handled as unchecked and removes the link.
                    bool isChecked = Convert.ToBoolean(e.Value);

                    // The product ID comes from the cropo_id column, which stays hidden in the
                    // view but is still in each row's data.
                    int cropoId = Convert.ToInt32(gridView_Itens.GetRowCellValue(e.RowHandle, "cropo_id"));

                    if (isChecked)
                    {
                        // A newly checked row is linked with empty observations. Any text comes
                        // later through the pjopo_observacoes branch.
                        obj.Adicionar_Oportunidade_Produto(new clsCRM_Oportunidade_Produto(null) { ID = cropoId }, string.Empty);
                    }
                    else
                    {
                        obj.Excluir_Oportunidade_Produto(new clsCRM_Oportunidade_Produto(null) { ID = cropoId });

                        // Limpa a observação na UI também
                        int dataRowIndex = gridView_Itens.GetDataSourceRowIndex(e.RowHandle);
                        // Relies on Carregar having set the DataSource to a DataTable.
                        DataRow dr = (gridControl_Itens.DataSource as DataTable).Rows[dataRowIndex];
                        dr["pjopo_observacoes"] = string.Empty;
                        gridControl_Itens.RefreshDataSource();
                    }
                }
                // Coluna de Texto (Observações)
                else if (e.Column.FieldName == "pjopo_observacoes")
                {
                    clsProjeto obj = new clsProjeto(Util.Sessao.Sessao_Atual, objConexao);
                    obj.ID = this.myProjeto.ID;

                    int cropoId = Convert.ToInt32(gridView_Itens.GetRowCellValue(e.RowHandle, "cropo_id"));
                    string valor = e.Value.ToString();

                    // Saving observations uses the same call as checking a row, but passes the
                    // edited text instead of an empty string.
                    obj.Adicionar_Oportunidade_Produto(new clsCRM_Oportunidade_Produto(null) { ID = cropoId }, valor);
                }

                objConexao.Fechar();
            }
            catch (Exception erro)
            {
                // The connection is closed only if it is still open, so a failure while opening
                // does not cause a second error while closing.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Erros.Processar_Erro(erro, null);
            }
        }
        
        private void Inicializar_Componentes()
        {
            this.gridView_Itens.CALTARIX_Ajustar_UI
                              (new ExtGridView.GridView_Atributos
                              {
                                  Editavel = DefaultBoolean.True
                                , Quebrar_Linha_Header = DefaultBoolean.True
                                , Quebrar_Linha_Row = false
                                , Exibir_Auto_Filtro = DefaultBoolean.False
                                , Exibir_Indicador_Registro = DefaultBoolean.False
                                , Exibir_Linhas_Horizontais = DefaultBoolean.True
                                , Exibir_Linhas_Verticais = DefaultBoolean.False
                                , Exibir_Linhas_Zebradas = DefaultBoolean.True
                                , Exibir_Rodape = DefaultBoolean.True
                                , Exibir_Painel_Agrupamento = DefaultBoolean.False
                                , Exibir_Checkbox_Selecao = false
                                , Exibir_Foco_Na_Selecao = true
                                , Exibir_Painel_Busca = false
                              });

            // Lists the only two fields that the CellValueChanged handler saves to the database.
            this.gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new string[]
                {
                    "Selecionado",
                    "pjopo_observacoes"
                });
        }

        public clsProjeto Projeto
        {
            set { this.myProjeto = value; }

        }

        /// <summary>
        /// A caller may pass an open connection to share it. That connection stays open, and only
        /// one created here is closed.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao = null)
        {
            this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();

            bool conexaoPropria = false;

            // Cria conexão se não foi passada
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                conexaoPropria = true;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Oportunidade_Produtos_Atualizar_Grid");

            objSP.Adicionar_Parametro("@proj_id", SqlDbType.Int, this.myProjeto.ID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // Only the first result table is used. It replaces the whole DataSource, so any rows
            // shown before are discarded.
            this.gridControl_Itens.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Fecha só se a conexão foi criada aqui
            if (conexaoPropria)
                objConexao.Fechar();

            this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
        }
    }
}
