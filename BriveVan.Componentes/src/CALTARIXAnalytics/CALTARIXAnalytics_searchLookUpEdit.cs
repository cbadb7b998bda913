/*
 * Lets the user pick one report query from a list of UtilAnalytics.Reports items in a DevExpress
 * SearchLookUpEdit hosted in a user control. Items are gathered in myConsultas, either one by one
 * through CALTARIX_Adicionar or all at once through CALTARIX_Carregar(consultas).
 * CALTARIX_Carregar then binds that list's Itens as the editor's DataSource. The selection is the
 * editor's EditValue, a Col_ID, from which CALTARIX_ID and CALTARIX_Consulta_Selecionada are read.
 * The control's height is kept equal to the inner editor's height.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using static BriveVan.Componentes.CALTARIXAnalytics.UtilAnalytics;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
    [ToolboxItem(true)]
    public partial class CALTARIXAnalytics_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// The list that the add and load methods share, and the one bound to the popup. It stays
        /// null until the first add or load, and the getters check for that.
        /// </summary>
        private UtilAnalytics.Reports myConsultas;

        public CALTARIXAnalytics_searchLookUpEdit()
        {
            InitializeComponent();


            // Replaces the designer's 75-pixel height with the editor's own height, so the control
            // is a single-line editor.
            this.Size = new System.Drawing.Size(this.Size.Width,CALTARIX_Controle_SearchLookUpEdit.Size.Height); 
            // Reapplies the editor's height on every resize, so only the width follows the parent
            // or the user.
            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(this.Size.Width, CALTARIX_Controle_SearchLookUpEdit.Size.Height); };

            CALTARIX_Controle_SearchLookUpEdit.CALTARIX_Ajustar_UI();
            // Fill replaces the designer's Top docking, so the editor takes the control's full
            // width.
            CALTARIX_Controle_SearchLookUpEdit.Dock = DockStyle.Fill;
            CALTARIX_Controle_SearchLookUpEdit.Properties.NullText = "<NENHUMA CONSULTA SELECIONADA>";


            // Field names must match properties of Reports.Item, or these popup columns stay
            // empty.
            CALTARIX_Adicionar_Coluna("Agrupado Por", "Col_Dimensao");
            CALTARIX_Adicionar_Coluna("Distribuído Por", "Col_Data_Periodo");
            CALTARIX_Adicionar_Coluna("Sumarizado Por", "Col_Sumario");

            CALTARIX_Controle_SearchLookUpEdit.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            // The edit box shows Col_Completo for the chosen row, even though it is not one of the
            // popup columns.
            CALTARIX_Controle_SearchLookUpEdit.Properties.DisplayMember = "Col_Completo";
            // CALTARIX_ID and CALTARIX_Consulta_Selecionada both read EditValue as a Col_ID, so
            // this must stay Col_ID.
            CALTARIX_Controle_SearchLookUpEdit.Properties.ValueMember = "Col_ID";
        }

        /// <summary>
        /// Controle utilizado internamente
        /// </summary>
        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get => searchLookUpEdit_Filtro; }

        /// <summary>
        /// Retorna o código da seleção atual
        /// </summary>
        public int CALTARIX_ID 
        { 
            // Returns Int32.MinValue when nothing is selected. The setter stores any int,
            // Int32.MinValue included, as a non-null EditValue, so clearing needs CALTARIX_Limpar.
            get => CALTARIX_Controle_SearchLookUpEdit.EditValue!= null ? Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue) : Int32.MinValue;            
            set => CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
        }

        /// <summary>
        /// Retorna a consulta selecionada no controle
        /// </summary>
        public UtilAnalytics.Reports.Item CALTARIX_Consulta_Selecionada
        { 
            // Null when nothing is selected, when no list has been loaded, or when no item has
            // that Col_ID. If Col_IDs repeat, the first item in list order wins.
            get => CALTARIX_Controle_SearchLookUpEdit.EditValue != null && myConsultas != null ? myConsultas.Itens.FirstOrDefault(x => x.Col_ID == Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue)) : null;
        }
        
        /// <summary>
        /// Limpa a seleção
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // After this, CALTARIX_ID returns Int32.MinValue, CALTARIX_Consulta_Selecionada
            // returns null, and NullText is shown.
            CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        }

        /// <summary>
        /// Adiciona uma consulta ao controle
        /// </summary>
        /// <param name="item"></param>
        public void CALTARIX_Adicionar(UtilAnalytics.Reports.Item item)
        {
            // Creates the list on first use, so items can be added before any load.
            // CALTARIX_Carregar binds this same list as the DataSource.
            if (myConsultas ==  null) myConsultas = new Reports();
            // Items are appended as given, with no check for a null item or a repeated Col_ID.
            myConsultas.Itens.Add(item);
        }

        /// <summary>
        /// Adiciona uma consulta ao controle
        /// </summary>
        public void CALTARIX_Adicionar(
            Int32 id, 
            string sCol_Dimensao, 
            string sCol_Data_Periodo, 
            string sCol_Sumario, 
            string sObservacoes,
            string sStored_Procedure,
            string Dimensao_Nome_01,
            string Dimensao_Nome_02,
            string Dimensao_Nome_03,
            string Dimensao_Nome_04,
            string Dimensao_Nome_05,
            string Dimensao_Nome_06,
            Int32 Agrupar_Dimensao = Int32.MinValue,
            Boolean Esconder_Coluna_Dimensao_01 = false,
            Boolean Esconder_Coluna_Dimensao_02 = false,
            Boolean Esconder_Coluna_Dimensao_03 = false,
            Boolean Esconder_Coluna_Dimensao_04 = false,
            Boolean Esconder_Coluna_Dimensao_05 = false,
            Boolean Esconder_Coluna_Dimensao_06 = false)
        {
            // With the defaults, the grouping value stays Int32.MinValue and all six hide flags
            // stay false.
            UtilAnalytics.Reports.Item item = new UtilAnalytics.Reports.Item();
            
            item.CALTARIX_Agrupar_Dimensao = Agrupar_Dimensao;
            item.CALTARIX_Esconder_Coluna_Dimensao_01 = Esconder_Coluna_Dimensao_01;
            item.CALTARIX_Esconder_Coluna_Dimensao_02 = Esconder_Coluna_Dimensao_02;
            item.CALTARIX_Esconder_Coluna_Dimensao_03 = Esconder_Coluna_Dimensao_03;
            item.CALTARIX_Esconder_Coluna_Dimensao_04 = Esconder_Coluna_Dimensao_04;
            item.CALTARIX_Esconder_Coluna_Dimensao_05 = Esconder_Coluna_Dimensao_05;
            item.CALTARIX_Esconder_Coluna_Dimensao_06 = Esconder_Coluna_Dimensao_06;
            
            item.Col_ID = id;
            item.Col_Dimensao = sCol_Dimensao;
            item.Col_Data_Periodo = sCol_Data_Periodo;
            item.Col_Sumario = sCol_Sumario;
            item.Observacoes = sObservacoes;
            item.Stored_Procedure = sStored_Procedure;

            item.CALTARIX_Dimensao_Nome_01 = Dimensao_Nome_01;
            item.CALTARIX_Dimensao_Nome_02 = Dimensao_Nome_02;
            item.CALTARIX_Dimensao_Nome_03 = Dimensao_Nome_03;
            item.CALTARIX_Dimensao_Nome_04 = Dimensao_Nome_04;
            item.CALTARIX_Dimensao_Nome_05 = Dimensao_Nome_05;
            item.CALTARIX_Dimensao_Nome_06 = Dimensao_Nome_06;

            // Goes through the item overload, so the list is created here if none exists yet.
            CALTARIX_Adicionar(item);            
        }

        /// <summary>
        /// Recarrega o controle
        /// </summary>
        public void CALTARIX_Carregar()
        {
            // Loading before any add binds an empty list, so the popup has a data source even with
            // no items.
            if (myConsultas == null) myConsultas = new Reports();
            CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource = myConsultas.Itens;
        }

        /// <summary>
        /// Carrega o controle com uma lista de consultas
        /// </summary>
        public void CALTARIX_Carregar(UtilAnalytics.Reports consultas)
        {
            // Items added earlier are dropped, and later adds go into the caller's Reports object.
            // Passing null clears the list, because the overload then creates an empty Reports.
            myConsultas = consultas;
            CALTARIX_Carregar();
        }

        /// <summary>
        /// Adiciona uma coluna ao dropdown do controle
        /// </summary>
        public void CALTARIX_Adicionar_Coluna(
            string sCaption, 
            string sFieldName,
            int iWidth = 0,
            HorzAlignment Alignment = HorzAlignment.Default,
            FormatType FormatType = FormatType.None,
            string FormatString = "")
        {
            // Passes every argument unchanged to the editor's CALTARIX_Adicionar_Coluna, including
            // the default width of 0 and the empty format string.
            CALTARIX_Controle_SearchLookUpEdit.CALTARIX_Adicionar_Coluna(
                sCaption, 
                sFieldName,
                iWidth,
                Alignment,
                FormatType,
                FormatString);
        }
    }
}
