/*
 * Shows the bank list in a read-only grid and runs create, detail and delete actions from ribbon
 * buttons that the host page supplies. Carregar sets up the grid once and then reloads the data.
 * Each action that changes data calls Atualizar_Grid with the key of the row to focus afterwards.
 * The grid's progress panel serves as the busy flag that blocks overlapping reloads.
 * Gerenciar_Ribbon turns the Detalhes and Excluir buttons on or off as the selection changes, and
 * it needs Criar_Ribbon to have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Banco
{
    [System.ComponentModel.ToolboxItem(false)]

    public partial class uscManutencao_Banco_Sintetico : UserControl
    {
        #region Variáveis de Controle

        /// <summary>
        /// Stays null until Criar_Ribbon runs. Until then the button lookups in Gerenciar_Ribbon
        /// throw, the exception is swallowed, and the button state is left as it was.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl; 
        /// <summary>
        /// Set after the first Carregar, so the one-time grid setup in Inicializar_Componentes is
        /// skipped on later loads.
        /// </summary>
        private bool myCarregado;

        #endregion

        //****************************************************************************************************
        #region Propriedades

        public bool CALTARIX_Trabalhando
        {
            // There is no backing field: the busy state is whatever the grid's progress-panel
            // extension reports.
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // Setting true starts the grid's progress panel and setting false stops it, so
                // reading the property back matches what was set.
                if (value == true)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_75);
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        #endregion

        //****************************************************************************************************
        #region Construtor
        public uscManutencao_Banco_Sintetico()
        {
            this.InitializeComponent();
            
            // A double-click opens the focused bank, the same as the Detalhes button.
            this.gridView_Sintetico.DoubleClick += delegate
            {
                this.Detalhar();
            };
            
            // Moving the focus or changing a column filter can change the current row, so the
            // ribbon buttons are rechecked.
            this.gridView_Sintetico.FocusedRowChanged += delegate
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += delegate
            {
                this.Gerenciar_Ribbon();
            };
        }
        #endregion

        //****************************************************************************************************
        #region Métodos de Inicialização dos Componentes

        private void Inicializar_Componentes()
        {
            // Grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            // The options bar shows only the columns, export and print buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The grid is read-only. It has a search panel, a footer and zebra rows, and no
            // auto-filter row, group panel or selection checkboxes.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Checkbox_Selecao = false;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            objGridView_Atributos.Exibir_Painel_Busca = true;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGridView_Atributos);

            // Sets the starting button state before any data arrives.
            this.Gerenciar_Ribbon();
        }

        #endregion

        //****************************************************************************************************
        #region Métodos de Inicialização dos Dados

        public void Carregar()
        {
            if (myCarregado == false)
            {
                this.Inicializar_Componentes();
            }

            // Passing an empty ID means the bank focused before the reload is focused again
            // afterwards.
            this.Atualizar_Grid(string.Empty);

            myCarregado = true;
        }

        /// <summary>
        /// This is async void, so callers go on as soon as the first await is reached and never see
        /// its exceptions. The rows are fetched on a worker thread. The DataTable is then bound on
        /// the UI thread, and the row whose bank_pkey matches the given ID is focused.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A reload asked for while another is running is dropped, not queued.
            if (CALTARIX_Trabalhando == true)
            {
                return;
            }

            // The background lambda fills this through the out parameter. It is read only after
            // the await, once the task has finished.
            DataTable objDataTable_Dados = null;
            CALTARIX_Trabalhando = true;

            try
            {
                //*******
                Exception objErro = await Task.Run(() =>
                {
                    try
                    {
                        // The business layer returns an Exception instead of throwing. A thrown
                        // exception is turned into a returned one as well, so both reach the same
                        // handling on the UI thread.
                        return BriveVan.Negocios.Financeiro.Banco.Bancos.Atualizar_Grid(out objDataTable_Dados);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                });
                // Tratar Erro 
                if (objErro != null)
                {
                    // Clears the busy state before the error is shown. The finally block clears it
                    // again and refreshes the ribbon.
                    CALTARIX_Trabalhando = false;
                    Erros.Processar_Erro(objErro);
                    return;
                }
                //*******

                if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // The focused bank is read while the old rows are still bound, before the
                    // DataSource is replaced.
                    sID_Item_Selecionado = this.Banco_Selecionado();
                }

                this.gridControl_Sintetico.DataSource = objDataTable_Dados;

                if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
                {
                    for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                    {
                        // Both sides are compared as trimmed strings, so a numeric key such as 7
                        // matches the ID "7". If no row matches, the loop ends and focus stays
                        // wherever the rebinding left it.
                        if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "bank_pkey")).Trim() == sID_Item_Selecionado.Trim())
                        {
                            this.gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

            }
            catch (Exception erro)
            {
                CALTARIX_Trabalhando = false;
                Erros.Processar_Erro(erro);
            }
            finally
            {
                // Runs whether the load succeeded or failed, so the button state always matches
                // the rows now shown.
                this.Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        #endregion

        //****************************************************************************************************
        #region Métodos Auxiliares

        private string Banco_Selecionado()
        {
            // A negative handle means no data row has focus.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return string.Empty;
            }

            object objRetorno = this.gridView_Sintetico.GetFocusedRowCellValue("bank_pkey");

            // An empty string means "nothing selected". Detalhar and Excluir check for exactly
            // this value.
            if ((objRetorno == null) || (objRetorno == DBNull.Value))
            {
                return string.Empty;
            }

            return objRetorno.ToString();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // If the ribbon or its buttons do not exist yet, the exception is ignored on
                // purpose and the buttons are left unchanged.
                List<string> lstIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("bank_pkey", false);

                // Both buttons are enabled only when exactly one key comes back. With zero or
                // several keys, both are disabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lstIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = lstIDs.Count == 1;
            }
            catch { }
        }

        #endregion

        //****************************************************************************************************
        #region Ribbon

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept so that Gerenciar_Ribbon can later find the buttons by name.
            myRibbonControl = objRibbonPage.Ribbon;

            // Criar os grupos.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += delegate {
                this.Novo();
            };
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += delegate {
                this.Detalhar();
            };
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false).ItemClick += delegate
            {
                this.Excluir();
            };


            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Fechar.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += delegate { this.ParentForm.Close(); };
        }

        private void Novo()
        {
            using (frmBanco frmCadastro = new frmBanco())
            {
                if (frmCadastro.ShowDialog(this) == DialogResult.OK)
                {
                    // After OK, the grid reloads and focuses the new record through the ID the
                    // dialog exposes.
                    this.Atualizar_Grid(frmCadastro.ID);
                }
            }
        }

        private void Detalhar()
        {
            string slID_Selecionado = this.Banco_Selecionado();
            
            if (slID_Selecionado == string.Empty)
            {
                return;
            }

            using (frmBanco objfrmManutencao = new frmBanco())
            {
                objfrmManutencao.ID = slID_Selecionado;

                // If the form reports that it could not load the record, the grid reloads instead
                // of opening the dialog, so the list shows current data.
                if (objfrmManutencao.Carregar() == false)
                {
                    this.Atualizar_Grid(string.Empty);
                    return;
                }

                if (objfrmManutencao.ShowDialog(this) == DialogResult.OK)
                {
                    // The ID is read back from the form after OK and used to focus the edited bank
                    // again after the reload.
                    this.Atualizar_Grid(objfrmManutencao.ID);
                }
            }
        }

        /// <summary>
        /// Unlike Atualizar_Grid, the delete runs on the UI thread. It uses the grid's wait state,
        /// not the progress panel, so it does not set the busy flag.
        /// </summary>
        private void Excluir()
        {
            string slID_Selecionado = this.Banco_Selecionado();

            if (slID_Selecionado == string.Empty)
            {
                return;
            }

            // The question shows the code and name taken from the focused row's grid columns.
            // Answering No leaves everything as it was.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do banco {0} - {1}?", gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo"), gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No)
            {
                return;
            }

            Exception objErro = null;

            // Iniciar espera.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            try
            {
                // Uses the same convention of returning an Exception. A thrown exception is also
                // captured, so the wait state always ends in finally before any error is shown.
                objErro = BriveVan.Negocios.Financeiro.Banco.Bancos.Excluir(slID_Selecionado);
            }
            catch (Exception erro)
            {
                objErro = erro;
            }
            finally
            {
                // Finalizar a espera.
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            // The deleted key is still the focused one when this runs. No reloaded row matches it,
            // so focus stays where the rebinding puts it.
            this.Atualizar_Grid(string.Empty);
        }


        #endregion

        //****************************************************************************************************
    }
}
