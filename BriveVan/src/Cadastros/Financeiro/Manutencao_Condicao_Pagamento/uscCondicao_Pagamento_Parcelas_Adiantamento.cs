/*
 * A user control that keeps a list of advance-payment installments (days, percentage of the
 * balance and payment type), shows it in a read-only grid, and lets the user add, edit or remove
 * rows through a dialog form while the enable checkbox is ticked. The designer creates every
 * button disabled, so only the checkbox's CheckedChanged handler enables them. Each change
 * re-sorts or edits Parcelas and then calls Atualizar_Grid to rebind and redraw the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public partial class uscCondicao_Pagamento_Parcelas_Adiantamento : UserControl
    {
        /// <summary>
        /// Writing this property raises CheckedChanged only when the value actually changes, so
        /// setting it to true is what enables the three buttons.
        /// </summary>
        public bool Habilitada_Geracao_Adiantamento 
        { 
            get => checkEdit_Adiantamento.Checked;
            set => checkEdit_Adiantamento.Checked = value; 
        }

        /// <summary>
        /// Add and Alterar replace this reference with a new sorted list, so a list handed to
        /// Carregar stops being the same object after either runs.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Adiantamento> Parcelas { get; private set; } = new List<clsCondicao_Pagamento_Parcela_Adiantamento>();

        public uscCondicao_Pagamento_Parcelas_Adiantamento()
        {
            // Must come first, because the controls used below are created here.
            InitializeComponent();

            Inicializar_Componentes();

            this.simpleButton_Parcela_Adicionar.Click += SimpleButton_Parcela_Adicionar_Click;
            this.simpleButton_Parcela_Remover.Click += SimpleButton_Parcela_Remover_Click;
            this.simpleButton_Parcela_Alterar.Click += SimpleButton_Parcela_Alterar_Click;

            this.checkEdit_Adiantamento.CheckedChanged += (s, e) =>
            {
                this.simpleButton_Parcela_Adicionar.Enabled = this.checkEdit_Adiantamento.Checked;
                this.simpleButton_Parcela_Alterar.Enabled = this.checkEdit_Adiantamento.Checked;
                this.simpleButton_Parcela_Remover.Enabled = this.checkEdit_Adiantamento.Checked;
            };
        }

        void Inicializar_Componentes()
        {
            gridControl_Parcela.DataSource = Parcelas;

            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel =                      DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header =          DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row =             false,
                Exibir_Auto_Filtro =            DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro =     DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais =     DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais =       DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas =        DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape =                 DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento =     DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao =       false,
                Exibir_Foco_Na_Selecao =        true,
                Exibir_Painel_Busca =           false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Parcela, Atributos);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Parcela_Adicionar, Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Parcela_Remover, Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Parcela_Alterar, Icones_16.Editar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        }

        private void SimpleButton_Parcela_Alterar_Click(object sender, EventArgs e)
        {
            // The grid returns an index into the bound Parcelas list, or a negative value when no
            // row has focus; both that and an out-of-range index make the click do nothing.
            int Indice = gridView_Parcela.GetFocusedDataSourceRowIndex();
            if (Indice < 0 || Indice >= Parcelas.Count)
                return;

            // Iniciar and Descansar wrap only the building and loading of the form, not the modal
            // dialog that follows.
            Util.Trabalho.Iniciar(true);
            frmCondicao_Pagamento_Parcela_Adiantamento Nova_ParcelaForm = new frmCondicao_Pagamento_Parcela_Adiantamento();
            Nova_ParcelaForm.Carregar(Parcelas[Indice]);
            Util.Trabalho.Descansar();

            if (Nova_ParcelaForm.ShowDialog() == DialogResult.OK)
            {
                // Nothing is added here; on OK the list is only re-sorted by Dias and rebound.
                Parcelas = Parcelas.OrderBy(o => o.Dias).ToList();
                Atualizar_Grid();
            }
        }

        private void SimpleButton_Parcela_Remover_Click(object sender, EventArgs e)
        {
            int Indice = gridView_Parcela.GetFocusedDataSourceRowIndex();
            if (Indice < 0 || Indice >= Parcelas.Count)
                return;

            // The index is taken before removal and the grid is rebound afterwards, so focus moves
            // to whatever row now sits at that position.
            Parcelas.RemoveAt(Indice);
            Atualizar_Grid();
        }

        private void SimpleButton_Parcela_Adicionar_Click(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            frmCondicao_Pagamento_Parcela_Adiantamento Nova_ParcelaForm = new frmCondicao_Pagamento_Parcela_Adiantamento();
            Util.Trabalho.Descansar();

            if (Nova_ParcelaForm.ShowDialog() == DialogResult.OK)
            {
                Parcelas.Add(Nova_ParcelaForm.Parcela);
                // OrderBy is stable, so installments with equal Dias keep their insertion order.
                Parcelas = Parcelas.OrderBy(o => o.Dias).ToList();
                Atualizar_Grid();
            }
        }

        public void Carregar(List<clsCondicao_Pagamento_Parcela_Adiantamento> parcelas)
        {
            // The caller's list is kept by reference, neither copied nor sorted, so its original
            // order is shown until the next add or edit.
            Parcelas = parcelas;
            this.gridControl_Parcela.DataSource = Parcelas;
        }

        public void Atualizar_Grid()
        {
            // The grid is rebound first because Parcelas may now be a different list, then
            // refreshed because a plain List raises no change notifications.
            gridControl_Parcela.DataSource = Parcelas;
            gridControl_Parcela.RefreshDataSource();
        }

        public decimal Pegar_Percentual_Total_Parcelas()
        {
            // Adds up Percentual over every installment, the same figure as the grid footer sum;
            // for example, 30 and 70 give 100. An empty list returns 0.
            decimal Retorno = 0;

            foreach (clsCondicao_Pagamento_Parcela_Adiantamento o in Parcelas)
            {
                Retorno += o.Percentual;
            }

            return Retorno;
        }
    }
}
