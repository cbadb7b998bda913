/*
 * Shows account credit balances in a grid loaded from a stored procedure, with filter values taken
 * from a filter control that the host assigns. The host assigns the filter, calls Carregar for
 * one-time grid setup, Carregar_Filtro and Criar_Ribbon, then Atualizar_Grid. Atualizar_Grid
 * queries on a worker thread and binds the first returned table; a refresh asked for during a load
 * becomes one extra load afterwards. Double-click or Ver Extrato raises CALTARIX_Abrir_Extrato for
 * the focused account, Lançar Crédito opens a dialog and reloads on OK, and the ribbon button
 * state follows the focused row.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Util;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscManutencao_Extrato_Bancario_Credito_Saldos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes, so it must stay a valid GUID string
        /// or setup throws FormatException.
        /// </summary>
        private const string myGrid_Layout_ID = "3B8E5F21-9A4C-4D7E-B2F6-8C1A0E5D9F34";

        #region Propriedades
        /// <summary>
        /// Raised only by Abrir_Extrato, carrying the focused row's account ID and whether its type
        /// is "Cliente".
        /// </summary>
        public event EventHandler<Abrir_Extrato_Credito_EventArgs> CALTARIX_Abrir_Extrato;

        /// <summary>
        /// Set only by Criar_Ribbon; while null, Gerenciar_Ribbon does nothing.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Read by Atualizar_Grid for its parameters, so it must be assigned before the first
        /// refresh.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro myFiltro;

        public uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro CALTARIX_Componente_Filtro { set => myFiltro = value; }

        /// <summary>
        /// Guards the one-time setup so Carregar can be called repeatedly.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Set when a refresh arrives mid-load; any number of such requests collapse into a single
        /// extra load.
        /// </summary>
        private bool myAtualizacao_Pendente = false;

        /// <summary>
        /// The grid's progress panel doubles as the busy flag that Atualizar_Grid checks.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Saldos.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value)
                    gridControl_Saldos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Saldos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        #endregion

        #region Modulo
        public uscManutencao_Extrato_Bancario_Credito_Saldos()
        {
            InitializeComponent();

            // Wired in the constructor, so both handlers work even before Carregar runs.
            this.gridView_Saldos.DoubleClick += (s, e) => Abrir_Extrato();
            this.gridView_Saldos.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Inicializar_Componentes()
        {
            this.gridView_Saldos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            });

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Saldos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.xtraUserControl_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Paints negative balances red, for example -15.00, while 0.00 keeps the default
            // colour; negative handles (group rows) and other columns return early, and null or
            // DBNull cells are skipped before Convert.ToDecimal.
            gridView_Saldos.RowCellStyle += (s, e) =>
            {
                if (e.RowHandle < 0 || e.Column != this.gridColumn_Saldo)
                    return;

                var objCellValue = this.gridView_Saldos.GetRowCellValue(e.RowHandle, "GridCol_Saldo");
                if (objCellValue != null && objCellValue != DBNull.Value && Convert.ToDecimal(objCellValue) < 0)
                    e.Appearance.ForeColor = Color.Red;
            };
        }

        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            // Set after setup, so a second call skips Inicializar_Componentes.
            myCarregado = true;
        }

        /// <summary>
        /// Replaces whatever is in the filter panel with the assigned filter control. The filter
        /// must be set through CALTARIX_Componente_Filtro first, because Atualizar_Grid also reads
        /// it.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first means repeated calls leave a single filter control in the panel.
            this.xtraUserControl_Filtros.Controls.Clear();
            this.xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        public async void Atualizar_Grid()
        {
            // A load is already running; its caller will see the pending flag and run again.
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Credito_Saldos_Atualizar_Grid");
            // The enum is cast to int and sent as TinyInt, so its values must fit 0 to 255.
            objSP.Adicionar_Parametro("@Tipo", SqlDbType.TinyInt, (int)myFiltro.Tipo);
            objSP.Adicionar_Parametro("@Somente_Com_Saldo", SqlDbType.Bit, myFiltro.Somente_Com_Saldo);

            // Set before the await so calls arriving during the load take the pending branch
            // above.
            this.CALTARIX_Trabalhando = true;
            Exception exErro;
            try
            {
                // The worker returns its exception rather than throwing; the DataSource is
                // assigned after the await, back on the UI thread.
                exErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (exErro == null)
                    this.gridControl_Saldos.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                // Runs on success and failure; the busy flag must be cleared before the rerun
                // below, or that call would only set the pending flag again.
                Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }

            // Reruns with the current filter values and returns, so an error from the superseded
            // load is not shown.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                Atualizar_Grid();
                return;
            }

            if (exErro != null)
                Erros.Processar_Erro_Flyout(exErro, this);
        }

        /// <summary>
        /// Turns any failure into a return value so the worker never throws; the connection is
        /// closed only if it ended up open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Logon.String_Conexao);
                objCon.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
        #endregion

        #region Métodos

        private void Abrir_Extrato()
        {
            // A negative handle means no data row is focused, so nothing is raised.
            if (gridView_Saldos.FocusedRowHandle < 0)
                return;

            int iConta = Convert.ToInt32(this.gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID"));
            // True only when the type text is exactly "Cliente".
            bool bCliente = this.gridView_Saldos.GetFocusedRowCellValue("GridCol_Tipo").ToString() == "Cliente";

            this.CALTARIX_Abrir_Extrato?.Invoke(this, new Abrir_Extrato_Credito_EventArgs(iConta, bCliente));
        }

        private void Lancar_Credito()
        {
            // Passed to the dialog unchanged when no row is focused.
            int iConta = int.MinValue;

            if (!(this.gridView_Saldos.FocusedRowHandle < 0))
                iConta = Convert.ToInt32(this.gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID"));

            using (frmLancamento_Credito objLancamento_Credito = new frmLancamento_Credito(iConta))
            {
                // The grid reloads only when the dialog closes with OK.
                if (objLancamento_Credito.ShowDialog(this.ParentForm) == DialogResult.OK)
                    Atualizar_Grid();
            }
        }

        /// <summary>
        /// Called on focus change, after each load and when the ribbon is built, keeping Ver
        /// Extrato enabled only while a data row is focused; lookup errors are ignored.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                DevExpress.XtraBars.BarItem objBarItem_Ver_Extrato = this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Ver_Extrato");
                objBarItem_Ver_Extrato.Enabled = this.gridView_Saldos.FocusedRowHandle >= 0;
            }
            catch { }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the button by name later.
            myRibbonControl = objRibbonPage.Ribbon;
            var objGroup = objRibbonPage.CALTARIX_Criar_Grupo("Crédito", "ribbonPageGroup_Credito");
            objGroup.Tag = "##";
            var objBarItem_Ver_Extrato = objGroup.CALTARIX_Criar_Botao(
                "Ver Extrato",
                "barButtonItem_Ver_Extrato",
                this.svgImageCollection["payment"]);
            objBarItem_Ver_Extrato.ItemClick += (s, e) => Abrir_Extrato();

            var objBarItem_Lancar_Credito = objGroup.CALTARIX_Criar_Botao(
                "Lançar Crédito",
                "barButtonItem_Lancar_Credito",
                this.svgImageCollection["payment"]);
            objBarItem_Lancar_Credito.ItemClick += (s, e) => Lancar_Credito();

            var objGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGroupFechar.Tag = "##";
            var objBarItemFechar = objGroupFechar.CALTARIX_Criar_Botao_Fechar();
            // Fechar closes the whole parent form, not just this control.
            objBarItemFechar.ItemClick += (s, e) => this.ParentForm.Close();

            // Syncs the new button with the current focus, since no focus change may follow.
            Gerenciar_Ribbon();
        }
        #endregion
    }

    /// <summary>
    /// Immutable pair carried by CALTARIX_Abrir_Extrato.
    /// </summary>
    public class Abrir_Extrato_Credito_EventArgs : EventArgs
    {
        public int Conta_ID { get; }
        public bool Cliente { get; }

        public Abrir_Extrato_Credito_EventArgs(int iConta_ID, bool bCliente)
        {
            this.Conta_ID = iConta_ID;
            this.Cliente = bCliente;
        }
    }
}
