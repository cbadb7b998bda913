/*
 * Builds a Vale detail view from four child controls, each docked into one of the designer's
 * layout panels. The children are created by field initializers, InitializeComponent then creates
 * the panels, and Adicionar_Bloco places each child. Carregar passes the same Vale_Detalhe to all
 * four, the read-only properties read straight from their children, and Travar_Para_Consulta locks
 * two of them.
 */
namespace BriveVan.Faturamento.Vale
{
    using BriveVan.Negocios.Faturamento.Vale;
    //=============================================================
    using DevExpress.XtraEditors;
    //=============================================================
    using System.ComponentModel;
    using System.Windows.Forms;
    //=============================================================
    [ToolboxItem(false)]
    public partial class uscVale_Detalhe_Geral : XtraUserControl
    {
        //Controles especializados
        //=============================================================
        uscVale_Detalhe_Geral_Identificacao myUscIdentificacao = new uscVale_Detalhe_Geral_Identificacao();
        /// <summary>
        /// Like the field above, created once per instance and placed in its panel by the
        /// constructor; no code here replaces it.
        /// </summary>
        uscVale_Detalhe_Geral_Valores myUscValores = new uscVale_Detalhe_Geral_Valores();
        uscVale_Detalhe_Geral_Cliente myUscCliente = new uscVale_Detalhe_Geral_Cliente();
        uscVale_Detalhe_Geral_Observacoes myUscObservacoes = new uscVale_Detalhe_Geral_Observacoes();

        //Opções disponíveis no modo detalhado
        //=============================================================
        public string Quem_Retirou => myUscIdentificacao.Quem_Retirou;
        /// <summary>
        /// Forwards to the child control; this class keeps no copy of the text.
        /// </summary>
        public string Observacoes => myUscObservacoes.Observacoes;

        //Construtor - Criar a UI do Form
        //=============================================================
        public uscVale_Detalhe_Geral()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the target panels are created there.
            Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
            Adicionar_Bloco(panelControl_Valores, myUscValores);
            Adicionar_Bloco(panelControl_Cliente, myUscCliente);
            Adicionar_Bloco(panelControl_Observacoes, myUscObservacoes);
        }

        //Métodos privados
        //=============================================================
        void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill makes each child follow its panel, whose size comes from the layout items, for
            // example a fixed 138-pixel height for the first row.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        //Métodos públicos
        //=============================================================
        public void Carregar(Vale_Detalhe objVale)
        {
            myUscIdentificacao.Carregar(objVale);
            myUscValores.Carregar(objVale);
            myUscCliente.Carregar(objVale);
            myUscObservacoes.Carregar(objVale);
        }

        /// <summary>
        /// The Valores and Cliente blocks get no lock call here.
        /// </summary>
        public void Travar_Para_Consulta()
        {
            myUscIdentificacao.Travar_Para_Consulta();
            myUscObservacoes.Travar_Para_Consulta();
        }
    }
}
