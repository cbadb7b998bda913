/*
 * A WinForms control that lists the open differences of one inventory count in a DevExpress grid,
 * filters it through two radio groups, and runs three ribbon actions on the marked products. The
 * host sets Inventario and calls Criar_Ribbon and Carregar, in either order, since
 * Gerenciar_Ribbon does nothing until the ribbon exists. Atualizar_Grid runs the stored procedure
 * through Carregar_DataSet on a background thread, binds its first table and refocuses the
 * previous row. Ajustar_Autofiltro turns the radio choices into the view's filter string. Grid
 * events drive Gerenciar_Ribbon, which enables each button from the marked keys and the Contagem
 * choice. Each action handler asks for confirmation, calls the Inventario business object on its
 * own connection, then reloads the grid.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Estoque.Inventario;
using BriveVan.Objetos.Inventario;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes
{
    /// <summary>
    /// Lists the open differences of one inventory count and hosts ribbon actions that run on the
    /// marked products.
    /// </summary>
    [ToolboxItem(false)]
    public class uscContagem_Detalhe_Diferenca_EmAberto : UserControl
    {
        /// <summary>
        /// This fixed GUID is the key under which each user's grid layouts are saved and loaded.
        /// Changing it stops the saved layouts from loading.
        /// </summary>
        private const string myGrid_Layout_ID = "2BB0BB4E-4DA0-49CE-94A8-31E9941EC820";

        /// <summary>
        /// Stays null until Criar_Ribbon stores the page's ribbon. Gerenciar_Ribbon checks this
        /// field to tell whether there are buttons to adjust yet.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Each action handler also passes this object to the Inventario business object. If it is
        /// still null when a load runs, Carregar_DataSet catches the resulting exception and
        /// returns it, and Atualizar_Grid reports it through Processar_Erro instead of crashing.
        /// </summary>
        public clsInventario Inventario { get; set; }

        /// <summary>
        /// Only Carregar reads this flag. The refresh button and the action handlers reload the
        /// grid whether or not it is set.
        /// </summary>
        private bool myCarregado;
        public uscContagem_Detalhe_Diferenca_EmAberto()
        {
            // Runs first because every later step uses the designer-created controls.
            InitializeComponent();

            // The event handlers below are attached after this call. The filter it sets does not
            // raise a handled ColumnFilterChanged, and its own Gerenciar_Ribbon call returns at
            // once because no ribbon exists yet.
            Inicializar_Componentes();

            // Calls the overload without a key, so the currently focused row is kept after the
            // reload.
            simpleButton_Atualizar_Grid.Click += (s, e) => { Atualizar_Grid(); };

            radioGroup_Situacao.EditValueChanged += (s, e) =>
            {
                // The grid is refiltered under the busy indicator each time the Situacao choice
                // changes.
                Trabalho.Iniciar(true);
                Ajustar_Autofiltro();
                Trabalho.Descansar();
            };

            // Ajustar_Autofiltro reads both radio groups, so a change in either one rebuilds the
            // whole filter rather than just its own clause.
            radioGroup_Contagem.EditValueChanged += (s, e) =>
            {
                Trabalho.Iniciar(true);
                Ajustar_Autofiltro();
                Trabalho.Descansar();
            };

            // Marking rows changes the key list that Gerenciar_Ribbon counts, so both focus and
            // selection changes re-evaluate the buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };

            // The radio handlers call only Ajustar_Autofiltro. When the filter string changes,
            // this event brings the button state in line with the new Contagem choice.
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Binds the options component to the grid view and shows only its columns, expand,
        /// collapse, export and print buttons. It then loads the user's saved layouts and applies a
        /// read-only look with an autofilter row, a search panel and a footer. The footer shows the
        /// count and sum summaries defined in the designer. Checkbox selection is how the user
        /// marks the products that the actions act on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(
            Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            Ajustar_Autofiltro();
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The myCarregado flag limits this to the first call. Later calls do nothing.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado == false)
            {
                Atualizar_Grid();
            }

            myCarregado = true;
        }

        private void Ajustar_Autofiltro()
        {
            var strFiltro = string.Empty;

            if (radioGroup_Situacao.EditValue.ToString() == "TODOS")
            {
                strFiltro = string.Empty;
            }
            else if (radioGroup_Situacao.EditValue.ToString() == "ATIVO")
            {
                strFiltro = "[Situacao] = 'ATIVO' AND ";
            }
            else if (radioGroup_Situacao.EditValue.ToString() == "INATIVO")
            {
                strFiltro = "[Situacao] = 'INATIVO' AND ";
            }
            else
            {
                strFiltro = string.Empty;
            }

            if (radioGroup_Contagem.EditValue.ToString() == "TODOS")
            {
                strFiltro = strFiltro + "";
            }
            else if (radioGroup_Contagem.EditValue.ToString() == "CONTADO")
            {
                strFiltro = strFiltro + "[Contado] = 'CONTADO' AND ";
            }
            else if (radioGroup_Contagem.EditValue.ToString() == "NAO_CONTADO")
            {
                // The radio value is NAO_CONTADO without the accent, but the filter compares
                // against the Contado cell text, so this literal must match what the stored
                // procedure returns, accent included.
                strFiltro = strFiltro + "[Contado] = 'NÃO CONTADO' AND ";
            }
            else
            {
                strFiltro = strFiltro + "";
            }

            // Five is the length of " AND ", so exactly the trailing joiner is removed.
            if (strFiltro.EndsWith(" AND "))
            {
                strFiltro = strFiltro.Substring(0, strFiltro.Length - 5);
            }

            // Assigning the string replaces the view's previous active filter with the one built
            // here.
            gridView_Sintetico.ActiveFilterString = strFiltro;
        }

        /// <summary>
        /// An empty key tells the worker overload to read the focused row itself.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// This is async void, so callers do not wait for it and every exception must be handled
        /// inside. Atualizar_Grid() in the action handlers returns before the reload is done.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            DataSet dsQry;

            // The panel covers the grid at half transparency while the query runs. The finally
            // block below hides it on every path.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(
                ExtControl.eTransparencia.Transparente_50);

            // Lets the progress panel paint before the background query starts.
            Application.DoEvents();

            try
            {
                // The compiler cannot see that the lambda assigns this out variable, so it must be
                // definitely assigned here before it is read after the await.
                dsQry = null;
                // The query runs on a thread-pool thread and returns its exception instead of
                // throwing. The grid is only touched after the await, back on the UI thread.
                Exception objErro = await Task.Run(() => { return Carregar_DataSet(out dsQry); });

                // On error the old DataSource stays bound. The finally block still hides the panel
                // and refreshes the buttons.
                if (objErro != null)
                {
                    GlobalUtil.Erros.Processar_Erro(objErro);
                    return;
                }

                // The focused key is read before DataSource is replaced, because rebinding moves
                // the focus. An empty argument means "keep the current row".
                if (sID_Item_Selecionado.IsNullOrWhiteSpace() == true && gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // If the cell value is null, ToString throws and the catch falls back to
                        // an empty key, so no row is refocused.
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }

                // Only the first result set of the procedure is bound.
                gridControl_Sintetico.DataSource = dsQry.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Row handles 0 to RowCount-1 are only the rows that pass the active filter,
                    // so a row now hidden by the filter is not refocused. The match ignores case.
                    for (int inx = 0; inx < gridView_Sintetico.RowCount; inx++)
                    {
                        if (gridView_Sintetico.GetRowCellValue(inx, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Sintetico.FocusedRowHandle = inx;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();

                // Runs on every path, including errors, so the buttons match whatever the grid now
                // holds.
                Gerenciar_Ribbon();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// This never throws. It returns null on success or the caught exception, and ds stays null
        /// on failure. Inventario must be set before a refresh, because its ID is the only
        /// parameter.
        /// </summary>
        private Exception Carregar_DataSet(out DataSet ds)
        {
            // Runs on a thread-pool thread, so it reads only Logon and Inventario and touches no
            // control.
            ConexaoSqlClient objConexao = null;

            ds = null;

            try
            {
                // A fresh connection is built for each load from the logged-on connection string.
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_uscContagem_Detalhe_Diferenca_EmAberto_Atualizar_Grid");
                objStoredProcedure.Adicionar_Parametro("@Inve_ID", SqlDbType.Int, Inventario.ID, false);

                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // Carregar_Stored_Procedure fills the procedure's return DataSet, which is handed
                // back through the out parameter.
                ds = objStoredProcedure.Retorno_DataSet;

                // The finally block runs before this null reaches the caller, so the connection is
                // already closed when Atualizar_Grid resumes.
                return null;

            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only if it actually reached the open state.
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }

        private void Gerenciar_Ribbon()
        {
            // Grid events can fire before Criar_Ribbon has run. Until then there are no buttons to
            // adjust.
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                List<string> L_pkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", false);
                // Zeroing applies only in the not-counted view. The two Aplicar actions below
                // apply only in the counted view.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Zerar", false).Enabled = L_pkey.Count >= 1 && radioGroup_Contagem.EditValue.ToString() == "NAO_CONTADO";
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_Reposicao", false).Enabled = L_pkey.Count >= 1 && radioGroup_Contagem.EditValue.ToString() == "CONTADO";
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Custo_Localizacao", false).Enabled = L_pkey.Count >= 1 && radioGroup_Contagem.EditValue.ToString() == "CONTADO";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a Fechar group with a close button and an Avançado group with the three action
        /// buttons.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The ribbon is kept so Gerenciar_Ribbon can find the buttons by name. The names given
            // below must match the strings used there.
            myRibbonControl = objRibbonPage.Ribbon;

            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            var objBotaoFechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closing the hosting form is the only thing the close button does.
            objBotaoFechar.ItemClick += (e, s) => { ParentForm.Close(); };

            var ribbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            ribbonPageGroup_Avancado.Tag = "##";

            // The image keys must match the ones added to svgImageCollection in
            // InitializeComponent.
            var objBotao_Zerar_Nao_Contados = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Zerar Não Contados", "barButtonItem_Zerar", svgImageCollection["prioritized"]);
            objBotao_Zerar_Nao_Contados.ItemClick += ObjBotao_Zerar_Nao_Contados_ItemClick;

            var objBotao_Custo_Reposicao = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Aplicar Custo de Reposição", "barButtonItem_Custo_Reposicao", svgImageCollection["business_dollarcircled"]);
            objBotao_Custo_Reposicao.ItemClick += ObjBotao_Aplicar_Custo_Reposicao_ItemClick;

            var objBotao_Custo_Localizacao = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Aplicar Localização", "barButtonItem_Custo_Localizacao", svgImageCollection["actions_label"]);
            objBotao_Custo_Localizacao.ItemClick += ObjBotao_Aplicar_Localizacao_ItemClick;

            // Now that the ribbon is stored, this gives the new buttons their first state. With an
            // empty grid, all three start disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Sends the marked product keys to Aplicar_Localizacao. The button is enabled only in the
        /// CONTADO view, but this handler does not check the Contagem choice itself.
        /// </summary>
        private void ObjBotao_Aplicar_Localizacao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An action needs at least one marked product and a Yes answer. Either exit returns
            // before the busy indicator starts, so no cleanup is needed.
            List<string> L_pkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", true);

            if (L_pkey.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque um ou mais produtos primeiro");
                return;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação da Localização Consolidada para os itens marcados?") == DialogResult.No)
            {
                return;
            }

            // The busy indicator starts only after confirmation, so cancelling leaves the UI
            // untouched.
            Trabalho.Iniciar(true);

            // Declared outside the try so the finally block can close it.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The business object works on this control's inventory through this connection. A
                // null result means success, anything else is the error to report.
                Inventario objInventario = new Inventario(Sessao.Sessao_Atual, objConexao, Inventario);

                var objErro = objInventario.Aplicar_Localizacao(L_pkey);

                if (objErro == null)
                {
                    // The busy state ends before the toast and the reload. The finally block also
                    // ends it on every other path.
                    Trabalho.Descansar();

                    this.CALTARIX_Exibir_Toast("Processamento concluído.", 2);

                    // The reload shows the new state of the processed products and keeps focus on
                    // the same ID if it is still visible.
                    Atualizar_Grid();
                }
                else
                {
                    // After a returned error, the grid is not reloaded and keeps showing the state
                    // from before the click.
                    Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception objErro)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(objErro);
            }
            finally
            {
                // The connection is closed only if it is open, the same check Carregar_DataSet
                // makes.
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Follows the same checks, busy handling and cleanup as the localization handler, but
        /// calls Aplicar_Custo_Reposicao. Its button is enabled only in the CONTADO view.
        /// </summary>
        private void ObjBotao_Aplicar_Custo_Reposicao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> L_pkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", true);

            if (L_pkey.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque um ou mais produtos primeiro");
                return;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação do Custo de Reposição Atual para os itens marcados?") == DialogResult.No)
            {
                return;
            }

            Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Inventario objInventario = new Inventario(Sessao.Sessao_Atual, objConexao, Inventario);

                var objErro = objInventario.Aplicar_Custo_Reposicao(L_pkey);

                if (objErro == null)
                {
                    Trabalho.Descansar();

                    this.CALTARIX_Exibir_Toast("Processamento concluído.", 2);

                    // The reload starts without waiting, and the finally block below ends the busy
                    // state while the progress panel is still showing.
                    Atualizar_Grid();
                }
                else
                {
                    Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception objErro)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(objErro);
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Follows the same sequence as the other two handlers, but calls Zerar_Nao_Contados. Its
        /// button is enabled only in the NAO_CONTADO view.
        /// </summary>
        private void ObjBotao_Zerar_Nao_Contados_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> L_pkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", true);

            if (L_pkey.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque um ou mais produtos primeiro");
                return;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma lançamento zerado para os itens marcados?") == DialogResult.No)
            {
                return;
            }

            Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Inventario objInventario = new Inventario(Sessao.Sessao_Atual, objConexao, Inventario);

                var objErro = objInventario.Zerar_Nao_Contados(L_pkey);

                if (objErro == null)
                {
                    Trabalho.Descansar();

                    this.CALTARIX_Exibir_Toast("Processamento concluído.", 2);

                    Atualizar_Grid();
                }
                else
                {
                    Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception objErro)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(objErro);
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Owns svgImageCollection, which is constructed with this container, so Dispose releases
        /// it along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// The three format rules defined in InitializeComponent color this column by sign: green
        /// for zero, red for negative, yellow for positive. Its footer shows their sum.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dif_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Contagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        /// <summary>
        /// Holds the three icons Criar_Ribbon looks up by key.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

        protected override void Dispose(bool disposing)
        {
            // components can be null if InitializeComponent never ran, so it is checked before
            // being disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel holds the Situacao radio group, the Contagem radio group,
        /// the refresh button and the options component, and the grid fills the rest of the
        /// control. The prod_pkey column, whose values the action buttons collect, has no Visible
        /// setting and so stays hidden by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContagem_Detalhe_Diferenca_EmAberto));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Dif_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Contagem = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Contagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Dif_Qtde
            // 
            this.gridColumn_Dif_Qtde.Caption = "Diferença (Qtde)";
            this.gridColumn_Dif_Qtde.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Dif_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dif_Qtde.FieldName = "Qtde_Diferenca";
            this.gridColumn_Dif_Qtde.Name = "gridColumn_Dif_Qtde";
            this.gridColumn_Dif_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dif_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qtde_Diferenca", "{0:N4}")});
            this.gridColumn_Dif_Qtde.Visible = true;
            this.gridColumn_Dif_Qtde.VisibleIndex = 10;
            this.gridColumn_Dif_Qtde.Width = 90;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.radioGroup_Contagem);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Controls.Add(this.radioGroup_Situacao);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1089, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(431, 2);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(110, 32);
            this.simpleButton_Atualizar_Grid.TabIndex = 4;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // radioGroup_Contagem
            // 
            this.radioGroup_Contagem.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Contagem.EditValue = "CONTADO";
            this.radioGroup_Contagem.Location = new System.Drawing.Point(192, 2);
            this.radioGroup_Contagem.Name = "radioGroup_Contagem";
            this.radioGroup_Contagem.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Contagem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CONTADO", "Contados"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO_CONTADO", "Não Contados")});
            this.radioGroup_Contagem.Size = new System.Drawing.Size(239, 32);
            this.radioGroup_Contagem.TabIndex = 6;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(720, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // radioGroup_Situacao
            // 
            this.radioGroup_Situacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Situacao.EditValue = "TODOS";
            this.radioGroup_Situacao.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATIVO", "Ativos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("INATIVO", "Inativos")});
            this.radioGroup_Situacao.Size = new System.Drawing.Size(190, 32);
            this.radioGroup_Situacao.TabIndex = 5;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1089, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn19,
            this.gridColumn8,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn9,
            this.gridColumn_Dif_Qtde,
            this.gridColumn11,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn10,
            this.gridColumn20});
            gridFormatRule1.Column = this.gridColumn_Dif_Qtde;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Dif_Qtde;
            gridFormatRule1.Name = "Format_Verde";
            formatConditionRuleExpression1.Expression = "[Qtde_Diferenca] = 0";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Dif_Qtde;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Dif_Qtde;
            gridFormatRule2.Name = "Format_Vermelho";
            formatConditionRuleExpression2.Expression = "[Qtde_Diferenca] < 0";
            formatConditionRuleExpression2.PredefinedName = "Red Fill, Red Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_Dif_Qtde;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_Dif_Qtde;
            gridFormatRule3.Name = "Format_Amarelo";
            formatConditionRuleExpression3.Expression = "[Qtde_Diferenca] > 0";
            formatConditionRuleExpression3.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridView_Sintetico.FormatRules.Add(gridFormatRule1);
            this.gridView_Sintetico.FormatRules.Add(gridFormatRule2);
            this.gridView_Sintetico.FormatRules.Add(gridFormatRule3);
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Contagem";
            this.gridColumn1.FieldName = "Contado";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Situação";
            this.gridColumn2.FieldName = "Situacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 65;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Último Lançador";
            this.gridColumn3.FieldName = "cuse_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Último Lançamento";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "ivclg_data";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código";
            this.gridColumn5.FieldName = "prod_bar__code";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Descrição";
            this.gridColumn6.FieldName = "prod_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "prod_desc", "{0} Itens...")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 20;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "UN";
            this.gridColumn7.FieldName = "prod_unit";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 45;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Localização Consolidada";
            this.gridColumn19.FieldName = "Localizacao_Consolidada";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 5;
            this.gridColumn19.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Físico Contado";
            this.gridColumn8.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Qtde_Contagem";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            this.gridColumn8.Width = 90;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Custo Unitário";
            this.gridColumn12.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "ivt1_custo";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 7;
            this.gridColumn12.Width = 90;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Custo Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Custo_Total";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Total", "{0:C4}")});
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 8;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Saldo Físico Atual";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Stock_Fisico";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 90;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.Caption = "Diferença de Custo";
            this.gridColumn11.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Custo_Contagem_Diferenca";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Contagem_Diferenca", "{0:C4}")});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Família N3";
            this.gridColumn14.FieldName = "Familia_N3";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Tipo de Produto";
            this.gridColumn15.FieldName = "Tipo_produto";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Grupo de Produto";
            this.gridColumn16.FieldName = "Grupo_Produto";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Localização Atual";
            this.gridColumn17.FieldName = "prod_localizacao";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Width = 100;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "ID";
            this.gridColumn18.FieldName = "ivt1_pkey";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Prod_Pkey";
            this.gridColumn10.FieldName = "prod_pkey";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Localização Divergente";
            this.gridColumn20.FieldName = "Localizacao_Divergente";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Width = 100;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("prioritized", "image://svgimages/outlook inspired/prioritized.svg");
            this.svgImageCollection.Add("business_dollarcircled", "image://svgimages/icon builder/business_dollarcircled.svg");
            this.svgImageCollection.Add("actions_label", "image://svgimages/icon builder/actions_label.svg");
            // 
            // uscContagem_Detalhe_Diferenca_EmAberto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscContagem_Detalhe_Diferenca_EmAberto";
            this.Size = new System.Drawing.Size(1089, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Contagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
