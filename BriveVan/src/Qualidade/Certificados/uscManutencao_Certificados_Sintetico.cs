/*
 * Shows quality certificates in a read-only grid filled from a stored procedure, filtered by an
 * emission period, and enables ribbon buttons from what is selected in that grid. The constructor
 * wires the filter container's refresh and clear events and the grid's focus, selection and filter
 * events. The host passes a page to Criar_Ribbon, which builds the buttons and stores the ribbon.
 * It then calls Carregar, which does one-time setup on the first call and reloads the grid on
 * every call. Gerenciar_Ribbon does nothing until Criar_Ribbon has stored the ribbon, so calling
 * Carregar first leaves button states unchanged until a later grid event.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros;
using Trabalho = BriveVan.Util.Trabalho;

namespace BriveVan.Qualidade.Certificados
{
    public partial class uscManutencao_Certificados_Sintetico : UserControl
    {
        /// <summary>
        /// Set only by Criar_Ribbon; while it is null, Gerenciar_Ribbon returns without touching
        /// any button.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Turns true after the first Carregar, so Inicializar_Componentes runs once while
        /// Atualizar_Grid runs on every call.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Certificados_Sintetico()
        {
            InitializeComponent();

            // Refresh reruns the stored procedure; clear only resets the period and does not
            // reload the grid.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // Each of these events recomputes which ribbon buttons are enabled, so they follow
            // focus, checked rows and column filters.
            this.gridView_Sintetico.DoubleClick += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>
        /// Start is now minus 30 days at the current time of day, not midnight, and the end is the
        /// current moment.
        /// </summary>
        private void Limpar_Filtros()
        {
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Inicializar_Componentes()
        {
            // Points the options bar at this view so its column, expand, export and print buttons
            // act on this grid.
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, gridView_Atributos);

            // Defaults are set here, before Carregar's first Atualizar_Grid, so the first load
            // uses the last-30-days period.
            this.Limpar_Filtros();
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Public entry point for the host; calling it again just reloads the grid with the current
        /// period.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Iniciar and Descansar bracket the load. The finally block closes the connection and
            // calls Descansar even if the load throws.
            Trabalho.Iniciar(true);

            // Set to null after the normal close so the finally block closes it only when an
            // exception interrupted the load.
            ConexaoSqlClient objConexao = null;
            try
            {
            objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            var objSP = new Stored_Procedure("sp_uscManutencao_Certificados_Sintetico_Atualizar_Grid");

            // When the period control reports no date filled in, both parameters are sent as
            // database null instead of the control's dates.
            if (this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Final);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
            }

            objConexao.Carregar_Stored_Procedure(objSP);

            // The first result table replaces the previous rows. The buttons are then recomputed
            // because focus and selection may have changed.
            this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objConexao = null;

            Gerenciar_Ribbon();
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();

                Trabalho.Descansar();
            }
        }

        private void Gerenciar_Ribbon()
        {
            // If the ribbon has not been attached yet, nothing is done. If a key lookup throws,
            // the catch disables both buttons.
            if (this.myRibbonControl == null)
                return;

            try
            {
                // Detalhes needs at least one key. Imprimir also needs every selected row to share
                // one Documento value: rows with Documento 100, 100 and 200 give two distinct
                // values and disable printing.
                var xChaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("cerq_id");
                var xTipos = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("Documento");

                (this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = xChaves.Count >= 1;
                (this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir")).Enabled = xChaves.Count >= 1 && xTipos.Distinct().Count() == 1;
            }
            catch
            {
                (this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = false;
                (this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir")).Enabled = false;
            }
        }

        /// <summary>
        /// The button names created here must match the names that Gerenciar_Ribbon looks up, or
        /// enabling fails and the catch disables both buttons.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            BarButtonItem objItem_Novo_Avulso = Funcoes_RibbonControl.Criar_Botao(
                objRibbonPageGroup_Principal, "Produto Avulso", "barButtonItem_Novo_Avulso",
                eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, false, false);
            objItem_Novo_Avulso.ItemClick += ObjItem_Novo_Avulso_ItemClick;

            BarButtonItem objItem_Novo_NF = Funcoes_RibbonControl.Criar_Botao(
                objRibbonPageGroup_Principal, "Vinculado a Nota Fiscal", "barButtonItem_Novo_NF",
                eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, false, false);
            objItem_Novo_NF.ItemClick += ObjItem_Novo_NF_ItemClick;

            // Groups the two new-certificate buttons under one Novo drop-down.
            Funcoes_RibbonControl.Criar_BarSubItem(
                objRibbonPageGroup_Principal, "Novo", "barSubItem_Novo",
                eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo,
                new BarItem[] { objItem_Novo_Avulso, objItem_Novo_NF });

            BarButtonItem objItem_Detalhes = Funcoes_RibbonControl.Criar_Botao(
                objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes",
                eIcones_ImageIndex_16_32.Editar, eIcones_ImageIndex_16_32.Editar,
                null, true, false);
            objItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objItem_Imprimir = Funcoes_RibbonControl.Criar_Botao(
                objRibbonPageGroup_Principal, "Imprimir Certificado", "barButtonItem_Imprimir",
                eIcones_ImageIndex_16_32.Imprimir, eIcones_ImageIndex_16_32.Imprimir,
                null, true, false);
            objItem_Imprimir.ItemClick += ObjItem_Imprimir_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objItem_Fechar = Funcoes_RibbonControl.Criar_Botao(
                objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar,
                null, true, false);
            // Closes the whole hosting form, not only this control.
            objItem_Fechar.ItemClick += (e, s) => this.ParentForm.Close();
        }

        private void ObjItem_Imprimir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Trabalho.Iniciar(true);

                var xCertificados = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("cerq_id");

                // This return still runs the finally block, so Descansar is called even when
                // nothing is printed.
                if (xCertificados.Count <= 0)
                    return;

                // Keys 5, 8 and 12 give the formula {Certificados.cerq_id} IN [5,8,12], so the
                // report renders only those certificates.
                string xString_Certificados = string.Join(",", xCertificados);
                string xFiltro = "{Certificados.cerq_id} IN [" + xString_Certificados + "]";

                var objCALTARIXCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
                {
                    CALTARIX_SelectionFormula = xFiltro
                };

                // Rendering errors come back as a returned exception rather than a thrown one, so
                // they are sent to the same error handler here.
                Exception objException = objCALTARIXCrystalReports.CALTARIX_Renderizar_e_Exibir("Certificado.rpt", "");

                if (objException != null)
                {
                    Erros.Processar_Erro(objException);
                }
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        private void ObjItem_Novo_Avulso_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ObjItem_Novo_NF_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid reloads only on OK; cancelling leaves the current rows as they are.
            var objfrmNovo = new frmCertificado_Novo_NF();
            if (objfrmNovo.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The certificate form loads the saved certificate itself when it is shown.
            var objfrmCertificado = new frmCertificado_Qualidade();
            // Uses the focused row rather than the checked rows, so with several rows checked only
            // the focused certificate opens.
            objfrmCertificado.Cerq_ID = this.gridView_Sintetico.GetFocusedRowCellValue("cerq_id").ToString();

            if (objfrmCertificado.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
    }
}
