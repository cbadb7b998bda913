/*
 * Dialog that shows an account's current block date and lets the user set a new one or clear it,
 * handing the choice back through Nova_Data with DialogResult.OK. The constructor wires the OK
 * button and the checkbox, OnLoad fills the fields from the Bloqueio_Conta and the server date,
 * and Confirmar checks the choice against that object on a short-lived connection before closing.
 * DateTime.MinValue means "no block" both in the object and in Nova_Data.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class frmAlterar_Bloqueio_Conta : DevExpress.XtraEditors.XtraForm
    {
        private Bloqueio_Conta myBloqueio;

        /// <summary>
        /// Stays MinValue unless Confirmar succeeds, and MinValue also means the block was cleared,
        /// so callers must check DialogResult first.
        /// </summary>
        public DateTime Nova_Data { get; private set; } = DateTime.MinValue;

        public frmAlterar_Bloqueio_Conta(Bloqueio_Conta objBloqueio)
        {
            myBloqueio = objBloqueio;

            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skips database access while the form is shown in the designer.
            if (Program.IsInDesignMode(this)) return;
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, true);

            checkEdit_Sem_Bloqueio.CheckedChanged += (s, e) =>
            {
                // Clearing the block needs no date, so the picker is disabled while the box is
                // checked.
                dateEdit_Data.Enabled = !checkEdit_Sem_Bloqueio.Checked;
            };
        }

        private void Carregar()
        {
            textEdit_Conta.Text = myBloqueio.Conta_Descricao;
            textEdit_Atual.Text = myBloqueio.Bloqueado_Ate == DateTime.MinValue ? "Sem bloqueio" : myBloqueio.Bloqueado_Ate.ToString("dd/MM/yyyy");

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var dataServidor = myConexao.Pegar_Data_Servidor().Date;

                // With no block the picker starts at the server's today, otherwise at the stored
                // date; MaxDate then bars any later day.
                dateEdit_Data.DateTime = myBloqueio.Bloqueado_Ate == DateTime.MinValue ? dataServidor : myBloqueio.Bloqueado_Ate.Date;
                dateEdit_Data.Properties.MaxDate = dataServidor;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and the dialog stays open with whatever fields
                // were already filled.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (myConexao?.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        private void Confirmar()
        {
            DateTime novaData;
            if (checkEdit_Sem_Bloqueio.Checked)
            {
                novaData = DateTime.MinValue;
            }
            else
            {
                if (dateEdit_Data.EditValue == null || dateEdit_Data.DateTime == DateTime.MinValue)
                {
                    Util.Mensagem.Exibir_Aviso("Informe até que dia a conta fica bloqueada ou marque para tirar o bloqueio.");
                    return;
                }
                novaData = dateEdit_Data.DateTime.Date;
            }

            ConexaoSqlClient myConexaoValidacao = null;
            try
            {
                myConexaoValidacao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is lent to the object only for this check; the finally block
                // detaches it again.
                myBloqueio.Conexao = myConexaoValidacao;

                var erro = myBloqueio.Validar(novaData);
                // A non-null result describes why the date is refused, and the dialog stays open
                // for another try.
                if (erro != null)
                {
                    Util.Erros.Processar_Erro(erro, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                if (myConexaoValidacao?.Estado_Conexao == ConnectionState.Open)
                    myConexaoValidacao.Fechar();
                myBloqueio.Conexao = null;
            }

            // Reached only after validation passes, so callers never see an unvalidated date.
            Nova_Data = novaData;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
