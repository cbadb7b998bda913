/*
 * Dialog that creates a new contract period or edits an existing one. Novo takes the period
 * collection, proposes dates from its last item through Sugerir_Periodo and later saves through
 * Nova_Vigencia. Carregar takes one period, fills the editors from it and later saves through
 * Atualizar. Salvar relies on the field set by whichever of the two was called, validates, wraps
 * the save call in the busy state, reports a returned exception and closes with OK only on
 * success.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public class frmContrato_Vigencia : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by Novo; Salvar uses it when myEdicao is false.
        /// </summary>
        private Contrato_Vigencias myVigencias;
        /// <summary>
        /// Set only by Carregar; Salvar uses it when myEdicao is true.
        /// </summary>
        private Contrato_Vigencia myVigencia;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Renovacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Copiar_Conteudo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Renovacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;

        /// <summary>
        /// Built on the designer container, so Dispose releases it; both date editors are
        /// registered with it at construction.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Chooses which save call Salvar makes; only Carregar sets it to true.
        /// </summary>
        private bool myEdicao = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer controls must exist before Inicializar_Componentes configures them, hence
        /// this order.
        /// </summary>
        public frmContrato_Vigencia()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is handed to the form extension here, so saving is started from there rather
            // than from a handler in this class.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Both defaults include the current time of day; Novo may replace them and Carregar
            // always does.
            dateEdit_Inicio.DateTime = DateTime.Now;
            dateEdit_Renovacao.DateTime = DateTime.Now;

            // Both editors are registered with an empty message string.
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Inicio, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Renovacao, "");

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Prepares the dialog for adding a period to the given collection; the caller shows it
        /// afterwards.
        /// </summary>
        public void Novo(Contrato_Vigencias vigencias)
        {
            myVigencias = vigencias;
            // Reset explicitly so the same instance cannot keep edit mode from an earlier
            // Carregar.
            myEdicao = false;

            this.Text = "Nova Vigência";
            // Copying is on by default for new periods.
            checkEdit_Copiar_Conteudo.Checked = true;

            Sugerir_Periodo();

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Sugerir_Periodo()
        {
            // With no prior period the dates set at construction stay, both today.
            if (myVigencias == null || myVigencias.ItemsVigencias == null || myVigencias.ItemsVigencias.Count == 0) return;

            // Assumes the last item is the most recent period; the suggestion follows whatever
            // order the collection holds.
            var ultima = myVigencias.ItemsVigencias.Last();
            // Time of day is stripped so comparisons and day differences count whole days.
            DateTime inicioAnterior = ultima.GridCol_Data_Vigencia_Inicio.Date;
            DateTime renovacaoAnterior = ultima.GridCol_Data_Proxima_Renovacao.Date;

            // A renewal on or before the start gives no usable length, so a one-year period is
            // suggested instead, starting today or the day after the previous start, whichever is
            // later.
            if (renovacaoAnterior <= inicioAnterior)
            {
                var inicio = DateTime.Today > inicioAnterior ? DateTime.Today : inicioAnterior.AddDays(1);
                dateEdit_Inicio.DateTime = inicio;
                // E.g. a start of 10/03/2024 gives a renewal of 09/03/2025, a full year ending the
                // day before the anniversary.
                dateEdit_Renovacao.DateTime = inicio.AddYears(1).AddDays(-1);
                return;
            }

            // The new period starts the day after the previous renewal, so periods never overlap
            // or leave a gap.
            var proximoInicio = renovacaoAnterior.AddDays(1);
            // Preserva a duração da vigência anterior (em meses, quando os inícios distam meses inteiros;
            // caso contrário, em dias corridos).
            int meses = (proximoInicio.Year - inicioAnterior.Year) * 12 + (proximoInicio.Month - inicioAnterior.Month);
            // The month count only holds when adding it to the previous start lands exactly on the
            // new start; e.g. start 01/01, renewal 31/12 gives new start 01/01 next year and 12
            // months, so renewal becomes 31/12 of that year. A start on 31/01 plus one month
            // clamps to 28/02 and fails the check, falling back to days.
            if (meses > 0 && inicioAnterior.AddMonths(meses) == proximoInicio)
                dateEdit_Renovacao.DateTime = proximoInicio.AddMonths(meses).AddDays(-1);
            else
                dateEdit_Renovacao.DateTime = proximoInicio.AddDays((renovacaoAnterior - inicioAnterior).Days);

            // Set after the renewal branch; e.g. a 10/01–24/01 period gives meses 0, so the day
            // fallback adds 14 days to 25/01 for a renewal on 08/02, keeping the same span.
            dateEdit_Inicio.DateTime = proximoInicio;
        }

        /// <summary>
        /// Edit mode keeps the stored values as they are, times included, with no period
        /// suggestion.
        /// </summary>
        public void Carregar(Contrato_Vigencia vigencia)
        {
            myVigencia = vigencia;
            myEdicao = true;

            this.Text = "Edição de Vigência";

            dateEdit_Inicio.DateTime = myVigencia.GridCol_Data_Vigencia_Inicio;
            dateEdit_Renovacao.DateTime = myVigencia.GridCol_Data_Proxima_Renovacao;
            memoEdit_Observacoes.Text = myVigencia.GridCol_Observacoes;

            // Copying content applies only to creating a period, so the option is hidden when
            // editing.
            layoutControlItem_Copiar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Validation runs here with its default argument, unlike the quiet calls made after
            // loading values.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Work state starts only after validation passes, so a rejected form never enters it.
            this.CALTARIX_Trabalho_Iniciar();

            Exception erro;
            if (myEdicao)
            {
                // Editing passes only dates and notes; the copy option plays no part here.
                erro = myVigencia.Atualizar(dateEdit_Inicio.DateTime, dateEdit_Renovacao.DateTime,
                    memoEdit_Observacoes.Text);
            }
            else
            {
                // The copy flag is passed only when creating, matching the hidden option in edit
                // mode.
                erro = myVigencias.Nova_Vigencia(dateEdit_Inicio.DateTime, dateEdit_Renovacao.DateTime,
                    memoEdit_Observacoes.Text, checkEdit_Copiar_Conteudo.Checked);
            }

            // Ended before the error check so the busy state is cleared on both outcomes.
            this.CALTARIX_Trabalho_Descansar();

            // On failure the dialog stays open with the entered values so the user can correct and
            // retry.
            if (erro != null)
            {
                // The error is handed over with null as the second argument.
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // OK tells the caller that the period was saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Releases the designer container, which also holds the validation component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Lays out two fixed-width date rows, the copy checkbox row that Carregar hides, and a
        /// notes memo filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Copiar_Conteudo = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.dateEdit_Renovacao = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Renovacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Copiar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Conteudo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Renovacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Renovacao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renovacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Copiar_Conteudo);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.dateEdit_Renovacao);
            this.layoutControl1.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(280, 485, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(640, 240);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Copiar_Conteudo
            // 
            this.checkEdit_Copiar_Conteudo.Location = new System.Drawing.Point(12, 60);
            this.checkEdit_Copiar_Conteudo.Name = "checkEdit_Copiar_Conteudo";
            this.checkEdit_Copiar_Conteudo.Properties.Caption = "Copiar da vigência anterior os serviços recorrentes, os grupos de consumo e os demais participantes";
            this.checkEdit_Copiar_Conteudo.Size = new System.Drawing.Size(616, 20);
            this.checkEdit_Copiar_Conteudo.StyleController = this.layoutControl1;
            this.checkEdit_Copiar_Conteudo.TabIndex = 6;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(137, 84);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(491, 144);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 7;
            // 
            // dateEdit_Renovacao
            // 
            this.dateEdit_Renovacao.EditValue = null;
            this.dateEdit_Renovacao.Location = new System.Drawing.Point(137, 36);
            this.dateEdit_Renovacao.Name = "dateEdit_Renovacao";
            this.dateEdit_Renovacao.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Renovacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Renovacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Renovacao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Renovacao.Size = new System.Drawing.Size(91, 20);
            this.dateEdit_Renovacao.StyleController = this.layoutControl1;
            this.dateEdit_Renovacao.TabIndex = 5;
            // 
            // dateEdit_Inicio
            // 
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(137, 12);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Inicio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.Size = new System.Drawing.Size(91, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl1;
            this.dateEdit_Inicio.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Inicio,
                this.emptySpaceItem1,
                this.layoutControlItem_Renovacao,
                this.emptySpaceItem2,
                this.layoutControlItem_Copiar,
                this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 240);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Inicio
            // 
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Inicio.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Inicio.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Inicio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Inicio.Text = "Início da Vigência:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(113, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(220, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(400, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Renovacao
            // 
            this.layoutControlItem_Renovacao.Control = this.dateEdit_Renovacao;
            this.layoutControlItem_Renovacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Renovacao.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Renovacao.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Renovacao.Name = "layoutControlItem_Renovacao";
            this.layoutControlItem_Renovacao.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Renovacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Renovacao.Text = "Próxima Renovação:";
            this.layoutControlItem_Renovacao.TextSize = new System.Drawing.Size(113, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(220, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(400, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Copiar
            // 
            this.layoutControlItem_Copiar.Control = this.checkEdit_Copiar_Conteudo;
            this.layoutControlItem_Copiar.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Copiar.Name = "layoutControlItem_Copiar";
            this.layoutControlItem_Copiar.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Copiar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(620, 148);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(113, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmContrato_Vigencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 240);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmContrato_Vigencia";
            this.Text = "Vigência do Contrato";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copiar_Conteudo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Renovacao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Renovacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renovacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
