/*
 * Shows the financial movement types in a read-only grid and drives a ribbon with New, Details and
 * Close buttons. Carregar must be called to set up the grid once and load its rows. Loading runs a
 * stored procedure on a worker thread, binds its first table and then refocuses a row by its
 * mofi_pkey key. Criar_Ribbon stores the ribbon; until it is called, Gerenciar_Ribbon does
 * nothing. After that, grid events and each reload keep the Details button enabled only for a
 * single selected key. Saving in the New or Details dialog reloads the grid and focuses the saved
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Util;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro {

    public partial class uscManutencao_Tipo_Movimento_Financeiro_Sintetico : UserControl {

        /// <summary>
        /// The double-click handler passes null event args, which ObjBotao_Detalhes_ItemClick never
        /// reads. Focus, selection and filter changes all re-check whether Details may be enabled.
        /// </summary>
        public uscManutencao_Tipo_Movimento_Financeiro_Sintetico() {
            InitializeComponent();

            gridView_Sintetico.DoubleClick          += (s, ee)  => { ObjBotao_Detalhes_ItemClick(s, null); };
            gridView_Sintetico.FocusedRowChanged    += (s, e)   => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged     += (s, e)   => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged  += (s, e)   => { Gerenciar_Ribbon(); };

        }

        /// <summary>
        /// Reads and drives the grid's progress panel, and Atualizar_Grid uses it as its "load in
        /// progress" flag.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel ();
            set {

                if (value) {

                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel    ();

                } else {

                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel  ();

                }

            }
        }
        /// <summary>
        /// Guards Inicializar_Componentes so later Carregar calls only reload the data.
        /// </summary>
        private bool
            myCarregado = false;

        /// <summary>
        /// Connects the options bar to this grid and chooses which of its buttons are shown, then
        /// applies the read-only display attributes.
        /// </summary>
        private void Inicializar_Componentes() {

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas        = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar      = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar         = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir       = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar       = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir       = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar         = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar      = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher       = true;

            gridView_Sintetico.CALTARIX_Ajustar_UI (new ExtGridView.GridView_Atributos () {
                Editavel                        = DefaultBoolean.False,
                Quebrar_Linha_Header            = DefaultBoolean.False,
                Quebrar_Linha_Row               = false,

                Exibir_Auto_Filtro              = DefaultBoolean.False,
                Exibir_Indicador_Registro       = DefaultBoolean.True,
                Exibir_Linhas_Horizontais       = DefaultBoolean.False,
                Exibir_Linhas_Verticais         = DefaultBoolean.True,
                Exibir_Linhas_Zebradas          = DefaultBoolean.False,
                Exibir_Rodape                   = DefaultBoolean.True,
                Exibir_Painel_Agrupamento       = DefaultBoolean.True,
                Exibir_Checkbox_Selecao         = false,
                Exibir_Foco_Na_Selecao          = true,
                Exibir_Painel_Busca             = true,
                Permitir_Filtrar_Coluna         = true,
            });

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Atualizar_Grid is async void and returns at its first await, so myCarregado becomes true
        /// before the rows arrive.
        /// </summary>
        public void Carregar() {

            if(!myCarregado)
                Inicializar_Componentes ();

            Atualizar_Grid          ();

            myCarregado = true;

        }

        #region Métodos de Dados

        /// <summary>
        /// An empty ID makes the reload keep whichever row is focused now.
        /// </summary>
        void Atualizar_Grid() {

            Atualizar_Grid (string.Empty);

        }

        /// <summary>
        /// If a load is already running, this call is dropped at once. After the await the code
        /// runs on the UI thread again, so the grid can be touched there.
        /// </summary>
        async void Atualizar_Grid(string sID_Selecionado) {

            if (CALTARIX_Trabalhando)
                return;

            Stored_Procedure objSP = new Stored_Procedure ("sp_uscManutencao_Tipo_Movimento_Financeiro_Sintetico_Atualizar_Grid");

            CALTARIX_Trabalhando = true;
            try {

                Exception objErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (objErro == null) {

                    // The focused key is read before the new table is bound, while the old rows
                    // are still shown.
                    if (string.IsNullOrWhiteSpace (sID_Selecionado))
                        sID_Selecionado = ID_Focado ();

                    // Only the first result set of the procedure is shown.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                    if (!string.IsNullOrWhiteSpace (sID_Selecionado)) {

                        // Compares trimmed text, so a key stored as the number 42 matches "42". If
                        // no row matches, the focus is left as the binding set it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++) {

                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "mofi_pkey")).Trim() == sID_Selecionado.Trim()) {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }

                        }

                    }

                } else {

                    // The progress panel is closed before the error is reported. The finally block
                    // clears the flag again anyway.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro (objErro);

                }


            } catch (Exception objErro) {

                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro (objErro);

            } finally {
                // Runs on success and failure alike, so the Details button always reflects the
                // rows now bound.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }

        }

        /// <summary>
        /// Runs on the worker thread and returns the exception instead of throwing, so
        /// Atualizar_Grid can report it on the UI thread. A null result means success. The
        /// connection is closed only if it is still open.
        /// </summary>
        Exception Carregar_Stored_Procedure(Stored_Procedure objSP) {
            ConexaoSqlClient objConexao = null;

            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);

                return null;
            } catch (Exception ex) {
                return ex;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns an empty string when the focused handle is negative or the key cell is null or
        /// DBNull. Otherwise it returns the key as trimmed text.
        /// </summary>
        string ID_Focado() {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;

            object
                oID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("mofi_pkey");

            if (oID_Selecionado == null || oID_Selecionado == DBNull.Value)
                return string.Empty;

            return oID_Selecionado.ToString().Trim();
        }

        /// <summary>
        /// Set by Criar_Ribbon and used by Gerenciar_Ribbon.
        /// </summary>
        RibbonControl
            myRibbonControl = null;

        /// <summary>
        /// Any exception here is ignored, leaving the button's state unchanged.
        /// </summary>
        void Gerenciar_Ribbon () {

            if (myRibbonControl == null)
                return ;

            try {

                List<string>
                    lsLista = gridView_Sintetico.CALTARIX_Pegar_Chaves ("mofi_pkey", false);

                // Zero keys or several keys both disable Details. For example, selecting 3 rows
                // gives a count of 3, so the button is turned off.
                myRibbonControl.CALTARIX_FindBarButtonItemByName ("barButtonItem_Detalhes").Enabled = lsLista.Count == 1;

            } catch {}
            return;

        }

        #endregion

        #region Métodos de UI

        /// <summary>
        /// Builds a Principal group with New and Details and a Fechar group with Close. It ends by
        /// setting the Details state for the current grid.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup
                objRibbonPageGroup_Principal    = objRibbonPage.CALTARIX_Criar_Grupo ("Principal", "ribbonPageGroup_Principal");

            objRibbonPageGroup_Principal.Tag = "##";

            BarButtonItem
                objBarButtonItem_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo (null, true, false);

            objBarButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem
                objBarButtonItem_Novo_Detalhe = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes (null, true, false);

            objBarButtonItem_Novo_Detalhe.ItemClick += ObjBotao_Detalhes_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo ("Fechar", "ribbonPageGroup_Fechar");
            
            objRibbonPageGroup_Fechar.Tag = "##";
            BarButtonItem
                objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar (null, true, false);

            // Closes the form that hosts this control.
            objBarButtonItem_Fechar.ItemClick += (e, s) => {
                ParentForm.Close ();
            };

            Gerenciar_Ribbon ();
        }

        /// <summary>
        /// Does nothing when no row with a key is focused. If the form cannot load that ID, the
        /// user is warned and the list is reloaded. The dialog opens only after the progress
        /// indicator has been stopped.
        /// </summary>
        void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e) {
            string
                sID = ID_Focado();

            if (string.IsNullOrWhiteSpace(sID))
                return;

            frmTipo_Movimento_Financeiro
                objForm = new frmTipo_Movimento_Financeiro {
                    ID = sID
                };

            try {

                Trabalho.Iniciar(true);

                if (!objForm.Carregar()) {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Aviso("O tipo de movimento não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }

            } catch (Exception ex) {

                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;

            } finally {
                Trabalho.Descansar();
            }

            // On OK the grid reloads and refocuses the edited row by its key.
            if (objForm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(sID);
        }

        /// <summary>
        /// Opens the same form with no ID. If it returns OK, the grid reloads and focuses the row
        /// whose key the form reports in ID.
        /// </summary>
        void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e) {
            frmTipo_Movimento_Financeiro
                objForm = new frmTipo_Movimento_Financeiro();

            try {

                Trabalho.Iniciar(true);
                objForm.Carregar();

            } catch (Exception ex) {

                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;

            } finally {
                Trabalho.Descansar();
            }

            if (objForm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(objForm.ID);
        }

        #endregion

    }

}
