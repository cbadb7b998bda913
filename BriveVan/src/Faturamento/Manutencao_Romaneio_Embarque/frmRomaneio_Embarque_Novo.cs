/*
 * Shows a dialog with a two-option radio group and editors for driver, vehicle and notes, all
 * placed by a DevExpress layout control. On confirmation it copies the trimmed texts into a
 * clsRomaneio_Embarque built with the current session and a new SQL connection, then calls its
 * Salvar. The constructor creates the controls first and only then wires the save action and the
 * CPF mask, because both act on editors that must already exist. A connection is created for each
 * save and closed on success, or on error if it is still open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    /// <summary>
    /// Dialog that records a new shipping manifest (outgoing or returning goods) from the driver,
    /// vehicle and notes fields, and closes with OK once it is saved.
    /// </summary>
    public class frmRomaneio_Embarque_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Hosts every editor and is also their StyleController.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root; 
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Placa;
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_RG;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_CPF;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Starts with EditValue "SAIDA", so Salvar always has a value to map to eTipo.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.ComponentModel.IContainer components = null;

        public frmRomaneio_Embarque_Novo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it uses the editors created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Salvar to the form extension as the action for the eTP_Conf.Salvar setting,
            // which is the only place in this class that references Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);
            this.textEdit_Motorista_CPF.CALTARIX_Mascarar_CPF();
        }

        private void Salvar()
        {
            // Declining saves nothing and leaves the dialog open.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Lancamento() == DialogResult.No) return;
            // Declared outside the try block so that the catch block can still reach it and close
            // it.
            CALTARIX.ConexaoSqlClient cn = null;
            try
            {
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The object receives the session and the connection here, and the assignments
                // below fill it before its Salvar runs.
                var Romaneio_Embarque = new BriveVan.Objetos.clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, cn);
                // Every field is stored trimmed; blank editors become empty strings.
                Romaneio_Embarque.Motorista_Nome = this.textEdit_Motorista_Nome.Text.Trim();
                Romaneio_Embarque.Motorista_CPF = this.textEdit_Motorista_CPF.Text.Trim();
                Romaneio_Embarque.Motorista_RG = this.textEdit_Motorista_RG.Text.Trim();
                Romaneio_Embarque.Veiculo_Modelo = this.textEdit_Veiculo_Modelo.Text.Trim();
                Romaneio_Embarque.Veiculo_Placa = this.textEdit_Veiculo_Placa.Text.Trim();
                Romaneio_Embarque.Observacoes = this.memoEdit_Observacoes.Text.Trim();
                // Item values "SAIDA" and "ENTRADA" set in InitializeComponent must match these
                // strings exactly; any other value falls back to SAIDA.
                if (this.radioGroup1.EditValue.ToString() == "SAIDA") Romaneio_Embarque.Tipo = BriveVan.Objetos.clsRomaneio_Embarque.eTipo.Saida;
                else if (this.radioGroup1.EditValue.ToString() == "ENTRADA") Romaneio_Embarque.Tipo = BriveVan.Objetos.clsRomaneio_Embarque.eTipo.Entrada;
                else Romaneio_Embarque.Tipo = BriveVan.Objetos.clsRomaneio_Embarque.eTipo.Saida;
                Romaneio_Embarque.Salvar();
                // Skipped when Salvar throws, in which case the catch block does the closing.
                cn.Fechar();
                // Reached only when Salvar did not throw, so OK tells the caller the manifest was
                // stored.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // cn stays null if the connection constructor threw. On failure the dialog stays
                // open with the entries intact, so the user can retry.
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open) cn.Fechar();
                // The exception is handled here and not rethrown, so DialogResult keeps its
                // earlier value and the caller gets no OK.
                Util.Erros.Processar_Erro(ex);
            }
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
        /// Rows stack from the top, and the heights add up to the client height: the radio row is
        /// 38, five editor rows are 24 each (120), and notes is 74, giving 232, plus 3+3 of padding
        /// for 238. Every caption is 94 wide, which puts each editor at x 111.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Veiculo_Placa = new DevExpress.XtraEditors.TextEdit();
            textEdit_Veiculo_Modelo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_RG = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_CPF = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_Nome = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Placa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Modelo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_RG.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_CPF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(radioGroup1);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(textEdit_Veiculo_Placa);
            layoutControl1.Controls.Add(textEdit_Veiculo_Modelo);
            layoutControl1.Controls.Add(textEdit_Motorista_RG);
            layoutControl1.Controls.Add(textEdit_Motorista_CPF);
            layoutControl1.Controls.Add(textEdit_Motorista_Nome);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(993, 124, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(631, 238);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // radioGroup1
            // 
            radioGroup1.EditValue = "SAIDA";
            radioGroup1.Location = new Point(111, 5);
            radioGroup1.Name = "radioGroup1";
            radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("SAIDA", "De Saída (Envio de Produtos)"), new DevExpress.XtraEditors.Controls.RadioGroupItem("ENTRADA", "De Entreada (Retorno de Produtos)") });
            radioGroup1.Size = new Size(515, 34);
            radioGroup1.StyleController = layoutControl1;
            radioGroup1.TabIndex = 10;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new Point(111, 163);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new Size(515, 70);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Veiculo_Placa
            // 
            textEdit_Veiculo_Placa.Location = new Point(111, 139);
            textEdit_Veiculo_Placa.Name = "textEdit_Veiculo_Placa";
            textEdit_Veiculo_Placa.Size = new Size(107, 20);
            textEdit_Veiculo_Placa.StyleController = layoutControl1;
            textEdit_Veiculo_Placa.TabIndex = 8;
            // 
            // textEdit_Veiculo_Modelo
            // 
            textEdit_Veiculo_Modelo.Location = new Point(111, 115);
            textEdit_Veiculo_Modelo.Name = "textEdit_Veiculo_Modelo";
            textEdit_Veiculo_Modelo.Size = new Size(298, 20);
            textEdit_Veiculo_Modelo.StyleController = layoutControl1;
            textEdit_Veiculo_Modelo.TabIndex = 7;
            // 
            // textEdit_Motorista_RG
            // 
            textEdit_Motorista_RG.Location = new Point(111, 91);
            textEdit_Motorista_RG.Name = "textEdit_Motorista_RG";
            textEdit_Motorista_RG.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Motorista_RG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Motorista_RG.Size = new Size(107, 20);
            textEdit_Motorista_RG.StyleController = layoutControl1;
            textEdit_Motorista_RG.TabIndex = 6;
            // 
            // textEdit_Motorista_CPF
            // 
            textEdit_Motorista_CPF.Location = new Point(111, 67);
            textEdit_Motorista_CPF.Name = "textEdit_Motorista_CPF";
            textEdit_Motorista_CPF.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Motorista_CPF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Motorista_CPF.Size = new Size(107, 20);
            textEdit_Motorista_CPF.StyleController = layoutControl1;
            textEdit_Motorista_CPF.TabIndex = 5;
            // 
            // textEdit_Motorista_Nome
            // 
            textEdit_Motorista_Nome.Location = new Point(111, 43);
            textEdit_Motorista_Nome.Name = "textEdit_Motorista_Nome";
            textEdit_Motorista_Nome.Size = new Size(515, 20);
            textEdit_Motorista_Nome.StyleController = layoutControl1;
            textEdit_Motorista_Nome.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, emptySpaceItem3, layoutControlItem3, layoutControlItem5, emptySpaceItem5, emptySpaceItem2, emptySpaceItem6, layoutControlItem6, layoutControlItem7 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            Root.Size = new Size(631, 238);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Motorista_Nome;
            layoutControlItem1.Location = new Point(0, 38);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(625, 24);
            layoutControlItem1.Text = "Nome do Motorista:";
            layoutControlItem1.TextSize = new Size(94, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Motorista_CPF;
            layoutControlItem2.Location = new Point(0, 62);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(217, 24);
            layoutControlItem2.Text = "CPF:";
            layoutControlItem2.TextSize = new Size(94, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Veiculo_Modelo;
            layoutControlItem4.Location = new Point(0, 110);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(408, 24);
            layoutControlItem4.Text = "Veículo Modelo:";
            layoutControlItem4.TextSize = new Size(94, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new Point(408, 110);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(217, 24);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Motorista_RG;
            layoutControlItem3.Location = new Point(0, 86);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(217, 24);
            layoutControlItem3.Text = "RG:";
            layoutControlItem3.TextSize = new Size(94, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Veiculo_Placa;
            layoutControlItem5.Location = new Point(0, 134);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(217, 24);
            layoutControlItem5.Text = "Placa:";
            layoutControlItem5.TextSize = new Size(94, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new Point(217, 86);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(408, 24);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(217, 62);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(408, 24);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.Location = new Point(217, 134);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new Size(408, 24);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = memoEdit_Observacoes;
            layoutControlItem6.Location = new Point(0, 158);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(625, 74);
            layoutControlItem6.Text = "Observações:";
            layoutControlItem6.TextSize = new Size(94, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = radioGroup1;
            layoutControlItem7.Location = new Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(625, 38);
            layoutControlItem7.Text = "Tipo:";
            layoutControlItem7.TextSize = new Size(94, 13);
            // 
            // frmRomaneio_Embarque_Novo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(631, 238);
            Controls.Add(layoutControl1);
            Text = "Romaneio de Embarque";
            Name = "frmRomaneio_Embarque_Novo";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Placa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Modelo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_RG.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_CPF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ResumeLayout(false);
        }
    }
}
