/*
 * Shows a modal dialog for the acceptance of one order or quote. Exibir loads the record, fills
 * the label, date and note, and opens the form. Gravar, wired to the save button, copies the
 * editors back into that same record and saves it. The record is kept in myAceite between the two
 * steps, so Gravar depends on Exibir having set it first.
 */
using System;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Dialog that records or removes the acceptance date of an order or quote. An empty date means
    /// the acceptance is removed.
    /// </summary>
    public class frmVenda_Aceite : XtraForm
    {
        /// <summary>
        /// Set only by Exibir before the dialog is shown; Gravar writes into this same object and
        /// passes it to the save call.
        /// </summary>
        private Negocios.Vendas.Venda_Aceite.Aceite myAceite;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Documento;
        private DevExpress.XtraEditors.DateEdit dateEdit_Aceite;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;

        public frmVenda_Aceite()
        {
            this.InitializeComponent();
            this.CALTARIX_Ajustar_Icone( CALTARIX.Resources.Icones_SVG.Atmos );
            // Gravar is handed over here as the save action; nothing else in this class calls it.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16( Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Gravar );

            // Clearing the date also clears and disables the note, so a removed acceptance is
            // saved with an empty note.
            this.dateEdit_Aceite.EditValueChanged += ( s, e ) => { this.Habilitar_Observacao(); };
        }

        /// <summary>
        /// Returns false without opening the dialog when loading fails, and also returns false when
        /// the user closes the dialog without a successful save.
        /// </summary>
        public static Boolean Exibir( System.Windows.Forms.IWin32Window owner, Negocios.Vendas.Venda_Aceite.eDocumento documento, Int32 iID )
        {
            var eErr = Negocios.Vendas.Venda_Aceite.Carregar( documento, iID, out var aceite );
            Trabalho.Descansar();
            if (eErr != null)
            {
                Erros.Processar_Erro( eErr );
                return false;
            }

            using (var frm = new frmVenda_Aceite())
            {
                frm.myAceite = aceite;

                // Any document value other than Pedido is labelled as Orçamento.
                var sDocto = documento == Negocios.Vendas.Venda_Aceite.eDocumento.Pedido ? "Pedido" : "Orçamento";
                // The tags render as bold only because the label has AllowHtmlString set, so the
                // document type and number appear in bold, followed by the client.
                frm.labelControl_Documento.Text = "<b>" + sDocto + " " + aceite.Numero + "</b> - " + aceite.Cliente + ". Sem data, o aceite é removido.";
                frm.dateEdit_Aceite.EditValue = aceite.Data;
                frm.memoEdit_Observacao.Text = aceite.Observacao;
                // Sets the note state for the loaded date, whether or not the EditValue assignment
                // above raised EditValueChanged.
                frm.Habilitar_Observacao();

                // True only when Gravar saved and set DialogResult to OK.
                return frm.ShowDialog( owner ) == System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>Habilita ou desabilita a observação conforme se há um aceite ou não.</summary>
        private void Habilitar_Observacao()
        {
            // Only a DateTime counts as an acceptance. A null or cleared editor value does not.
            var bTem = this.dateEdit_Aceite.EditValue is DateTime;
            if (bTem == false)
                this.memoEdit_Observacao.Text = String.Empty;
            this.memoEdit_Observacao.Enabled = bTem;
        }

        private void Gravar()
        {
            // The time part is dropped, so 14:30 on a day is stored as midnight of that day.
            this.myAceite.Data = this.dateEdit_Aceite.EditValue is DateTime data ? data.Date : (DateTime?)null;
            // When the date was cleared, Habilitar_Observacao has already emptied the memo, so an
            // empty string is stored.
            this.myAceite.Observacao = this.memoEdit_Observacao.Text;

            Trabalho.Iniciar( true );
            var eErr = Negocios.Vendas.Venda_Aceite.Gravar( this.myAceite );
            Trabalho.Descansar();
            if (eErr != null)
            {
                // Informative exceptions are shown as a warning instead of being handled as
                // errors.
                if (eErr is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    Mensagem.Exibir_Aviso( eErr.Message );
                else
                    Erros.Processar_Erro( eErr );
                // The dialog stays open with the user's input, so they can correct it or cancel.
                return;
            }
            // Reached only after a save returns no error; this OK result is what makes Exibir
            // return true.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out three rows: the HTML label, the date editor beside a spacer, and the note memo
        /// with its caption on top. The date editor allows null input, which is how the user clears
        /// an acceptance, and the memo accepts at most 1000 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Documento = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Aceite = new DevExpress.XtraEditors.DateEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Data = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Aceite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Aceite.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add( this.labelControl_Documento );
            this.layoutControl1.Controls.Add( this.dateEdit_Aceite );
            this.layoutControl1.Controls.Add( this.memoEdit_Observacao );
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size( 560, 260 );
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Documento
            // 
            this.labelControl_Documento.AllowHtmlString = true;
            this.labelControl_Documento.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Documento.Location = new System.Drawing.Point( 12, 12 );
            this.labelControl_Documento.Name = "labelControl_Documento";
            this.labelControl_Documento.Size = new System.Drawing.Size( 536, 13 );
            this.labelControl_Documento.StyleController = this.layoutControl1;
            this.labelControl_Documento.TabIndex = 4;
            this.labelControl_Documento.Text = "Documento";
            // 
            // dateEdit_Aceite
            // 
            this.dateEdit_Aceite.EditValue = null;
            this.dateEdit_Aceite.Location = new System.Drawing.Point( 131, 29 );
            this.dateEdit_Aceite.Name = "dateEdit_Aceite";
            this.dateEdit_Aceite.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit_Aceite.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            this.dateEdit_Aceite.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            this.dateEdit_Aceite.Size = new System.Drawing.Size( 113, 20 );
            this.dateEdit_Aceite.StyleController = this.layoutControl1;
            this.dateEdit_Aceite.TabIndex = 4;
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point( 12, 71 );
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Properties.MaxLength = 1000;
            this.memoEdit_Observacao.Size = new System.Drawing.Size( 536, 177 );
            this.memoEdit_Observacao.StyleController = this.layoutControl1;
            this.memoEdit_Observacao.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Documento,
                this.layoutControlItem_Data,
                this.emptySpaceItem_Data,
                this.layoutControlItem_Observacao } );
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size( 560, 260 );
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.labelControl_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size( 540, 17 );
            this.layoutControlItem_Documento.TextVisible = false;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Aceite;
            this.layoutControlItem_Data.Location = new System.Drawing.Point( 0, 17 );
            this.layoutControlItem_Data.MaxSize = new System.Drawing.Size( 236, 24 );
            this.layoutControlItem_Data.MinSize = new System.Drawing.Size( 236, 24 );
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size( 236, 24 );
            this.layoutControlItem_Data.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data.Text = "Aceite confirmado em:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size( 107, 13 );
            // 
            // emptySpaceItem_Data
            // 
            this.emptySpaceItem_Data.Location = new System.Drawing.Point( 236, 17 );
            this.emptySpaceItem_Data.Name = "emptySpaceItem_Data";
            this.emptySpaceItem_Data.Size = new System.Drawing.Size( 304, 24 );
            // 
            // layoutControlItem_Observacao
            // 
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point( 0, 41 );
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size( 540, 199 );
            this.layoutControlItem_Observacao.Text = "Breve Observação (Até 1000 Caracteres):";
            this.layoutControlItem_Observacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size( 204, 13 );
            this.layoutControlItem_Observacao.TextToControlDistance = 5;
            // 
            // frmVenda_Aceite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 560, 260 );
            this.Controls.Add( this.layoutControl1 );
            this.Name = "frmVenda_Aceite";
            this.Text = "Confirmar Aceite";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Aceite.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Aceite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            this.ResumeLayout( false );
        }
    }
}
