/*
 * Loads one contract's general data into the editors and writes the edited values back through a
 * shared Cadastro_Contrato. Carregar must run before Salvar, because Salvar edits the Contrato
 * object that Carregar filled and relies on the myTinha_Fim flag it records. Each method opens its
 * own connection, lends it to the cadastro only during the database work, and clears it again in
 * finally. Unexpected load errors propagate to the caller, while save errors are reported through
 * Util.Erros and turn into a false result.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe {
    [ToolboxItem(false)]
    public partial class uscCALTARIX_Contrato_Geral : UserControl {
        /// <summary>
        /// True when the loaded contract already had an end date; Salvar uses it to show the
        /// stronger warning only when an end date is newly added.
        /// </summary>
        private bool myTinha_Fim;
        private Cadastro_Contrato myCadastro = new Cadastro_Contrato(Util.Sessao.Sessao_Atual);

        public uscCALTARIX_Contrato_Geral() {
            InitializeComponent();
        }

        public bool Carregar(string sContrato_ID) {
            caltarixFiltro_Cliente.Enabled = false;

            // Numeric formats are applied on each load, before EditValue is assigned below.
            textEdit_Tempo_Minimo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Tempo_Deslocamento.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Periodo_Renovacao.CALTARIX_Ajustar_Campo_Numerico(true, "##0");

            CALTARIX.ConexaoSqlClient oConexao = null;
            try {
                oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = oConexao;

                Exception oErro = myCadastro.Carregar_Contrato(sContrato_ID);
                // An informative exception means the contract cannot be shown: return false
                // without throwing. Any other error is rethrown, and the finally block still
                // closes the connection.
                if (oErro is CALTARIX.Exceptions.MensagemInformativa_Exception) {
                    return false;
                } else if (oErro != null) {
                    throw oErro;
                }

                BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Geral oContrato = myCadastro.Contrato;
                textEdit_Numero.Text = oContrato.Numero;
                textEdit_Descricao.Text = oContrato.Descricao;

                caltarixFiltro_Cliente.CALTARIX_Cliente = new BriveVan.Objetos.clsCliente(null) {
                    ID = oContrato.Cliente_ID,
                    Codigo = oContrato.Cliente_Codigo,
                    Fantasia = oContrato.Cliente_Fantasia
                };

                dateEdit_Inicio.DateTime = oContrato.Vigencia_Inicio;
                // DateTime.MinValue means "no end date". Leaving dateEdit_Fim untouched keeps its
                // EditValue null, so Salvar writes MinValue back.
                if (oContrato.Vigencia_Fim != DateTime.MinValue) {
                    dateEdit_Fim.DateTime = oContrato.Vigencia_Fim;
                }

                textEdit_Tempo_Minimo.EditValue = oContrato.Tempo_Minimo;
                textEdit_Tempo_Deslocamento.EditValue = oContrato.Tempo_Deslocamento;
                checkEdit_Soma_Deslocamento.Checked = oContrato.Soma_Deslocamento;
                textEdit_Periodo_Renovacao.EditValue = oContrato.Periodo_Renovacao;
                textEdit_Observacoes.Text = oContrato.Observacoes;

                myTinha_Fim = oContrato.Vigencia_Fim != DateTime.MinValue;
                return true;
            } finally {
                // Only an open connection is closed. Conexao is cleared so the cadastro never
                // keeps a connection between calls.
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    oConexao.Fechar();
                }
                myCadastro.Conexao = null;
            }
        }

        public bool Salvar() {
            BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Geral oContrato = myCadastro.Contrato;
            oContrato.Numero = textEdit_Numero.Text.Trim();
            oContrato.Descricao = textEdit_Descricao.Text.Trim();
            oContrato.Cliente_ID = caltarixFiltro_Cliente.CALTARIX_Cliente == null ? string.Empty : caltarixFiltro_Cliente.CALTARIX_Cliente.ID;
            // A null editor becomes DateTime.MinValue, mirroring the load convention. .Date drops
            // any time part.
            oContrato.Vigencia_Inicio = dateEdit_Inicio.EditValue == null ? DateTime.MinValue : dateEdit_Inicio.DateTime.Date;
            oContrato.Vigencia_Fim = dateEdit_Fim.EditValue == null ? DateTime.MinValue : dateEdit_Fim.DateTime.Date;
            oContrato.Tempo_Minimo = textEdit_Tempo_Minimo.CALTARIX_ToDecimal();
            oContrato.Tempo_Deslocamento = textEdit_Tempo_Deslocamento.CALTARIX_ToDecimal();
            oContrato.Soma_Deslocamento = checkEdit_Soma_Deslocamento.Checked;
            oContrato.Periodo_Renovacao = textEdit_Periodo_Renovacao.CALTARIX_ToInt32();
            oContrato.Observacoes = textEdit_Observacoes.Text.Trim();

            // Validation runs before the confirmation prompt, so invalid data never reaches the
            // question.
            Exception oErro = myCadastro.Validar_Contrato();
            if (oErro != null) {
                Util.Erros.Processar_Erro(oErro);
                return false;
            }

            string sPergunta = "Confirma a gravação dos dados gerais do contrato?";
            // For example, if the contract loaded without an end date (myTinha_Fim false) and the
            // user now fills one in, the warning text is used. If the contract already had an end
            // date, the plain question is kept.
            if (!myTinha_Fim && oContrato.Vigencia_Fim != DateTime.MinValue) {
                sPergunta = "Com fim de vigência, o contrato sai do updater e deixa de valer para as licenças. Confirma a gravação?";
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) == DialogResult.No) {
                return false;
            }

            CALTARIX.ConexaoSqlClient oConexao = null;
            Exception oErroGravacao = null;
            try {
                // Iniciar is paired with Descansar in finally, so the busy state ends even on
                // failure.
                Util.Trabalho.Iniciar(true);

                oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = oConexao;

                oErroGravacao = myCadastro.Gravar_Contrato();
            } catch (Exception oErroGeral) {
                oErroGravacao = oErroGeral;
            } finally {
                Util.Trabalho.Descansar();

                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    oConexao.Fechar();
                }
                myCadastro.Conexao = null;
            }

            if (oErroGravacao != null) {
                // On failure, myCadastro.Contrato keeps the edited values rather than the loaded
                // ones.
                Util.Erros.Processar_Erro(oErroGravacao);
                return false;
            }

            return true;
        }
    }
}
