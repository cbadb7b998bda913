/*
 * Shows contract consumption records in a read-only banded grid and opens a detail dialog for the
 * focused record. Atualizar_Grid runs a stored procedure with a date range picked from the radio
 * filter and the period control, then binds the first returned table to the grid. Gerenciar_Ribbon
 * enables the ribbon's detail button from the grid state, reading myRibbonControl, which only
 * Criar_Ribbon sets, so the ribbon is expected to be built before Carregar runs or the grid raises
 * focus events. Carregar does one-time setup on its first call and refreshes the data on every
 * call.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Consumo e Fechamento de Contratos — grade de supervisão (sem edição).
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscManutencao_Contratos_Consumos : UserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse and passed with the logged-in user to load this grid's saved
        /// layouts, so it must stay a valid GUID string.
        /// </summary>
        private const string myGrid_Layout_ID = "D9E46EC5-87C5-420F-A6D0-4DFAC648EE1A";
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set only after the first Carregar completes, so later calls skip Inicializar_Componentes
        /// and only reload data.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Contratos_Consumos()
        {
            InitializeComponent();
            // Double-click calls the ribbon detail handler with null event args, which that
            // handler never reads. Focus, selection and filter changes all recompute the detail
            // button state.
            simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();
            bandedGridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            bandedGridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            bandedGridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            bandedGridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>
        /// Binds the options toolbar to the grid view, loads saved layouts, applies the read-only
        /// view attributes and replaces the designer's fixed period with a default range.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            ExtGridView.GridView_Atributos oGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };
            bandedGridView_Sintetico.CALTARIX_Ajustar_UI(oGridView_Atributos);

            // Default period covers the last 30 days up to now, keeping the current time of day on
            // both ends (called at 14:00 on the 31st, it runs from 14:00 on the 1st to 14:00 on
            // the 31st).
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID means no row is refocused after the reload.
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Shows the busy state, which is cleared by CALTARIX_Trabalho_Descansar at the end of
            // this method.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient cConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure cSP = new Stored_Procedure("sp_uscManutencao_Contratos_Consumos_Atualizar_Grid");

            // Pending mode sends both dates as DBNull and ignores the period control entirely.
            if (radioGroup_Filtro.EditValue.ToString() == "PENDENTES")
            {
                cSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                cSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }
            else
            {
                // If the period control is not filled in, fixed bounds from 1900-01-01 to
                // 2100-01-01 are sent instead of nulls.
                if (caltarixPeriodo.CALTARIX_Data_Preenchida)
                {
                    cSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial, false);
                    cSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final, false);
                }
                else
                {
                    cSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, new DateTime(1900, 1, 1), false);
                    cSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, new DateTime(2100, 1, 1), false);
                }
            }

            cConexao.Carregar_Stored_Procedure(cSP);
            // The grid is rebound to the first result table, replacing any earlier data.
            gridControl_Sintetico.DataSource = cSP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear search over the view's rows comparing cvcsm_id case-insensitively through
                // ToUpper; the first match gets focus and the loop stops. If no row matches, focus
                // stays wherever the rebind left it.
                for (int i = 0; i < bandedGridView_Sintetico.RowCount; i++)
                {
                    if (bandedGridView_Sintetico.GetRowCellValue(i, "cvcsm_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        bandedGridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the table is bound and the refocus is done; the
            // grid keeps the loaded DataTable.
            cConexao.Fechar();
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// The detail button is enabled only when exactly one cvcsm_id key is collected from the
        /// view, for example one focused row gives Count 1 and enables it, while two selected rows
        /// give 2 and disable it. Any exception while collecting keys also disables the button.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lsID = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves("cvcsm_id", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lsID.Count == 1;
            }
            catch
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
            }
        }

        #region Ribbon

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, then adds a Principal group holding the
        /// detail and print buttons and a Fechar group whose button closes the parent form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage, bool bGrupo_Fechar = false)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var cGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            cGrupo_Principal.Tag = "##";

            var objButton_Detalhes = cGrupo_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objButton_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            var objButton_Imprimir = cGrupo_Principal.CALTARIX_Criar_Botao_Imprimir_Documento(null, true, false);
            objButton_Imprimir.ItemClick += ObjBotao_Imprimir_ItemClick;

            var cGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            cGrupo_Fechar.Tag = "##";
            var objButton_Fechar = cGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objButton_Fechar.ItemClick += (e, s) => this.ParentForm.Close();
        }

        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so nothing is printed.
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The focused row's cvcsm_id is passed as text to the shared print routine.
            string sIDVigencia = bandedGridView_Sintetico.GetFocusedRowCellValue("cvcsm_id").ToString();
            UtilContratos.Imprimir_Registro_Consumo(sIDVigencia);
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The busy indicator covers only building and loading the form and is cleared before
            // the modal dialog opens.
            Util.Trabalho.Iniciar(true);

            frmContrato_Consumo oFormulario = new frmContrato_Consumo();
            // The item is built with a null session and only its ID set, leaving the loading of
            // the rest to the form's Carregar.
            clsContrato_Vigencia_Consumo oItem = new clsContrato_Vigencia_Consumo((clsSessao)null)
            {
                ID = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue("cvcsm_id")),
            };

            oFormulario.Carregar(oItem);

            Util.Trabalho.Descansar();

            // The grid reloads only when the dialog returns OK, and it passes no ID, so the
            // previously focused record is not refocused.
            if (oFormulario.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        #endregion
    }
}
