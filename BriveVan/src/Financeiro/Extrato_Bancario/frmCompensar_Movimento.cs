/*
 * Dialog that shows the count and total of a compensation, asks for its date and submits that date
 * to the Compensacao object. The constructor stores the object and wires the Save button to
 * Confirmar. OnLoad fills the read-only fields and presets the date from the server. Confirmar
 * lends a connection to the object for one Validar_Compensar call and, if no error comes back,
 * exposes the date and closes with OK.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class frmCompensar_Movimento : DevExpress.XtraEditors.XtraForm
    {
        private Compensacao myCompensacao;

        /// <summary>
        /// Stays at DateTime.MinValue unless Confirmar succeeds, so callers should read it only
        /// after DialogResult.OK.
        /// </summary>
        public DateTime Data_Compensacao { get; private set; } = DateTime.MinValue;

        public frmCompensar_Movimento(Compensacao objCompensacao)
        {
            myCompensacao = objCompensacao;

            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skips database access when the form is hosted by the designer.
            if (Program.IsInDesignMode(this)) return;

            Carregar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Confirmar));

            caltarixValidacao.CALTARIX_ParentForm = this;

            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data, layoutControlItem_Data.Text);
        }

        private void Carregar()
        {
            textEdit_Quantidade.Text = myCompensacao.Quantidade.ToString("N0");
            textEdit_Valor_Total.Text = myCompensacao.Valor_Total.ToString("N2");

            CALTARIX.ConexaoSqlClient Conexao = null;

            try
            {
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The server date with its time stripped is both the default and the upper limit,
                // so a later date cannot be picked whatever the client clock says.
                DateTime dtCompetencia = Conexao.Pegar_Data_Servidor().Date;

                dateEdit_Data.DateTime = dtCompetencia;

                dateEdit_Data.Properties.MaxDate = dtCompetencia;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (Conexao is not null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open) Conexao.Fechar();
            }
        }

        private void Confirmar()
        {
            // Checks dateEdit_Data, registered in Inicializar_Componentes.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            DateTime dtData = dateEdit_Data.DateTime.Date;

            CALTARIX.ConexaoSqlClient Conexao = null;

            try
            {
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The connection is lent only for this call and cleared in finally, so the object
                // never keeps a closed connection.
                myCompensacao.Conexao = Conexao;

                Exception ex = myCompensacao.Validar_Compensar(dtData);

                // A returned exception is reported like a thrown one, and both leave the dialog
                // open.
                if (ex is not null)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (Conexao is not null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open) Conexao.Fechar();

                myCompensacao.Conexao = null;
            }

            // Reached only when no error occurred, because every failure path returns earlier.
            Data_Compensacao = dtData;

            DialogResult = DialogResult.OK;

            Close();
        }
    }
}
