/*
 * Shows bank account balances in a grid that is filled on a background worker. Atualizar_Saldos
 * shows a progress panel and starts the worker when it is idle. DoWork runs a stored procedure off
 * the UI thread and passes the resulting data set to the grid through Invoke. RunWorkerCompleted
 * then hides the panel and passes any error to the error handler. Load only wires the handlers and
 * sets up the grid, so callers must call Atualizar_Saldos to load data.
 */
using System;
using System.Windows.Forms;

using static BriveVan.Util;
using System.Data;

namespace BriveVan._Componentes
{
    public partial class uscSaldo_Contas_Bancarias : UserControl
    {
        public uscSaldo_Contas_Bancarias()
        {
            InitializeComponent();
        }

        private void uscSaldo_Contas_Bancarias_Load(object sender, EventArgs e)
        {
            backgroundWorker_Refresh.DoWork += BackgroundWorker_Refresh_DoWork;
            backgroundWorker_Refresh.RunWorkerCompleted += BackgroundWorker_Refresh_RunWorkerCompleted;

            Inicializar_Componentes();
        }

        /// <summary>
        /// This runs on the UI thread after DoWork ends. The panel is hidden whether loading failed
        /// or not, and an exception raised in DoWork arrives here as e.Error.
        /// </summary>
        private void BackgroundWorker_Refresh_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel_Aguarde.Visible = false;

            if (e.Error != null)
            {
                Util.Erros.Processar_Erro(e.Error);
            }
        }

        private void BackgroundWorker_Refresh_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Atualizar_Grid();
        }

        private void Inicializar_Componentes()
        {
            var objUI = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objUI.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objUI.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objUI.Quebrar_Linha_Row = false;
            objUI.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objUI.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objUI.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objUI.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objUI.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objUI.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            objUI.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            objUI.Exibir_Checkbox_Selecao = false;
            objUI.Exibir_Foco_Na_Selecao = false;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Saldos, objUI);
        }

        /// <summary>
        /// A call made while a load is still running is ignored, and no second refresh is queued.
        /// </summary>
        public void Atualizar_Saldos()
        {
            if (!backgroundWorker_Refresh.IsBusy)
            {
                progressPanel_Aguarde.Dock = DockStyle.Fill;
                progressPanel_Aguarde.Visible = true;
                backgroundWorker_Refresh.RunWorkerAsync();
            }
        }

        private delegate void delegate_Atualizar_grid(DataSet dsQry);

        private void Atualizar_Grid()
        {
            var objCon = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var objProc = new CALTARIX.Stored_Procedure("sp_uscSaldo_Contas_Bancarias_Atualizar_Grid");

            objCon.Carregar_Stored_Procedure(objProc);
            // The connection is closed before the grid is updated. The data stays available
            // through objProc.Retorno_DataSet.
            objCon.Fechar();

            // Invoke blocks the worker until the grid is bound on the UI thread, so binding is
            // done before RunWorkerCompleted hides the panel.
            gridControl_Saldos.Invoke(new delegate_Atualizar_grid(Atualizar_Grid_Data_Source), new object[] { objProc.Retorno_DataSet });
        }

        /// <summary>
        /// Only the first table is bound. The grid columns read its Banco, Agencia, Conta and Saldo
        /// fields by name.
        /// </summary>
        private void Atualizar_Grid_Data_Source(DataSet dsQry)
        {
            gridControl_Saldos.DataSource = dsQry.Tables[0];
        }
    }
}
