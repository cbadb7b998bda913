/*
 * Shows a grid of tax rows for one assessment ID and tax code, filled from a stored procedure. The
 * rows are grouped by the designer's group column, sorted by Movimento, with group sums. The
 * constructor builds the designer controls, applies the grid's look, and wires the refresh button
 * to call Carregar between the grid's work-start and work-rest calls. Carregar keeps its first
 * non-zero arguments, so every later call, including refresh, reloads that same filter.
 */
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    public partial class uscApuracao_Impostos_Detalhe_Tributo_CFOP : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A value of zero means no filter has been stored yet.
        /// </summary>
        private int myApimp_id;
        private string myTributo;

        public uscApuracao_Impostos_Detalhe_Tributo_CFOP()
        {
            InitializeComponent();
            Inicializar_Componentes();

            this.simpleButton_Atualizar.Click += (s, e) =>
            {
                gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
                // Passes the stored values back in. Carregar ignores its arguments once an ID is
                // stored.
                Carregar(myApimp_id, myTributo);
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            };
        }

        private void Inicializar_Componentes()
        {
            // Sets the grid to show the search panel, column filters and the record indicator, and
            // hides auto filter, grouping panel and footer.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, objAtributos);

            // Binds the toolbar to this grid and shows only the expand, collapse, export and print
            // buttons.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
        }

        public void Carregar(int iApimp_id, string sTributo)
        {
            // Arguments are stored only while no ID is set. If the first call passes 0, a later
            // call can still set the filter.
            if (myApimp_id == 0)
            {
                myApimp_id = iApimp_id;
                myTributo = sTributo;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored = new Stored_Procedure("sp_uscApuracao_Impostos_Detalhe_Tributo_CFOP_Carregar");
            // The stored ID and tax code, not the method's arguments, are sent to the procedure.
            objStored.Adicionar_Parametro("@apdoc_apimp_id", SqlDbType.Int, myApimp_id, false);
            objStored.Adicionar_Parametro("@apitr_tributo", SqlDbType.VarChar, myTributo, false);

            objConexao.Carregar_Stored_Procedure(objStored);

            // Only the first result table is bound.
            this.gridControl_Consulta.DataSource = objStored.Retorno_DataSet.Tables[0];
            // Groups would start collapsed, so they are expanded to show the rows right after
            // binding.
            this.gridView_Consulta.ExpandAllGroups();

            objConexao.Fechar();
        }
    }
}
