/*
 * Shows the cash-flow amounts of a cash-flow record as a tree of cost centres, with one column per
 * period and value type, a row total and parent rows that add up the leaf rows beneath them.
 * Carregar is the single entry point for data: it runs a stored procedure with the record id and
 * the chosen grouping, then rebuilds everything in a fixed order: clear, create columns, create
 * rows, place values, total. The dynamic columns are recognised through their ColunaMetaDado tag,
 * and the rows through the key dictionaries kept in fields. The cell styling, the colour scheme
 * and the detail dialog all read these columns and rows after each load. The constructor does not
 * load anything, so the host must call Carregar once the control is built.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    //' <Pr Apresenta a árvore de centros de custo do fluxo de caixa, com o valor de cada centro por período,
    //' o total de cada linha, a soma dos centros pais e o detalhamento de cada célula.//>
    public class uscFluxo_Caixa_Detalhe_Centro_Custo : UserControl
    {
        /// <summary>
        /// Level depth after which the row colour stops getting lighter; Pegar_Cor_Linha divides by
        /// this plus one, so the factor runs from 0 to 5/6.
        /// </summary>
        private const int cntNiveis_Com_Cor = 5;
        /// <summary>
        /// Base RGB of a level 1 row. Deeper levels fade these components towards white in
        /// Esmaecer.
        /// </summary>
        private const int cntCor_Base_R = 186;
        private const int cntCor_Base_G = 212;
        private const int cntCor_Base_B = 240;
        /// <summary>
        /// Values stored in the hidden Alerta column: 1 marks a "sem centro" row (orange
        /// background) and 2 marks a row created for values posted directly on a parent centre
        /// (italic description). 0 means neither.
        /// </summary>
        private const int cntAlerta_Sem_Centro = 1;
        private const int cntAlerta_Lancado_Direto = 2;
        /// <summary>
        /// Prefix put before a centre id to build the key of its direct-entry row, so "42" becomes
        /// "#42". Detalhar strips it to recover the id.
        /// </summary>
        private const string cntPrefixo_Lancado_Direto = "#";
        private const string cntBotao_Detalhar = "Detalhar Valores";

        //' <Pr Opções de agrupamento dos períodos do fluxo de caixa //>
        private enum eAgrupamento : int
        {
                Mes = 1,
                Semana = 2,
                Trimestre = 3,
        }

        private BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;
        /// <summary>
        /// Every row created in the current load, in creation order, including the direct-entry
        /// rows added by Plotar_Valores; Plotar_Valores and Totalizar walk this list.
        /// </summary>
        private List<TreeListNode> myNodes = new List<TreeListNode>();
        /// <summary>
        /// Row lookup by key: the trimmed centre id for centre rows and "#"+id for direct-entry
        /// rows.
        /// </summary>
        private Dictionary<string, TreeListNode> myNodes_Por_Chave = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Value column lookup by "Tipo|Rotulo", so value rows that share a type and label land in
        /// the same column.
        /// </summary>
        private Dictionary<string, TreeListColumn> myColunas_Por_Chave = new Dictionary<string, TreeListColumn>();
        /// <summary>
        /// Fonts created for cell styling, keyed by base font and style; they are owned here and
        /// disposed in the Disposed handler.
        /// </summary>
        private Dictionary<string, Font> myFontes = new Dictionary<string, Font>();
        /// <summary>
        /// While true, the grouping combo's change handler does not reload.
        /// </summary>
        private bool myCarregando;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Agrupamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agrupamento;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraTreeList.TreeList treeList_Centros;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Chave;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Classificacao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Nivel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Alerta;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cores;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Detalhar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Detalhar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arvore;

        //' <Pr Cria o componente para o fluxo de caixa informado //>
        public uscFluxo_Caixa_Detalhe_Centro_Custo(BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa)
        {
            this.myFluxo_Caixa = objFluxo_Caixa;

            this.InitializeComponent();
            this.Inicializar_Componentes();

            //' Trocar o agrupamento recarrega os dados, fora da inicialização
            this.comboBoxEdit_Agrupamento.SelectedIndexChanged += (s, e) =>
                {
                    if (this.myCarregando)
                        return;

                    this.Carregar();
                };
        }

        //' <Pr Inicialização dos componentes do userControl //>
        private void Inicializar_Componentes()
        {
            // Raised around the combo setup so that setting SelectedIndex to 0 cannot cause a
            // reload through the change handler.
            this.myCarregando = true;
            this.comboBoxEdit_Agrupamento.Properties.Items.Clear();
            this.comboBoxEdit_Agrupamento.Properties.Items.Add("Mês");
            this.comboBoxEdit_Agrupamento.Properties.Items.Add("Semana");
            this.comboBoxEdit_Agrupamento.Properties.Items.Add("Trimestre");
            // Index 0 ("Mês") maps to eAgrupamento.Mes through CALTARIX_Agrupamento, so the first
            // load is monthly.
            this.comboBoxEdit_Agrupamento.SelectedIndex = 0;
            this.myCarregando = false;

            this.treeList_Centros.OptionsBehavior.Editable = false;
            this.treeList_Centros.OptionsView.AutoWidth = false;
            this.treeList_Centros.OptionsView.ShowVertLines = true;
            this.treeList_Centros.OptionsView.ShowHorzLines = false;
            this.treeList_Centros.OptionsView.ShowIndicator = false;

            //' As colunas de apoio ficam escondidas; servem ao detalhamento e ao esquema de cores
            this.treeList_Centros.Columns["Chave"].Visible = false;
            this.treeList_Centros.Columns["Nivel"].Visible = false;
            this.treeList_Centros.Columns["Alerta"].Visible = false;

            //' Descrição e Classificação fixos à esquerda, e o detalhar à direita
            this.treeList_Centros.Columns["Descricao"].Fixed = FixedStyle.Left;
            this.treeList_Centros.Columns["Classificacao"].Fixed = FixedStyle.Left;

            //' O botão do detalhar mostra o seu texto e aparece sempre
            this.repositoryItemButtonEdit_Detalhar.Buttons[0].Kind = ButtonPredefines.Glyph;
            this.repositoryItemButtonEdit_Detalhar.Buttons[0].Caption = uscFluxo_Caixa_Detalhe_Centro_Custo.cntBotao_Detalhar;
            // ShowAlways makes the button visible on every row and not only in the focused cell.
            this.treeList_Centros.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // The total column created in Criar_Colunas is also fixed right; Criar_Colunas then
            // moves this column to the last visible index so it sits after the total.
            this.treeListColumn_Detalhar.Fixed = FixedStyle.Right;

            //' Clique no botão do detalhar detalha a linha inteira
            this.treeList_Centros.MouseUp += (s, e) =>
                {
                    if (e.Button != MouseButtons.Left)
                        return;

                    var objNode = this.treeList_Centros.GetNodeAt(e.Location);
                    if (objNode == null || objNode != this.treeList_Centros.FocusedNode
                        || this.treeList_Centros.FocusedColumn != this.treeListColumn_Detalhar)
                        return;

                    this.Detalhar(objNode, null);
                };

            //' Clique duplo detalha o valor daquela célula específica
            this.treeList_Centros.DoubleClick += (s, e) =>
                {
                    if (this.treeList_Centros.FocusedNode == null || this.treeList_Centros.FocusedColumn == null)
                        return;

                    // Only dynamic columns carry ColunaMetaDado, so double clicks on the
                    // description, classification or button columns are ignored. A double click on
                    // the total column is let through, and Detalhar treats it like the row button.
                    if (!(this.treeList_Centros.FocusedColumn.Tag is ColunaMetaDado))
                        return;

                    this.Detalhar(this.treeList_Centros.FocusedNode, this.treeList_Centros.FocusedColumn);
                };

            //' O estilo das células é definido na pintura, e não na hora de criar a árvore
            this.treeList_Centros.NodeCellStyle += this.TreeList_Centros_NodeCellStyle;

            //' Libera as fontes que o evento NodeCellStyle criou para as células
            this.Disposed += (s, e) =>
                {
                    foreach (var objFonte in this.myFontes.Values)
                        objFonte.Dispose();

                    this.myFontes.Clear();
                };

            // Hands the tree to the shared options bar; only expand, collapse, export and print
            // buttons are shown.
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = this.treeList_Centros;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // The checkbox starts checked (EditValue true in InitializeComponent), so colours are
            // on by default.
            this.checkEdit_Cores.CheckedChanged += (s, e) =>
                {
                    this.Aplicar_Esquema_Cores();
                };

            this.Aplicar_Esquema_Cores();
        }

        //' <Pr Repinta a árvore para ligar ou desligar o esquema de cores, que é aplicado no NodeCellStyle //>
        private void Aplicar_Esquema_Cores()
        {
            // No state changes here: NodeCellStyle reads checkEdit_Cores on each paint, and
            // Refresh forces that paint.
            this.treeList_Centros.Refresh();
        }

        //' <Pr O estilo de cada célula: o total em negrito, a descrição do lançado direto em itálico, e, com o esquema de cores ligado,
        //' a linha na cor do seu nível ou no laranja do alerta //>
        private void TreeList_Centros_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Bold goes to the total column and italic to the description of direct-entry rows;
            // these branches are exclusive, so a total cell is never italic. Background colour is
            // applied afterwards, only when the option is checked.
            var objMetaDado = e.Column.Tag as ColunaMetaDado;
            if (objMetaDado != null && objMetaDado.Tipo == ColunaMetaDado.eTipo.Total)
                e.Appearance.Font = this.Pegar_Fonte(e.Appearance.Font, FontStyle.Bold);
            else if (e.Column == this.treeListColumn_Descricao && Pegar_Alerta(e.Node) == uscFluxo_Caixa_Detalhe_Centro_Custo.cntAlerta_Lancado_Direto)
                e.Appearance.Font = this.Pegar_Fonte(e.Appearance.Font, FontStyle.Italic);

            if (!this.checkEdit_Cores.Checked)
                return;

            // UseBackColor must be set or the appearance's BackColor is ignored by the tree.
            e.Appearance.BackColor = this.Pegar_Cor_Linha(e.Node);
            e.Appearance.Options.UseBackColor = true;
        }

        //' <Pr A cor de fundo de uma linha: laranja para o centro sem rateio, e a cor base esmaecida conforme o nível //>
        private Color Pegar_Cor_Linha(TreeListNode objNode)
        {
            // "Sem centro" rows get a fixed orange no matter their level.
            if (uscFluxo_Caixa_Detalhe_Centro_Custo.Pegar_Alerta(objNode) == uscFluxo_Caixa_Detalhe_Centro_Custo.cntAlerta_Sem_Centro)
                return Color.FromArgb(255, 226, 178);

            // Example: level 1 gives factor 0, which is the base colour 186,212,240. Level 3 gives
            // min(2,5)/6 = 1/3, which is 209,226,245. Level 6 and deeper are capped at 5/6. A
            // missing level counts as 1, and levels below 1 are raised to 1.
            var iNivel = objNode["Nivel"] == null ? 1 : Convert.ToInt32(objNode["Nivel"]);
            var dFator = Math.Min(Math.Max(iNivel, 1) - 1, uscFluxo_Caixa_Detalhe_Centro_Custo.cntNiveis_Com_Cor) / (double)(uscFluxo_Caixa_Detalhe_Centro_Custo.cntNiveis_Com_Cor + 1);

            return Color.FromArgb(
                uscFluxo_Caixa_Detalhe_Centro_Custo.Esmaecer(uscFluxo_Caixa_Detalhe_Centro_Custo.cntCor_Base_R, dFator),
                uscFluxo_Caixa_Detalhe_Centro_Custo.Esmaecer(uscFluxo_Caixa_Detalhe_Centro_Custo.cntCor_Base_G, dFator),
                uscFluxo_Caixa_Detalhe_Centro_Custo.Esmaecer(uscFluxo_Caixa_Detalhe_Centro_Custo.cntCor_Base_B, dFator));
        }

        //' <Pr O código de alerta da linha: 1 para sem centro, 2 para lançado direto e 0 para nenhum //>
        private static int Pegar_Alerta(TreeListNode objNode)
        {
            // A missing value counts as 0. A non-numeric value would make Convert.ToInt32 throw.
            if (objNode["Alerta"] != null)
                return Convert.ToInt32(objNode["Alerta"]);

            return 0;
        }

        //' <Pr Esmaece um componente da cor em direção ao branco, conforme o fator //>
        private static int Esmaecer(int iComponente, double dFator)
        {
            // Moves a component a fraction of the way to 255; for example 186 with factor 1/3
            // gives 186 + 69/3 = 209. The factor stays at most 5/6, so the result stays within 0
            // to 255.
            return (int)Math.Round(iComponente + ((255 - iComponente) * dFator));
        }

        //' <Pr Guarda e devolve o font de cada estilo, porque as células pedem um objeto font a cada pintura //>
        private Font Pegar_Fonte(Font objFonte_Base, FontStyle Estilo)
        {
            // The key holds name, size, unit and style, so two base fonts that differ in any of
            // these get separate cached fonts; the same base and style reuse one instance on every
            // repaint.
            var sChave = string.Format("{0}|{1}|{2}|{3}", objFonte_Base.Name, objFonte_Base.Size, objFonte_Base.Unit, (int)Estilo);

            Font objFonte;
            if (!this.myFontes.TryGetValue(sChave, out objFonte))
            {
                objFonte = new Font(objFonte_Base, Estilo);
                this.myFontes.Add(sChave, objFonte);
            }

            return objFonte;
        }

        //' <Pr Retorna a opção escolhida no campo de agrupamento //>
        private eAgrupamento CALTARIX_Agrupamento
        {
            get
            {
                // Any index other than 1 or 2, including -1 when nothing is selected, falls back
                // to monthly.
                if (this.comboBoxEdit_Agrupamento.SelectedIndex == 1)
                    return eAgrupamento.Semana;
                if (this.comboBoxEdit_Agrupamento.SelectedIndex == 2)
                    return eAgrupamento.Trimestre;

                return eAgrupamento.Mes;
            }
        }

        //' <Pr Carrega a árvore de centros de custo do fluxo de caixa, com o valor de cada centro por período,
        //' o total de cada linha e a soma dos centros pais //>
        public void Carregar()
        {
            // Paired with CALTARIX_Trabalho_Descansar at the end of this method.
            this.CALTARIX_Trabalho_Iniciar();

            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var objStored = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Centro_Custo_Carregar");
            objStored.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objStored.Adicionar_Parametro("@Agrupamento", SqlDbType.TinyInt, (int)this.CALTARIX_Agrupamento);
            objConexao.Carregar_Stored_Procedure(objStored);
            // The stale-data text is built while the connection is still open, since it takes the
            // connection; it is shown by Atualizar_Painel after the rebuild.
            string sDesatualizado = uscFluxo_Caixa_Detalhe_TreeList_Util.Montar_Texto_Painel_Desatualizado(objConexao, this.myFluxo_Caixa);
            objConexao.Fechar();

            // Table 0 lists the cost centres and the optional table 1 lists the values. With no
            // second table, only the total column is created and every cell stays at zero.
            var dtCentros = objStored.Retorno_DataSet.Tables[0];
            var dtValores = objStored.Retorno_DataSet.Tables.Count > 1 ? objStored.Retorno_DataSet.Tables[1] : null;

            // The steps run in dependency order: columns must exist before values are written into
            // them, rows before values are placed, and all leaf values before Totalizar sums them.
            // The finally block ends the update batch even if a step throws.
            this.treeList_Centros.BeginUpdate();
            try
            {
                this.Limpar();
                this.Criar_Colunas(dtValores);
                this.Gerar_Linhas(dtCentros);
                this.Plotar_Valores(dtValores);
                this.Totalizar();
            }
            finally
            {
                this.treeList_Centros.EndUpdate();
            }

            // Expanding and fitting widths are done after EndUpdate, when the rows and columns are
            // final.
            this.treeList_Centros.ExpandAll();
            this.treeList_Centros.BestFitColumns();
            this.Atualizar_Painel(sDesatualizado);
            this.CALTARIX_Trabalho_Descansar();
        }

        //' <Pr Limpa as linhas e as colunas criadas a cada carregar //>
        private void Limpar()
        {
            // A new list replaces the old one rather than clearing it, so the previous load's
            // nodes are simply dropped with the cleared tree.
            this.myNodes = new List<TreeListNode>();
            this.treeList_Centros.Nodes.Clear();
            this.myNodes_Por_Chave.Clear();
            this.myColunas_Por_Chave.Clear();

            //' As colunas criadas em carregamentos anteriores são reconhecidas pelo metadado delas
            var objRemover = new List<TreeListColumn>();
            foreach (TreeListColumn objColuna in this.treeList_Centros.Columns)
            {
                if (objColuna.Tag is ColunaMetaDado)
                    objRemover.Add(objColuna);
            }

            for (int i = 0; i <= objRemover.Count - 1; i++)
                this.treeList_Centros.Columns.Remove(objRemover[i]);
        }

        //' <Pr Cria as colunas de valores, na ordem em que o processo as retornou, e a coluna do total da linha
        //' A coluna do detalhar é reposicionada por último, para ficar no fim da árvore //>
        private void Criar_Colunas(DataTable dtValores)
        {
            // Columns follow the order of the value rows, and only the first row of each
            // "Tipo|Rotulo" creates one; later rows with the same key reuse it when values are
            // placed.
            if (dtValores != null)
            {
                foreach (DataRow objValor in dtValores.Rows)
                {
                    string sChave = uscFluxo_Caixa_Detalhe_Centro_Custo.Pegar_Chave_Coluna(objValor);
                    if (this.myColunas_Por_Chave.ContainsKey(sChave))
                        continue;

                    var objColuna = this.treeList_Centros.Columns.Add();
                    objColuna.Caption = uscFluxo_Caixa_Detalhe_Centro_Custo.Montar_Titulo_Coluna(objValor);
                    // An empty FieldName leaves the column unbound, so values are written per node
                    // through node[column] in Plotar_Valores and Totalizar.
                    objColuna.FieldName = string.Empty;
                    objColuna.Format.FormatType = FormatType.Numeric;
                    objColuna.Format.FormatString = "N2";
                    objColuna.Width = 110;
                    objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    // A visible index beyond the current count places the new column after all
                    // visible ones.
                    objColuna.VisibleIndex = this.treeList_Centros.VisibleColumns.Count + 1;
                    objColuna.OptionsFilter.AllowFilter = false;

                    var objMetaDado = new ColunaMetaDado();
                    objMetaDado.Tipo = uscFluxo_Caixa_Detalhe_Centro_Custo.Pegar_Tipo_Coluna(objValor);
                    objMetaDado.Periodo = ColunaMetaDado.ePeriodo.Nao_Se_Aplica;
                    // With a null Data_Inicio no date is assigned; Detalhar sends a period only
                    // when Data differs from DateTime.MinValue.
                    if (objValor["Data_Inicio"] != DBNull.Value)
                        objMetaDado.Data = Convert.ToDateTime(objValor["Data_Inicio"]);

                    objColuna.Tag = objMetaDado;

                    this.myColunas_Por_Chave.Add(sChave, objColuna);
                }
            }

            //' A coluna do total da linha, fixa à direita
            var objColuna_Total = this.treeList_Centros.Columns.Add();
            objColuna_Total.Caption = "TOTAL";
            objColuna_Total.FieldName = string.Empty;
            objColuna_Total.Format.FormatType = FormatType.Numeric;
            objColuna_Total.Format.FormatString = "N2";
            objColuna_Total.Width = 120;
            objColuna_Total.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna_Total.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            objColuna_Total.VisibleIndex = this.treeList_Centros.VisibleColumns.Count + 1;
            objColuna_Total.OptionsFilter.AllowFilter = false;
            objColuna_Total.Fixed = FixedStyle.Right;

            var objMetaDado_Total = new ColunaMetaDado();
            objMetaDado_Total.Tipo = ColunaMetaDado.eTipo.Total;
            objColuna_Total.Tag = objMetaDado_Total;

            // Runs after the total column exists, so the button column ends up last.
            this.treeListColumn_Detalhar.VisibleIndex = this.treeList_Centros.VisibleColumns.Count;
        }

        //' <Pr A chave de uma coluna de valores, que reúne tipo e período para cada coluna vir uma só vez //>
        private static string Pegar_Chave_Coluna(DataRow item)
        {
            // Example: Tipo "R" and Rotulo "Jan" give "R|Jan". The same key is rebuilt in
            // Plotar_Valores to find the column for each value.
            return item["Tipo"].ToString() + "|" + item["Rotulo"].ToString();
        }

        //' <Pr O tipo da coluna: realizado, vencido ou previsto //>
        private static ColunaMetaDado.eTipo Pegar_Tipo_Coluna(DataRow item)
        {
            // Any Tipo other than "R" or "V", including an empty one, is treated as previsto.
            if (item["Tipo"].ToString() == "R")
                return ColunaMetaDado.eTipo.Dados_Realizado;
            if (item["Tipo"].ToString() == "V")
                return ColunaMetaDado.eTipo.Dados_Vencidos;

            return ColunaMetaDado.eTipo.Dados_Previsto;
        }

        //' <Pr O título que a coluna mostra, com a seta à esquerda para o realizado e à direita para o previsto //>
        private static string Montar_Titulo_Coluna(DataRow item)
        {
            // Example with Rotulo "Jan": "R" gives "← Jan", "V" gives "Jan", and anything else
            // gives "Jan →". Detalhar removes the arrows again to get the bare label.
            string sRotulo = item["Rotulo"].ToString();

            if (item["Tipo"].ToString() == "R")
                return "← " + sRotulo;
            if (item["Tipo"].ToString() == "V")
                return sRotulo;

            return sRotulo + " →";
        }

        //' <Pr Gera todas as linhas da árvore de centros de custo, cada filho embaixo do pai dele.
        //' Os centros ficam em ordem de classificação e descrição, com os sem centro por último. //>
        private void Gerar_Linhas(DataTable dtCentros)
        {
            // Lookup by trimmed id, used to find parents. When an id repeats, the last row wins.
            var dicCentros = new Dictionary<string, DataRow>();
            foreach (DataRow objCentro in dtCentros.Rows)
                dicCentros[objCentro["Centro_ID"].ToString().Trim()] = objCentro;

            var dicNodes = new Dictionary<string, TreeListNode>();
            // Rows with Sem_Centro false sort first (false before true), then by classification
            // and description in the current culture. Because a parent is created on demand when a
            // child comes first, siblings appear in the order they are first reached.
            foreach (DataRow objCentro in dtCentros.Rows.Cast<DataRow>().OrderBy(x => Convert.ToBoolean(x["Sem_Centro"])).ThenBy(x => x["Classificacao"].ToString(), StringComparer.CurrentCulture).ThenBy(x => x["Descricao"].ToString(), StringComparer.CurrentCulture))
                this.Adicionar_Linha(objCentro, dicCentros, dicNodes);
        }

        //' <Pr Cria a linha de um centro, criando antes a linha do pai dele quando for preciso //>
        private TreeListNode Adicionar_Linha(DataRow objCentro, Dictionary<string, DataRow> dicCentros, Dictionary<string, TreeListNode> dicNodes)
        {
            string sID = objCentro["Centro_ID"].ToString().Trim();

            //' Se o centro já foi criado como ancestral de outra linha, ele é reaproveitado
            TreeListNode objNode;
            // dicNodes holds the rows of this load, so a centre reached as an ancestor and again
            // in the sorted loop is created only once.
            if (dicNodes.TryGetValue(sID, out objNode))
                return objNode;

            TreeListNode objNode_Pai = null;
            string sPai_ID = objCentro["Centro_Pai_ID"].ToString().Trim();
            // A parent that is empty, equal to the centre itself or absent from the table makes
            // the centre a root row.
            if (sPai_ID != string.Empty && sPai_ID != sID && dicCentros.ContainsKey(sPai_ID))
                objNode_Pai = this.Adicionar_Linha(dicCentros[sPai_ID], dicCentros, dicNodes);

            // Example: a root is level 1, its child level 2, and a grandchild level 3, which
            // Pegar_Cor_Linha uses for colour.
            var iNivel = objNode_Pai == null ? 1 : Convert.ToInt32(objNode_Pai["Nivel"]) + 1;
            var iAlerta = Convert.ToBoolean(objCentro["Sem_Centro"]) ? uscFluxo_Caixa_Detalhe_Centro_Custo.cntAlerta_Sem_Centro : 0;

            // The array values are assigned by position to the designer columns Chave, Descricao,
            // Classificacao, Nivel and Alerta, in the order they were added in
            // InitializeComponent.
            objNode = this.treeList_Centros.AppendNode(new object[] {sID, objCentro["Descricao"].ToString(), objCentro["Classificacao"].ToString(), iNivel, iAlerta}, objNode_Pai);
            dicNodes.Add(sID, objNode);
            this.myNodes.Add(objNode);
            this.myNodes_Por_Chave[sID] = objNode;

            return objNode;
        }

        //' <Pr Distribui os valores nas linhas e colunas a que eles pertencem
        //' O valor de um centro que tem filhos vai para a linha de lançado direto embaixo dele //>
        private void Plotar_Valores(DataTable dtValores)
        {
            if (dtValores == null)
                return;

            foreach (DataRow objValor in dtValores.Rows)
            {
                string sCentro_ID = objValor["Centro_ID"].ToString().Trim();
                string sColuna = uscFluxo_Caixa_Detalhe_Centro_Custo.Pegar_Chave_Coluna(objValor);
                decimal dValor = Convert.ToDecimal(objValor["Valor"]);

                TreeListNode objNode;
                // Values for a centre that has no row are dropped.
                if (!this.myNodes_Por_Chave.TryGetValue(sCentro_ID, out objNode))
                    continue;

                // Parent cells are overwritten by Totalizar, so a value posted on a centre with
                // children is kept on its own direct-entry leaf row and counted in the parent's
                // sum there.
                if (objNode.HasChildren)
                    objNode = this.Pegar_Linha_Lancado_Direto(objNode);

                TreeListColumn objColuna;
                // The cell is assigned and not added to, so a second value row with the same
                // centre and column key replaces the first.
                if (this.myColunas_Por_Chave.TryGetValue(sColuna, out objColuna))
                    objNode[objColuna] = dValor;
            }

            //' As células sem valor ficam com zero
            foreach (TreeListNode objNode in this.myNodes)
            {
                foreach (TreeListColumn objColuna in this.treeList_Centros.Columns)
                {
                    if (objColuna.Tag is ColunaMetaDado && objNode[objColuna] == null)
                        objNode[objColuna] = 0;
                }
            }
        }

        //' <Pr A linha do lançado direto, que é criada a partir do nó de um centro que tem filhos já criados embaixo dele.
        //' Ela é criada sob demanda, porque a maioria dos centros não tem lançamento direto no período.//>
        private TreeListNode Pegar_Linha_Lancado_Direto(TreeListNode objNode_Pai)
        {
            // Example: parent key "42" gives "#42". The same key is looked up first so a second
            // value for that centre reuses the row.
            string sChave = uscFluxo_Caixa_Detalhe_Centro_Custo.cntPrefixo_Lancado_Direto + objNode_Pai["Chave"].ToString();

            TreeListNode objNode;
            if (this.myNodes_Por_Chave.TryGetValue(sChave, out objNode))
                return objNode;

            // The values follow the designer column order: key, fixed description, empty
            // classification, parent level plus one, and the direct-entry alert that makes the
            // description italic. The row is appended as the parent's last child and has no
            // children, so it is summed as a leaf.
            objNode = this.treeList_Centros.AppendNode(new object[] {sChave
                                                                        , "Lançado direto no centro"
                                                                        , string.Empty
                                                                        , Convert.ToInt32(objNode_Pai["Nivel"]) + 1
                                                                        , uscFluxo_Caixa_Detalhe_Centro_Custo.cntAlerta_Lancado_Direto}, objNode_Pai);
            this.myNodes.Add(objNode);
            this.myNodes_Por_Chave.Add(sChave, objNode);

            return objNode;
        }

        //' <Pr Detalha o que uma célula, ou o total da linha, apresenta: qual centro, qual período do processo e,
        //' para o previsto, em que período ele caiu //>
        private void Detalhar(TreeListNode objNode, TreeListColumn objColuna)
        {
            if (objNode == null)
                return;

            string sChave = objNode["Chave"].ToString();
            // Example: key "#42" marks a direct-entry row, and the centre id sent to the form is
            // "42"; a plain key is the centre id itself.
            bool bLancado_Direto = sChave.StartsWith(uscFluxo_Caixa_Detalhe_Centro_Custo.cntPrefixo_Lancado_Direto);
            string sCentro_ID = bLancado_Direto ? sChave.Substring(uscFluxo_Caixa_Detalhe_Centro_Custo.cntPrefixo_Lancado_Direto.Length) : sChave;

            var objMetaDado = objColuna == null ? null : objColuna.Tag as ColunaMetaDado;
            // The total column carries metadata too, but it is treated like no column: the detail
            // then covers the whole process period.
            bool bColuna_Valor = objMetaDado != null && objMetaDado.Tipo != ColunaMetaDado.eTipo.Total;

            //' Sem uma coluna de valor, vale o total da linha
            TreeListColumn objColuna_Base = bColuna_Valor ? objColuna : this.Pegar_Coluna_Total();
            decimal dValor = 0;
            // Empty or DBNull cells count as zero, which leads to the warning below.
            if (objColuna_Base != null && objNode[objColuna_Base] != null && objNode[objColuna_Base] != DBNull.Value)
                dValor = Convert.ToDecimal(objNode[objColuna_Base]);

            // A zero cell, or a zero row total when no value column was chosen, shows a warning
            // instead of opening an empty detail.
            if (dValor == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não há valor para detalhar aqui.", this.FindForm());
                return;
            }

            string sTipo = null;
            DateTime? dPeriodo = null;
            string sNatureza = "total do período do processo";
            if (bColuna_Valor)
            {
                // Removes the arrows added by Montar_Titulo_Coluna to get the bare period label
                // for the title.
                string sRotulo = objColuna.Caption.Replace("←", string.Empty).Replace("→", string.Empty).Trim();

                // Vencidos are sent without a period date, so the dialog covers the open overdue
                // items.
                if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                {
                    sTipo = "V";
                    sNatureza = "vencidos em aberto";
                }
                else
                {
                    sTipo = objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado ? "R" : "P";
                    if (objMetaDado.Data != DateTime.MinValue)
                        dPeriodo = objMetaDado.Data.Date;

                    // Only weekly grouping prefixes the label, for example "semana de S1"; monthly
                    // and quarterly labels are used as they are.
                    string sPeriodo = this.CALTARIX_Agrupamento == eAgrupamento.Semana ? "semana de " + sRotulo : sRotulo;
                    sNatureza = (sTipo == "R" ? "realizado em " : "previsto em ") + sPeriodo;
                }
            }

            // A direct-entry row takes its parent's description, since its own is the fixed
            // "Lançado direto no centro" text.
            string sCentro_Descricao = bLancado_Direto && objNode.ParentNode != null
                ? objNode.ParentNode["Descricao"].ToString() + " (lançado direto no centro)"
                : objNode["Descricao"].ToString();

            var sTitulo = "Centro de Custo: " + sCentro_Descricao + " — " + sNatureza;

            // The flag is false only for direct-entry rows. The grouping, type letter (null for
            // the row total) and period come from the clicked column.
            using (var objForm = new frmFluxo_Caixa_Centro_Custo_Detalhe(this.myFluxo_Caixa, sCentro_ID, !bLancado_Direto, (int)this.CALTARIX_Agrupamento, sTipo, dPeriodo, sTitulo))
            {
                // If the form's own load returns false, nothing is shown; the using block still
                // disposes the form.
                if (!objForm.Carregar())
                    return;

                objForm.ShowDialog(this.FindForm());
            }
        }

        //' <Pr Calcula o total de cada linha final e, nos centros pais, soma as linhas finais embaixo deles //>
        private void Totalizar()
        {
            //' As linhas que têm os valores dos centros de custo fazem a conta primeiro, que os pais só somam por cima delas
            foreach (TreeListNode objNode in this.myNodes)
            {
                if (objNode.HasChildren)
                    continue;

                decimal dTotal = 0;
                foreach (TreeListColumn objColuna in this.treeList_Centros.Columns)
                {
                    var objMetaDado = objColuna.Tag as ColunaMetaDado;
                    if (objMetaDado != null && objMetaDado.Tipo != ColunaMetaDado.eTipo.Total && objNode[objColuna] != null)
                        dTotal += Convert.ToDecimal(objNode[objColuna]);
                }

                // Looked up on each leaf; returns null only before Criar_Colunas has run.
                var objColuna_Total = this.Pegar_Coluna_Total();
                if (objColuna_Total != null)
                    objNode[objColuna_Total] = dTotal;
            }

            //' Um centro ancestral soma a célula dele e a do total, somando as linhas que estão finais embaixo dele
            foreach (TreeListNode objNode in this.myNodes)
            {
                if (!objNode.HasChildren)
                    continue;

                foreach (TreeListColumn objColuna in this.treeList_Centros.Columns)
                {
                    if (objColuna.Tag is ColunaMetaDado)
                        objNode[objColuna] = this.Somar_Linhas_Finais(objNode, objColuna);
                }
            }
        }

        //' <Pr A coluna do total da linha //>
        private TreeListColumn Pegar_Coluna_Total()
        {
            // Returns the first column tagged as Total; Criar_Colunas creates one per load.
            foreach (TreeListColumn objColuna in this.treeList_Centros.Columns)
            {
                var objMetaDado = objColuna.Tag as ColunaMetaDado;
                if (objMetaDado != null && objMetaDado.Tipo == ColunaMetaDado.eTipo.Total)
                    return objColuna;
            }

            return null;
        }

        //' <Pr A soma de uma célula pelas linhas que estão finais embaixo de um nó pai //>
        private decimal Somar_Linhas_Finais(TreeListNode nodePai, TreeListColumn colunaAlvo)
        {
            decimal dTotal = 0;
            // Depth-first: nested parents are descended into instead of read, so the result does
            // not depend on the order in which Totalizar filled the parent cells. Null and DBNull
            // cells add nothing.
            foreach (TreeListNode objNode in nodePai.Nodes)
            {
                if (objNode.HasChildren)
                    dTotal += Somar_Linhas_Finais(objNode, colunaAlvo);
                else if (objNode[colunaAlvo] != null && objNode[colunaAlvo] != DBNull.Value)
                    dTotal += Convert.ToDecimal(objNode[colunaAlvo]);
            }

            return dTotal;
        }

        /// <summary>
        /// The label renders HTML and does not wrap, so each entry is one line; the height is 20
        /// pixels per entry, giving 40 without the stale-data text and 60 with it.
        /// </summary>
        private void Atualizar_Painel(string sDesatualizado)
        {
            var lstAviso = new List<string>();
            if (!string.IsNullOrEmpty(sDesatualizado))
                lstAviso.Add(sDesatualizado);
            lstAviso.Add("<b>Centro de custo</b> — só desembolsos: ingressos não têm centro de custo. O rateio é lido agora, no cadastro dos títulos, e não no momento em que o processo foi gerado.");
            lstAviso.Add("<b>Detalhar Valores</b> mostra pelo plano de contas com o que o centro gastou no período inteiro. <b>Duplo clique</b> em um valor detalha só aquela célula.");

            this.labelControl_Aviso.Text = string.Join("<br>", lstAviso);
            this.layoutControlItem_Aviso.MinSize = new Size(5, 20 * lstAviso.Count);
            this.layoutControlItem_Aviso.MaxSize = new Size(0, 20 * lstAviso.Count);
        }

        /// <summary>
        /// The fonts in myFontes are not released here but in the Disposed handler attached in
        /// Inicializar_Componentes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out, from top to bottom, the grouping combo, the options bar with the colour
        /// checkbox, the notice label and the tree. The order of the tree's Columns.AddRange fixes
        /// the positions that the AppendNode arrays in Adicionar_Linha and
        /// Pegar_Linha_Lancado_Direto rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.treeList_Centros = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Chave = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Classificacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Nivel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Alerta = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkEdit_Cores = new DevExpress.XtraEditors.CheckEdit();
            this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Detalhar = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit_Detalhar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Agrupamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Agrupamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Arvore = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Centros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Detalhar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Agrupamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agrupamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arvore)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Opcoes);
            this.layoutControl_Principal.Controls.Add(this.treeList_Centros);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Agrupamento);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1231, 750);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes.Controls.Add(this.checkEdit_Cores);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_Opcoes.Location = new System.Drawing.Point(4, 30);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1223, 34);
            this.panelControl_Opcoes.TabIndex = 1;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Left;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(0, 0);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(560, 34);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // 
            // checkEdit_Cores
            // 
            this.checkEdit_Cores.EditValue = true;
            this.checkEdit_Cores.Location = new System.Drawing.Point(580, 8);
            this.checkEdit_Cores.Name = "checkEdit_Cores";
            this.checkEdit_Cores.Properties.Caption = "Aplicar esquema de cores";
            this.checkEdit_Cores.Size = new System.Drawing.Size(180, 20);
            this.checkEdit_Cores.TabIndex = 1;
            // 
            // treeList_Centros
            // 
            this.treeList_Centros.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Chave,
            this.treeListColumn_Descricao,
            this.treeListColumn_Classificacao,
            this.treeListColumn_Nivel,
            this.treeListColumn_Alerta,
            this.treeListColumn_Detalhar});
            this.treeList_Centros.Location = new System.Drawing.Point(4, 90);
            this.treeList_Centros.Name = "treeList_Centros";
            this.treeList_Centros.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Detalhar});
            this.treeList_Centros.Size = new System.Drawing.Size(1223, 656);
            this.treeList_Centros.TabIndex = 3;
            // 
            // treeListColumn_Chave
            // 
            this.treeListColumn_Chave.Caption = "Chave";
            this.treeListColumn_Chave.FieldName = "Chave";
            this.treeListColumn_Chave.Name = "treeListColumn_Chave";
            this.treeListColumn_Chave.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Descricao
            // 
            this.treeListColumn_Descricao.Caption = "Centro de Custo";
            this.treeListColumn_Descricao.FieldName = "Descricao";
            this.treeListColumn_Descricao.MinWidth = 160;
            this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
            this.treeListColumn_Descricao.Visible = true;
            this.treeListColumn_Descricao.VisibleIndex = 0;
            this.treeListColumn_Descricao.Width = 380;
            // 
            // treeListColumn_Classificacao
            // 
            this.treeListColumn_Classificacao.Caption = "Classificação";
            this.treeListColumn_Classificacao.FieldName = "Classificacao";
            this.treeListColumn_Classificacao.MinWidth = 70;
            this.treeListColumn_Classificacao.Name = "treeListColumn_Classificacao";
            this.treeListColumn_Classificacao.Visible = true;
            this.treeListColumn_Classificacao.VisibleIndex = 1;
            this.treeListColumn_Classificacao.Width = 120;
            // 
            // treeListColumn_Nivel
            // 
            this.treeListColumn_Nivel.Caption = "Nivel";
            this.treeListColumn_Nivel.FieldName = "Nivel";
            this.treeListColumn_Nivel.Name = "treeListColumn_Nivel";
            this.treeListColumn_Nivel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Alerta
            // 
            this.treeListColumn_Alerta.Caption = "Alerta";
            this.treeListColumn_Alerta.FieldName = "Alerta";
            this.treeListColumn_Alerta.Name = "treeListColumn_Alerta";
            this.treeListColumn_Alerta.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Detalhar
            // 
            this.treeListColumn_Detalhar.Caption = " ";
            this.treeListColumn_Detalhar.ColumnEdit = this.repositoryItemButtonEdit_Detalhar;
            this.treeListColumn_Detalhar.FieldName = "Detalhar";
            this.treeListColumn_Detalhar.Name = "treeListColumn_Detalhar";
            this.treeListColumn_Detalhar.OptionsColumn.FixedWidth = true;
            this.treeListColumn_Detalhar.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn_Detalhar.Visible = true;
            this.treeListColumn_Detalhar.VisibleIndex = 2;
            this.treeListColumn_Detalhar.Width = 130;
            // 
            // repositoryItemButtonEdit_Detalhar
            // 
            this.repositoryItemButtonEdit_Detalhar.AutoHeight = false;
            this.repositoryItemButtonEdit_Detalhar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit_Detalhar.Name = "repositoryItemButtonEdit_Detalhar";
            this.repositoryItemButtonEdit_Detalhar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AllowHtmlString = true;
            this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 68);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelControl_Aviso.Size = new System.Drawing.Size(1223, 18);
            this.labelControl_Aviso.StyleController = this.layoutControl_Principal;
            this.labelControl_Aviso.TabIndex = 2;
            this.labelControl_Aviso.Text = "Aviso";
            // 
            // comboBoxEdit_Agrupamento
            // 
            this.comboBoxEdit_Agrupamento.Location = new System.Drawing.Point(88, 4);
            this.comboBoxEdit_Agrupamento.Name = "comboBoxEdit_Agrupamento";
            this.comboBoxEdit_Agrupamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Agrupamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Agrupamento.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEdit_Agrupamento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Agrupamento.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Agrupamento,
            this.layoutControlItem_Opcoes,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Arvore});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1231, 750);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Agrupamento
            // 
            this.layoutControlItem_Agrupamento.Control = this.comboBoxEdit_Agrupamento;
            this.layoutControlItem_Agrupamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Agrupamento.MaxSize = new System.Drawing.Size(288, 24);
            this.layoutControlItem_Agrupamento.MinSize = new System.Drawing.Size(288, 24);
            this.layoutControlItem_Agrupamento.Name = "layoutControlItem_Agrupamento";
            this.layoutControlItem_Agrupamento.Size = new System.Drawing.Size(1227, 24);
            this.layoutControlItem_Agrupamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Agrupamento.Text = "Agrupar por";
            this.layoutControlItem_Agrupamento.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem_Opcoes
            // 
            this.layoutControlItem_Opcoes.Control = this.panelControl_Opcoes;
            this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(10, 38);
            this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(1227, 38);
            this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcoes.TextVisible = false;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem_Aviso.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItem_Aviso.MinSize = new System.Drawing.Size(5, 22);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1227, 22);
            this.layoutControlItem_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Arvore
            // 
            this.layoutControlItem_Arvore.Control = this.treeList_Centros;
            this.layoutControlItem_Arvore.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Arvore.Name = "layoutControlItem_Arvore";
            this.layoutControlItem_Arvore.Size = new System.Drawing.Size(1227, 662);
            this.layoutControlItem_Arvore.TextVisible = false;
            // 
            // uscFluxo_Caixa_Detalhe_Centro_Custo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFluxo_Caixa_Detalhe_Centro_Custo";
            this.Size = new System.Drawing.Size(1231, 750);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Centros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Detalhar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Agrupamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agrupamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arvore)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
