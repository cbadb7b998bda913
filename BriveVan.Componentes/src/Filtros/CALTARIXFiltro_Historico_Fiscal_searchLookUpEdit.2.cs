/*
 * Lets the user pick a fiscal history entry from a SearchLookUpEdit built in the designer. Unlike
 * the other filters, it builds and runs its own SQL query. CALTARIX_Carregar puts together a
 * SELECT over Historicos_Fiscais, adds one condition for each of five show flags according to the
 * eObr_Hifs values it receives, and binds the result with Nome as the display member and hifs_id
 * as the value member. An EditValueChanged handler copies the name, description and ID of the
 * picked row into private fields, and CALTARIX_Historico reads the description from those fields.
 * The Load handler locks the control's height and styles the popup grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using CALTARIX;
using BriveVan.Global;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit : UserControl
    {
        #region .:: Propriedades ::.

        /// <summary>
        /// Get especial para o SearchLookUpEdit interno.
        /// <para>Dessa forma é possível configurá-lo externamente a nível de controle.</para>
        /// </summary>
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            // Returns the designer-created editor itself, so outside configuration changes the
            // very control this class binds and reads.
            get
            {
                return searchLookUpEdit_Historico;
            }
        }

        /// <summary>
        /// Descrição, também chamado de histórico, da seleção atual.
        /// <para>Retorna null caso não haja seleção.</para>
        /// </summary>
        [Browsable(false)]
        public string CALTARIX_Historico
        {
            // Returns the description cached from the selected row, not read from the grid. The
            // cache is filled by the change handler or by the single-row preselect in
            // CALTARIX_Carregar. It is null when nothing is selected or in the designer.
            get
            {
                if (searchLookUpEdit_Historico.EditValue == null)
                    return null;

                if (DesignTimeHelper.IsInDesignMode(this) == true)
                    return null;

                return myHifs_desc;
            }
        }

        /// <summary>
        /// ID do valor selecionado atualmente.
        /// <para>Retorna Int32.MinValue caso não haja seleção.</para>
        /// </summary>
        [Browsable(false)]
        public Int32 CALTARIX_Historico_ID
        {
            // Int32.MinValue is the sentinel for no selection and for design mode.
            get
            {
                if (searchLookUpEdit_Historico.EditValue == null)
                    return Int32.MinValue;

                if (DesignTimeHelper.IsInDesignMode(this) == true)
                    return Int32.MinValue;

                // EditValue holds the raw hifs_id, whether set by CALTARIX_Carregar or by a grid
                // pick. Convert.ToInt32 returns it as a number.
                return Convert.ToInt32(searchLookUpEdit_Historico.EditValue);
            }
        }

        /// <summary>
        /// Passes straight through to the editor's ReadOnly. Browsable(false) hides it from the
        /// property grid despite the Category attribute.
        /// </summary>
        [Browsable(false)]
        [Description("Mantém o componente como Somente Leitura.")]
        [Category("CALTARIX")]
        public Boolean CALTARIX_ReadOnly
        {
            get
            {
                return searchLookUpEdit_Historico.ReadOnly;
            }
            set
            {
                searchLookUpEdit_Historico.ReadOnly = value;
            }
        }

        private Boolean myCALTARIX_Permitir_Opcao_Todos = true;

        #endregion .:: Propriedades ::.

        private String myHifs_nome = String.Empty;
        /// <summary>
        /// Holds the description that CALTARIX_Historico returns. The change handler and the
        /// single-row preselect write it.
        /// </summary>
        private String myHifs_desc = String.Empty;
        private Int32 myHifs_ID = Int32.MinValue;

        #region .:: Construtor ::.

        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit()
        {
            // Creates searchLookUpEdit_Historico, so the handler below can only be attached after
            // this call.
            InitializeComponent();

            // Keeps the cached fields in step with every change of value, whether the user picked
            // it or code set it.
            searchLookUpEdit_Historico.EditValueChanged += (s, e) =>
            {
                DevExpress.XtraEditors.SearchLookUpEdit slupEdit = s as DevExpress.XtraEditors.SearchLookUpEdit;

                // A cleared value resets the description and the ID. myHifs_nome keeps its last
                // value.
                if (slupEdit.EditValue == null)
                {
                    myHifs_desc = String.Empty;
                    myHifs_ID = Int32.MinValue;
                }
                else
                {
                    // Gets the bound row for the current value as a DataRowView, since the data
                    // source is a DataTable. If no row matches, the cached fields keep their
                    // earlier values.
                    DataRowView dRowView = slupEdit.GetSelectedDataRow() as DataRowView;

                    if (dRowView != null)
                    {
                        // These column names must match the aliases in the query in
                        // CALTARIX_Carregar.
                        myHifs_nome = dRowView["Nome"].ToString();
                        myHifs_desc = dRowView["hifs_desc"].ToString();
                        // hifs_id comes from the query and is converted to Int32 for the cache.
                        myHifs_ID = Convert.ToInt32(dRowView["hifs_id"]);
                    }
                }
            };
        }

        #endregion .:: Construtor ::.

        #region .:: Métodos Públicos ::.

        /// <summary>
        /// Inicializa e popula o controle.
        /// <para>Não aceitando valores nulos</para> 
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Indiferente for all five flags adds no flag conditions, so only the base WHERE
            // filters the rows.
            CALTARIX_Carregar(objConexao,
                         CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente, 
                         CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente, 
                         CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente, 
                         CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente, 
                         CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente);
        }

        /// <summary>
        /// Inicializa e popula o controle.
        /// <para>Não aceitando valores nulos</para> 
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros filtros)
        {
            // Unpacks the Filtros object into the five-flag overload. A null filtros throws
            // NullReferenceException here.
            CALTARIX_Carregar(objConexao,
                         filtros.Ordem_de_Servico,
                         filtros.Orcamento,
                         filtros.Pedido_de_Venda,
                         filtros.Nota_Fiscal,
                         filtros.Pedido_de_Compra);
        }

        /// <summary>
        /// Inicializa e popula o controle.
        /// <para>Não aceitando valores nulos</para> 
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, 
                                 CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Ordem_de_Servico,
                                 CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Orcamento,
                                 CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Pedido_de_Venda,
                                 CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Nota_Fiscal,
                                 CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Pedido_de_Compra)
        {
            // The SQL text is built only from fixed literals. The enum values choose which
            // fragments are added.
            StringBuilder strSQL = new StringBuilder();
            DataSet dsQuery = new DataSet();

            // Nome falls back to hifs_desc when hifs_nome is empty or spaces. For example,
            // hifs_nome '  ' with hifs_desc 'Venda' gives Nome 'Venda'. A NULL hifs_nome makes the
            // comparison unknown, so Nome is NULL.
            strSQL.Append("SELECT hifs_id, hifs_code, CASE WHEN RTRIM(LTRIM(hifs_nome)) = '' THEN hifs_desc ELSE hifs_nome END AS Nome, hifs_desc ");
            strSQL.Append("FROM Historicos_Fiscais ");
            // Rows without a non-blank code or without a description are left out whatever the
            // flags are. Every fragment ends with a space so the clauses stay apart.
            strSQL.Append("WHERE RTRIM(LTRIM(ISNULL(hifs_code, ''))) <> '' AND ISNULL(hifs_desc, '') <> '' ");
            // For each flag, Obrigatorio adds "= 1", Proibido adds "= 0" and Indiferente adds
            // nothing. For example, Nota_Fiscal = Obrigatorio with the rest Indiferente adds only
            // "AND hifs_show_nf = 1" before the ORDER BY.
            if (Ordem_de_Servico == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio) strSQL.Append("AND hifs_show_os = 1 ");
            else if (Ordem_de_Servico == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido) strSQL.Append("AND hifs_show_os = 0 ");
            if (Orcamento == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio) strSQL.Append("AND hifs_show_orc = 1 ");
            else if (Orcamento == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido) strSQL.Append("AND hifs_show_orc = 0 ");
            if (Pedido_de_Venda == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio) strSQL.Append("AND hifs_show_pv = 1 ");
            else if (Pedido_de_Venda == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido) strSQL.Append("AND hifs_show_pv = 0 ");
            if (Nota_Fiscal == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio) strSQL.Append("AND hifs_show_nf = 1 ");
            else if (Nota_Fiscal == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido) strSQL.Append("AND hifs_show_nf = 0 ");
            if (Pedido_de_Compra == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio) strSQL.Append("AND hifs_show_pc = 1 ");
            else if (Pedido_de_Compra == CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido) strSQL.Append("AND hifs_show_pc = 0 ");
            // Rows reach the popup sorted by code.
            strSQL.Append("ORDER BY hifs_code");
            // The DataSet created above is replaced by the one returned here, and only its first
            // table is used.
            dsQuery = objConexao.Carregar_DataSet(strSQL.ToString());

            // DisplayMember and ValueMember must name the query aliases Nome and hifs_id.
            // CALTARIX_Historico_ID converts the value member to Int32.
            searchLookUpEdit_Historico.Properties.DisplayMember = "Nome";
            searchLookUpEdit_Historico.Properties.ValueMember = "hifs_id";
            // The data source is set after the display and value members, so binding uses those
            // names.
            searchLookUpEdit_Historico.Properties.DataSource = dsQuery.Tables[0];

            // With exactly one row, that row is preselected and the cache is filled straight from
            // it. With zero rows or several, EditValue and the cache stay as they were before the
            // reload.
            if (dsQuery.Tables[0].Rows.Count == 1)
            {
                searchLookUpEdit_Historico.EditValue = dsQuery.Tables[0].Rows[0]["hifs_id"];

                myHifs_nome = dsQuery.Tables[0].Rows[0]["Nome"].ToString();
                myHifs_desc = dsQuery.Tables[0].Rows[0]["hifs_desc"].ToString();
                myHifs_ID = Convert.ToInt32(dsQuery.Tables[0].Rows[0]["hifs_id"]);
            }
        }

        /// <summary>
        /// Limpa a seleção.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Setting null raises EditValueChanged when the value changes, and the handler then
            // resets the cached description and ID.
            searchLookUpEdit_Historico.EditValue = null;
        }

        #endregion .:: Métodos Públicos ::.


        #region .:: Métodos Privados ::.

        /// <summary>
        /// Attached to Load in the designer, so it runs when the control loads rather than when it
        /// is constructed.
        /// </summary>
        private void CALTARIXFiltro_Historico_Fiscal_Load(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Historico.Size.Height);
            // The resize handler resets the height to the editor's height each time, so only the
            // width can change.
            this.Resize += (s, ee) =>
            {
                this.Size = new Size(this.Size.Width, searchLookUpEdit_Historico.Size.Height);
            };

            // Options for the popup's grid view, handed to ExtGridView.CALTARIX_Ajustar_UI below.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Properties.View is the popup grid view that the designer assigned as PopupView.
            ExtGridView.CALTARIX_Ajustar_UI(searchLookUpEdit_Historico.Properties.View, objAtributos);
        }

        #endregion .:: Métodos Privados ::.





        #region .:: Classes ::.


        /// <summary>
        /// Bundles the five flag choices for the Filtros overload of CALTARIX_Carregar. Each choice
        /// starts as Indiferente.
        /// </summary>
        public class Filtros
        {
            #region .:: Enumeradores ::.

            /// <summary>
            /// Sets how each hifs_show_* column filters the rows: Proibido (-1) needs 0,
            /// Obrigatorio (1) needs 1, and Indiferente (0) adds no condition.
            /// </summary>
            public enum eObr_Hifs
            {
                /// <summary>
                /// -1
                /// </summary>
                Proibido = -1,

                /// <summary>
                /// 0
                /// </summary>
                Indiferente = 0,

                /// <summary>
                /// 1
                /// </summary>
                Obrigatorio = 1,
            }

            #endregion .:: Enumeradores ::.
            #region .:: Propriedades ::.

            /// <summary>
            /// Default: <value>CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente</value>
            /// </summary>
            public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Ordem_de_Servico { get; set; } = CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente;

            /// <summary>
            /// Default: <value>CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente</value>
            /// </summary>
            public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Orcamento { get; set; } = CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente;

            /// <summary>
            /// Default: <value>CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente</value>
            /// </summary>
            public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Pedido_de_Venda { get; set; } = CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente;

            /// <summary>
            /// Default: <value>CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente</value>
            /// </summary>
            public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Nota_Fiscal { get; set; } = CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente;

            /// <summary>
            /// Default: <value>CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente</value>
            /// </summary>
            public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs Pedido_de_Compra { get; set; } = CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Indiferente;

            #endregion .:: Propriedades ::.
        }




        #endregion .:: Classes ::.

    }
}
