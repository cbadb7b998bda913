/*
 * Loads one industrialization process by ID, shows its data read-only and lets the operator enter
 * the returned and cancelled quantities. The two quantities are kept as complements of the
 * expected quantity, and the unit cost is recomputed from the returned one. On confirmation,
 * Retornar validates, asks for the excess and summary confirmations, then saves through the
 * process object with a fresh connection. The form shares one process object and one flag,
 * myCarregando, which keeps the field handlers from reacting while code is writing values. The
 * order is: constructor, then OnLoad, which calls Carregar, then Retornar on the confirm button.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Tela para registrar o retorno das saídas de uma industrialização.
    /// Informa a quantidade que voltou, a quantidade dada como cancelada
    /// e mostra o custo unitário resultante.
    /// </summary>
    public class frmIndustrializacao_Retorno : XtraForm
    {
        #region Campos

        private LabelControl labelControl_Processo;
        private TextEdit textEdit_Processo;
        private LabelControl labelControl_Produto;
        private TextEdit textEdit_Produto;
        private LabelControl labelControl_Quantidade_Prevista;
        private TextEdit textEdit_Quantidade_Prevista;
        private LabelControl labelControl_Custo_Total;
        private TextEdit textEdit_Custo_Total;
        private LabelControl labelControl_Quantidade_Retornada;
        private TextEdit textEdit_Quantidade_Retornada;
        private LabelControl labelControl_Quantidade_Cancelada;
        private TextEdit textEdit_Quantidade_Cancelada;
        private LabelControl labelControl_Custo_Unitario;
        private TextEdit textEdit_Custo_Unitario;
        private LabelControl labelControl_Observacao;
        private MemoEdit memoEdit_Observacao;

        /// <summary>
        /// The single process object used by loading, cost calculation and saving; its connection
        /// is set just before each database operation and cleared after it.
        /// </summary>
        private clsIndustrializacao myProcesso = new clsIndustrializacao(Util.Sessao.Sessao_Atual);
        private String myID = String.Empty;
        /// <summary>
        /// True while Carregar fills the fields or an adjustment writes the opposite field; all
        /// three field handlers return without acting while it is set.
        /// </summary>
        private Boolean myCarregando = false;

        #endregion

        #region Construtores

        /// <summary>
        /// The ID is only stored here and used later by Carregar during OnLoad, so the controls and
        /// handlers exist before any data arrives.
        /// </summary>
        public frmIndustrializacao_Retorno(String sID)
        {
            // A null ID becomes empty so Carregar always receives a string.
            myID = sID ?? String.Empty;

            // Must run before Inicializar_Componentes, which configures and subscribes to the
            // controls created here.
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Eventos

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipping the load in the designer avoids opening a database connection at design
            // time.
            if (Program.IsInDesignMode(this)) return;

            Carregar();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Registers Retornar as the action for the Ok configuration, formats the editable
        /// quantities, and wires the handlers that keep the quantity fields and the cost
        /// consistent.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Retornar, false);
            // Three decimals, matching the N3 format used for quantities in the read-only field
            // and in the messages.
            textEdit_Quantidade_Retornada.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
            textEdit_Quantidade_Cancelada.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
            // Limits the note to 240 characters.
            memoEdit_Observacao.Properties.MaxLength = 240;

            // Os dois campos se ajustam um ao outro: informar o que voltou calcula o que se perdeu
            textEdit_Quantidade_Retornada.Leave += (s, e) => { if (!myCarregando) Ajustar_Pelo_Retornado(); };
            // Leave fires when focus exits the field, so the counterpart is recomputed once per
            // finished entry rather than on every keystroke.
            textEdit_Quantidade_Cancelada.Leave += (s, e) => { if (!myCarregando) Ajustar_Pelo_Cancelado(); };
            // Only the returned quantity drives the unit cost, so cancelled edits affect it only
            // through the returned field they adjust.
            textEdit_Quantidade_Retornada.EditValueChanged += (s, e) => { if (!myCarregando) Atualizar_Custo(); };

            // Values shown from the process are display only and are skipped when tabbing.
            foreach (TextEdit oEdit in new TextEdit[] { textEdit_Processo, textEdit_Produto, textEdit_Quantidade_Prevista,
                                                        textEdit_Custo_Total, textEdit_Custo_Unitario })
            {
                // ReadOnly blocks edits, while TabStop false also keeps the cursor from landing on
                // these fields.
                oEdit.Properties.ReadOnly = true;
                oEdit.TabStop = false;
            }
        }

        /// <summary>
        /// Opens a connection, loads the process into myProcesso, fills the display fields and sets
        /// the initial quantities; errors are reported through Util.Erros and leave the form open.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                // Paired with the Descansar calls in the catch and finally blocks.
                Util.Trabalho.Iniciar(true);
                // Raised before any field is written so EditValueChanged on the returned field
                // does not compute the cost from a half-filled form.
                myCarregando = true;

                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myProcesso.Conexao = oConexao;
                // With no current branch, the default warehouse falls back to an empty ID.
                myProcesso.Almoxarifado_ID = Util.Logon.Filial_Atual?.Almoxarifado_Padrao_ID ?? String.Empty;

                // Carregar reports failure as a returned Exception; throwing it sends that case
                // through the same catch block as unexpected errors.
                Exception erro = myProcesso.Carregar(myID);
                if (erro != null) throw erro;

                textEdit_Processo.Text = myProcesso.Numero + " - " + myProcesso.Fornecedor_Descricao;
                textEdit_Produto.Text = myProcesso.Produto_Retorno_Codigo + " - " + myProcesso.Produto_Retorno_Descricao
                                      + " (" + myProcesso.Produto_Retorno_Unidade + ")";
                // Quantities use three decimals and money two, e.g. 1234.5 shows as 1,234.500 and
                // 1,234.50 under a comma-grouping culture.
                textEdit_Quantidade_Prevista.Text = myProcesso.Quantidade_Prevista.ToString("N3");
                textEdit_Custo_Total.Text = myProcesso.Custo_Previsto_Total.ToString("N2");

                // The form opens assuming everything expected came back and nothing was lost.
                textEdit_Quantidade_Retornada.EditValue = myProcesso.Quantidade_Prevista;
                // The decimal literal keeps the cancelled field holding a decimal, matching the
                // type written by the adjustment methods.
                textEdit_Quantidade_Cancelada.EditValue = 0m;
            }
            catch (Exception ex)
            {
                // Descansar is also called in finally, so on error it runs twice; the first call
                // frees the cursor before the error dialog opens.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is only attached for the load itself; the process object is left
                // without one between operations, and Retornar attaches a fresh one.
                myProcesso.Conexao = null;
                myCarregando = false;
                Util.Trabalho.Descansar();

                // Only an open connection is closed, so a failure before or during opening does
                // not lead to a second error here.
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();
            }

            // Runs after the finally clears the loading flag, so the unit cost is shown even
            // though the change event was suppressed while the fields were filled. It also runs
            // when loading failed, using whatever the process object holds.
            Atualizar_Custo();
        }

        /// <summary>
        /// Runs when focus leaves the returned field and rewrites the cancelled field from it.
        /// </summary>
        private void Ajustar_Pelo_Retornado()
        {
            // The flag is raised before writing the other field so its change events do not start
            // the opposite adjustment and loop between the two fields.
            myCarregando = true;

            // Returned and cancelled are kept as complements of the expected quantity, floored at
            // zero. Example: expected 100.000, returned 92.500 gives cancelled 7.500; returned 120
            // gives cancelled 0, not -20.
            Decimal oCancelada = myProcesso.Quantidade_Prevista
                               - textEdit_Quantidade_Retornada.CALTARIX_ToDecimal(0, String.Empty);
            textEdit_Quantidade_Cancelada.EditValue = oCancelada > 0 ? oCancelada : 0;

            // The flag is cleared unconditionally, then the cost is refreshed from the current
            // returned quantity.
            myCarregando = false;
            Atualizar_Custo();
        }

        private void Ajustar_Pelo_Cancelado()
        {
            myCarregando = true;

            // Mirror of the returned adjustment: expected 100, cancelled 30 gives returned 70;
            // cancelled above expected leaves returned at 0.
            Decimal oRetornada = myProcesso.Quantidade_Prevista
                               - textEdit_Quantidade_Cancelada.CALTARIX_ToDecimal(0, String.Empty);
            textEdit_Quantidade_Retornada.EditValue = oRetornada > 0 ? oRetornada : 0;

            myCarregando = false;
            // Needed here because the returned field was written while the flag was raised, so its
            // change handler skipped the cost update.
            Atualizar_Custo();
        }

        /// <summary>
        /// The cost formula belongs to the process object; this method only passes the returned
        /// quantity and shows the result with four decimals.
        /// </summary>
        private void Atualizar_Custo()
        {
            Decimal oUnitario = myProcesso.Calcular_Custo_Unitario(textEdit_Quantidade_Retornada.CALTARIX_ToDecimal(0, String.Empty));
            textEdit_Custo_Unitario.Text = oUnitario.ToString("N4");
        }

        private void Retornar()
        {
            Decimal nRetornada = textEdit_Quantidade_Retornada.CALTARIX_ToDecimal(0, String.Empty);
            Decimal nCancelada = textEdit_Quantidade_Cancelada.CALTARIX_ToDecimal(0, String.Empty);
            // The note is trimmed before validation and saving, so whitespace-only text reaches
            // Validar_Retorno as an empty string.
            String sObservacao = memoEdit_Observacao.Text.Trim();

            // Validation runs before any confirmation dialog, so an invalid entry never reaches
            // the summary prompt.
            Exception erro = myProcesso.Validar_Retorno(nRetornada, nCancelada, sObservacao);
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // Validation accepts a quantity above the expected one, so the excess needs an
            // explicit confirmation; cancelling here leaves the form open and unchanged.
            if (nRetornada > myProcesso.Quantidade_Prevista)
            {
                // Any answer other than Yes returns before the summary prompt or any database
                // work.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        String.Format("Retornaram {0:N3}, mais do que os {1:N3} previstos. Confirma essa quantidade?",
                                      nRetornada, myProcesso.Quantidade_Prevista)) != DialogResult.Yes)
                    return;
            }

            StringBuilder oMensagem = new StringBuilder();
            // The summary recomputes the unit cost from the quantity being confirmed instead of
            // reading the displayed text, which may be stale if the cancelled field was the last
            // one edited and not yet left.
            oMensagem.AppendLine(String.Format("Entram {0:N3} {1} de {2} com custo unitário de {3:N4}.",
                                               nRetornada, myProcesso.Produto_Retorno_Unidade,
                                               myProcesso.Produto_Retorno_Codigo,
                                               myProcesso.Calcular_Custo_Unitario(nRetornada)));
            // The cancelled line appears only for a positive amount; with 0 cancelled the summary
            // shows just the entry and the conclusion.
            if (nCancelada > 0)
                oMensagem.AppendLine(String.Format("{0:N3} ficam como cancelados.", nCancelada));
            oMensagem.AppendLine("O processo " + myProcesso.Numero + " fica concluído.");
            oMensagem.AppendLine();
            oMensagem.Append("Confirma o retorno?");

            // Declining here leaves the process and the form untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(oMensagem.ToString()) != DialogResult.Yes) return;

            ConexaoSqlClient oConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A new connection is attached just for the save and detached in the finally
                // block, as in Carregar.
                myProcesso.Conexao = oConexao;

                // Receives the quantities and note exactly as validated and confirmed above, not
                // reread from the fields.
                erro = myProcesso.Retornar(nRetornada, nCancelada, sObservacao);
                // An error result returns early; the finally block still closes the connection,
                // and the form stays open so the operator can retry.
                if (erro != null)
                { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(erro, null); return; }
            }
            catch (Exception ex)
            { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); return; }
            finally
            {
                Util.Trabalho.Descansar();
                myProcesso.Conexao = null;
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();
            }

            // Reached only when Retornar returned no error and threw nothing; the OK result tells
            // the caller the job was concluded.
            Util.Mensagem.Exibir_Informacao("Retorno do processo " + myProcesso.Numero
                                          + " gravado. O produto industrializado entrou no estoque.");
            // Setting DialogResult before Close lets a caller using ShowDialog see OK only after a
            // successful save.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Código gerado pelo designer

        /// <summary>
        /// The components container is disposed only when it was created; base disposal then
        /// releases the controls.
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
        /// Creates the sixteen controls, places labels on the left and editors beside them, and
        /// sets tab indexes in visual order from 0 to 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Processo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Processo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Produto = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Quantidade_Prevista = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Quantidade_Prevista = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Custo_Total = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Custo_Total = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Quantidade_Retornada = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Quantidade_Retornada = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Quantidade_Cancelada = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Quantidade_Cancelada = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Custo_Unitario = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Custo_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Observacao = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Processo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Prevista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Retornada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Cancelada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Processo
            // 
            this.labelControl_Processo.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Processo.Name = "labelControl_Processo";
            this.labelControl_Processo.Size = new System.Drawing.Size(47, 13);
            this.labelControl_Processo.TabIndex = 0;
            this.labelControl_Processo.Text = "Processo:";
            // 
            // textEdit_Processo
            // 
            this.textEdit_Processo.Location = new System.Drawing.Point(130, 12);
            this.textEdit_Processo.Name = "textEdit_Processo";
            this.textEdit_Processo.Size = new System.Drawing.Size(470, 20);
            this.textEdit_Processo.TabIndex = 1;
            // 
            // labelControl_Produto
            // 
            this.labelControl_Produto.Location = new System.Drawing.Point(12, 41);
            this.labelControl_Produto.Name = "labelControl_Produto";
            this.labelControl_Produto.Size = new System.Drawing.Size(102, 13);
            this.labelControl_Produto.TabIndex = 2;
            this.labelControl_Produto.Text = "Produto que retorna:";
            // 
            // textEdit_Produto
            // 
            this.textEdit_Produto.Location = new System.Drawing.Point(130, 38);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Size = new System.Drawing.Size(470, 20);
            this.textEdit_Produto.TabIndex = 3;
            // 
            // labelControl_Quantidade_Prevista
            // 
            this.labelControl_Quantidade_Prevista.Location = new System.Drawing.Point(12, 67);
            this.labelControl_Quantidade_Prevista.Name = "labelControl_Quantidade_Prevista";
            this.labelControl_Quantidade_Prevista.Size = new System.Drawing.Size(70, 13);
            this.labelControl_Quantidade_Prevista.TabIndex = 4;
            this.labelControl_Quantidade_Prevista.Text = "Qtde prevista:";
            // 
            // textEdit_Quantidade_Prevista
            // 
            this.textEdit_Quantidade_Prevista.Location = new System.Drawing.Point(130, 64);
            this.textEdit_Quantidade_Prevista.Name = "textEdit_Quantidade_Prevista";
            this.textEdit_Quantidade_Prevista.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Quantidade_Prevista.TabIndex = 5;
            // 
            // labelControl_Custo_Total
            // 
            this.labelControl_Custo_Total.Location = new System.Drawing.Point(376, 67);
            this.labelControl_Custo_Total.Name = "labelControl_Custo_Total";
            this.labelControl_Custo_Total.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Custo_Total.TabIndex = 6;
            this.labelControl_Custo_Total.Text = "Itens mais serviços:";
            // 
            // textEdit_Custo_Total
            // 
            this.textEdit_Custo_Total.Location = new System.Drawing.Point(480, 64);
            this.textEdit_Custo_Total.Name = "textEdit_Custo_Total";
            this.textEdit_Custo_Total.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Custo_Total.TabIndex = 7;
            // 
            // labelControl_Quantidade_Retornada
            // 
            this.labelControl_Quantidade_Retornada.Location = new System.Drawing.Point(12, 101);
            this.labelControl_Quantidade_Retornada.Name = "labelControl_Quantidade_Retornada";
            this.labelControl_Quantidade_Retornada.Size = new System.Drawing.Size(79, 13);
            this.labelControl_Quantidade_Retornada.TabIndex = 8;
            this.labelControl_Quantidade_Retornada.Text = "Qtde retornada:";
            // 
            // textEdit_Quantidade_Retornada
            // 
            this.textEdit_Quantidade_Retornada.Location = new System.Drawing.Point(130, 98);
            this.textEdit_Quantidade_Retornada.Name = "textEdit_Quantidade_Retornada";
            this.textEdit_Quantidade_Retornada.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Quantidade_Retornada.TabIndex = 9;
            // 
            // labelControl_Quantidade_Cancelada
            // 
            this.labelControl_Quantidade_Cancelada.Location = new System.Drawing.Point(376, 101);
            this.labelControl_Quantidade_Cancelada.Name = "labelControl_Quantidade_Cancelada";
            this.labelControl_Quantidade_Cancelada.Size = new System.Drawing.Size(79, 13);
            this.labelControl_Quantidade_Cancelada.TabIndex = 10;
            this.labelControl_Quantidade_Cancelada.Text = "Qtde cancelada:";
            // 
            // textEdit_Quantidade_Cancelada
            // 
            this.textEdit_Quantidade_Cancelada.Location = new System.Drawing.Point(480, 98);
            this.textEdit_Quantidade_Cancelada.Name = "textEdit_Quantidade_Cancelada";
            this.textEdit_Quantidade_Cancelada.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Quantidade_Cancelada.TabIndex = 11;
            // 
            // labelControl_Custo_Unitario
            // 
            this.labelControl_Custo_Unitario.Location = new System.Drawing.Point(12, 127);
            this.labelControl_Custo_Unitario.Name = "labelControl_Custo_Unitario";
            this.labelControl_Custo_Unitario.Size = new System.Drawing.Size(71, 13);
            this.labelControl_Custo_Unitario.TabIndex = 12;
            this.labelControl_Custo_Unitario.Text = "Custo unitário:";
            // 
            // textEdit_Custo_Unitario
            // 
            this.textEdit_Custo_Unitario.Location = new System.Drawing.Point(130, 124);
            this.textEdit_Custo_Unitario.Name = "textEdit_Custo_Unitario";
            this.textEdit_Custo_Unitario.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Custo_Unitario.TabIndex = 13;
            // 
            // labelControl_Observacao
            // 
            this.labelControl_Observacao.Location = new System.Drawing.Point(12, 158);
            this.labelControl_Observacao.Name = "labelControl_Observacao";
            this.labelControl_Observacao.Size = new System.Drawing.Size(62, 13);
            this.labelControl_Observacao.TabIndex = 14;
            this.labelControl_Observacao.Text = "Observação:";
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(130, 155);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(470, 70);
            this.memoEdit_Observacao.TabIndex = 15;
            // 
            // frmIndustrializacao_Retorno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 240);
            this.Controls.Add(this.labelControl_Processo);
            this.Controls.Add(this.textEdit_Processo);
            this.Controls.Add(this.labelControl_Produto);
            this.Controls.Add(this.textEdit_Produto);
            this.Controls.Add(this.labelControl_Quantidade_Prevista);
            this.Controls.Add(this.textEdit_Quantidade_Prevista);
            this.Controls.Add(this.labelControl_Custo_Total);
            this.Controls.Add(this.textEdit_Custo_Total);
            this.Controls.Add(this.labelControl_Quantidade_Retornada);
            this.Controls.Add(this.textEdit_Quantidade_Retornada);
            this.Controls.Add(this.labelControl_Quantidade_Cancelada);
            this.Controls.Add(this.textEdit_Quantidade_Cancelada);
            this.Controls.Add(this.labelControl_Custo_Unitario);
            this.Controls.Add(this.textEdit_Custo_Unitario);
            this.Controls.Add(this.labelControl_Observacao);
            this.Controls.Add(this.memoEdit_Observacao);
            this.Name = "frmIndustrializacao_Retorno";
            this.Text = "Retorno de Industrialização";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Processo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Prevista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Retornada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Cancelada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Left null unless the designer adds non-visual components, which is why Dispose checks
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
