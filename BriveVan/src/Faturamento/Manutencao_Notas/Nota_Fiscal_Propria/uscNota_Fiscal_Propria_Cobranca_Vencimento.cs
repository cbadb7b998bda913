/*
 * A user control that shows one duplicate's document, value and emission date as read-only text
 * and lets the user edit its original and current due dates. Carregar keeps the given situation in
 * mySituacao, fills the editors, applies the lock on the original date and builds the notice text.
 * The Original and Atual getters read the two date editors back. Conferir checks those values
 * against the same stored situation, so every read and check depends on the state Carregar leaves
 * behind.
 */
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Duplicatas;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Cobranca_Vencimento : DevExpress.XtraEditors.XtraUserControl
    {
        //Antes de autorizar a nota, os dois vencimentos ficam editáveis: o original ainda pode mudar.
        //Depois que a nota é autorizada, o original fica impresso na nota e NÃO pode mudar mais.
        //Se a duplicata já tem boleto ou já tem remessa, a regra do banco vale e o original também trava.
        private Vencimento_Situacao mySituacao;

        public uscNota_Fiscal_Propria_Cobranca_Vencimento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null means "leave the original as it is". It is returned whenever no situation is loaded
        /// or the original is locked, even if the editor still holds a date.
        /// </summary>
        public DateTime? Original
        {
            get
            {
                // The null test runs first, so Original_Editavel is never read from a missing
                // situation.
                if (mySituacao == null || !mySituacao.Original_Editavel)
                {
                    return null;
                }

                // The as-cast gives null for an empty editor. No time is stripped here, so
                // Conferir applies .Date itself before comparing.
                return dateEdit_Original.EditValue as DateTime?;
            }
        }

        /// <summary>
        /// An empty editor yields DateTime.MinValue, which Conferir treats as "not informed". Any
        /// time part is dropped.
        /// </summary>
        public DateTime Atual
        {
            get
            {
                DateTime? myValue = dateEdit_Atual.EditValue as DateTime?;
                // Example: an editor holding 10/03 at 14:30 returns 10/03 at 00:00. This lets
                // Conferir compare whole days.
                return myValue == null ? DateTime.MinValue : ((DateTime)myValue).Date;
            }
        }

        /// <summary>
        /// Must run before Conferir. Until then Original is always null and both emission checks
        /// are skipped.
        /// </summary>
        public void Carregar(Vencimento_Situacao objSituacao)
        {
            mySituacao = objSituacao;

            textEdit_Documento.Text = objSituacao.Documento;
            // N2 uses the current culture with two decimals. Example: 1234.5 shows as "1.234,50"
            // under pt-BR.
            textEdit_Valor.Text = objSituacao.Valor.ToString("N2");
            textEdit_Emissao.Text = objSituacao.Emissao == DateTime.MinValue ? string.Empty : objSituacao.Emissao.ToString("dd/MM/yyyy");
            // DateTime.MinValue stands for "no date" and is shown as an empty editor.
            dateEdit_Original.EditValue = objSituacao.Original == DateTime.MinValue ? null : (object)objSituacao.Original.Date;
            // Only the day is loaded into each editor, matching the day-only values that Atual and
            // Conferir work with.
            dateEdit_Atual.EditValue = objSituacao.Atual == DateTime.MinValue ? null : (object)objSituacao.Atual.Date;

            // The lock follows Original_Editavel, the same flag the Original getter checks, so a
            // locked editor never feeds a value back.
            UtilNota_Fiscal_Propria.Travar(!objSituacao.Original_Editavel, dateEdit_Original);

            // When the original is locked and the note is not authorized, the lock comes from a
            // bank slip or remessa.
            string myAviso = objSituacao.Original_Editavel
                ? "A nota ainda não foi autorizada e a duplicata não tem boleto nem remessa: os dois vencimentos podem ser corrigidos."
                : objSituacao.Nota_Autorizada
                    ? "A nota já foi autorizada: o vencimento original, impresso na nota, não muda mais. Altere o vencimento atual (prorrogação)."
                    : "A duplicata já tem boleto ou remessa: o vencimento original não muda mais. Altere o vencimento atual (prorrogação).";
            // A bank notice, when present, goes on its own line below the situation text.
            if (objSituacao.Aviso_Banco != string.Empty)
            {
                myAviso = myAviso + Environment.NewLine + objSituacao.Aviso_Banco;
            }

            memoEdit_Aviso.Text = myAviso;
        }

        /// <summary>
        /// Returns the first failing message in check order, or an empty string when the dates are
        /// valid.
        /// </summary>
        public string Conferir()
        {
            // This check comes first, so an empty current date is reported even when the original
            // is empty too.
            if (Atual == DateTime.MinValue)
            {
                return "Informe o vencimento atual.";
            }

            // With no situation loaded, the original is never required.
            if (mySituacao != null && mySituacao.Original_Editavel)
            {
                if (Original == null)
                {
                    return "Informe o vencimento original.";
                }
            }

            //O vencimento nunca pode ser antes da emissão da nota
            if (mySituacao != null && mySituacao.Emissao != DateTime.MinValue)
            {
                // Compares whole days, so an emission at 15:00 and a due date on that same day
                // passes.
                if (Atual < mySituacao.Emissao.Date)
                {
                    // The message prints the emission day only, even when Emissao carries a time.
                    return string.Format("O vencimento atual não pode ser antes da emissão ({0:dd/MM/yyyy}).", mySituacao.Emissao);
                }
            }

            // This is reached only after the current date has passed its check, so at most one
            // message comes back per call.
            if (mySituacao != null && mySituacao.Emissao != DateTime.MinValue)
            {
                // Null here means locked. The editable-but-empty case was already rejected above.
                if (Original != null)
                {
                    // Example: original 04/03 and emission 05/03 at 17:00. The emission becomes
                    // 05/03 00:00, 04/03 is earlier, so the check fails.
                    if (((DateTime)Original).Date < mySituacao.Emissao.Date)
                    {
                        return string.Format("O vencimento original não pode ser antes da emissão ({0:dd/MM/yyyy}).", mySituacao.Emissao);
                    }
                }
            }

            // Callers take an empty string as the sign that the dates may be saved.
            return string.Empty;
        }

        /// <summary>
        /// Builds a fixed 540×112 layout. Documento, Valor and Emissao sit in one row at y=0, the
        /// original and current due-date editors in a row at y=24, and the read-only notice memo
        /// spans the full width from y=48. Each BeginInit is paired with an EndInit after all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Original = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Atual = new DevExpress.XtraEditors.DateEdit();
            this.memoEdit_Aviso = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Original = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Original.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Original.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Atual.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Aviso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Original)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Original);
            this.layoutControl1.Controls.Add(this.dateEdit_Atual);
            this.layoutControl1.Controls.Add(this.memoEdit_Aviso);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(540, 112);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 4;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(202, 2);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor.Properties.ReadOnly = true;
            this.textEdit_Valor.Size = new System.Drawing.Size(166, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 5;
            this.textEdit_Valor.TabStop = false;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(372, 2);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.ReadOnly = true;
            this.textEdit_Emissao.Size = new System.Drawing.Size(166, 20);
            this.textEdit_Emissao.StyleController = this.layoutControl1;
            this.textEdit_Emissao.TabIndex = 6;
            this.textEdit_Emissao.TabStop = false;
            // 
            // dateEdit_Original
            // 
            this.dateEdit_Original.EditValue = null;
            this.dateEdit_Original.Location = new System.Drawing.Point(2, 26);
            this.dateEdit_Original.Name = "dateEdit_Original";
            this.dateEdit_Original.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Original.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Original.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Original.StyleController = this.layoutControl1;
            this.dateEdit_Original.TabIndex = 7;
            // 
            // dateEdit_Atual
            // 
            this.dateEdit_Atual.EditValue = null;
            this.dateEdit_Atual.Location = new System.Drawing.Point(272, 26);
            this.dateEdit_Atual.Name = "dateEdit_Atual";
            this.dateEdit_Atual.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Atual.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Atual.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Atual.StyleController = this.layoutControl1;
            this.dateEdit_Atual.TabIndex = 8;
            // 
            // memoEdit_Aviso
            // 
            this.memoEdit_Aviso.Location = new System.Drawing.Point(2, 50);
            this.memoEdit_Aviso.Name = "memoEdit_Aviso";
            this.memoEdit_Aviso.Properties.ReadOnly = true;
            this.memoEdit_Aviso.Size = new System.Drawing.Size(536, 60);
            this.memoEdit_Aviso.StyleController = this.layoutControl1;
            this.memoEdit_Aviso.TabIndex = 9;
            this.memoEdit_Aviso.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Documento,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Original,
            this.layoutControlItem_Atual,
            this.layoutControlItem_Aviso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(540, 112);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.textEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Original
            // 
            this.layoutControlItem_Original.Control = this.dateEdit_Original;
            this.layoutControlItem_Original.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Original.Name = "layoutControlItem_Original";
            this.layoutControlItem_Original.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem_Original.Text = "Vencimento original:";
            this.layoutControlItem_Original.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Atual
            // 
            this.layoutControlItem_Atual.Control = this.dateEdit_Atual;
            this.layoutControlItem_Atual.Location = new System.Drawing.Point(270, 24);
            this.layoutControlItem_Atual.Name = "layoutControlItem_Atual";
            this.layoutControlItem_Atual.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem_Atual.Text = "Vencimento atual:";
            this.layoutControlItem_Atual.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.memoEdit_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(540, 64);
            this.layoutControlItem_Aviso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Cobranca_Vencimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Cobranca_Vencimento";
            this.Size = new System.Drawing.Size(540, 112);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Original.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Original.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Atual.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Aviso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Original)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// base.Dispose also disposes the child controls, including layoutControl1 and the editors
        /// it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        /// <summary>
        /// The Original getter reads this editor only while the loaded situation allows the
        /// original date to be edited.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Original;
        private DevExpress.XtraEditors.DateEdit dateEdit_Atual;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Original;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
    }
}
