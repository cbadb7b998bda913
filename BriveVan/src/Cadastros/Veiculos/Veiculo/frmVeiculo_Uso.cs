/*
 * Edits one period in which an employee uses a vehicle. Carregar fills the employee picker and two
 * date editors from a given period and a flag that picks new or close mode. Confirmar, wired as
 * the form's save action, builds a candidate from those editors and validates it against the
 * vehicle's other periods. It then copies the candidate into the caller's object and closes with
 * OK. Both methods share myUso and myUsos_Veiculo, so the caller must construct the form, call
 * Carregar, and only then show it.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Veiculos.Veiculo
{
    public class frmVeiculo_Uso : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's own period object, set by Carregar. Confirmar writes the accepted values
        /// into it, so the caller sees the result through its reference.
        /// </summary>
        private BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador myUso;
        /// <summary>
        /// All of the vehicle's periods, used only to validate the candidate. The empty initial
        /// list is replaced in Carregar.
        /// </summary>
        private System.Collections.Generic.List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador> myUsos_Veiculo =
            new System.Collections.Generic.List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador>();

        public frmVeiculo_Uso()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures
            // caltarixFiltro_Colaborador, which is created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Hooks Confirmar to the form's Salvar button, so saving goes through validation
            // instead of closing directly.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                this,
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar,
                new Action(Confirmar), false);
            // A period needs exactly one employee, so the "all" choice is turned off.
            caltarixFiltro_Colaborador.CALTARIX_Permitir_Opcao_Todos = false;
        }

        /// <summary>
        /// Must be called before the form is shown, because Confirmar reads myUso. A null list
        /// counts as no other periods.
        /// </summary>
        public void Carregar(
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador uso,
            System.Collections.Generic.List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador> listUsos_Veiculo,
            bool bEncerrar)
        {
            myUso = uso;
            myUsos_Veiculo = listUsos_Veiculo ?? new System.Collections.Generic.List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador>();

            // This connection serves only the picker load below and is released in the finally
            // block.
            CALTARIX.ConexaoSqlClient com =
                new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Closing loads every employee, while a new period offers only active ones, so an
                // existing period's stored employee can still be shown.
                if (bEncerrar)
                {
                    caltarixFiltro_Colaborador.CALTARIX_Carregar_Todos(com);
                }
                else
                {
                    caltarixFiltro_Colaborador.CALTARIX_Carregar_Ativos(com);
                }
            }
            catch (Exception ex)
            {
                // A load failure is reported, and the form still fills its fields from the given
                // period.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closing only an open connection keeps the finally block from acting on one that
                // a failed load never opened.
                if (com.Estado_Conexao == System.Data.ConnectionState.Open)
                    com.Fechar();
            }

            // A blank or whitespace-only ID leaves the picker empty. Any other ID is handed over
            // as a new clsFuncionario carrying only that ID.
            if (uso.Colaborador_ID.Trim() == string.Empty)
            {
                caltarixFiltro_Colaborador.Funcionario = null;
            }
            else
            {
                caltarixFiltro_Colaborador.Funcionario =
                    new BriveVan.Objetos.clsFuncionario(Util.Sessao.Sessao_Atual)
                    { ID = uso.Colaborador_ID };
            }

            // DateTime.MinValue is the marker for no start date and clears the editor. The object
            // cast lets both branches share one type.
            dateEdit_Inicio.EditValue = uso.Inicio == DateTime.MinValue
                ? null
                : (object)uso.Inicio;

            // When closing a period that has no end date, today is proposed as the end.
            if (uso.Fim != DateTime.MinValue)
            {
                // For example, closing a period whose Fim is MinValue proposes today's date, while
                // a new period with no end shows an empty editor.
                dateEdit_Fim.DateTime = uso.Fim;
            }
            else if (bEncerrar)
            {
                dateEdit_Fim.DateTime = DateTime.Today;
            }
            else
            {
                dateEdit_Fim.EditValue = null;
            }

            // In close mode only the end date stays editable.
            caltarixFiltro_Colaborador.Enabled = !bEncerrar;
            dateEdit_Inicio.Enabled = !bEncerrar;

            // The caption tells the user which mode Carregar was given.
            this.Text = bEncerrar
                ? "Encerrar período de uso"
                : "Novo período de uso";
        }

        /// <summary>
        /// Runs when the user saves. It never closes the dialog unless the candidate passes
        /// Validar_Uso.
        /// </summary>
        private void Confirmar()
        {
            // Empty pickers map to string.Empty and DateTime.MinValue, the same markers Carregar
            // reads as "no value". Times are dropped with .Date.
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador novo =
                new BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador
                {
                    ID = myUso.ID,
                    Colaborador_ID = caltarixFiltro_Colaborador.Funcionario == null
                        ? string.Empty
                        : caltarixFiltro_Colaborador.Funcionario.ID,
                    Colaborador_Nome = caltarixFiltro_Colaborador.Funcionario == null
                        ? string.Empty
                        : caltarixFiltro_Colaborador.CALTARIX_Controle_SearchLookUpEdit.Text,
                    Inicio = dateEdit_Inicio.EditValue == null
                        ? DateTime.MinValue
                        : dateEdit_Inicio.DateTime.Date,
                    Fim = dateEdit_Fim.EditValue == null
                        ? DateTime.MinValue
                        : dateEdit_Fim.DateTime.Date
                };

            // The period being edited is left out of the comparison so it is never checked against
            // its own stored dates.
            Exception validation = BriveVan.Negocios.Comum.Veiculo.Veiculos.Validar_Uso(
                novo,
                System.Linq.Enumerable.Where(
                    myUsos_Veiculo,
                    u => u != myUso));

            // On a validation error the dialog stays open for correction.
            if (validation != null)
            {
                // Returns without setting DialogResult, so the form stays open and myUso keeps its
                // previous values.
                Util.Erros.Processar_Erro(validation);
                return;
            }

            // The caller's object is changed only after validation passes, so a rejected entry
            // leaves it untouched. ID is not copied back.
            myUso.Colaborador_ID = novo.Colaborador_ID;
            myUso.Colaborador_Nome = novo.Colaborador_Nome;
            myUso.Inicio = novo.Inicio;
            myUso.Fim = novo.Fim;

            // OK lets the caller tell an accepted save apart from a cancel before it reads myUso.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #region Windows Form Designer generated code

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Colaborador;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fim;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Colaborador;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fim;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container, which owns caltarixValidacao, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The employee picker takes the full top row, start and end dates sit side by side at 228
        /// pixels each, and empty space fills the bottom. Carregar overwrites the Text set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Colaborador = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fim = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Colaborador = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colaborador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Colaborador);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Fim);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(460, 110);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // caltarixFiltro_Colaborador
            //
            this.caltarixFiltro_Colaborador.Funcionario = null;
            this.caltarixFiltro_Colaborador.Location = new System.Drawing.Point(104, 4);
            this.caltarixFiltro_Colaborador.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Colaborador.Name = "caltarixFiltro_Colaborador";
            this.caltarixFiltro_Colaborador.Size = new System.Drawing.Size(352, 20);
            this.caltarixFiltro_Colaborador.TabIndex = 0;
            //
            // dateEdit_Inicio
            //
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(104, 28);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.Size = new System.Drawing.Size(124, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 1;
            //
            // dateEdit_Fim
            //
            this.dateEdit_Fim.EditValue = null;
            this.dateEdit_Fim.Location = new System.Drawing.Point(332, 28);
            this.dateEdit_Fim.Name = "dateEdit_Fim";
            this.dateEdit_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fim.Size = new System.Drawing.Size(124, 20);
            this.dateEdit_Fim.StyleController = this.layoutControl_Principal;
            this.dateEdit_Fim.TabIndex = 2;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Colaborador,
            this.layoutControlItem_Inicio,
            this.layoutControlItem_Fim,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(460, 110);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Colaborador
            //
            this.layoutControlItem_Colaborador.Control = this.caltarixFiltro_Colaborador;
            this.layoutControlItem_Colaborador.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Colaborador.Name = "layoutControlItem_Colaborador";
            this.layoutControlItem_Colaborador.Size = new System.Drawing.Size(456, 24);
            this.layoutControlItem_Colaborador.Text = "Colaborador:";
            this.layoutControlItem_Colaborador.TextSize = new System.Drawing.Size(90, 13);
            //
            // layoutControlItem_Inicio
            //
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Inicio.Text = "Início:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(90, 13);
            //
            // layoutControlItem_Fim
            //
            this.layoutControlItem_Fim.Control = this.dateEdit_Fim;
            this.layoutControlItem_Fim.Location = new System.Drawing.Point(228, 24);
            this.layoutControlItem_Fim.Name = "layoutControlItem_Fim";
            this.layoutControlItem_Fim.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Fim.Text = "Fim:";
            this.layoutControlItem_Fim.TextSize = new System.Drawing.Size(90, 13);
            //
            // emptySpaceItem_Rodape
            //
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(456, 58);
            //
            // caltarixValidacao
            //
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            //
            // frmVeiculo_Uso
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 110);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmVeiculo_Uso";
            this.Text = "Período de uso do veículo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colaborador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
