/*
 * Records a transfer between two current accounts. The constructor stores the Transferencia and
 * the suggested origin account, Inicializar_Componentes sets up the editors and the required-field
 * checks, and OnLoad calls Carregar to fill the lookups and the defaults. On save, Lancar copies
 * the screen into the Transferencia and runs its Validar and then its Gravar through _Executar,
 * asking the user to confirm between the two. Each database step opens its own ConexaoSqlClient
 * and closes it in a finally block.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Transferência entre duas contas.
    /// </summary>
    public partial class frmTransferencia : XtraForm
    {
        /// <summary>
        /// Working instance filled by Transferir_Campos; its Conexao is set only while _Executar
        /// runs an operation.
        /// </summary>
        private Transferencia myTransferencia;

        /// <summary>
        /// Id da conta a sugerir como conta de origem, quando informado.
        /// </summary>
        private Int32 myOrigem_Sugerida_ID = Int32.MinValue;

        /// <summary>
        /// A negative iOrigem_Sugerida_ID, such as Int32.MinValue, means no suggestion, because
        /// Carregar only acts on values &gt;= 0.
        /// </summary>
        public frmTransferencia(Transferencia objTransferencia, Int32 iOrigem_Sugerida_ID)
        {
            myTransferencia = objTransferencia;
            myOrigem_Sugerida_ID = iOrigem_Sugerida_ID;

            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipping Carregar in design mode keeps the designer from opening a database
            // connection.
            if (Program.IsInDesignMode(this)) { return; }

            Carregar();
        }

        #region Metodos...

        private void Inicializar_Componentes()
        {
            // Lancar is handed over as the Salvar action; it is the only path in this class that
            // records the transfer.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Lancar, true);

            caltarixValidacao.CALTARIX_ParentForm = this;

            textEdit_Documento.Properties.CharacterCasing = CharacterCasing.Upper;
            memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;

            caltarixFiltro_Conta_Origem.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Conta_Destino.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // The value is shown with two decimals, so an amount of 1234.5 is displayed as
            // 1,234.50 in the current culture's separators.
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Every change of the bank history selection rewrites the memo, replacing any text the
            // user typed there.
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate(Object s, EventArgs e) { Sugerir_Historico_Extrato(); };

            // Each control is registered with its layout caption, so CALTARIX_Executar_Validacao
            // in Lancar checks these six fields under the labels the user sees.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Origem.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Destino.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data_Extrato, layoutControlItem_Data_Extrato.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Valor, layoutControlItem_Valor.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Historico_Bancario.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Historico_Extrato, layoutControlItem_Historico_Extrato.Text);
        }

        /// <summary>
        /// Carrega os filtros, a data (não pode ser maior que a data atual do servidor) e
        /// zera o valor que será transferido.
        /// </summary>
        private void Carregar()
        {
            Exception objErro = null;

            ConexaoSqlClient objConexao = null;

            try
            {
                // Descansar in the finally block always pairs with this Iniciar, even when a load
                // throws.
                Util.Trabalho.Iniciar(true);

                // A single connection serves all three lookups, the suggested account and the
                // server date.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Conta_Origem.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                caltarixFiltro_Conta_Destino.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);

                // Origem sugerida...
                if (myOrigem_Sugerida_ID >= 0)
                {
                    // The suggested origin is reloaded from the database. If Carregar fails or the
                    // account is restricted to cheques, the origin stays empty.
                    clsConta_Bancaria objConta = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);

                    objConta.ID = myOrigem_Sugerida_ID;

                    // Uma conta restrita a cheques não é sugerida como origem.
                    if (objConta.Carregar()
                        && objConta.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                    {
                        caltarixFiltro_Conta_Origem.Conta_Bancaria = objConta;
                    }
                }

                // The server's date, not the local clock, sets both the default and the maximum,
                // so a future date cannot be chosen.
                DateTime dtHoje = objConexao.Pegar_Data_Servidor().Date;

                dateEdit_Data_Extrato.DateTime = dtHoje;
                dateEdit_Data_Extrato.Properties.MaxDate = dtHoje;

                textEdit_Valor.EditValue = Decimal.Zero;
            }
            catch (Exception ex)
            {
                // The error is kept and reported only after the finally block, so the connection
                // is closed and the busy state has ended before the message appears.
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }

            if (objErro != null) { Util.Erros.Processar_Erro(objErro); }
        }

        /// <summary>
        /// Ao ser selecionado o histórico bancário, carrega a sua descrição no histórico
        /// do extrato.
        /// </summary>
        private void Sugerir_Historico_Extrato()
        {
            clsHistorico_Bancario objSelecao = caltarixFiltro_Historico_Bancario.Historico_Bancario;

            // When the selection is cleared, the memo keeps its current text.
            if (objSelecao == null) { return; }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The history is read again by ID to get its Descricao, because the selected item
                // is used here only for its ID.
                clsHistorico_Bancario objHistorico = new clsHistorico_Bancario(Util.Sessao.Sessao_Atual, objConexao);

                objHistorico.ID = objSelecao.ID;

                if (objHistorico.Carregar()) { memoEdit_Historico_Extrato.Text = objHistorico.Descricao.Trim(); }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Despeja os valores da tela na instância de trabalho.
        /// </summary>
        private void Transferir_Campos()
        {
            clsConta_Bancaria objOrigem = caltarixFiltro_Conta_Origem.Conta_Bancaria;

            // Int32.MinValue marks a missing account, so the Transferencia's own Validar can
            // reject it.
            myTransferencia.Origem_ID = (objOrigem == null ? Int32.MinValue : objOrigem.ID);

            clsConta_Bancaria objDestino = caltarixFiltro_Conta_Destino.Conta_Bancaria;

            myTransferencia.Destino_ID = (objDestino == null ? Int32.MinValue : objDestino.ID);

            // Data em branco -> DateTime.MinValue.
            myTransferencia.Data_Movimento = (dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : dateEdit_Data_Extrato.DateTime.Date);

            myTransferencia.Documento = textEdit_Documento.Text.Trim();

            myTransferencia.Valor = textEdit_Valor.CALTARIX_ToDecimal(0);

            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;

            // A missing history becomes String.Empty, because its ID is a string, not a number.
            myTransferencia.Historico_Bancario_ID = (objHistorico == null ? String.Empty : objHistorico.ID);
            myTransferencia.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
        }

        private Boolean Confirmar_Transferencia()
        {
            StringBuilder objMensagem = new StringBuilder();

            // {0:C2} formats the value as currency with two decimals in the current culture. For
            // example, 150 becomes the local currency symbol plus 150 with two decimal places.
            objMensagem.AppendLine(String.Format("Transferir {0:C2}, compensado, em {1:dd/MM/yyyy}:",
                                                 myTransferencia.Valor, myTransferencia.Data_Movimento));

            objMensagem.AppendLine("Sai de: " + caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text);
            objMensagem.AppendLine("Entra em: " + caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit.Text);
            objMensagem.AppendLine("O saldo das duas contas é recalculado a partir desse dia.");
            objMensagem.AppendLine();
            objMensagem.Append("Confirma a transferência?");

            return (Util.Mensagem.Exibir_Pergunta_Sim_Nao(objMensagem.ToString()) == DialogResult.Yes);
        }

        /// <summary>
        /// Steps run in order: required fields, copy to the instance, business validation,
        /// confirmation, then saving. Any failure returns early and leaves the form open with its
        /// data. Validar runs before the prompt, so the user is only asked to confirm a transfer
        /// that has passed validation.
        /// </summary>
        private void Lancar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) { return; }

            Transferir_Campos();

            // Each delegate returns an Exception; null means the operation succeeded.
            if (!_Executar(delegate { return myTransferencia.Validar(); })) { return; }

            if (!Confirmar_Transferencia()) { return; }

            if (!_Executar(delegate { return myTransferencia.Gravar(); })) { return; }

            // OK is set only after Gravar succeeds, so the caller sees OK only for a saved
            // transfer.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Monta a conexão de trabalho, executa a operação, trata mensagens de exceção e
        /// zera a conexão ao final. Retorna true se concluiu sem erro.
        /// </summary>
        private Boolean _Executar(Func<Exception> fOperacao)
        {
            // A thrown exception and an Exception returned by fOperacao are handled the same way:
            // both reach Processar_Erro and make the method return false.
            Exception objErro = null;

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The operation reads the connection from myTransferencia, so it must be attached
                // before fOperacao runs.
                myTransferencia.Conexao = objConexao;

                objErro = fOperacao();
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }

                // Detaching the connection after it has been closed stops the instance from
                // keeping a reference to it between operations.
                myTransferencia.Conexao = null;
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);

                return false;
            }

            return true;
        }

        #endregion
    }
}
