/*
 * Shows a DevExpress form that gathers a contract's number, signing date, customer, subject and
 * notes and saves them through the Contrato business object. The constructor builds the controls,
 * then attaches the save action and registers the required fields with the validator. Carregar is
 * called before the form is shown; it fills the fields from an existing contract and sets
 * myEdicao. Salvar reads myEdicao to choose between Alterar and Inserir. Carregar and Salvar share
 * myContrato, which stays null on a new form until the first save attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Form for opening a new contract or, after Carregar, editing an existing one. It closes with
    /// DialogResult.OK only after a successful save.
    /// </summary>
    public class frmContrato_Novo : XtraForm
    {
        /// <summary>
        /// The contract being edited or inserted. After the first insert attempt it is reused, not
        /// recreated.
        /// </summary>
        private Contrato myContrato;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private TextEdit textEdit_Numero;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem2;
        private MemoEdit memoEdit_Observacoes;
        private DateEdit dateEdit_Inicio;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textEdit_Assunto;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem3;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private TextEdit textEdit_ID;
        private LayoutControlItem layoutControlItem_ID;
        /// <summary>
        /// Only Carregar sets this flag, so a form that is never loaded always takes the insert
        /// path in Salvar.
        /// </summary>
        private bool myEdicao = false;
        /// <summary>
        /// Owns the validator and error components, which are built with it in InitializeComponent,
        /// so Dispose releases them too.
        /// </summary>
        private IContainer components = null;

        public frmContrato_Novo()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the controls and layout items
            // created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Attaches Salvar as the action for the form's save button through the extension from
            // BriveVan.Componentes.Extensoes.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
            // Replaces the fixed date set by the designer with the current date and time.
            dateEdit_Inicio.DateTime = DateTime.Now;
            // The ID row is hidden on a new contract. Carregar makes it visible and fills it.
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Number, signing date and customer are the required fields; subject and notes are
            // optional.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Numero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Inicio);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
            // This first run passes false. The call in Salvar uses the default argument, and its
            // result decides whether the save goes ahead.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Switches the form to edit mode. The contract must not be null, because its header is
        /// read straight away. Call this before showing the form.
        /// </summary>
        public void Carregar(Contrato contrato)
        {
            // The field is set first because every line below reads the header through it.
            myContrato = contrato;
            myEdicao = true;
            this.Text = "Edição de Contrato";
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            textEdit_ID.Text = myContrato.Cabecalho.Contrato.ID.ToString();
            textEdit_Numero.Text = myContrato.Cabecalho.Contrato.Numero;
            dateEdit_Inicio.DateTime = myContrato.Cabecalho.Contrato.Data_Assinatura;
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = myContrato.Cabecalho.Contrato.Cliente;
            textEdit_Assunto.Text = myContrato.Cabecalho.Contrato.Assunto;
            memoEdit_Observacoes.Text = myContrato.Cabecalho.Contrato.Observacoes;
            // Locking number and customer matches Salvar's edit path, which does not write either
            // of them back.
            textEdit_Numero.Properties.ReadOnly = true;
            caltarixFiltro_Cliente_Persistencia_Single.Enabled = false;

            // Runs validation again so the field state matches the loaded values rather than the
            // empty form.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Nothing is changed and no busy state starts unless the required fields pass
            // validation.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Both exits below end this busy state with CALTARIX_Trabalho_Descansar.
            this.CALTARIX_Trabalho_Iniciar();
            // Holds the result of Alterar or Inserir. A null value counts as success.
            Exception erro;
            
            // In edit mode only date, subject and notes are written back. Number and customer are
            // locked in Carregar and keep their loaded values.
            if (myEdicao)
            {
                myContrato.Cabecalho.Contrato.Data_Assinatura = dateEdit_Inicio.DateTime;
                myContrato.Cabecalho.Contrato.Assunto = textEdit_Assunto.Text;
                myContrato.Cabecalho.Contrato.Observacoes = memoEdit_Observacoes.Text;
                erro = myContrato.Alterar();
            }
            else
            {
                // After a failed insert myContrato is already set, so a retry reuses the same
                // object instead of creating another one.
                if (myContrato == null)
                {
                    myContrato = new Contrato();
                    // Novo is called on the fresh object before any header field is assigned
                    // below.
                    myContrato.Novo();
                }

                // The customer comes from the filter control, which is one of the three controls
                // the validator checks.
                myContrato.Cabecalho.Contrato.Cliente = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;
                myContrato.Cabecalho.Contrato.Numero = textEdit_Numero.Text;
                myContrato.Cabecalho.Contrato.Data_Assinatura = dateEdit_Inicio.DateTime;
                myContrato.Cabecalho.Contrato.Assunto = textEdit_Assunto.Text;
                myContrato.Cabecalho.Contrato.Observacoes = memoEdit_Observacoes.Text;
                erro = myContrato.Inserir();
            }

            // On failure the form stays open with its inputs intact, so the user can correct them
            // and save again.
            if (erro != null)
            {
                // The busy state is ended before the error is shown, so the form is usable again
                // while the message is up.
                this.CALTARIX_Trabalho_Descansar();
                caltarixErro.CALTARIX_Processar_Erro(erro);
                return;
            }

            // The busy state must end before closing, on this path as well as the error path.
            this.CALTARIX_Trabalho_Descansar();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposing components also disposes the validator and error components registered with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out five rows at Y offsets 0, 24, 48, 72 and 96. They hold number plus ID, subject,
        /// signing date, customer, and notes. Number is capped at 20 characters and subject at 240.
        /// The ID editor is read-only here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl_Principal = new LayoutControl();
            textEdit_Assunto = new TextEdit();
            dateEdit_Inicio = new DateEdit();
            memoEdit_Observacoes = new MemoEdit();
            caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            textEdit_Numero = new TextEdit();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(components);
            textEdit_ID = new TextEdit();
            layoutControlItem_ID = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)textEdit_Assunto.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Inicio.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Inicio.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem_ID).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_ID);
            layoutControl_Principal.Controls.Add(textEdit_Assunto);
            layoutControl_Principal.Controls.Add(dateEdit_Inicio);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Cliente_Persistencia_Single);
            layoutControl_Principal.Controls.Add(textEdit_Numero);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1270, 1202, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(800, 326);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Assunto
            // 
            textEdit_Assunto.Location = new Point(91, 36);
            textEdit_Assunto.Name = "textEdit_Assunto";
            textEdit_Assunto.Properties.MaxLength = 240;
            textEdit_Assunto.Size = new Size(697, 20);
            textEdit_Assunto.StyleController = layoutControl_Principal;
            textEdit_Assunto.TabIndex = 116;
            // 
            // dateEdit_Inicio
            // 
            dateEdit_Inicio.EditValue = new DateTime(2023, 5, 20, 11, 8, 15, 919);
            dateEdit_Inicio.Location = new Point(91, 60);
            dateEdit_Inicio.Name = "dateEdit_Inicio";
            dateEdit_Inicio.Properties.Appearance.Options.UseTextOptions = true;
            dateEdit_Inicio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Inicio.Size = new Size(91, 20);
            dateEdit_Inicio.StyleController = layoutControl_Principal;
            dateEdit_Inicio.TabIndex = 115;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new Point(91, 108);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new Size(697, 206);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 114;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            caltarixFiltro_Cliente_Persistencia_Single.Location = new Point(91, 84);
            caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            caltarixFiltro_Cliente_Persistencia_Single.Size = new Size(697, 20);
            caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 113;
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new Point(91, 12);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.MaxLength = 20;
            textEdit_Numero.Size = new Size(220, 20);
            textEdit_Numero.StyleController = layoutControl_Principal;
            textEdit_Numero.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem1,
                emptySpaceItem2,
                layoutControlItem2,
                layoutControlItem4,
                emptySpaceItem1,
                layoutControlItem5,
                layoutControlItem3,
                layoutControlItem_ID});
            Root.Name = "Root";
            Root.Size = new Size(800, 326);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Numero;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(303, 24);
            layoutControlItem1.MinSize = new Size(303, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(303, 24);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Número:";
            layoutControlItem1.TextSize = new Size(67, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(303, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(335, 24);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixFiltro_Cliente_Persistencia_Single;
            layoutControlItem2.Location = new Point(0, 72);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(780, 24);
            layoutControlItem2.Text = "Cliente:";
            layoutControlItem2.TextSize = new Size(67, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = dateEdit_Inicio;
            layoutControlItem4.Location = new Point(0, 48);
            layoutControlItem4.MaxSize = new Size(174, 0);
            layoutControlItem4.MinSize = new Size(174, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(174, 24);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Assinatura:";
            layoutControlItem4.TextSize = new Size(67, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new Point(174, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(606, 24);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Assunto;
            layoutControlItem5.Location = new Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(780, 24);
            layoutControlItem5.Text = "Assunto:";
            layoutControlItem5.TextSize = new Size(67, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = memoEdit_Observacoes;
            layoutControlItem3.Location = new Point(0, 96);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(780, 210);
            layoutControlItem3.Text = "Observações:";
            layoutControlItem3.TextSize = new Size(67, 13);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_ID
            // 
            textEdit_ID.Location = new Point(670, 12);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new Size(118, 20);
            textEdit_ID.StyleController = layoutControl_Principal;
            textEdit_ID.TabIndex = 117;
            // 
            // layoutControlItem_ID
            // 
            layoutControlItem_ID.Control = textEdit_ID;
            layoutControlItem_ID.Location = new Point(638, 0);
            layoutControlItem_ID.MaxSize = new Size(142, 24);
            layoutControlItem_ID.MinSize = new Size(142, 24);
            layoutControlItem_ID.Name = "layoutControlItem_ID";
            layoutControlItem_ID.Size = new Size(142, 24);
            layoutControlItem_ID.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_ID.Text = "ID:";
            layoutControlItem_ID.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_ID.TextSize = new Size(15, 13);
            layoutControlItem_ID.TextToControlDistance = 5;
            // 
            // frmContrato_Novo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 326);
            this.Controls.Add(layoutControl_Principal);
            this.Name = "frmContrato_Novo";
            this.Text = "Abertura de Contrato";
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Assunto.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Inicio.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Inicio.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem_ID).EndInit();
            this.ResumeLayout(false);
        }
    }
}
