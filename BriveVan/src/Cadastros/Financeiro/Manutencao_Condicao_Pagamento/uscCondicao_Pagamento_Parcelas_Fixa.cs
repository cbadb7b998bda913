/*
 * Edits a list of fixed installments in a read-only grid kept sorted by Dias, with add, change and
 * remove buttons. Parcelas is the grid's data source. Carregar replaces it with a caller's list,
 * while add and change reassign it to a new sorted list. After those two actions the caller's
 * instance is no longer held. Atualizar_Grid rebinds after each change, and
 * Pegar_Percentual_Total_Parcelas sums the percentages shown in the grid footer.
 */
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public partial class uscCondicao_Pagamento_Parcelas_Fixa : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Starts empty so the grid can bind in Inicializar_Componentes before any Carregar. The
        /// private setter lets only this control swap the list.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Fixa> Parcelas { get; private set; } = new List<clsCondicao_Pagamento_Parcela_Fixa>();

        public uscCondicao_Pagamento_Parcelas_Fixa()
        {
            InitializeComponent();

            this.Inicializar_Componentes();

            // Handlers are attached after the layout and grid setup are complete.
            this.simpleButton_Parcela_Adicionar.Click += new System.EventHandler(this.SimpleButton_Parcela_Adicionar_Click);
            this.simpleButton_Parcela_Remover.Click += new System.EventHandler(this.SimpleButton_Parcela_Remover_Click);
            this.simpleButton_Parcela_Alterar.Click += new System.EventHandler(this.SimpleButton_Parcela_Alterar_Click);
        }

        private void Inicializar_Componentes()
        {
            gridControl_Parcela.DataSource = Parcelas;

            Componentes.Extensoes.ExtGridView.GridView_Atributos caltarix_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Parcela, caltarix_Atributos);

            Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(
                this.simpleButton_Parcela_Adicionar,
                CALTARIX.Resources.Icones_16.Adicionar,
                DevExpress.XtraEditors.ImageLocation.TopCenter,
                DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(
                this.simpleButton_Parcela_Remover,
                CALTARIX.Resources.Icones_16.Remover,
                DevExpress.XtraEditors.ImageLocation.TopCenter,
                DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(
                this.simpleButton_Parcela_Alterar,
                CALTARIX.Resources.Icones_16.Editar,
                DevExpress.XtraEditors.ImageLocation.TopCenter,
                DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        }

        private void SimpleButton_Parcela_Alterar_Click(object sender, EventArgs e)
        {
            // The data-source index points into Parcelas rather than at a visible row. The range
            // check returns early when nothing valid is focused, such as on an empty list.
            int indice = gridView_Parcela.GetFocusedDataSourceRowIndex();

            if (indice < 0 || indice >= Parcelas.Count)
            {
                return;
            }

            // Iniciar and Descansar bracket building and loading the dialog, and finish before it
            // opens modally.
            Util.Trabalho.Iniciar(true);

            frmCondicao_Pagamento_Parcela_Fixa frmCondicao_Pagamento_Parcela = new frmCondicao_Pagamento_Parcela_Fixa();

            // Only the existing entry is passed, and nothing is read back from the dialog. The
            // resort after OK therefore relies on that entry's Dias as the dialog leaves it.
            frmCondicao_Pagamento_Parcela.Carregar(Parcelas[indice]);

            Util.Trabalho.Descansar();

            if (frmCondicao_Pagamento_Parcela.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // OrderBy is a stable sort, so equal Dias keep their order. For example, 30a, 10,
                // 30b becomes 10, 30a, 30b.
                Parcelas = Parcelas.OrderBy(o => o.Dias).ToList();

                this.Atualizar_Grid();
            }
        }

        private void SimpleButton_Parcela_Remover_Click(object sender, System.EventArgs e)
        {
            int indice = gridView_Parcela.GetFocusedDataSourceRowIndex();

            if (indice < 0 || indice >= Parcelas.Count)
            {
                return;
            }

            // Removing from a sorted list keeps it sorted, so there is no resort. The list is
            // changed in place.
            Parcelas.RemoveAt(indice);

            this.Atualizar_Grid();
        }

        private void SimpleButton_Parcela_Adicionar_Click(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            frmCondicao_Pagamento_Parcela_Fixa frmCondicao_Pagamento_Parcela = new frmCondicao_Pagamento_Parcela_Fixa();

            Util.Trabalho.Descansar();

            if (frmCondicao_Pagamento_Parcela.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The new entry is appended and then the whole list is sorted. For example, adding
                // Dias 15 to 0 and 30 gives 0, 15, 30.
                Parcelas.Add(frmCondicao_Pagamento_Parcela.Parcela);

                Parcelas = Parcelas.OrderBy(o => o.Dias).ToList();

                this.Atualizar_Grid();
            }
        }

        public void Carregar(List<clsCondicao_Pagamento_Parcela_Fixa> parcelas)
        {
            // The caller's list is kept by reference, so removals change it directly. Adds and
            // changes replace it, so the caller must read the property back.
            this.Parcelas = parcelas;

            gridControl_Parcela.DataSource = Parcelas;
        }

        public void Atualizar_Grid()
        {
            // Rebinding is needed because add and change replace Parcelas with a list the grid
            // does not hold. RefreshDataSource then shows in-place removals.
            gridControl_Parcela.DataSource = Parcelas;

            gridControl_Parcela.RefreshDataSource();
        }

        public decimal Pegar_Percentual_Total_Parcelas()
        {
            // Returns 0 for an empty list. For example, 33.333333 + 33.333333 + 33.333334 = 100,
            // matching the footer SUM.
            decimal Total = 0;

            foreach (clsCondicao_Pagamento_Parcela_Fixa myParcela in Parcelas)
            {
                Total += myParcela.Percentual;
            }

            return Total;
        }
    }
}
