/*
 * Lists vehicle types in a grid and lets the user create, open and delete them through ribbon
 * buttons. Atualizar_Grid loads the list off the UI thread, keeps the business objects in myLista
 * and binds a DataTable built by Montar_Tabela, whose column names match the designer's FieldName
 * values. Novo and Detalhar open a frmVeiculo_Tipo dialog, and after OK they reload the grid with
 * that dialog's ID focused. Criar_Ribbon must store the ribbon before Gerenciar_Ribbon can enable
 * or disable buttons. Until then, its failures are caught and ignored.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Veiculos_Tipos : UserControl
    {
        #region Propriedades

        /// <summary>
        /// Assigned only in Criar_Ribbon. While it is null, the lookups in Gerenciar_Ribbon throw,
        /// and that exception is caught there.
        /// </summary>
        RibbonControl myRibbonControl;

        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs only once even if
        /// Carregar is called again to refresh.
        /// </summary>
        bool myCarregado;
        /// <summary>
        /// Reads and drives the progress panel drawn over the grid. Atualizar_Grid also uses it as
        /// a guard, so a reload requested while one is running is dropped, not queued.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Tipos.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Tipos.CALTARIX_Trabalho_Iniciar_ProgressPanel(Componentes.Extensoes.ExtControl.eTransparencia.Transparente_25);
                }
                else
                {
                    gridControl_Tipos.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        /// <summary>
        /// Business objects from the last successful load. Detalhar finds the item to edit here by
        /// ID, because grid rows hold only display values.
        /// </summary>
        List<Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo> myLista = new List<Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo>();

        #endregion

        #region Inicialização

        public uscManutencao_Veiculos_Tipos()
        {
            InitializeComponent();

            gridView_Tipos.DoubleClick += (s, e) => { Detalhar(); };
            gridView_Tipos.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Tipos.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Tipos.RowCellStyle += GridView_Tipos_RowCellStyle;
        }

        /// <summary>
        /// Paints the text red for rows whose Situacao text starts with "INATIV", which matches the
        /// "INATIVO" written by Montar_Tabela. Negative handles are not data rows, so they are
        /// skipped.
        /// </summary>
        private void GridView_Tipos_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            bool bInativo = gridView_Tipos.GetRowCellValue(e.RowHandle, "GridCol_Situacao").ToString().StartsWith("INATIV");
            if (bInativo)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Binds the options bar to this grid view, picks which of its buttons show, and applies
        /// the view's display attributes. It ends by syncing the ribbon buttons with the current
        /// selection.
        /// </summary>
        void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Tipos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipos, objAtributos);
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            // int.MinValue asks Atualizar_Grid to keep whatever row is focused now.
            Atualizar_Grid(int.MinValue);
            myCarregado = true;
        }

        /// <summary>
        /// async void, so callers do not wait for it. Listar runs on the thread pool and fills
        /// lista through its out parameter. Failures come back as an Exception value, whether
        /// Listar returns one or throws, so a single branch handles both.
        /// </summary>
        async void Atualizar_Grid(int iID_Selecao)
        {
            if (CALTARIX_Trabalhando) return;
            List<Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo> lista = null;
            CALTARIX_Trabalhando = true;
            try
            {
                Exception erro = await System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        return Negocios.Comum.Veiculo.Veiculos_Tipos.Listar(false, out lista, null);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                });

                if (erro == null)
                {
                    // The focused ID is read after the load but before DataSource is replaced,
                    // because rebinding resets focus. Example: the row with ID 7 is focused and
                    // Carregar runs. ID_Selecionado returns 7, and the loop below then finds and
                    // refocuses the row with ID 7.
                    if (iID_Selecao == int.MinValue)
                    {
                        iID_Selecao = ID_Selecionado();
                    }
                    myLista = lista;
                    gridControl_Tipos.DataSource = Montar_Tabela(lista);
                    if (iID_Selecao != int.MinValue)
                    {
                        // Walks only the rows the view currently shows, so a row hidden by a
                        // filter is not refocused. Returning early still runs the finally block.
                        for (int i = 0; i < gridView_Tipos.RowCount; i++)
                        {
                            int iID = Convert.ToInt32(gridView_Tipos.GetRowCellValue(i, "ID"));
                            if (iID == iID_Selecao)
                            {
                                gridView_Tipos.FocusedRowHandle = i;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Column names must match the designer's FieldName values, and "ID" is the key read by
        /// ID_Selecionado, the selection loop and Gerenciar_Ribbon. Any unit other than Horas is
        /// shown as "KM".
        /// </summary>
        DataTable Montar_Tabela(List<Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo> lista)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int32));
            dt.Columns.Add("GridCol_Nome", typeof(String));
            dt.Columns.Add("GridCol_Emplacado", typeof(Boolean));
            dt.Columns.Add("GridCol_Unidade", typeof(String));
            dt.Columns.Add("GridCol_Veiculos", typeof(Int32));
            dt.Columns.Add("GridCol_Situacao", typeof(String));

            foreach (var item in lista)
            {
                dt.Rows.Add
                (
                        item.ID,
                        item.Nome,
                        item.Emplacado,
                        item.Unidade == Negocios.Comum.Veiculo.Unidade_Medicao.Horas ? "Horas" : "KM",
                        item.Veiculos,
                        item.Inativo ? "INATIVO" : "ATIVO"
                );
            }

            return dt;
        }

        /// <summary>
        /// Returns int.MinValue when no data row is focused or when its ID is null or DBNull.
        /// Callers use that value to mean "nothing selected".
        /// </summary>
        int ID_Selecionado()
        {
            if (gridView_Tipos.FocusedRowHandle < 0) return int.MinValue;
            object IDValor = gridView_Tipos.GetFocusedRowCellValue("ID");
            if (IDValor == null || IDValor == DBNull.Value) return int.MinValue;
            return Convert.ToInt32(IDValor);
        }

        /// <summary>
        /// Enables Detalhes and Excluir only when exactly one ID is collected from the view. Any
        /// exception, such as a missing ribbon or button, is ignored.
        /// </summary>
        void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lista = gridView_Tipos.CALTARIX_Pegar_Chaves("ID", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lista.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lista.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// Stores the ribbon for Gerenciar_Ribbon, then builds a Principal group (Novo, Detalhes,
        /// Excluir) and a Fechar group, wiring each button to this control's actions.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup grupo_principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            grupo_principal.Tag = "##";

            grupo_principal.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => { Novo(); };
            grupo_principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { Detalhar(); };
            grupo_principal.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => { Excluir(); };

            RibbonPageGroup grupo_fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            grupo_fechar.Tag = "##";
            // Closes the form that hosts this control.
            grupo_fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm.Close(); };
        }

        #endregion

        #region Adicionar/Editar/Excluir

        /// <summary>
        /// Opens the dialog with an empty Tipo. After OK, it reloads and focuses the ID the dialog
        /// reports.
        /// </summary>
        void Novo()
        {
            using (var frmDetalhe = new frmVeiculo_Tipo())
            {
                frmDetalhe.Carregar(new Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo());
                if (frmDetalhe.ShowDialog(this) == DialogResult.OK)
                {
                    Atualizar_Grid(frmDetalhe.ID);
                }
            }
        }

        void Detalhar()
        {
            var iID = ID_Selecionado();
            if (iID == int.MinValue) return;

            // If the focused ID is missing from myLista, the grid and the list disagree, so the
            // grid is reloaded instead of opening the dialog.
            var item = myLista.FirstOrDefault(x => x.ID == iID);
            if (item == null)
            {
                Atualizar_Grid(int.MinValue);
                return;
            }

            using (var frmDetalhes = new frmVeiculo_Tipo())
            {
                frmDetalhes.Carregar(item);
                if (frmDetalhes.ShowDialog(this) == DialogResult.OK)
                {
                    Atualizar_Grid(frmDetalhes.ID);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes on the UI thread behind a separate busy indicator.
        /// After that it reloads, and the reload tries to refocus the deleted ID. That ID is no
        /// longer found, so focus stays where the rebind leaves it.
        /// </summary>
        void Excluir()
        {
            int iID = ID_Selecionado();
            if (iID == int.MinValue) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do tipo de veículo {0}?",
                    gridView_Tipos.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No) return;

            Exception erro = null;
            gridControl_Tipos.CALTARIX_Trabalho_Iniciar();
            try
            {
                // Like Listar, returns an Exception or null, and anything thrown is caught the
                // same way.
                erro = Negocios.Comum.Veiculo.Veiculos_Tipos.Excluir(iID);
            }
            catch (Exception ex)
            {
                erro = ex;
            }
            finally
            {
                gridControl_Tipos.CALTARIX_Trabalho_Descansar();
            }

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }
            else
            {
                Atualizar_Grid(int.MinValue);
            }
        }
        #endregion
    }
}
