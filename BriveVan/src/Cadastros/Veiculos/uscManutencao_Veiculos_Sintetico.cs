/*
 * Lists vehicles in a grid and drives new, detail and delete actions from ribbon buttons that the
 * host page provides. The host calls Criar_Ribbon to store the ribbon and add buttons, then
 * Carregar, which configures the grid once and loads rows. Atualizar_Grid fetches a DataTable on a
 * worker thread, binds it, and refocuses the row whose veic_pkey matches a given key or the key
 * focused before the reload. Novo, Detalhar and Excluir open the vehicle form or delete, then
 * reload through Atualizar_Grid. Focus and filter changes enable Detalhes and Excluir only when
 * exactly one key is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes.Extensoes;

using BriveVan.Negocios.Comum;

namespace BriveVan.Cadastros.Veiculos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Veiculos_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon and null until then; in that state the lookups in Gerenciar_Ribbon
        /// throw and its empty catch swallows the error.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar, so Inicializar_Componentes runs only on the first call and later calls
        /// only reload data.
        /// </summary>
        bool myCarregado = false;

        /// <summary>
        /// Has no field behind it: reading asks the grid's progress panel, and setting true or
        /// false starts or stops the panel.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value == true)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        public uscManutencao_Veiculos_Sintetico()
        {
            InitializeComponent();

            // Wired in the constructor, so these events already reach Detalhar and
            // Gerenciar_Ribbon before Carregar has configured anything.
            gridView_Sintetico.DoubleClick += delegate { Detalhar(); };
            gridView_Sintetico.FocusedRowChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += delegate { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Binds the options strip to the grid view and shows only its columns, export and print
        /// buttons. It then applies the view attributes and sets the starting ribbon button state.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Configuração dos GridView

                caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

                ExtGridView.GridView_Atributos oAtributosGridView = new ExtGridView.GridView_Atributos();
                oAtributosGridView.Editavel = DefaultBoolean.True;
                oAtributosGridView.Quebrar_Linha_Header = DefaultBoolean.False;
                oAtributosGridView.Quebrar_Linha_Row = false;
                oAtributosGridView.Exibir_Auto_Filtro = DefaultBoolean.True;
                oAtributosGridView.Exibir_Indicador_Registro = DefaultBoolean.True;
                oAtributosGridView.Exibir_Linhas_Horizontais = DefaultBoolean.False;
                oAtributosGridView.Exibir_Linhas_Verticais = DefaultBoolean.True;
                oAtributosGridView.Exibir_Linhas_Zebradas = DefaultBoolean.False;
                oAtributosGridView.Exibir_Rodape = DefaultBoolean.False;
                oAtributosGridView.Exibir_Painel_Agrupamento = DefaultBoolean.True;
                oAtributosGridView.Exibir_Checkbox_Selecao = false;
                oAtributosGridView.Exibir_Foco_Na_Selecao = true;
                oAtributosGridView.Exibir_Painel_Busca = true;

                ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, oAtributosGridView);

            #endregion

            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // The empty key makes Atualizar_Grid keep whichever vehicle is focused at the time of
            // the call.
            Atualizar_Grid(string.Empty);

            myCarregado = true;
        }

        /// <summary>
        /// It is async void, so callers continue at once and cannot await it; errors go to
        /// Util.Erros.Processar_Erro. If a reload is already running, the call returns immediately
        /// and the key passed in is never focused.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (CALTARIX_Trabalhando) return;
            DataTable dados = null;
            CALTARIX_Trabalhando = true;

            try
            {
                // The business call returns its error instead of throwing it, and the inner catch
                // turns a throw into the same return value. _Ex therefore covers both cases, and
                // dados is set only on the success path.
                Exception _Ex = await Task.Run(() =>
                {
                    try
                    {
                        DataTable dt;
                        var ex = Negocios.Comum.Veiculo.Veiculos.Atualizar_Grid(out dt);
                        dados = dt;
                        return ex;
                    }
                    catch (Exception ex)
                    { return ex; }
                });

                if (_Ex == null)
                {
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Read before DataSource is replaced, while the old rows are still bound.
                        // Example: vehicle 42 is focused and no key is passed, so row 42 is
                        // focused again after the reload.
                        sID_Item_Selecionado = Veiculo_Selecionado();
                    }

                    gridControl_Sintetico.DataSource = dados;

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Scans row handles 0 to RowCount-1 and compares trimmed text; the first
                        // match wins. If the vehicle is filtered out or missing, focus is left as
                        // the grid sets it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if ((Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "veic_pkey"))).Trim() == sID_Item_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(_Ex);
                }
            }
            catch (Exception _Ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(_Ex);
            }
            finally
            {
                // Runs after binding so the button state matches the new focus; the busy flag is
                // then cleared on every path.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Returns an empty string when no row is focused (a negative handle, such as a group row
        /// or an empty grid) or when the key cell is null or DBNull.
        /// </summary>
        private string Veiculo_Selecionado()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return string.Empty;
            }

            var oValue = gridView_Sintetico.GetFocusedRowCellValue("veic_pkey");

            if (oValue == null || oValue == DBNull.Value)
            {
                return string.Empty;
            }

            return oValue.ToString();
        }

        /// <summary>
        /// Detalhes and Excluir are enabled only when exactly one veic_pkey comes back, so zero or
        /// several keys disable both. Any exception is swallowed, including one from a missing
        /// ribbon or button, so grid events never surface it.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> oItensSelecionados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "veic_pkey");
                
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (oItensSelecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled  = (oItensSelecionados.Count == 1);
            }
            catch
            { }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, which later looks up
        /// barButtonItem_Detalhes and barButtonItem_Excluir by name in it.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region Grupo Principal

            RibbonPageGroup oRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            oRibbonPageGroup_Principal.Tag = "##";

            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(oRibbonPageGroup_Principal, null, true, false).ItemClick                      += delegate { Novo(); };
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(oRibbonPageGroup_Principal, null, true, false).ItemClick                   += delegate { Detalhar(); };
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(oRibbonPageGroup_Principal, null, true, false).ItemClick                    += delegate { Excluir(); };

            #endregion

            #region Grupo Fechar

            RibbonPageGroup oRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            oRibbonPageGroup_Fechar.Tag = "##";

            // Closes the whole hosting form, not only this control.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(oRibbonPageGroup_Fechar, null, true, false).ItemClick                        += delegate { this.ParentForm.Close(); };

            #endregion
        }

        /// <summary>
        /// On OK the reload focuses the new record through the ID the form exposes.
        /// </summary>
        private void Novo()
        {
            using (Veiculo.frmVeiculo f = new Veiculo.frmVeiculo())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    Atualizar_Grid(f.ID);
                }
            }
        }

        /// <summary>
        /// Does nothing when no vehicle is focused. When the form's Carregar returns false, the
        /// dialog is never shown and the grid reloads instead.
        /// </summary>
        private void Detalhar()
        {
            string sVeiculo_Selecionado = Veiculo_Selecionado();

            if (sVeiculo_Selecionado == string.Empty) return;

            using (Veiculo.frmVeiculo f = new Veiculo.frmVeiculo())
            {
                f.ID = sVeiculo_Selecionado;

                if (!f.Carregar())
                {
                    Atualizar_Grid(string.Empty); //Esta linha é para poder atualizar o grid caso o registro em questão tenha sido excluído por outro usuário
                }
                else
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        Atualizar_Grid(f.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Confirms with the focused row's Codigo and Nome cells, then deletes on the UI thread.
        /// The delete runs between the grid's start and rest calls, and the finally block always
        /// pairs them.
        /// </summary>
        private void Excluir()
        {
            string sVeiculo_Selecionado = Veiculo_Selecionado();

            if (sVeiculo_Selecionado == string.Empty) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do veículo {0} - {1}? As leituras de KM dele também serão excluídas.", gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo"), gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No)
            {
                return;
            }

            Exception _Ex = null;

            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            try
            {
                _Ex = Negocios.Comum.Veiculo.Veiculos.Excluir(sVeiculo_Selecionado);
            }
            catch (Exception ex)
            {
                _Ex = ex;
            }
            finally
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

            // A returned error and a thrown one both end here and skip the reload.
            if (_Ex != null)
            {
                Util.Erros.Processar_Erro(_Ex);
                return;
            }

            // With an empty key, Atualizar_Grid reads the key of the deleted vehicle, which is
            // still focused. It finds no match among the new rows and leaves focus to the grid.
            Atualizar_Grid(string.Empty);
        }
    }
}
