/*
 * Shows a product's exploded structure in a DevExpress grid, with master-data columns added to
 * each row. Carregar_Se_Desatualizada takes the rows from the host's CALTARIX_Fonte_Estrutura
 * delegate on the UI thread, runs Completar_Dados_Cadastro in a Task to fill the extra columns
 * from one stored procedure call, then binds the table. myDesatualizada, myCarregando and myVersao
 * coordinate loads: one runs at a time, a bumped generation drops an in-flight result, and a stale
 * mark made during a load starts another. Ribbon buttons ask the host for a refresh, open the
 * focused product, or toggle a filter for rows without weight.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Panel for the exploded structure. The host supplies the rows through
    /// CALTARIX_Fonte_Estrutura and asks for reloads through Marcar_Desatualizada and
    /// Carregar_Se_Desatualizada.
    /// </summary>
    [ToolboxItem(false)]
    public class uscFicha_Tecnica_Estrutura_Explodida : UserControl
    {
        /// <summary>
        /// Fixed key for the grid's layout functions; Guid.Parse turns it into a Guid when the
        /// functions are added, and would throw during construction if this text were not a valid
        /// GUID.
        /// </summary>
        private const string myGrid_Layout_ID = "E485DB9A-6DB4-492D-AFE9-ACBDC61430AC";
        /// <summary>
        /// Set by Marcar_Desatualizada, cleared by Limpar and at the start of each load.
        /// Carregar_Se_Desatualizada does nothing while it is false, and the Atualizar click reads
        /// it to decide whether to end the busy state.
        /// </summary>
        private bool myDesatualizada;
        /// <summary>
        /// True from the start of Carregar_Se_Desatualizada until after its busy state ends. It
        /// blocks a second concurrent load and makes Atualizar clicks do nothing in the meantime.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Load generation. Limpar and Marcar_Desatualizada bump it, and a load applies its result
        /// only if the value it captured at start still matches.
        /// </summary>
        private int myVersao;

        /// <summary>
        /// Owns svgImageCollection, which is created with it, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Explodida;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Sem_Peso;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Explodida;
        private GridView gridView_Explodida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Requerido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Direto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Filhos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Direto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Filhos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Profundidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nivel_Pai;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Pai;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Pai;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Composto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ficha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem_Peso_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem_Peso_Bruto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_Nivel_1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_Nivel_2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia_Nivel_3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NCM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Reposicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Custo_Reposicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Importado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consumo_Proprio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Acabado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Materia_Prima;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descartavel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Localizacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lead_Time;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estoque_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estoque_Maximo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Cadastro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Ult_Alteracao;
        /// <summary>
        /// Has no Visible setting and is hidden from the customization form, so the product key
        /// stays in the view without being shown or offered to the user.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_prod_pkey;

        /// <summary>
        /// Raised only by the Atualizar button, after the busy state has started. The click handler
        /// then checks myCarregando and myDesatualizada to decide whether the busy state ends there
        /// or at the end of a load.
        /// </summary>
        public event EventHandler CALTARIX_Atualizar_Solicitado;

        /// <summary>
        /// Called once per load, on the UI thread. The returned table is changed in place:
        /// master-data columns and Total_Custo_Reposicao are added, rows are filled and
        /// AcceptChanges runs. It must have prod_pkey and Total_Requerido columns and none of the
        /// added names, since adding a column name that already exists throws.
        /// </summary>
        public Func<DataTable> CALTARIX_Fonte_Estrutura { get; set; }

        public uscFicha_Tecnica_Estrutura_Explodida()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it uses the grid view, ribbon page and check
            // item that the designer code creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True
            };
            // Applies the attribute set to the view: read-only, auto filter row, footer and group
            // panel on, record indicator and vertical lines off.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Explodida, objGridView_Atributos);

            // Set again after CALTARIX_Ajustar_UI so that the fixed designer widths stand and wide
            // content scrolls horizontally, whatever that call applied.
            gridView_Explodida.OptionsView.ColumnAutoWidth = false;

            // The group lives on the panel's own ribbon page; Atualizar, Detalhar Produto and the
            // Sem peso check item are added to it in that order.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Explodida_Principal = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(
                ribbonPage_Principal, "Principal", "ribbonPageGroup_Explodida_Principal");

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Explodida_Atualizar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(
                objRibbonPageGroup_Explodida_Principal, "Atualizar", "barButtonItem_Explodida_Atualizar",
                CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar);
            objBarButtonItem_Explodida_Atualizar.ItemClick += (s, e) =>
            {
                // Keeps a click during a load from starting the busy state a second time, which
                // the load's single Descansar would not undo.
                if (myCarregando)
                    return;

                // The busy state starts before the event so that a load started synchronously by
                // the handler runs inside it.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

                CALTARIX_Atualizar_Solicitado?.Invoke(this, EventArgs.Empty);

                // The handler may have started a load, which sets myCarregando and ends the busy
                // state itself when done. The busy state also stays on if the handler only marked
                // the panel stale.
                if (!myCarregando && !myDesatualizada)
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            };

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Explodida_Detalhar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(
                objRibbonPageGroup_Explodida_Principal, "Detalhar Produto", "barButtonItem_Explodida_Detalhar",
                CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar);
            // Same action as a double-click on the grid.
            objBarButtonItem_Explodida_Detalhar.ItemClick += (s, e) => Detalhar_Produto();

            // Filtro da grade: marcado mostra só os itens cuja origem do peso líquido começa com "Sem peso".
            // Desmarcado limpa o filtro.
            barCheckItem_Sem_Peso.ImageOptions.SvgImage = svgImageCollection["sem_peso"];
            // The check item comes from the designer; linking it here places it after the two
            // buttons created above.
            objRibbonPageGroup_Explodida_Principal.ItemLinks.Add(barCheckItem_Sem_Peso);
            barCheckItem_Sem_Peso.ItemClick += (s, e) =>
            {
                // The filter text depends on the source producing an Origem_Peso_Liquido that
                // starts with "Sem peso". Checking replaces any filter the user had set.
                if (barCheckItem_Sem_Peso.Checked)
                    gridView_Explodida.ActiveFilterString =
                        "StartsWith([Origem_Peso_Liquido], 'Sem peso')";
                else
                    gridView_Explodida.ActiveFilterString = string.Empty;
            };

            // Se o filtro for mexido nos cabeçalhos (por exemplo limpo pelos botões do auto filtro), desmarca o botão.
            gridView_Explodida.ColumnFilterChanged += (s, e) =>
            {
                // The button is unchecked only when the filter becomes empty. Any other filter
                // change leaves it checked.
                if (string.IsNullOrEmpty(gridView_Explodida.ActiveFilterString) && barCheckItem_Sem_Peso.Checked)
                    barCheckItem_Sem_Peso.Checked = false;
            };

            BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_Adicionar_Funcoes_Grid(
                ribbonControl_Explodida, gridView_Explodida, Guid.Parse(myGrid_Layout_ID), true);

            // Duplo clique também detalha o produto.
            gridView_Explodida.DoubleClick += (s, e) => Detalhar_Produto();
        }

        /// <summary>
        /// Shared by the Detalhar button and the grid double-click. It only uses the focused row,
        /// not a multi-row selection.
        /// </summary>
        private void Detalhar_Produto()
        {
            // Negative handles mean no focused data row, such as an empty grid or a group row.
            if (gridView_Explodida.FocusedRowHandle < 0)
                return;

            // Abre o cadastro do produto da linha focada.
            object objProd_PKey = gridView_Explodida.GetFocusedRowCellValue("prod_pkey");

            // A DBNull key turns into an empty string through ToString, so a row without prod_pkey
            // opens nothing.
            if (objProd_PKey == null || string.IsNullOrWhiteSpace(objProd_PKey.ToString()))
                return;

            Util.Navegacao_Rapida.Abrir_Cadastro_Produto(objProd_PKey.ToString());
        }

        /// <summary>
        /// Leaves myCarregando alone: a running load still ends its busy state and resets the flag,
        /// but the version mismatch keeps it from binding its table.
        /// </summary>
        public void Limpar()
        {
            // Discards any load still running and prevents a reload of the cleared grid.
            myVersao++;
            myDesatualizada = false;

            // The grid empties at once, without waiting for any load in progress.
            gridControl_Explodida.DataSource = null;
        }

        public void Marcar_Desatualizada()
        {
            // Does not load. The bump makes an in-flight result stale, and the flag makes the next
            // Carregar_Se_Desatualizada call (or the end of the current one) load again.
            myVersao++;
            myDesatualizada = true;
        }

        /// <summary>
        /// Complementa o resultado da procedure de estrutura explodida com cadastro e carrega na grade. A
        /// complementação roda em Task para não travar a interface.
        /// Qualquer alteração do explodido e qualquer nova requisição descartam o resultado anterior.
        /// </summary>
        public async void Carregar_Se_Desatualizada()
        {
            // Only one load runs at a time. A call made during a load is covered by the
            // myDesatualizada check at the end of that load.
            if (!myDesatualizada || myCarregando || CALTARIX_Fonte_Estrutura == null)
                return;

            // Set before any await, so a second call arriving while the Task runs returns at the
            // guard above.
            myCarregando = true;
            // The flag is cleared before loading, so a Marcar_Desatualizada during the await sets
            // it again and triggers the reload below.
            myDesatualizada = false;

            // Captured generation, compared after the Task. For example, a load starts with
            // myVersao at 3, Marcar_Desatualizada raises it to 4 during the Task, 3 ≠ 4 drops the
            // result, and the flag it set starts a new load at the end.
            int iVersao = myVersao;

            // Ended after the try block. Every path reaches that point except the return taken
            // when the control is disposed.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            // Declared outside the try so that a Task failure and a UI-thread failure both go
            // through the same handling after the busy state ends.
            Exception objException = null;
            DataTable dtEstrutura = null;

            try
            {
                // Limpa a fonte antes da consulta.
                gridControl_Explodida.DataSource = null;

                // A estrutura explodida é obtida na thread da interface; o cadastro é completado em Task.
                dtEstrutura = CALTARIX_Fonte_Estrutura();

                // The connection string is read here, on the UI thread, and passed in, so the Task
                // only uses the copy it was given.
                string sString_Conexao = Util.Logon.String_Conexao;

                // Preenche o cadastro em lote, fora da thread da interface.
                objException = await System.Threading.Tasks.Task.Run(() =>
                {
                    // The exception is returned rather than thrown, so the busy state and
                    // myCarregando are reset before the error is processed.
                    try
                    {
                        // Runs on a thread-pool thread and touches only the DataTable and the
                        // connection string. The grid was unbound before the source call, so no
                        // bound view sees the table while it changes.
                        Completar_Dados_Cadastro(dtEstrutura, sString_Conexao);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                });

                // The await resumes on the UI thread. A disposed control is left untouched.
                if (IsDisposed)
                    return;

                // Se apareceu alteração ou nova requisição durante a execução, descarta este resultado.
                if (objException == null && iVersao == myVersao)
                {
                    // Only the current generation is shown. A dropped result leaves the grid
                    // empty, as it was cleared at the start of the load.
                    gridControl_Explodida.DataSource = dtEstrutura;
                    // Control.Update repaints the invalidated areas right away instead of waiting
                    // for the next paint message.
                    gridControl_Explodida.Update();
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the source delegate, from starting the Task, and from
                // binding the table.
                objException = ex;
            }

            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);

            // The error path returns without reloading, even if the panel was marked stale
            // meanwhile.
            myCarregando = false;

            if (objException != null)
            {
                // Runs after the busy state has ended and myCarregando is false, so any dialog it
                // shows does not leave the panel blocked.
                Util.Erros.Processar_Erro(objException);
                return;
            }

            // Se durante o carregamento apareceu alteração, dispara novo carregamento.
            if (myDesatualizada)
                Carregar_Se_Desatualizada();
        }

        /// <summary>
        /// Adiciona à estrutura explodida as colunas de cadastro (com o tipo real) e as carrega em lote,
        /// juntando todos os produtos na chave prod_pkey.
        /// </summary>
        private void Completar_Dados_Cadastro(DataTable dtEstrutura, string sString_Conexao)
        {
            // Names and types of the master-data columns. The same list drives adding the columns
            // and copying the values, so each name must also exist in the procedure's result, and
            // reading a missing one throws. A new field needs an entry here, a column in that
            // result and a grid column.
            System.Collections.Generic.Dictionary<string, Type> objDictionary_Colunas = new System.Collections.Generic.Dictionary<string, Type>
            {
                { "Situacao", typeof(string) },
                { "Natureza", typeof(string) },
                { "Fabricante", typeof(string) },
                { "Familia", typeof(string) },
                { "Familia_Nivel_1", typeof(string) },
                { "Familia_Nivel_2", typeof(string) },
                { "Familia_Nivel_3", typeof(string) },
                { "Tipo_Produto", typeof(string) },
                { "Categoria", typeof(string) },
                { "NCM", typeof(string) },
                { "Custo_Reposicao", typeof(decimal) },
                { "Importado", typeof(string) },
                { "Consumo_Proprio", typeof(string) },
                { "Produto_Acabado", typeof(string) },
                { "Materia_Prima", typeof(string) },
                { "Descartavel", typeof(string) },
                { "Localizacao", typeof(string) },
                { "Lead_Time", typeof(decimal) },
                { "Estoque_Minimo", typeof(decimal) },
                { "Estoque_Maximo", typeof(decimal) },
                { "Lote_Minimo", typeof(decimal) },
                { "Data_Cadastro", typeof(DateTime) },
                { "Data_Ult_Alteracao", typeof(DateTime) }
            };

            // The columns are added even when the structure is empty, so the grid columns and the
            // Total_Custo_Reposicao expression always find them.
            foreach (KeyValuePair<string, Type> objKeyValuePair_Coluna in objDictionary_Colunas)
                dtEstrutura.Columns.Add(objKeyValuePair_Coluna.Key, objKeyValuePair_Coluna.Value);

            // Lista os produtos distintos da estrutura, em ordem de primeira ocorrência.
            if (dtEstrutura.Rows.Count > 0)
            {
                // Dedupes keys by text. A blank or DBNull key, which becomes an empty string, is
                // still sent once as an empty element.
                HashSet<string> unProdutos = new HashSet<string>();

                // XML list of distinct keys. Keys 10, 20, 10 give "<r><p>10</p><p>20</p></r>", and
                // Escape keeps characters like & or < in a key from breaking the document.
                StringBuilder stbProdutos = new StringBuilder("<r>");

                foreach (DataRow objDataRow in dtEstrutura.Rows)
                {
                    // Keys are compared as ToString text on both sides, so a source integer 10
                    // matches a procedure value "10" or 10.
                    string sProd_PKey = objDataRow["prod_pkey"].ToString();

                    // HashSet.Add returns false for a key already seen, so each product is written
                    // once, in order of first appearance.
                    if (unProdutos.Add(sProd_PKey))
                        stbProdutos.Append("<p>").Append(System.Security.SecurityElement.Escape(sProd_PKey)).Append("</p>");
                }

                stbProdutos.Append("</r>");

                // Uma procedure só para o cadastro. O retorno é indexado pela prod_pkey.
                Dictionary<string, DataRow> objDictionary_Cadastro = new Dictionary<string, DataRow>();

                // Opened from the copy passed in, on the background thread.
                CALTARIX.ConexaoSqlClient objConexaoSqlClient = new CALTARIX.ConexaoSqlClient(sString_Conexao);

                try
                {
                    CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure(
                        "sp_uscFicha_Tecnica_Estrutura_Explodida_Carregar_Cadastro");

                    // The whole key list goes in one VarChar parameter, so the structure needs a
                    // single procedure call however many products it has.
                    objStored_Procedure.Adicionar_Parametro("@produtos", SqlDbType.VarChar, stbProdutos.ToString(), false);

                    // The result is read from the first table of Retorno_DataSet.
                    objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedure);

                    // If the procedure returns a key twice, the last row wins.
                    foreach (DataRow objDataRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                        objDictionary_Cadastro[objDataRow["prod_pkey"].ToString()] = objDataRow;
                }
                finally
                {
                    // The close runs only when the connection is open, so a failed open does not
                    // raise a second error here.
                    if (objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                        objConexaoSqlClient.Fechar();
                }

                // Uma linha da estrutura pode não ter cadastro e fica com as células em branco.
                dtEstrutura.BeginLoadData();

                // BeginLoadData/EndLoadData suspend notifications, index upkeep and constraint
                // checks during the bulk fill.
                foreach (DataRow objDataRow in dtEstrutura.Rows)
                {
                    // All rows sharing a prod_pkey get the same master-data row.
                    if (!objDictionary_Cadastro.TryGetValue(objDataRow["prod_pkey"].ToString(), out DataRow objDataRow_Cadastro))
                        continue;

                    // Each listed column is copied. DBNull values stay null, and other values are
                    // converted to the column types declared above or fail.
                    foreach (string sColuna in objDictionary_Colunas.Keys)
                        objDataRow[sColuna] = objDataRow_Cadastro[sColuna];
                }

                // Restores notifications and constraint checks; a constraint broken during the
                // fill would raise its error here.
                dtEstrutura.EndLoadData();
            }

            // Coluna calculada pelo próprio DataTable.
            dtEstrutura.Columns.Add("Total_Custo_Reposicao", typeof(decimal), "Total_Requerido * Custo_Reposicao");

            // The expression column just added is computed by the DataTable, e.g. Total_Requerido
            // 2.5 × Custo_Reposicao 4.0000 = 10.0000. It requires a Total_Requerido column from
            // the source, and a row without master data has no cost, so its total is empty.
            // AcceptChanges marks the filled rows Unchanged, so the fill is not seen as pending
            // edits.
            dtEstrutura.AcceptChanges();
        }

        /// <summary>
        /// Builds a Fechar group on a page passed in by the caller, not on the panel's own ribbon.
        /// Its button closes the form that hosts the panel.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            // The group is tagged "##" for code outside this control; nothing here reads the tag.
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(
                objRibbonPageGroup_Fechar);
            // ParentForm is resolved when the button is clicked, so it closes whichever form holds
            // the panel at that moment.
            objBarButtonItem_Fechar.ItemClick += (s, e) => ParentForm.Close();
        }

        /// <summary>
        /// Disposes the designer container, and with it svgImageCollection. Base Control disposal
        /// handles the child controls: the grid, the panel and the ribbon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the ribbon panel is docked at the top, 35 pixels high, and the grid
        /// fills the rest. The grid is added before the panel, so the top-docked panel takes its
        /// strip first. Columns from Profundidade onward have no Visible setting and start hidden,
        /// but the user can show them from the column chooser.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.Utils.SuperToolTip superToolTip_Sem_Peso = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem_Sem_Peso = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem_Sem_Peso = new DevExpress.Utils.ToolTipItem();
            panelControl_Ribbon = new DevExpress.XtraEditors.PanelControl();
            barCheckItem_Sem_Peso = new DevExpress.XtraBars.BarCheckItem();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ribbonControl_Explodida = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            gridControl_Explodida = new DevExpress.XtraGrid.GridControl();
            gridView_Explodida = new GridView();
            gridColumn_Nivel = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total_Requerido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Liquido_Direto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Liquido_Filhos = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Liquido_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Bruto_Direto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Bruto_Filhos = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Peso_Bruto_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Profundidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Nivel_Pai = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo_Pai = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao_Pai = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Composto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ficha = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem_Peso_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem_Peso_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Familia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Familia_Nivel_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Familia_Nivel_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Familia_Nivel_3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Tipo_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Custo_Reposicao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Total_Custo_Reposicao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Importado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Consumo_Proprio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Acabado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Materia_Prima = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descartavel = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Localizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Lead_Time = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Estoque_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Estoque_Maximo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Lote_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Cadastro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Ult_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_prod_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)panelControl_Ribbon).BeginInit();
            panelControl_Ribbon.SuspendLayout();
            ((ISupportInitialize)ribbonControl_Explodida).BeginInit();
            ((ISupportInitialize)gridControl_Explodida).BeginInit();
            ((ISupportInitialize)gridView_Explodida).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Ribbon
            // 
            panelControl_Ribbon.Controls.Add(ribbonControl_Explodida);
            panelControl_Ribbon.Dock = DockStyle.Top;
            panelControl_Ribbon.Location = new System.Drawing.Point(0, 0);
            panelControl_Ribbon.Name = "panelControl_Ribbon";
            panelControl_Ribbon.Size = new System.Drawing.Size(1078, 35);
            panelControl_Ribbon.TabIndex = 0;
            // 
            // ribbonControl_Explodida
            // 
            ribbonControl_Explodida.AllowMinimizeRibbon = false;
            ribbonControl_Explodida.Dock = DockStyle.Fill;
            ribbonControl_Explodida.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Explodida.ExpandCollapseItem.Id = 0;
            ribbonControl_Explodida.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbonControl_Explodida.ExpandCollapseItem,
                barCheckItem_Sem_Peso});
            ribbonControl_Explodida.Location = new System.Drawing.Point(2, 2);
            ribbonControl_Explodida.MaxItemId = 2;
            ribbonControl_Explodida.Name = "ribbonControl_Explodida";
            ribbonControl_Explodida.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                ribbonPage_Principal});
            ribbonControl_Explodida.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Explodida.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Explodida.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Explodida.ShowQatLocationSelector = false;
            ribbonControl_Explodida.ShowToolbarCustomizeItem = false;
            ribbonControl_Explodida.Size = new System.Drawing.Size(1074, 31);
            ribbonControl_Explodida.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Explodida.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barCheckItem_Sem_Peso
            // 
            barCheckItem_Sem_Peso.Caption = "Itens sem Peso";
            barCheckItem_Sem_Peso.Id = 1;
            barCheckItem_Sem_Peso.Name = "barCheckItem_Sem_Peso";
            toolTipTitleItem_Sem_Peso.Text = "Itens sem Peso";
            toolTipItem_Sem_Peso.Text = "Marcado, a grade mostra só os itens que ficaram sem peso: produto sem peso no cadastro e sem filhos com peso. É a lista do que falta cadastrar para o peso do produto fechar. Serviço não entra.\r\n\r\nDesmarcado, o filtro da grade é limpo e todos os itens voltam.";
            superToolTip_Sem_Peso.Items.Add(toolTipTitleItem_Sem_Peso);
            superToolTip_Sem_Peso.Items.Add(toolTipItem_Sem_Peso);
            barCheckItem_Sem_Peso.SuperTip = superToolTip_Sem_Peso;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("sem_peso", "image://svgimages/dashboards/filterquery.svg");
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // gridControl_Explodida
            // 
            gridControl_Explodida.Dock = DockStyle.Fill;
            gridControl_Explodida.Location = new System.Drawing.Point(0, 35);
            gridControl_Explodida.MainView = gridView_Explodida;
            gridControl_Explodida.Name = "gridControl_Explodida";
            gridControl_Explodida.Size = new System.Drawing.Size(1078, 628);
            gridControl_Explodida.TabIndex = 1;
            gridControl_Explodida.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridView_Explodida});
            // 
            // gridView_Explodida
            // 
            gridView_Explodida.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Nivel,
                gridColumn_Codigo,
                gridColumn_Descricao,
                gridColumn_UN,
                gridColumn_Quantidade,
                gridColumn_Total_Requerido,
                gridColumn_Peso_Liquido_Direto,
                gridColumn_Peso_Liquido_Filhos,
                gridColumn_Peso_Liquido_Total,
                gridColumn_Peso_Bruto_Direto,
                gridColumn_Peso_Bruto_Filhos,
                gridColumn_Peso_Bruto_Total,
                gridColumn_Profundidade,
                gridColumn_Ordem,
                gridColumn_Nivel_Pai,
                gridColumn_Codigo_Pai,
                gridColumn_Descricao_Pai,
                gridColumn_Composto,
                gridColumn_Ficha,
                gridColumn_Origem_Peso_Liquido,
                gridColumn_Origem_Peso_Bruto,
                gridColumn_Situacao,
                gridColumn_Natureza,
                gridColumn_Fabricante,
                gridColumn_Familia,
                gridColumn_Familia_Nivel_1,
                gridColumn_Familia_Nivel_2,
                gridColumn_Familia_Nivel_3,
                gridColumn_Tipo_Produto,
                gridColumn_Categoria,
                gridColumn_NCM,
                gridColumn_Custo_Reposicao,
                gridColumn_Total_Custo_Reposicao,
                gridColumn_Importado,
                gridColumn_Consumo_Proprio,
                gridColumn_Produto_Acabado,
                gridColumn_Materia_Prima,
                gridColumn_Descartavel,
                gridColumn_Localizacao,
                gridColumn_Lead_Time,
                gridColumn_Estoque_Minimo,
                gridColumn_Estoque_Maximo,
                gridColumn_Lote_Minimo,
                gridColumn_Data_Cadastro,
                gridColumn_Data_Ult_Alteracao,
                gridColumn_prod_pkey});
            gridView_Explodida.GridControl = gridControl_Explodida;
            gridView_Explodida.Name = "gridView_Explodida";
            gridView_Explodida.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Nivel
            // 
            gridColumn_Nivel.Caption = "Nível";
            gridColumn_Nivel.FieldName = "Nivel";
            gridColumn_Nivel.Name = "gridColumn_Nivel";
            gridColumn_Nivel.Visible = true;
            gridColumn_Nivel.VisibleIndex = 0;
            gridColumn_Nivel.Width = 110;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0}")});
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 1;
            gridColumn_Codigo.Width = 130;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 2;
            gridColumn_Descricao.Width = 320;
            // 
            // gridColumn_UN
            // 
            gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_UN.Caption = "UN";
            gridColumn_UN.FieldName = "UN";
            gridColumn_UN.Name = "gridColumn_UN";
            gridColumn_UN.Visible = true;
            gridColumn_UN.VisibleIndex = 3;
            gridColumn_UN.Width = 50;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Qtde Unitária";
            gridColumn_Quantidade.DisplayFormat.FormatString = "{0:N6}";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 4;
            gridColumn_Quantidade.Width = 100;
            // 
            // gridColumn_Total_Requerido
            // 
            gridColumn_Total_Requerido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total_Requerido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total_Requerido.Caption = "Qtde Total Requerida";
            gridColumn_Total_Requerido.DisplayFormat.FormatString = "{0:N6}";
            gridColumn_Total_Requerido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total_Requerido.FieldName = "Total_Requerido";
            gridColumn_Total_Requerido.Name = "gridColumn_Total_Requerido";
            gridColumn_Total_Requerido.Visible = true;
            gridColumn_Total_Requerido.VisibleIndex = 5;
            gridColumn_Total_Requerido.Width = 120;
            // 
            // gridColumn_Peso_Liquido_Direto
            // 
            gridColumn_Peso_Liquido_Direto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Liquido_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Liquido_Direto.Caption = "Peso Líquido (Direto)";
            gridColumn_Peso_Liquido_Direto.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Liquido_Direto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Liquido_Direto.FieldName = "Peso_Liquido_Direto";
            gridColumn_Peso_Liquido_Direto.Name = "gridColumn_Peso_Liquido_Direto";
            gridColumn_Peso_Liquido_Direto.Visible = true;
            gridColumn_Peso_Liquido_Direto.VisibleIndex = 6;
            gridColumn_Peso_Liquido_Direto.Width = 110;
            // 
            // gridColumn_Peso_Liquido_Filhos
            // 
            gridColumn_Peso_Liquido_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Liquido_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Liquido_Filhos.Caption = "Peso Líquido (Filhos)";
            gridColumn_Peso_Liquido_Filhos.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Liquido_Filhos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Liquido_Filhos.FieldName = "Peso_Liquido_Filhos";
            gridColumn_Peso_Liquido_Filhos.Name = "gridColumn_Peso_Liquido_Filhos";
            gridColumn_Peso_Liquido_Filhos.Visible = true;
            gridColumn_Peso_Liquido_Filhos.VisibleIndex = 7;
            gridColumn_Peso_Liquido_Filhos.Width = 110;
            // 
            // gridColumn_Peso_Liquido_Total
            // 
            gridColumn_Peso_Liquido_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Liquido_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Liquido_Total.Caption = "Peso Líquido Total";
            gridColumn_Peso_Liquido_Total.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Liquido_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Liquido_Total.FieldName = "Peso_Liquido_Total";
            gridColumn_Peso_Liquido_Total.Name = "gridColumn_Peso_Liquido_Total";
            gridColumn_Peso_Liquido_Total.Visible = true;
            gridColumn_Peso_Liquido_Total.VisibleIndex = 8;
            gridColumn_Peso_Liquido_Total.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Direto
            // 
            gridColumn_Peso_Bruto_Direto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Bruto_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Bruto_Direto.Caption = "Peso Bruto (Direto)";
            gridColumn_Peso_Bruto_Direto.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Bruto_Direto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Bruto_Direto.FieldName = "Peso_Bruto_Direto";
            gridColumn_Peso_Bruto_Direto.Name = "gridColumn_Peso_Bruto_Direto";
            gridColumn_Peso_Bruto_Direto.Visible = true;
            gridColumn_Peso_Bruto_Direto.VisibleIndex = 9;
            gridColumn_Peso_Bruto_Direto.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Filhos
            // 
            gridColumn_Peso_Bruto_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Bruto_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Bruto_Filhos.Caption = "Peso Bruto (Filhos)";
            gridColumn_Peso_Bruto_Filhos.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Bruto_Filhos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Bruto_Filhos.FieldName = "Peso_Bruto_Filhos";
            gridColumn_Peso_Bruto_Filhos.Name = "gridColumn_Peso_Bruto_Filhos";
            gridColumn_Peso_Bruto_Filhos.Visible = true;
            gridColumn_Peso_Bruto_Filhos.VisibleIndex = 10;
            gridColumn_Peso_Bruto_Filhos.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Total
            // 
            gridColumn_Peso_Bruto_Total.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Peso_Bruto_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Peso_Bruto_Total.Caption = "Peso Bruto Total";
            gridColumn_Peso_Bruto_Total.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Peso_Bruto_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Peso_Bruto_Total.FieldName = "Peso_Bruto_Total";
            gridColumn_Peso_Bruto_Total.Name = "gridColumn_Peso_Bruto_Total";
            gridColumn_Peso_Bruto_Total.Visible = true;
            gridColumn_Peso_Bruto_Total.VisibleIndex = 11;
            gridColumn_Peso_Bruto_Total.Width = 110;
            // 
            // gridColumn_Profundidade
            // 
            gridColumn_Profundidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Profundidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Profundidade.Caption = "Profundidade";
            gridColumn_Profundidade.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Profundidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Profundidade.FieldName = "Profundidade";
            gridColumn_Profundidade.Name = "gridColumn_Profundidade";
            gridColumn_Profundidade.Width = 90;
            // 
            // gridColumn_Ordem
            // 
            gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Ordem.Caption = "Sequência";
            gridColumn_Ordem.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Ordem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Ordem.FieldName = "Ordem";
            gridColumn_Ordem.Name = "gridColumn_Ordem";
            gridColumn_Ordem.Width = 80;
            // 
            // gridColumn_Nivel_Pai
            // 
            gridColumn_Nivel_Pai.Caption = "Nível do Pai";
            gridColumn_Nivel_Pai.FieldName = "Nivel_Pai";
            gridColumn_Nivel_Pai.Name = "gridColumn_Nivel_Pai";
            gridColumn_Nivel_Pai.Width = 110;
            // 
            // gridColumn_Codigo_Pai
            // 
            gridColumn_Codigo_Pai.Caption = "Código do Pai";
            gridColumn_Codigo_Pai.FieldName = "Codigo_Pai";
            gridColumn_Codigo_Pai.Name = "gridColumn_Codigo_Pai";
            gridColumn_Codigo_Pai.Width = 130;
            // 
            // gridColumn_Descricao_Pai
            // 
            gridColumn_Descricao_Pai.Caption = "Descrição do Pai";
            gridColumn_Descricao_Pai.FieldName = "Descricao_Pai";
            gridColumn_Descricao_Pai.Name = "gridColumn_Descricao_Pai";
            gridColumn_Descricao_Pai.Width = 250;
            // 
            // gridColumn_Composto
            // 
            gridColumn_Composto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Composto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Composto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Composto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Composto.Caption = "Possui Filhos";
            gridColumn_Composto.FieldName = "Composto";
            gridColumn_Composto.Name = "gridColumn_Composto";
            gridColumn_Composto.Width = 90;
            // 
            // gridColumn_Ficha
            // 
            gridColumn_Ficha.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ficha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ficha.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ficha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ficha.Caption = "Ficha Técnica";
            gridColumn_Ficha.FieldName = "Ficha";
            gridColumn_Ficha.Name = "gridColumn_Ficha";
            gridColumn_Ficha.Width = 90;
            // 
            // gridColumn_Origem_Peso_Liquido
            // 
            gridColumn_Origem_Peso_Liquido.Caption = "Origem do Peso Líquido";
            gridColumn_Origem_Peso_Liquido.FieldName = "Origem_Peso_Liquido";
            gridColumn_Origem_Peso_Liquido.Name = "gridColumn_Origem_Peso_Liquido";
            gridColumn_Origem_Peso_Liquido.Width = 280;
            // 
            // gridColumn_Origem_Peso_Bruto
            // 
            gridColumn_Origem_Peso_Bruto.Caption = "Origem do Peso Bruto";
            gridColumn_Origem_Peso_Bruto.FieldName = "Origem_Peso_Bruto";
            gridColumn_Origem_Peso_Bruto.Name = "gridColumn_Origem_Peso_Bruto";
            gridColumn_Origem_Peso_Bruto.Width = 280;
            // 
            // gridColumn_Situacao
            // 
            gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.Width = 80;
            // 
            // gridColumn_Natureza
            // 
            gridColumn_Natureza.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Natureza.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Natureza.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Natureza.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Natureza.Caption = "Natureza";
            gridColumn_Natureza.FieldName = "Natureza";
            gridColumn_Natureza.Name = "gridColumn_Natureza";
            gridColumn_Natureza.Width = 80;
            // 
            // gridColumn_Fabricante
            // 
            gridColumn_Fabricante.Caption = "Fabricante";
            gridColumn_Fabricante.FieldName = "Fabricante";
            gridColumn_Fabricante.Name = "gridColumn_Fabricante";
            gridColumn_Fabricante.Width = 180;
            // 
            // gridColumn_Familia
            // 
            gridColumn_Familia.Caption = "Família";
            gridColumn_Familia.FieldName = "Familia";
            gridColumn_Familia.Name = "gridColumn_Familia";
            gridColumn_Familia.Width = 280;
            // 
            // gridColumn_Familia_Nivel_1
            // 
            gridColumn_Familia_Nivel_1.Caption = "Família Nível 1";
            gridColumn_Familia_Nivel_1.FieldName = "Familia_Nivel_1";
            gridColumn_Familia_Nivel_1.Name = "gridColumn_Familia_Nivel_1";
            gridColumn_Familia_Nivel_1.Width = 150;
            // 
            // gridColumn_Familia_Nivel_2
            // 
            gridColumn_Familia_Nivel_2.Caption = "Família Nível 2";
            gridColumn_Familia_Nivel_2.FieldName = "Familia_Nivel_2";
            gridColumn_Familia_Nivel_2.Name = "gridColumn_Familia_Nivel_2";
            gridColumn_Familia_Nivel_2.Width = 150;
            // 
            // gridColumn_Familia_Nivel_3
            // 
            gridColumn_Familia_Nivel_3.Caption = "Família Nível 3";
            gridColumn_Familia_Nivel_3.FieldName = "Familia_Nivel_3";
            gridColumn_Familia_Nivel_3.Name = "gridColumn_Familia_Nivel_3";
            gridColumn_Familia_Nivel_3.Width = 180;
            // 
            // gridColumn_Tipo_Produto
            // 
            gridColumn_Tipo_Produto.Caption = "Tipo de Produto";
            gridColumn_Tipo_Produto.FieldName = "Tipo_Produto";
            gridColumn_Tipo_Produto.Name = "gridColumn_Tipo_Produto";
            gridColumn_Tipo_Produto.Width = 150;
            // 
            // gridColumn_Categoria
            // 
            gridColumn_Categoria.Caption = "Categoria";
            gridColumn_Categoria.FieldName = "Categoria";
            gridColumn_Categoria.Name = "gridColumn_Categoria";
            gridColumn_Categoria.Width = 150;
            // 
            // gridColumn_NCM
            // 
            gridColumn_NCM.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_NCM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_NCM.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_NCM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_NCM.Caption = "NCM";
            gridColumn_NCM.FieldName = "NCM";
            gridColumn_NCM.Name = "gridColumn_NCM";
            gridColumn_NCM.Width = 90;
            // 
            // gridColumn_Custo_Reposicao
            // 
            gridColumn_Custo_Reposicao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Custo_Reposicao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Custo_Reposicao.Caption = "Custo Reposição";
            gridColumn_Custo_Reposicao.DisplayFormat.FormatString = "{0:C4}";
            gridColumn_Custo_Reposicao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Custo_Reposicao.FieldName = "Custo_Reposicao";
            gridColumn_Custo_Reposicao.Name = "gridColumn_Custo_Reposicao";
            gridColumn_Custo_Reposicao.Width = 110;
            // 
            // gridColumn_Total_Custo_Reposicao
            // 
            gridColumn_Total_Custo_Reposicao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total_Custo_Reposicao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total_Custo_Reposicao.Caption = "Total Custo Reposição";
            gridColumn_Total_Custo_Reposicao.DisplayFormat.FormatString = "{0:C4}";
            gridColumn_Total_Custo_Reposicao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total_Custo_Reposicao.FieldName = "Total_Custo_Reposicao";
            gridColumn_Total_Custo_Reposicao.Name = "gridColumn_Total_Custo_Reposicao";
            gridColumn_Total_Custo_Reposicao.Width = 120;
            // 
            // gridColumn_Importado
            // 
            gridColumn_Importado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Importado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Importado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Importado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Importado.Caption = "Importado";
            gridColumn_Importado.FieldName = "Importado";
            gridColumn_Importado.Name = "gridColumn_Importado";
            gridColumn_Importado.Width = 80;
            // 
            // gridColumn_Consumo_Proprio
            // 
            gridColumn_Consumo_Proprio.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Consumo_Proprio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Consumo_Proprio.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Consumo_Proprio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Consumo_Proprio.Caption = "Consumo Próprio";
            gridColumn_Consumo_Proprio.FieldName = "Consumo_Proprio";
            gridColumn_Consumo_Proprio.Name = "gridColumn_Consumo_Proprio";
            gridColumn_Consumo_Proprio.Width = 100;
            // 
            // gridColumn_Produto_Acabado
            // 
            gridColumn_Produto_Acabado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Produto_Acabado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Produto_Acabado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Produto_Acabado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Produto_Acabado.Caption = "Produto Acabado";
            gridColumn_Produto_Acabado.FieldName = "Produto_Acabado";
            gridColumn_Produto_Acabado.Name = "gridColumn_Produto_Acabado";
            gridColumn_Produto_Acabado.Width = 100;
            // 
            // gridColumn_Materia_Prima
            // 
            gridColumn_Materia_Prima.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Materia_Prima.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Materia_Prima.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Materia_Prima.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Materia_Prima.Caption = "Matéria-Prima";
            gridColumn_Materia_Prima.FieldName = "Materia_Prima";
            gridColumn_Materia_Prima.Name = "gridColumn_Materia_Prima";
            gridColumn_Materia_Prima.Width = 100;
            // 
            // gridColumn_Descartavel
            // 
            gridColumn_Descartavel.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Descartavel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Descartavel.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Descartavel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Descartavel.Caption = "Descartável";
            gridColumn_Descartavel.FieldName = "Descartavel";
            gridColumn_Descartavel.Name = "gridColumn_Descartavel";
            gridColumn_Descartavel.Width = 90;
            // 
            // gridColumn_Localizacao
            // 
            gridColumn_Localizacao.Caption = "Localização";
            gridColumn_Localizacao.FieldName = "Localizacao";
            gridColumn_Localizacao.Name = "gridColumn_Localizacao";
            gridColumn_Localizacao.Width = 150;
            // 
            // gridColumn_Lead_Time
            // 
            gridColumn_Lead_Time.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Lead_Time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Lead_Time.Caption = "Lead Time";
            gridColumn_Lead_Time.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Lead_Time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Lead_Time.FieldName = "Lead_Time";
            gridColumn_Lead_Time.Name = "gridColumn_Lead_Time";
            gridColumn_Lead_Time.Width = 90;
            // 
            // gridColumn_Estoque_Minimo
            // 
            gridColumn_Estoque_Minimo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Estoque_Minimo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Estoque_Minimo.Caption = "Estoque Mínimo";
            gridColumn_Estoque_Minimo.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Estoque_Minimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Estoque_Minimo.FieldName = "Estoque_Minimo";
            gridColumn_Estoque_Minimo.Name = "gridColumn_Estoque_Minimo";
            gridColumn_Estoque_Minimo.Width = 100;
            // 
            // gridColumn_Estoque_Maximo
            // 
            gridColumn_Estoque_Maximo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Estoque_Maximo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Estoque_Maximo.Caption = "Estoque Máximo";
            gridColumn_Estoque_Maximo.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Estoque_Maximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Estoque_Maximo.FieldName = "Estoque_Maximo";
            gridColumn_Estoque_Maximo.Name = "gridColumn_Estoque_Maximo";
            gridColumn_Estoque_Maximo.Width = 100;
            // 
            // gridColumn_Lote_Minimo
            // 
            gridColumn_Lote_Minimo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Lote_Minimo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Lote_Minimo.Caption = "Lote Mínimo";
            gridColumn_Lote_Minimo.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Lote_Minimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Lote_Minimo.FieldName = "Lote_Minimo";
            gridColumn_Lote_Minimo.Name = "gridColumn_Lote_Minimo";
            gridColumn_Lote_Minimo.Width = 100;
            // 
            // gridColumn_Data_Cadastro
            // 
            gridColumn_Data_Cadastro.Caption = "Data Cadastro";
            gridColumn_Data_Cadastro.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Cadastro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Cadastro.FieldName = "Data_Cadastro";
            gridColumn_Data_Cadastro.Name = "gridColumn_Data_Cadastro";
            gridColumn_Data_Cadastro.Width = 100;
            // 
            // gridColumn_Data_Ult_Alteracao
            // 
            gridColumn_Data_Ult_Alteracao.Caption = "Data Últ. Alteração";
            gridColumn_Data_Ult_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Ult_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Ult_Alteracao.FieldName = "Data_Ult_Alteracao";
            gridColumn_Data_Ult_Alteracao.Name = "gridColumn_Data_Ult_Alteracao";
            gridColumn_Data_Ult_Alteracao.Width = 110;
            // 
            // gridColumn_prod_pkey
            // 
            gridColumn_prod_pkey.Caption = "prod_pkey";
            gridColumn_prod_pkey.FieldName = "prod_pkey";
            gridColumn_prod_pkey.Name = "gridColumn_prod_pkey";
            gridColumn_prod_pkey.OptionsColumn.ShowInCustomizationForm = false;
            gridColumn_prod_pkey.Width = 100;
            // 
            // uscFicha_Tecnica_Estrutura_Explodida
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Explodida);
            Controls.Add(panelControl_Ribbon);
            Name = "uscFicha_Tecnica_Estrutura_Explodida";
            Size = new System.Drawing.Size(1078, 663);
            ((ISupportInitialize)panelControl_Ribbon).EndInit();
            panelControl_Ribbon.ResumeLayout(false);
            panelControl_Ribbon.PerformLayout();
            ((ISupportInitialize)ribbonControl_Explodida).EndInit();
            ((ISupportInitialize)gridControl_Explodida).EndInit();
            ((ISupportInitialize)gridView_Explodida).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
    }
}
