/*
 * Shows the data of a cash register opening, lets the operator type the starting change, and opens
 * the register when confirmed. The constructor builds the controls and fills them from myAbertura
 * through Inicializar_Componentes. Each edit of the change field then runs Ajustar_Info, which
 * writes the typed value back into myAbertura and rewrites the guidance label. The confirm button
 * runs Abrir, which refreshes that value, validates, and asks for one or two confirmations. It
 * then opens a connection, calls Abrir on the object, and ends the dialog with OK only on success.
 * All three methods read and write the same myAbertura.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Tela modal de abertura de caixa.
    /// </summary>
    public class frmCaixa_Abertura : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by every method here: Ajustar_Info writes Troco_Inicial into it, and Abrir hands
        /// it a connection before asking it to open the register.
        /// </summary>
        private BriveVan.Negocios.Faturamento.Caixa.Abertura_Caixa myAbertura;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Operador;
        private DevExpress.XtraEditors.TextEdit textEdit_Estacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo;
        private DevExpress.XtraEditors.TextEdit textEdit_Troco;
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        /// <summary>
        /// Layout items wrap the edits; Inicializar_Componentes hides or shows the balance row
        /// through layoutControlItem_Saldo.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operador;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Estacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Info;

        /// <summary>
        /// objAbertura supplies every value shown and receives the typed starting change.
        /// </summary>
        public frmCaixa_Abertura(BriveVan.Negocios.Faturamento.Caixa.Abertura_Caixa objAbertura)
        {
            myAbertura = objAbertura;
            // Must come before Inicializar_Componentes, because that method fills and configures
            // controls that only exist after InitializeComponent creates them.
            InitializeComponent();
            Inicializar_Componentes();

            //Atualiza o texto de orientação sempre que o troco inicial é alterado
            textEdit_Troco.EditValueChanged += (s, e) => Ajustar_Info();

            //Posiciona o cursor no campo do troco inicial para já se pode informar o valor
            this.Shown += (s, e) =>
            {
                // The field is focused only when it can be edited. With the change locked,
                // focusing it would be pointless.
                if (!textEdit_Troco.ReadOnly)
                {
                    // Runs in Shown rather than in the constructor because the form has to be
                    // visible before a control can take focus.
                    textEdit_Troco.Focus();
                    textEdit_Troco.SelectAll();
                }
            };
        }

        private void Inicializar_Componentes()
        {
            //Botões da tela
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, () => Abrir(), false);
            // The helper call above creates the confirm button with Abrir as its action, so its
            // caption can only be replaced after that call.
            this.CALTARIX_Pegar_Botao_Confirmacao().Text = "Abrir Caixa";

            //Preenche os campos informativos (somente leitura)
            textEdit_Operador.Text = myAbertura.Operador_Codigo + " - " + myAbertura.Operador_Nome;
            // For example, Nome_Estacao "CX01" with description "Frente" shows "CX01 - Frente"; a
            // blank or whitespace-only description shows just "CX01".
            textEdit_Estacao.Text = string.IsNullOrWhiteSpace(myAbertura.Situacao.Estacao_Descricao) ? myAbertura.Situacao.Nome_Estacao : myAbertura.Situacao.Nome_Estacao + " - " + myAbertura.Situacao.Estacao_Descricao;
            textEdit_Conta.Text = myAbertura.Situacao.Conta_Caixa_Codigo;

            // Both numeric fields use the same two-decimal pattern, which matches the two-place
            // rounding Ajustar_Info applies to the typed change.
            textEdit_Saldo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Saldo.EditValue = myAbertura.Saldo_Atual;

            textEdit_Troco.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Troco.EditValue = myAbertura.Troco_Inicial;

            // Read-only fields leave the tab order, so Tab only reaches the starting change field.
            foreach (var objControle in new DevExpress.XtraEditors.TextEdit[] { textEdit_Operador, textEdit_Estacao, textEdit_Conta, textEdit_Saldo })
            {
                objControle.ReadOnly = true;
                objControle.TabStop = false;
            }

            //O saldo da conta caixa só é exibido fora do "modo cego"
            layoutControlItem_Saldo.Visibility = myAbertura.Troco_Oculto ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            //Com o troco travado, o troco inicial é o próprio saldo e não pode ser alterado
            if (myAbertura.Troco_Travado)
            {
                // The Shown handler checks this ReadOnly flag to decide whether the field gets
                // focus.
                textEdit_Troco.ReadOnly = true;
                textEdit_Troco.TabStop = false;
            }

            // Called directly because the EditValueChanged handler is attached only after this
            // method returns, so setting the value above did not trigger it.
            Ajustar_Info();
        }

        /// <summary>
        /// Reached from three paths: every edit of the change field, the end of setup and the start
        /// of Abrir. Each call changes myAbertura, and each call replaces the label's designer
        /// placeholder text, so the placeholder never stays on screen.
        /// </summary>
        private void Ajustar_Info()
        {
            // Every refresh writes the field back into the object, rounded to two places, so
            // Diferenca and the confirmations below use the same value shown. An empty field
            // counts as zero. decimal.Round rounds halves to even, so 10.005 becomes 10.00 and
            // 10.015 becomes 10.02.
            myAbertura.Troco_Inicial = decimal.Round(textEdit_Troco.CALTARIX_ToDecimal(decimal.Zero, ""), 2);

            // Blind mode is checked first so the message never mentions the balance, which is
            // hidden in that mode.
            if (myAbertura.Troco_Oculto)
            {
                labelControl_Info.Text = "Informe o troco inicial da gaveta.";
            }
            else if (myAbertura.Troco_Travado)
            {
                labelControl_Info.Text = "O troco inicial é o saldo da conta caixa e não pode ser alterado.";
            }
            else if (myAbertura.Diferenca == 0)
            {
                labelControl_Info.Text = "O troco inicial é igual ao saldo da conta caixa. Nada será lançado na conta.";
            }
            else
            {
                // A positive Diferenca is described as a credit and a negative one as a debit with
                // its sign removed, so a Diferenca of -25 reads as a debit of 25.00.
                labelControl_Info.Text = myAbertura.Diferenca > 0
                    ? string.Format("O troco inicial é maior que o saldo da conta caixa. Ao abrir, será lançado um crédito de {0:N2} na conta caixa.", myAbertura.Diferenca)
                    : string.Format("O troco inicial é menor que o saldo da conta caixa. Ao abrir, será lançado um débito de {0:N2} na conta caixa.", -myAbertura.Diferenca);
            }
        }

        private void Abrir()
        {
            // Re-reads the field first so validation and confirmation never use a stale
            // Troco_Inicial.
            Ajustar_Info();

            // A null result means the data passed validation; anything else is reported and the
            // form stays open for correction.
            var objErro = myAbertura.Validar();
            if (objErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // Answering no leaves the form open and writes nothing.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a abertura do caixa com troco inicial de {0:N2}?", myAbertura.Troco_Inicial)) != DialogResult.Yes)
                return;
            // A second confirmation is needed only when an entry will be posted. The sign of
            // Diferenca picks credit or debit, and the amount is shown without its sign.
            if (myAbertura.Diferenca != 0)
            {
                var strRegra = myAbertura.Diferenca > 0 ? "crédito" : "débito";
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("ATENÇÃO: o troco inicial é diferente do saldo da conta caixa ({0:N2}).\nSerá lançado um {1} de {2:N2} para o saldo ficar igual ao troco. Confirma?", myAbertura.Saldo_Atual, strRegra, System.Math.Abs(myAbertura.Diferenca))) != DialogResult.Yes)
                    return;
            }

            // The busy state starts only after every confirmation is answered, so no question is
            // ever asked while it is active.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            // Any exception from the connection or from Abrir becomes objErro, so it is reported
            // like a returned error.
            try
            {
                // A new connection is created on each attempt and assigned to the object before
                // its Abrir runs, so that call works over this connection.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myAbertura.Conexao = objConexao;
                objErro = myAbertura.Abrir();
            }
            catch (Exception ex) { objErro = ex; }
            finally
            {
                // Only an open connection is closed. The busy state is always cleared before any
                // error is shown.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            // On failure DialogResult is left unset, so the form stays open and the operator can
            // change the value and try again.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // The dialog returns OK only after the register was opened without error.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Operador = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Estacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Troco = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Operador = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Estacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Troco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Info = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Estacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Operador);
            this.layoutControl1.Controls.Add(this.textEdit_Estacao);
            this.layoutControl1.Controls.Add(this.textEdit_Conta);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo);
            this.layoutControl1.Controls.Add(this.textEdit_Troco);
            this.layoutControl1.Controls.Add(this.labelControl_Info);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(460, 230);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Operador
            // 
            this.textEdit_Operador.Location = new System.Drawing.Point(110, 12);
            this.textEdit_Operador.Name = "textEdit_Operador";
            this.textEdit_Operador.Size = new System.Drawing.Size(338, 20);
            this.textEdit_Operador.StyleController = this.layoutControl1;
            this.textEdit_Operador.TabIndex = 1;
            // 
            // textEdit_Estacao
            // 
            this.textEdit_Estacao.Location = new System.Drawing.Point(110, 36);
            this.textEdit_Estacao.Name = "textEdit_Estacao";
            this.textEdit_Estacao.Size = new System.Drawing.Size(338, 20);
            this.textEdit_Estacao.StyleController = this.layoutControl1;
            this.textEdit_Estacao.TabIndex = 2;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(110, 60);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Size = new System.Drawing.Size(338, 20);
            this.textEdit_Conta.StyleController = this.layoutControl1;
            this.textEdit_Conta.TabIndex = 3;
            // 
            // textEdit_Saldo
            // 
            this.textEdit_Saldo.Location = new System.Drawing.Point(110, 84);
            this.textEdit_Saldo.Name = "textEdit_Saldo";
            this.textEdit_Saldo.Size = new System.Drawing.Size(338, 20);
            this.textEdit_Saldo.StyleController = this.layoutControl1;
            this.textEdit_Saldo.TabIndex = 4;
            // 
            // textEdit_Troco
            // 
            this.textEdit_Troco.Location = new System.Drawing.Point(110, 108);
            this.textEdit_Troco.Name = "textEdit_Troco";
            this.textEdit_Troco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Troco.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Troco.Size = new System.Drawing.Size(338, 20);
            this.textEdit_Troco.StyleController = this.layoutControl1;
            this.textEdit_Troco.TabIndex = 0;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Info.Location = new System.Drawing.Point(12, 132);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Info.Size = new System.Drawing.Size(436, 40);
            this.labelControl_Info.StyleController = this.layoutControl1;
            this.labelControl_Info.TabIndex = 5;
            this.labelControl_Info.Text = "##";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Operador,
            this.layoutControlItem_Estacao,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Saldo,
            this.layoutControlItem_Troco,
            this.layoutControlItem_Info});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(460, 230);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Operador
            // 
            this.layoutControlItem_Operador.Control = this.textEdit_Operador;
            this.layoutControlItem_Operador.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Operador.Name = "layoutControlItem_Operador";
            this.layoutControlItem_Operador.Size = new System.Drawing.Size(440, 24);
            this.layoutControlItem_Operador.Text = "Operador:";
            this.layoutControlItem_Operador.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Estacao
            // 
            this.layoutControlItem_Estacao.Control = this.textEdit_Estacao;
            this.layoutControlItem_Estacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Estacao.Name = "layoutControlItem_Estacao";
            this.layoutControlItem_Estacao.Size = new System.Drawing.Size(440, 24);
            this.layoutControlItem_Estacao.Text = "Estação:";
            this.layoutControlItem_Estacao.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(440, 24);
            this.layoutControlItem_Conta.Text = "Conta Caixa:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Saldo
            // 
            this.layoutControlItem_Saldo.Control = this.textEdit_Saldo;
            this.layoutControlItem_Saldo.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Saldo.Name = "layoutControlItem_Saldo";
            this.layoutControlItem_Saldo.Size = new System.Drawing.Size(440, 24);
            this.layoutControlItem_Saldo.Text = "Saldo da Conta:";
            this.layoutControlItem_Saldo.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Troco
            // 
            this.layoutControlItem_Troco.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Troco.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Troco.Control = this.textEdit_Troco;
            this.layoutControlItem_Troco.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Troco.Name = "layoutControlItem_Troco";
            this.layoutControlItem_Troco.Size = new System.Drawing.Size(440, 24);
            this.layoutControlItem_Troco.Text = "Troco Inicial:";
            this.layoutControlItem_Troco.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Info
            // 
            this.layoutControlItem_Info.Control = this.labelControl_Info;
            this.layoutControlItem_Info.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Info.Name = "layoutControlItem_Info";
            this.layoutControlItem_Info.Size = new System.Drawing.Size(440, 90);
            this.layoutControlItem_Info.TextVisible = false;
            // 
            // frmCaixa_Abertura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 230);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmCaixa_Abertura";
            this.Text = "Abertura de Caixa";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Estacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
