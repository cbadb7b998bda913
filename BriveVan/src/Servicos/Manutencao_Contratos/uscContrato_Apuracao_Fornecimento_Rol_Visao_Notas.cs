/*
 * Shows a contract result's notes in a read-only grid grouped by type. The constructor builds the
 * designer grid, then applies view attributes, links the options toolbar to the grid view and
 * loads the grid layouts for the logged-in user. CALTARIX_Carregar then binds the notes returned
 * by the result and expands every group. Each column's designer FieldName, such as
 * GridCol_Valor_Total, must match a member of the objects returned by Notas(), or that column
 * stays empty.
 */
using System;
using System.Windows.Forms;

using BriveVan.Objetos;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX.WSUTIL;
using BriveVan.Negocios.Servicos;
using BriveVan.Negocios.Servicos.Contrato;
using CALTARIX.Dominio;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// User control que exibe as notas da apuração do contrato
    /// </summary>
    public partial class uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas : DevExpress.XtraEditors.XtraUserControl, IContrato_Apuracao_Fornecimento_Rol_Visao
    {
        private DevExpress.XtraGrid.GridControl gridControl_Notas;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Descricao;
        /// <summary>
        /// Grouped by Tipo (GroupIndex 0). Each group shows the sum of Quantidade and Valor Total,
        /// and the footer counts rows through the Número column, for example "12 linhas".
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Empresa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Total;

        /// <summary>
        /// Guid.Parse in Inicializar_Componentes parses this value, so it must stay a valid GUID
        /// string or the constructor throws FormatException.
        /// </summary>
        private const string myGrid_Layout_ID = "B7D1BEB8-9682-400B-A323-3CCEBF7EB3A9";

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Contrutor padrão
        /// </summary>
        public uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reconfigures gridView_Notas and the
            // toolbar, and both are null until the designer code creates them.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Read-only view with an auto-filter row, footer, group panel and zebra rows. Header
            // text wraps, rows do not, and there is no row indicator, selection checkbox or search
            // panel.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
            };

            gridView_Notas.CALTARIX_Ajustar_UI(myAtributos);

            // Replaces the null that the designer gave the toolbar, so its buttons act on this
            // grid view.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Notas;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // These four buttons stay hidden, as in the designer, which fits a grid with editing
            // and selection checkboxes turned off.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;

            // Comes last, after the view and toolbar are configured. The layouts are keyed by this
            // grid's GUID and the current user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Carrega as notas do resultado no grid
        /// </summary>
        public void CALTARIX_Carregar(BriveVan.Negocios.Servicos.Contrato.Contrato_Apuracao_Fornecimento_Rol_Resultado resultado)
        {
            // Setting DataSource rebinds the grid to the new notes. A null resultado throws
            // NullReferenceException here.
            gridControl_Notas.DataSource = resultado.Notas();
            // Grouped rows load collapsed under their Tipo headers, so each load expands them all
            // again.
            gridView_Notas.ExpandAllGroups();
        }
    }
}
