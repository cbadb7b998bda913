using BriveVan.Global;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe {
    partial class uscCALTARIX_Contrato_Geral {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fim;
        private DevExpress.XtraEditors.TextEdit textEdit_Tempo_Minimo;
        private DevExpress.XtraEditors.TextEdit textEdit_Tempo_Deslocamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Periodo_Renovacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tempo_Minimo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tempo_Deslocamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Soma_Deslocamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Soma_Deslocamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo_Renovacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fim = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Tempo_Minimo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tempo_Deslocamento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Periodo_Renovacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tempo_Minimo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tempo_Deslocamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_Soma_Deslocamento = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem_Soma_Deslocamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Periodo_Renovacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Minimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Deslocamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Periodo_Renovacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempo_Minimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempo_Deslocamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Soma_Deslocamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Soma_Deslocamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo_Renovacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cliente);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Fim);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Tempo_Minimo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Tempo_Deslocamento);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Soma_Deslocamento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Periodo_Renovacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 420);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // textEdit_Numero
            //
            this.textEdit_Numero.Location = new System.Drawing.Point(137, 4);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Numero.Size = new System.Drawing.Size(210, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 0;
            //
            // textEdit_Descricao
            //
            this.textEdit_Descricao.Location = new System.Drawing.Point(137, 28);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 120;
            this.textEdit_Descricao.Size = new System.Drawing.Size(759, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 1;
            //
            // caltarixFiltro_Cliente
            //
            this.caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(137, 52);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(759, 20);
            this.caltarixFiltro_Cliente.TabIndex = 2;
            //
            // dateEdit_Inicio
            //
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(137, 76);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Inicio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Inicio.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Inicio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Inicio.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dateEdit_Inicio.Size = new System.Drawing.Size(163, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 3;
            //
            // dateEdit_Fim
            //
            this.dateEdit_Fim.EditValue = null;
            this.dateEdit_Fim.Location = new System.Drawing.Point(437, 76);
            this.dateEdit_Fim.Name = "dateEdit_Fim";
            this.dateEdit_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Fim.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Fim.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Fim.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Fim.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dateEdit_Fim.Size = new System.Drawing.Size(163, 20);
            this.dateEdit_Fim.StyleController = this.layoutControl_Principal;
            this.dateEdit_Fim.TabIndex = 4;
            //
            // textEdit_Tempo_Minimo
            //
            this.textEdit_Tempo_Minimo.Location = new System.Drawing.Point(137, 100);
            this.textEdit_Tempo_Minimo.Name = "textEdit_Tempo_Minimo";
            this.textEdit_Tempo_Minimo.Size = new System.Drawing.Size(163, 20);
            this.textEdit_Tempo_Minimo.StyleController = this.layoutControl_Principal;
            this.textEdit_Tempo_Minimo.TabIndex = 5;
            //
            // textEdit_Tempo_Deslocamento
            //
            this.textEdit_Tempo_Deslocamento.Location = new System.Drawing.Point(437, 100);
            this.textEdit_Tempo_Deslocamento.Name = "textEdit_Tempo_Deslocamento";
            this.textEdit_Tempo_Deslocamento.Size = new System.Drawing.Size(163, 20);
            this.textEdit_Tempo_Deslocamento.StyleController = this.layoutControl_Principal;
            this.textEdit_Tempo_Deslocamento.TabIndex = 6;
            //
            // checkEdit_Soma_Deslocamento
            //
            this.checkEdit_Soma_Deslocamento.Location = new System.Drawing.Point(4, 148);
            this.checkEdit_Soma_Deslocamento.Name = "checkEdit_Soma_Deslocamento";
            this.checkEdit_Soma_Deslocamento.Properties.Caption = "Soma o tempo de deslocamento (ida e volta) às horas do atendimento no local";
            this.checkEdit_Soma_Deslocamento.Size = new System.Drawing.Size(892, 20);
            this.checkEdit_Soma_Deslocamento.StyleController = this.layoutControl_Principal;
            this.checkEdit_Soma_Deslocamento.TabIndex = 9;
            //
            // textEdit_Periodo_Renovacao
            //
            this.textEdit_Periodo_Renovacao.Location = new System.Drawing.Point(708, 76);
            this.textEdit_Periodo_Renovacao.Name = "textEdit_Periodo_Renovacao";
            this.textEdit_Periodo_Renovacao.Size = new System.Drawing.Size(188, 20);
            this.textEdit_Periodo_Renovacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Periodo_Renovacao.TabIndex = 8;
            //
            // textEdit_Observacoes
            //
            this.textEdit_Observacoes.Location = new System.Drawing.Point(137, 124);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(759, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 7;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Numero,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Inicio,
            this.layoutControlItem_Fim,
            this.layoutControlItem_Tempo_Minimo,
            this.layoutControlItem_Tempo_Deslocamento,
            this.layoutControlItem_Soma_Deslocamento,
            this.layoutControlItem_Periodo_Renovacao,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 420);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Numero
            //
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(347, 24);
            this.layoutControlItem_Numero.Text = "Número:";
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Descricao
            //
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Descricao.Text = "Descrição:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Cliente
            //
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(237, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Inicio
            //
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Inicio.Text = "Início da Vigência:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Fim
            //
            this.layoutControlItem_Fim.Control = this.dateEdit_Fim;
            this.layoutControlItem_Fim.Location = new System.Drawing.Point(300, 72);
            this.layoutControlItem_Fim.Name = "layoutControlItem_Fim";
            this.layoutControlItem_Fim.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Fim.Text = "Fim da Vigência:";
            this.layoutControlItem_Fim.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Tempo_Minimo
            //
            this.layoutControlItem_Tempo_Minimo.Control = this.textEdit_Tempo_Minimo;
            this.layoutControlItem_Tempo_Minimo.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Tempo_Minimo.Name = "layoutControlItem_Tempo_Minimo";
            this.layoutControlItem_Tempo_Minimo.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Tempo_Minimo.Text = "Tempo Mínimo:";
            this.layoutControlItem_Tempo_Minimo.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Tempo_Deslocamento
            //
            this.layoutControlItem_Tempo_Deslocamento.Control = this.textEdit_Tempo_Deslocamento;
            this.layoutControlItem_Tempo_Deslocamento.Location = new System.Drawing.Point(300, 96);
            this.layoutControlItem_Tempo_Deslocamento.Name = "layoutControlItem_Tempo_Deslocamento";
            this.layoutControlItem_Tempo_Deslocamento.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Tempo_Deslocamento.Text = "Tempo de Deslocamento:";
            this.layoutControlItem_Tempo_Deslocamento.TextSize = new System.Drawing.Size(121, 13);
            //
            // layoutControlItem_Soma_Deslocamento
            //
            this.layoutControlItem_Soma_Deslocamento.Control = this.checkEdit_Soma_Deslocamento;
            this.layoutControlItem_Soma_Deslocamento.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Soma_Deslocamento.Name = "layoutControlItem_Soma_Deslocamento";
            this.layoutControlItem_Soma_Deslocamento.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Soma_Deslocamento.TextVisible = false;
            //
            // layoutControlItem_Periodo_Renovacao
            //
            this.layoutControlItem_Periodo_Renovacao.Control = this.textEdit_Periodo_Renovacao;
            this.layoutControlItem_Periodo_Renovacao.Location = new System.Drawing.Point(600, 72);
            this.layoutControlItem_Periodo_Renovacao.Name = "layoutControlItem_Periodo_Renovacao";
            this.layoutControlItem_Periodo_Renovacao.Size = new System.Drawing.Size(296, 48);
            this.layoutControlItem_Periodo_Renovacao.Text = "Renovação (meses):";
            this.layoutControlItem_Periodo_Renovacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Periodo_Renovacao.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem_Periodo_Renovacao.TextToControlDistance = 5;
            //
            // layoutControlItem_Observacoes
            //
            this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Observacoes.Text = "Observação:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(121, 13);
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.Location = new System.Drawing.Point(347, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(549, 24);
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(896, 248);
            //
            // uscCALTARIX_Contrato_Geral
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCALTARIX_Contrato_Geral";
            this.Size = new System.Drawing.Size(900, 420);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Minimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Deslocamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Periodo_Renovacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempo_Minimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempo_Deslocamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Soma_Deslocamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Soma_Deslocamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo_Renovacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
