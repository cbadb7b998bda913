using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Negocios.Vendas.Orcamento.Orcamento;
using static BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// Importação de OS no orçamento: lista as OS do cliente e escolhe qual parte
    /// carregar -- o cabeçalho (o produto da OS e a quantidade) ou os itens da OS.
    /// </summary>
    public partial class uscOrcamento_Importar_OS : XtraUserControl
    {
        /// <summary>
        /// These keys are stored on the combo items and compared in CALTARIX_Origem; changing one
        /// means changing that comparison too.
        /// </summary>
        private const string cntORIGEM_CABECALHO = "C";
        private const string cntORIGEM_ITENS     = "I";
        
        public uscOrcamento_Importar_OS()
        {
            InitializeComponent();
            
            GridView_Atributos atributos = new GridView_Atributos
            { 
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True ,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False, 
                Exibir_Indicador_Registro = DefaultBoolean.False ,
                Exibir_Linhas_Horizontais = DefaultBoolean.True, 
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True, 
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_OS, atributos);
            
            textEdit_Cliente.TabStop = false;


            // Hiding the text box allows only a pick from the list, so the key is always one of
            // the two constants.
            comboBoxEdit_Origem.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEdit_Origem.CALTARIX_Adicionar_Item(cntORIGEM_CABECALHO, "Produto e quantidade do cabeçalho da OS");
            comboBoxEdit_Origem.CALTARIX_Adicionar_Item(cntORIGEM_ITENS,     "Itens da OS");
            // Runs after both items are added, so index 0 exists and the header option starts
            // selected.
            comboBoxEdit_Origem.SelectedIndex = 0;
        }
        /// <summary>
        /// Anything other than the items key, including no selection, is read as Cabecalho, so the
        /// header option is the fallback.
        /// </summary>
        public eOrigem CALTARIX_Origem
        => (comboBoxEdit_Origem.CALTARIX_Pegar_Item() as Dicionario)?.Chave == cntORIGEM_ITENS
            ? eOrigem.Itens_OS
            : eOrigem.Cabecalho_OS;

        /// <summary>Preenche a tela com o cliente e as OS disponíveis.</summary>
        public void Carregar(string sCliente, List<OS_Disponivel> lista)
        {
            textEdit_Cliente.Text = sCliente;
            gridControl_OS.DataSource = lista;
            gridControl_OS.RefreshDataSource();
        }

        /// <summary>Devolve os IDs das OS marcados no grid.</summary>
        public List<int> Marcadas()
        {
            List<int> lista = new List<int>();
            foreach (int linha in gridView_OS.GetSelectedRows())
            {
                // The type check skips any selected handle whose row is not an OS_Disponivel; an
                // empty selection returns an empty list.
                if (gridView_OS.GetRow(linha) is OS_Disponivel os)
                    lista.Add(os.ID);
            }
            return lista;
        }
    }
}
