/*
 * Side filter panel for the cheque maintenance screen. It holds a situation radio group, an
 * optional "bom para" date range, and number, issuer and value fields, which the host reads back
 * through read-only properties that turn blanks into null or empty strings. The host listens to
 * three events: a grid refresh relayed from the navigation container, a filter change raised only
 * when the situation radio changes outside code, and a title-limit change. Limitar_Titulo and
 * Limpar_Filtros set fields while myAjustando_Campos is set, then report title-limit changes
 * through their own event.
 */
using System;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Filtros laterais da manutenção de cheques.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Cheques_Filtro : XtraUserControl
    {
        private CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private GroupControl groupControl2;
        private DateEdit dateEdit_Bom_Para_De;
        private LabelControl labelControl1;
        private CheckEdit checkEdit_Bom_Para;
        private GroupControl groupControl1;
        private RadioGroup radioGroup_Situacao;
        private GroupControl groupControl3;
        private TextEdit textEdit_Numero;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private DateEdit dateEdit_Bom_Para_Ate;
        private TextEdit textEdit_Valor;
        private TextEdit textEdit_Emitente;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indica a situação selecionada no filtro.
        /// </summary>
        public string Situacao
        {
            // A null EditValue falls back to "CUSTODIA", the same value that the designer and
            // Limpar_Filtros select.
            get { return radioGroup_Situacao.EditValue?.ToString() ?? "CUSTODIA"; }
        }

        /// <summary>
        /// Indica a data inicial do bom para.
        /// </summary>
        public DateTime? Bom_Para_De
        {
            // Returns the date part only while the check box is ticked and the editor holds a
            // value. The designer leaves EditValue null, so this stays null until Limpar_Filtros
            // runs or the user picks a date.
            get { return checkEdit_Bom_Para.Checked && dateEdit_Bom_Para_De.EditValue != null ? dateEdit_Bom_Para_De.DateTime.Date : (DateTime?)null; }
        }

        /// <summary>
        /// Indica a data final do bom para.
        /// </summary>
        public DateTime? Bom_Para_Ate
        {
            // Follows the same rule as Bom_Para_De for the upper bound and is also truncated to
            // midnight.
            get { return checkEdit_Bom_Para.Checked && dateEdit_Bom_Para_Ate.EditValue != null ? dateEdit_Bom_Para_Ate.DateTime.Date : (DateTime?)null; }
        }

        /// <summary>
        /// Indica o número informado no filtro.
        /// </summary>
        public string Numero
        {
            // The text is trimmed, so a blank or whitespace-only entry comes back as an empty
            // string, never null.
            get { return textEdit_Numero.Text.Trim(); }
        }

        /// <summary>
        /// Indica o emitente informado no filtro.
        /// </summary>
        public string Emitente
        {
            // Trimmed like Numero; the constructor makes the editor upper-case typed input.
            get { return textEdit_Emitente.Text.Trim(); }
        }

        /// <summary>
        /// Indica o título informado para limitação da grade.
        /// </summary>
        public string Titulo_Pkey { get; private set; } = string.Empty;

        /// <summary>
        /// Indica a natureza do título informado para limitação da grade.
        /// </summary>
        public string Titulo_Natureza { get; private set; } = string.Empty;

        /// <summary>
        /// Indica a descrição amigável do título informado para limitação da grade.
        /// </summary>
        public string Titulo_Descricao { get; private set; } = string.Empty;

        /// <summary>
        /// True while fields are changed in code; suppresses CALTARIX_Filtro_Alterado.
        /// </summary>
        private bool myAjustando_Campos = false;

        /// <summary>
        /// Raised with this control as sender whenever the navigation container requests a grid
        /// refresh.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Raised only by changes of the situation radio; edits to the dates, number, issuer or
        /// value do not raise it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Filtro_Alterado;

        /// <summary>
        /// Raised by Limitar_Titulo on every call, and by Limpar_Filtros only when a title limit
        /// was set.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Limite_Titulo_Alterado;

        public uscManutencao_Extrato_Bancario_Cheques_Filtro()
        {
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Fill;

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };
            // The container's clear command resets the fields through Limpar_Filtros, which does
            // not itself ask for a reload.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Emitente.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            radioGroup_Situacao.EditValueChanged += (s, e) => {
                if (!myAjustando_Campos)
                    CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
            };
            // Ties the date editors' enabled state to the check box; the Bom_Para properties also
            // read the check box, so dates in disabled editors are ignored.
            checkEdit_Bom_Para.CheckedChanged += (s, e) => {
                dateEdit_Bom_Para_De.Enabled = checkEdit_Bom_Para.Checked;
                dateEdit_Bom_Para_Ate.Enabled = checkEdit_Bom_Para.Checked;
            };
        }

        /// <summary>
        /// Retorna o filtro valor.
        /// </summary>
        public decimal? Valor
        {
            // A parsed amount of zero or below gives null, so 0 means no value filter; for
            // example, 150.00 gives 150 and 0 gives null.
            get { decimal myValor = textEdit_Valor.CALTARIX_ToDecimal(0m, ""); return myValor > 0 ? myValor : (decimal?)null; }
        }

        /// <summary>
        /// Limpa os filtros sem recarregar a grade.
        /// </summary>
        public void Limpar_Filtros()
        {
            try
            {
                // While set, changing the situation radio does not raise CALTARIX_Filtro_Alterado,
                // so a reset raises no filter-changed event of its own; the finally block clears
                // the flag even if a setter throws.
                myAjustando_Campos = true;
                radioGroup_Situacao.EditValue = "CUSTODIA";
                checkEdit_Bom_Para.Checked = false;
                // Pre-fills a range from one year back to six months ahead, so ticking the box
                // later starts with non-null dates.
                dateEdit_Bom_Para_De.DateTime = DateTime.Today.AddYears(-1);
                dateEdit_Bom_Para_Ate.DateTime = DateTime.Today.AddMonths(6);
                // CheckedChanged fires only when the value changes, so these lines keep the
                // editors disabled even if the box was already clear.
                dateEdit_Bom_Para_De.Enabled = false;
                dateEdit_Bom_Para_Ate.Enabled = false;
                textEdit_Numero.Text = string.Empty;
                textEdit_Emitente.Text = string.Empty;
                // Zero is the value that Valor maps to null, so the value filter is off after a
                // reset.
                textEdit_Valor.EditValue = 0m;
            }
            finally
            {
                myAjustando_Campos = false;
            }
            // The title limit is dropped only when one is set, so clearing an unlimited panel
            // raises no CALTARIX_Limite_Titulo_Alterado and the host only reloads on a real
            // change.
            if (!string.IsNullOrWhiteSpace(Titulo_Pkey))
            {
                Titulo_Pkey = string.Empty;
                Titulo_Natureza = string.Empty;
                Titulo_Descricao = string.Empty;
                CALTARIX_Limite_Titulo_Alterado?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Ajusta filtro para exibir os cheques ligados a um título.
        /// </summary>
        public void Limitar_Titulo(string sTitulo_Pkey, bool bReceber, string sDescricao)
        {
            try
            {
                myAjustando_Campos = true;
                // Null arguments are stored as empty strings, so the Titulo properties never
                // return null.
                Titulo_Pkey = sTitulo_Pkey ?? string.Empty;
                // The nature is "R" when bReceber is true and "P" otherwise.
                Titulo_Natureza = bReceber ? "R" : "P";
                Titulo_Descricao = sDescricao ?? string.Empty;
                radioGroup_Situacao.EditValue = "TODOS";
            }
            finally
            {
                myAjustando_Campos = false;
            }
            // Raised even when sTitulo_Pkey was null or blank; in that case Limpar_Filtros later
            // finds no limit to drop.
            CALTARIX_Limite_Titulo_Alterado?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places three group boxes inside the navigation container's inner panel; the radio item
        /// values are the codes that Situacao returns.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl1 = new GroupControl();
            groupControl2 = new GroupControl();
            radioGroup_Situacao = new RadioGroup();
            checkEdit_Bom_Para = new CheckEdit();
            labelControl1 = new LabelControl();
            dateEdit_Bom_Para_De = new DateEdit();
            dateEdit_Bom_Para_Ate = new DateEdit();
            labelControl2 = new LabelControl();
            groupControl3 = new GroupControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl5 = new LabelControl();
            textEdit_Numero = new TextEdit();
            textEdit_Emitente = new TextEdit();
            textEdit_Valor = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Situacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Bom_Para.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_De.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_De.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_Ate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_Ate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emitente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Valor.Properties).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl3);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(916, 98);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1015, 102);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(916, 98);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1015, 102);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(radioGroup_Situacao);
            groupControl1.Location = new System.Drawing.Point(3, 1);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(386, 96);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "Situação";
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(labelControl2);
            groupControl2.Controls.Add(dateEdit_Bom_Para_Ate);
            groupControl2.Controls.Add(dateEdit_Bom_Para_De);
            groupControl2.Controls.Add(labelControl1);
            groupControl2.Controls.Add(checkEdit_Bom_Para);
            groupControl2.Location = new System.Drawing.Point(395, 1);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(145, 96);
            groupControl2.TabIndex = 2;
            groupControl2.Text = "Bom para";
            // 
            // radioGroup_Situacao
            // 
            radioGroup_Situacao.Dock = System.Windows.Forms.DockStyle.Fill;
            radioGroup_Situacao.EditValue = "CUSTODIA";
            radioGroup_Situacao.Location = new System.Drawing.Point(2, 23);
            radioGroup_Situacao.Name = "radioGroup_Situacao";
            radioGroup_Situacao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroup_Situacao.Properties.Columns = 4;
            radioGroup_Situacao.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("CUSTODIA", "Em custódia"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("AD", "A depositar"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("DP", "Depositado"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("CP", "Compensado"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("DV", "Devolvido"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("PROPRIOS", "Próprios"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("PROP_AC", "Próprios a compensar")});
            radioGroup_Situacao.Size = new System.Drawing.Size(382, 71);
            radioGroup_Situacao.TabIndex = 1;
            // 
            // checkEdit_Bom_Para
            // 
            checkEdit_Bom_Para.Dock = System.Windows.Forms.DockStyle.Top;
            checkEdit_Bom_Para.Location = new System.Drawing.Point(2, 23);
            checkEdit_Bom_Para.Name = "checkEdit_Bom_Para";
            checkEdit_Bom_Para.Properties.Caption = "Limitar pelo bom para";
            checkEdit_Bom_Para.Size = new System.Drawing.Size(141, 20);
            checkEdit_Bom_Para.TabIndex = 2;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(5, 49);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(17, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "De:";
            // 
            // dateEdit_Bom_Para_De
            // 
            dateEdit_Bom_Para_De.EditValue = null;
            dateEdit_Bom_Para_De.Enabled = false;
            dateEdit_Bom_Para_De.Location = new System.Drawing.Point(32, 46);
            dateEdit_Bom_Para_De.Name = "dateEdit_Bom_Para_De";
            dateEdit_Bom_Para_De.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Bom_Para_De.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Bom_Para_De.Size = new System.Drawing.Size(103, 20);
            dateEdit_Bom_Para_De.TabIndex = 4;
            // 
            // dateEdit_Bom_Para_Ate
            // 
            dateEdit_Bom_Para_Ate.EditValue = null;
            dateEdit_Bom_Para_Ate.Enabled = false;
            dateEdit_Bom_Para_Ate.Location = new System.Drawing.Point(32, 71);
            dateEdit_Bom_Para_Ate.Name = "dateEdit_Bom_Para_Ate";
            dateEdit_Bom_Para_Ate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Bom_Para_Ate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Bom_Para_Ate.Size = new System.Drawing.Size(103, 20);
            dateEdit_Bom_Para_Ate.TabIndex = 5;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(5, 74);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(21, 13);
            labelControl2.TabIndex = 6;
            labelControl2.Text = "Até:";
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(textEdit_Valor);
            groupControl3.Controls.Add(textEdit_Emitente);
            groupControl3.Controls.Add(textEdit_Numero);
            groupControl3.Controls.Add(labelControl5);
            groupControl3.Controls.Add(labelControl4);
            groupControl3.Controls.Add(labelControl3);
            groupControl3.Location = new System.Drawing.Point(546, 1);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(288, 96);
            groupControl3.TabIndex = 3;
            groupControl3.Text = "Cheque";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(7, 29);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(41, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Número:";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(7, 75);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(28, 13);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "Valor:";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(7, 52);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(46, 13);
            labelControl5.TabIndex = 6;
            labelControl5.Text = "Emitente:";
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new System.Drawing.Point(63, 26);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.MaxLength = 20;
            textEdit_Numero.Size = new System.Drawing.Size(99, 20);
            textEdit_Numero.TabIndex = 7;
            // 
            // textEdit_Emitente
            // 
            textEdit_Emitente.Location = new System.Drawing.Point(63, 49);
            textEdit_Emitente.Name = "textEdit_Emitente";
            textEdit_Emitente.Properties.MaxLength = 120;
            textEdit_Emitente.Size = new System.Drawing.Size(213, 20);
            textEdit_Emitente.TabIndex = 8;
            // 
            // textEdit_Valor
            // 
            textEdit_Valor.Location = new System.Drawing.Point(63, 72);
            textEdit_Valor.Name = "textEdit_Valor";
            textEdit_Valor.Size = new System.Drawing.Size(120, 20);
            textEdit_Valor.TabIndex = 9;
            // 
            // uscManutencao_Extrato_Bancario_Cheques_Filtro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Extrato_Bancario_Cheques_Filtro";
            Size = new System.Drawing.Size(1015, 102);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Situacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Bom_Para.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_De.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_De.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_Ate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Bom_Para_Ate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emitente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Valor.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
