/*
 * Edits one pre-quote. The constructor lays out the fields and buttons, Carregar copies a stored
 * record into the fields, and Salvar copies the fields back, writes the record and reports
 * success, so the Salvar button can close the form with OK. The object in myPre_Cotacao is the
 * state they share: Carregar creates it for an existing ID, and Salvar creates one only when none
 * exists yet, so a new pre-quote and an edited one take the same save path. Each of the two
 * methods opens its own connection and closes it before returning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    /// <summary>
    /// Written from its callers (uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico.cs: "Novo" opens it empty; "Detalhes" sets ID, calls
    /// Carregar and reloads the list on OK): a pre-quote's detail form over Objetos' clsCRM_Pre_Cotacao. Customer, expected
    /// date, the customer's reference, customer pickup, freight notes, notes and internal notes, with the pre-quote's items panel
    /// (uscCRM_Pre_Cotacao_Itens, which holds no data of its own yet) below; Salvar refuses a pre-quote with no customer, saves
    /// through clsCRM_Pre_Cotacao.Salvar and ends with OK.
    /// </summary>
    public class frmCRM_Pre_Cotacao : XtraForm
    {
        /// <summary>
        /// Null until Carregar or the first Salvar runs, and reused afterwards, so a second save
        /// updates the same object instead of building another.
        /// </summary>
        private clsCRM_Pre_Cotacao myPre_Cotacao;

        private readonly CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single = new CALTARIXFiltro_Cliente_Persistencia_Single { Name = "caltarixFiltro_Cliente_Persistencia_Single" };
        private readonly DateEdit dateEdit_Data_Esperada = new DateEdit { Name = "dateEdit_Data_Esperada" };
        private readonly TextEdit textEdit_Referencia_Cliente = new TextEdit { Name = "textEdit_Referencia_Cliente" };
        private readonly CheckEdit checkEdit_Cliente_Retira = new CheckEdit { Name = "checkEdit_Cliente_Retira", Text = "Cliente retira" };
        private readonly MemoEdit memoEdit_Observacoes_Frete = new MemoEdit { Name = "memoEdit_Observacoes_Frete" };
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Name = "memoEdit_Observacoes" };
        private readonly MemoEdit memoEdit_Observacoes_Internas = new MemoEdit { Name = "memoEdit_Observacoes_Internas" };
        private readonly uscCRM_Pre_Cotacao_Itens myUscCRM_Pre_Cotacao_Itens = new uscCRM_Pre_Cotacao_Itens { Name = "uscCRM_Pre_Cotacao_Itens", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Salvar", Size = new Size(90, 26) };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", Size = new Size(90, 26), DialogResult = DialogResult.Cancel };

        /// <summary>The pre-quote's ID; empty for a new one.</summary>
        public string ID { get; set; } = string.Empty;

        public frmCRM_Pre_Cotacao()
        {
            Name = "frmCRM_Pre_Cotacao";
            Text = "Pré-Cotação";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 560);

            // The height is fixed at 300. The rows below add up to 28 + 26*3 + 56*3 = 274 pixels,
            // plus 12 of vertical padding, which gives 286, so a new row needs this height raised
            // or it may not fit.
            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Name = "tableLayoutPanel_Campos", Dock = DockStyle.Top, Height = 300, ColumnCount = 2, Padding = new Padding(6) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Linha(tableLayoutPanel_Campos, "Cliente", caltarixFiltro_Cliente_Persistencia_Single, 28);
            Linha(tableLayoutPanel_Campos, "Data Esperada", dateEdit_Data_Esperada, 26);
            Linha(tableLayoutPanel_Campos, "Referência do Cliente", textEdit_Referencia_Cliente, 26);
            // The empty title keeps the pairing intact: Linha always adds a label and then the
            // control, so the checkbox still lands in the right-hand column.
            Linha(tableLayoutPanel_Campos, string.Empty, checkEdit_Cliente_Retira, 26);
            Linha(tableLayoutPanel_Campos, "Observações do Frete", memoEdit_Observacoes_Frete, 56);
            Linha(tableLayoutPanel_Campos, "Observações", memoEdit_Observacoes, 56);
            Linha(tableLayoutPanel_Campos, "Observações Internas", memoEdit_Observacoes_Internas, 56);

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Name = "flowLayoutPanel_Botoes", Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);

            // Docking is applied in reverse order of addition. The buttons (added last) and the
            // fields therefore take the bottom and top edges first, and the items panel, added
            // first with Fill, gets the space left between them.
            Controls.Add(myUscCRM_Pre_Cotacao_Itens);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);
            // Cancelar already carries DialogResult.Cancel, so Esc or a click closes the form with
            // Cancel without any handler.
            CancelButton = simpleButton_Cancelar;

            simpleButton_Salvar.Click += (s, e) =>
            {
                // The form closes only when Salvar returns true. On a missing customer or a failed
                // save it stays open and keeps the user's input.
                if (Salvar())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
        }

        /// <summary>
        /// Adds one row of fixed height iAltura. The table fills its cells left to right, so the
        /// label goes into the 150-pixel column and the control, docked to fill, goes into the
        /// stretching column.
        /// </summary>
        private static void Linha(TableLayoutPanel tableLayoutPanel, string sTitulo, Control objControle, int iAltura)
        {
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, iAltura));
            tableLayoutPanel.Controls.Add(new LabelControl { Text = sTitulo, Anchor = AnchorStyles.Left });
            objControle.Dock = DockStyle.Fill;
            tableLayoutPanel.Controls.Add(objControle);
        }

        /// <summary>Loads the pre-quote of ID into the fields.</summary>
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // A fresh object is built on every load, carrying ID and this connection. If
                // Carregar returns false, the fields and title stay as they were, but
                // myPre_Cotacao still holds the new object, so a later save targets this same ID.
                myPre_Cotacao = new clsCRM_Pre_Cotacao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (!myPre_Cotacao.Carregar()) return;

                caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = myPre_Cotacao.Cliente;
                // DateTime.MinValue stands for no expected date and is shown as an empty editor.
                // Salvar maps an empty editor back to MinValue, so the round trip is stable.
                dateEdit_Data_Esperada.EditValue = myPre_Cotacao.Data_Esperada == DateTime.MinValue ? null : (object)myPre_Cotacao.Data_Esperada;
                textEdit_Referencia_Cliente.Text = myPre_Cotacao.Referencia_do_Cliente;
                checkEdit_Cliente_Retira.Checked = myPre_Cotacao.Cliente_Retira;
                memoEdit_Observacoes_Frete.Text = myPre_Cotacao.Observacoes_Frete;
                memoEdit_Observacoes.Text = myPre_Cotacao.Observacoes;
                memoEdit_Observacoes_Internas.Text = myPre_Cotacao.Observacoes_Internas;
                Text = "Pré-Cotação " + ID;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closed in finally, so the connection does not outlive the load whether loading
                // succeeds, returns early or fails.
                objConexao.Fechar();
            }
        }

        private bool Salvar()
        {
            if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o cliente da pré-cotação.");
                return false;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A new pre-quote, where Carregar never ran, gets its object here with the current
                // ID, which is normally empty.
                if (myPre_Cotacao == null) myPre_Cotacao = new clsCRM_Pre_Cotacao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // The object may still hold the connection from Carregar, which Carregar's finally
                // has already closed, so the new connection is assigned on every save.
                myPre_Cotacao.Conexao = objConexao;
                myPre_Cotacao.Cliente = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;
                // Any editor value that is not a DateTime, such as null after the field is
                // cleared, is saved as MinValue.
                myPre_Cotacao.Data_Esperada = dateEdit_Data_Esperada.EditValue is DateTime dData ? dData : DateTime.MinValue;
                myPre_Cotacao.Referencia_do_Cliente = textEdit_Referencia_Cliente.Text.Trim();
                myPre_Cotacao.Cliente_Retira = checkEdit_Cliente_Retira.Checked;
                myPre_Cotacao.Observacoes_Frete = memoEdit_Observacoes_Frete.Text;
                myPre_Cotacao.Observacoes = memoEdit_Observacoes.Text;
                myPre_Cotacao.Observacoes_Internas = memoEdit_Observacoes_Internas.Text;
                myPre_Cotacao.Salvar();
                // Reads back whatever ID the object holds after Salvar, so the caller sees it once
                // the form returns OK, and a later save reuses it.
                ID = myPre_Cotacao.ID;
                return true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Closed only when it exists and is still open, which also covers a constructor
                // failure that leaves objConexao null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
