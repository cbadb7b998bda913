/*
 * Turns one imported bank-statement entry into a transfer between the current account and an
 * account the user picks. Callers set Conta_Bancaria, Tipo_Operacao and Extrato_Lancamento before
 * the user saves, because Salvar and Gerar_Transferencia read all three. A successful save records
 * the import, creates the transfer and raises CALTARIX_Salvou.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX.Bancario.Std;

namespace BriveVan.Financeiro
{
    [ToolboxItem(false)]
    public partial class uscImportacao_Extrato_Acao_Transferir : UserControl
    {
        /// <summary>
        /// Raised only after Salvar returns true. A validation failure, the same-account warning or
        /// a caught exception leaves it unraised.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Salvou;

        private clsConta_Bancaria myConta_Bancaria;
        public clsConta_Bancaria Conta_Bancaria { set => myConta_Bancaria = value; }
        /// <summary>
        /// Credito means the selected account is the origin and this account is the destination.
        /// Debito reverses them.
        /// </summary>
        private eTipo_Operacao myTipo_Operacao = eTipo_Operacao.Credito;
        public eTipo_Operacao Tipo_Operacao
        {
            set
            {
                myTipo_Operacao = value;
                if (myTipo_Operacao == eTipo_Operacao.Credito)
                    layoutControlItem_Conta.Text = "Conta Debitada:";
                else
                    layoutControlItem_Conta.Text = "Conta Creditada:";

            }
        }
        public enum eTipo_Operacao
        {
            Credito,
            Debito
        }

        private clsExtrato_Lancamento myExtrato_Lancamento;
        public clsExtrato_Lancamento Extrato_Lancamento
        {
            get
            {
                return myExtrato_Lancamento;
            }
            set
            {
                // A null entry is rejected here, because the ID read below throws before any field
                // is filled.
                myExtrato_Lancamento = value;

                textEdit_Documento.Text = myExtrato_Lancamento.ID;
                // Trim drops the joining space when Complemento is empty. For example, "TED" and
                // "" become "TED".
                textEdit_Descricao.Text = (myExtrato_Lancamento.Historico + " " + myExtrato_Lancamento.Complemento).Trim();
                // The transfer amount is always positive. An entry of -150.00 is shown as 150.00,
                // while the signed value is still kept in myExtrato_Lancamento.
                if (myExtrato_Lancamento.Valor < 0)
                    evranoTextEditNumero_Valor.Valor = myExtrato_Lancamento.Valor * -1;
                else
                    evranoTextEditNumero_Valor.Valor = myExtrato_Lancamento.Valor;
            }
        }

        public uscImportacao_Extrato_Acao_Transferir()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, which is where
            // simpleButton_Salvar is created.
            simpleButton_Salvar.Click += SimpleButton_Salvar_Click;

            Inicializar_Componentes();
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (Salvar())
            {
                CALTARIX_Salvou?.Invoke(this, e);
            }
        }
        private void Inicializar_Componentes()
        {
            // This connection is used only to fill the account lookup and is closed straight
            // after.
            CALTARIX.ConexaoSqlClient tConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            {
                uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Permitir_Opcao_Todos = false;
                uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Carregar(tConexao);

            }
            tConexao.Fechar();
            tConexao = null;

            // The amount comes only from the statement entry, so it is shown but cannot be edited.
            // For the same reason it is not added to the validation below.
            evranoTextEditNumero_Valor.ReadOnly = true;

            caltarixValidacao_Validar_Transferir.CALTARIX_Adicionar_Controle(textEdit_Documento);
            caltarixValidacao_Validar_Transferir.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            caltarixValidacao_Validar_Transferir.CALTARIX_Adicionar_Controle(uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Controle_SearchLookUpEdit);
        }

        public bool Salvar()
        {
            if (!caltarixValidacao_Validar_Transferir.CALTARIX_Executar_Validacao())
                return false;

            // Both Conta_Bancaria and the lookup's selection must be non-null here. Validation
            // registers the lookup editor, and myConta_Bancaria comes from the caller.
            if (uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Conta_Bancaria.Pkey == myConta_Bancaria.Pkey)
            {
                Util.Mensagem.Exibir_Aviso("A conta debitada e creditada não pode ser a mesma.");
                return false;
            }

            return Gerar_Transferencia();
        }

        private bool Gerar_Transferencia()
        {
            CALTARIX.ConexaoSqlClient tConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsConta_Bancaria tContaOrigem = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, tConexao);
            BriveVan.Objetos.clsConta_Bancaria tContaDestino = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, tConexao);

            if (myTipo_Operacao == eTipo_Operacao.Credito)
            {
                tContaOrigem.Pkey = uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Conta_Bancaria.Pkey;
                tContaDestino.Pkey = myConta_Bancaria.Pkey;
            }
            else
            {
                tContaOrigem.Pkey = myConta_Bancaria.Pkey;
                tContaDestino.Pkey = uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Conta_Bancaria.Pkey;
            }

            try
            {
                clsMovimento_Bancario_Importacao tMBI = new clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, tConexao);
                tMBI.Acao_Importacao = clsMovimento_Bancario_Importacao.eAcao_Importacao.Transferir;
                tMBI.Conta_Bancaria = myConta_Bancaria;
                // The import record keeps the raw entry, including the signed Valor and the
                // original ID and Historico. The transfer below uses the positive amount and the
                // possibly edited document and description.
                tMBI.Data_Extrato = myExtrato_Lancamento.Data_Lancamento;
                tMBI.Documento = myExtrato_Lancamento.ID;
                tMBI.Historico = myExtrato_Lancamento.Historico;
                tMBI.Valor = myExtrato_Lancamento.Valor;
                tMBI.ID_Registro = myExtrato_Lancamento.ID;

                tMBI.Salvar();


                // tMBI is passed so the transfer is tied to the import record saved just above on
                // the same connection.
                tContaOrigem.Transferir_Para(myExtrato_Lancamento.Data_Lancamento, tContaDestino, evranoTextEditNumero_Valor.Valor, textEdit_Documento.Text, textEdit_Descricao.Text, tMBI);
                return true;

            }
            catch (Exception ex)
            {
                // Errors are handled here and reported as false, so Salvar never throws to the
                // button handler.
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path, closing the connection shared by
                // tMBI and both account objects.
                tConexao.Fechar_e_Rollback();
            }
        }
    }
}
