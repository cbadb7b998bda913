/*
 * Shows one bank-statement movement, held by a Correcao_Conta, in read-only fields and lets the
 * user pick the account it should be posted to. Loading fills the fields and loads the destination
 * lookup over a connection that is closed right after. On the action button, Corrigir runs the
 * required-field check, the business validation, a yes/no confirmation and then the correction.
 * Each business step goes through _Executar, which lends the Correcao_Conta its own connection for
 * that call only. The form closes with OK only when every step succeeds.
 */
using CALTARIX;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using DevExpress.XtraEditors;
using System;
using System.Text;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class frmCorrigir_Conta : XtraForm
    {
        /// <summary>
        /// Supplied by the caller and used for both display and the correction itself; never
        /// null-checked here.
        /// </summary>
        private Correcao_Conta myCorrecao;                  //Negócio da correção

        public frmCorrigir_Conta(Correcao_Conta objCorrecao)
        {
            myCorrecao = objCorrecao;

            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Carregar opens a database connection, so it must not run inside the designer.
            if (Program.IsInDesignMode(this)) return;
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Corrigir is handed over here as the action for the form's confirmation button.
            BriveVan.Componentes.Extensoes.ExtXtraForm
                .CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Selecionar, Corrigir, true);

            //A conta de destino tem que ser preenchida
            caltarixValidacao.CALTARIX_ParentForm = this;
            // Without the "all" option, an empty lookup is the only way to pick no account, which
            // the validator then rejects.
            caltarixFiltro_Conta_Destino.CALTARIX_Permitir_Opcao_Todos = false;
            // The layout label text is passed along with the control it belongs to.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Destino.Text);
        }

        private void Carregar()
        {
            textEdit_Conta_Atual.Text = myCorrecao.Conta_Origem_Descricao;
            textEdit_Data.Text = myCorrecao.Data_Referencia.ToString("dd/MM/yyyy");
            textEdit_Documento.Text = myCorrecao.Documento;
            textEdit_Valor.Text = myCorrecao.Valor.ToString("N2");
            textEdit_Situacao.Text = myCorrecao.Compensado ? "Compensado" : "Não compensado";
            memoEdit_Historico.Text = myCorrecao.Historico;
            textEdit_Outra_Perna.Text = myCorrecao.Outra_Perna_Conta_Descricao;

            //A outra perna de uma transferência só aparece quando existe uma
            layoutControlItem_Outra_Perna.Visibility = myCorrecao.Eh_Transferencia
                                                           ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                           : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The error is kept and reported only after the finally block, so the busy indicator
            // is already off and the connection closed when the message appears.
            Exception oErro = null;
            ConexaoSqlClient oConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Conta_Destino.CALTARIX_Carregar(oConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente_Exceto_Cheque, null);
            }
            catch (Exception erro)
            {
                oErro = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open) oConexao.Fechar();
            }

            if (oErro != null) Util.Erros.Processar_Erro(oErro, null);
        }

        private bool Confirmar_Correcao()
        {
            StringBuilder oSB = new StringBuilder();
            // {1:C2} formats the value as currency with two decimals in the current culture, e.g.
            // 1500 becomes 1,500.00 with the currency symbol.
            oSB.AppendLine(string.Format("Movimento de {0:dd/MM/yyyy}, {1:C2}.", myCorrecao.Data_Referencia, myCorrecao.Valor));
            oSB.AppendLine("Sai de: " + myCorrecao.Conta_Origem_Descricao);
            oSB.AppendLine("Vai para: " + caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit.Text);
            if (myCorrecao.Eh_Transferencia) oSB.AppendLine("É uma perna de transferência: a outra perna continua na conta " + myCorrecao.Outra_Perna_Conta_Descricao + ".");
            if (myCorrecao.Ligado_Titulo) oSB.AppendLine("O movimento é de baixa de título: a baixa continua a mesma, só a conta muda.");
            oSB.AppendLine("Data, valor e situação ficam como estão. O saldo das duas contas é recalculado a partir desse dia.");
            oSB.AppendLine();
            oSB.Append("Confirma a correção da conta?");

            // Only an explicit Yes counts as confirmation; any other answer cancels the
            // correction.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(oSB.ToString()) == DialogResult.Yes;
        }

        private void Corrigir()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            clsConta_Bancaria oContaDestino = caltarixFiltro_Conta_Destino.Conta_Bancaria;
            // With no account selected, int.MinValue is passed on as the destination ID.
            int iDestino_ID = oContaDestino == null ? int.MinValue : oContaDestino.ID;

            //Nada muda sem um aviso claro de para qual conta o movimento vai
            if (!_Executar(() => myCorrecao.Validar(iDestino_ID))) return;
            // Confirmation comes after validation, so the user is never asked about a correction
            // already known to fail.
            if (!Confirmar_Correcao()) return;
            if (!_Executar(() => myCorrecao.Corrigir(iDestino_ID, Name))) return;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The operation returns an Exception instead of throwing it; a returned non-null error and
        /// a thrown one are handled the same way, and both yield false.
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao)
        {
            Exception oErro = null;
            ConexaoSqlClient oConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is set on the shared Correcao_Conta before the call, since
                // Validar and Corrigir take no connection argument.
                myCorrecao.Conexao = oConexao;

                oErro = fOperacao();
            }
            catch (Exception erro)
            {
                oErro = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open) oConexao.Fechar();
                // Cleared so the object never holds a closed connection between calls.
                myCorrecao.Conexao = null;
            }

            if (oErro != null)
            {
                Util.Erros.Processar_Erro(oErro, null);
                return false;
            }

            return true;
        }
    }
}
