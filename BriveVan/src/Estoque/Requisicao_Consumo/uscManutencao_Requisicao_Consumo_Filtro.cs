/*
 * Collects the filters for consumption requisitions (branch, warehouse, emission period and one
 * situation) and turns them into stored procedure parameters. The constructor wires the container
 * and check-button events, then loads both lookups over one connection and resets the filters. The
 * situation buttons act as a single-choice group guarded by myCarregando. Changes raise
 * CALTARIX_Atualizar_Grid so the host can call CALTARIX_Montar_Stored_Procedure and reload its
 * grid.
 */
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Data;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Requisicao_Consumo_Filtro : XtraUserControl
    {
        /// <summary>
        /// Raised when a situation button changes and when the container asks for a refresh; the
        /// sender is always this control.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Exposes the inner container so the host can place or drive it.
        /// </summary>
        public BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container CALTARIX_Container_Filtro
        {
            get { return caltarixMenu_Navegacao_Filtro_Container_Principal; }
        }

        /// <summary>
        /// Re-entry guard, true while CheckButton_Situacao_CheckedChanged is changing other buttons
        /// itself.
        /// </summary>
        private bool myCarregando = false;

        public uscManutencao_Requisicao_Consumo_Filtro()
        {
            InitializeComponent();

            this.Dock = System.Windows.Forms.DockStyle.Fill;

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            // These handlers are attached after InitializeComponent, so the designer's Checked =
            // true on Pendentes raises no event and Pendentes starts as the selected situation.
            checkButton_Situacao_Todas.CheckedChanged += new EventHandler(CheckButton_Situacao_CheckedChanged);
            checkButton_Situacao_Pendentes.CheckedChanged += new EventHandler(CheckButton_Situacao_CheckedChanged);
            checkButton_Situacao_Aprovadas.CheckedChanged += new EventHandler(CheckButton_Situacao_CheckedChanged);
            checkButton_Situacao_Reprovadas.CheckedChanged += new EventHandler(CheckButton_Situacao_CheckedChanged);
            checkButton_Situacao_Consumidas.CheckedChanged += new EventHandler(CheckButton_Situacao_CheckedChanged);

            Inicializar_Componentes();
        }

        #region Métodos Privados

        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient con = null;

            try
            {
                // One connection is shared by both lookup loads.
                con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(con);
                // The current logon branch is assigned only after the branch list has been loaded.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(con, (BriveVan.Objetos.clsFilial)null);
            }
            catch (Exception ex)
            {
                // Errors are reported rather than rethrown, so construction continues and
                // Limpar_Filtros still runs.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it was opened.
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                    con.Fechar();
            }

            Limpar_Filtros();
        }

        /// <summary>
        /// Resets the period to the last 30 days ending now, keeping the current time of day, and
        /// clears the warehouse. The branch and situation are left as they are. This runs both at
        /// start-up and on the container's clear request.
        /// </summary>
        public void Limpar_Filtros()
        {
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Limpar();
        }

        private void CheckButton_Situacao_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked below raises CheckedChanged again on the same or other buttons, and
            // this return stops those nested calls.
            if (myCarregando) return;

            myCarregando = true;

            DevExpress.XtraEditors.CheckButton checkButton_Situacao = sender as DevExpress.XtraEditors.CheckButton;

            // Clicking the checked button unchecks it, so it is checked again and one situation
            // always stays selected. Otherwise the clicked button stays checked and all others are
            // cleared.
            if (!checkButton_Situacao.Checked)
                checkButton_Situacao.Checked = true;
            else
                Desmarcar_CheckButton(checkButton_Situacao);

            myCarregando = false;
            // Raised once per user click, after the guard is released.
            CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unchecks every situation button except the one passed in.
        /// </summary>
        private void Desmarcar_CheckButton(DevExpress.XtraEditors.CheckButton objCheckButton_Ignorado)
        {
            if (objCheckButton_Ignorado != checkButton_Situacao_Todas)
                checkButton_Situacao_Todas.Checked = false;

            if (objCheckButton_Ignorado != checkButton_Situacao_Pendentes)
                checkButton_Situacao_Pendentes.Checked = false;

            if (objCheckButton_Ignorado != checkButton_Situacao_Aprovadas)
                checkButton_Situacao_Aprovadas.Checked = false;

            if (objCheckButton_Ignorado != checkButton_Situacao_Reprovadas)
                checkButton_Situacao_Reprovadas.Checked = false;

            if (objCheckButton_Ignorado != checkButton_Situacao_Consumidas)
                checkButton_Situacao_Consumidas.Checked = false;
        }

        #endregion

        /// <summary>
        /// Every parameter is always added; an unset filter is sent as DBNull.
        /// </summary>
        public CALTARIX.Stored_Procedure CALTARIX_Montar_Stored_Procedure(string sNome_Stored_Procedure)
        {
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure(sNome_Stored_Procedure);

            // Filial
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial != null)
                objProcedure.Adicionar_Parametro("@rqcsm_site", SqlDbType.Char, caltarixFiltro_Filial_searchLookUpEdit.Filial.ID, false);
            else
                objProcedure.Adicionar_Parametro("@rqcsm_site", SqlDbType.Char, DBNull.Value, false);

            // Datas
            if (caltarixPeriodo.CALTARIX_Data_Preenchida)
            {
                objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial, false);
                objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            // Situação da Requisição
            if (checkButton_Situacao_Pendentes.Checked)
                objProcedure.Adicionar_Parametro("@Posicao", SqlDbType.Char, 'P', false);
            else if (checkButton_Situacao_Aprovadas.Checked)
                objProcedure.Adicionar_Parametro("@Posicao", SqlDbType.Char, 'A', false);
            else if (checkButton_Situacao_Reprovadas.Checked)
                objProcedure.Adicionar_Parametro("@Posicao", SqlDbType.Char, 'R', false);
            else if (checkButton_Situacao_Consumidas.Checked)
                objProcedure.Adicionar_Parametro("@Posicao", SqlDbType.Char, 'C', false);
            else
                objProcedure.Adicionar_Parametro("@Posicao", SqlDbType.Char, DBNull.Value, false);

            // Almoxarifado
            if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado != null)
                objProcedure.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey), false);
            else
                objProcedure.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            return objProcedure;
        }
    }
}
