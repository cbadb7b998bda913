using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public class uscManutencao_Ordem_Servico_Sintetico_Pivot : XtraUserControl
    {
        #region Declaração de Constantes

        /// <summary>
        /// This is the key under which this screen's pivot layouts are loaded for the logged-in
        /// user. Guid.Parse throws a FormatException at construction if this text is not a valid
        /// GUID.
        /// </summary>
        private const string myPivot_Layout_ID = "98924111-2BC9-4F1C-8F77-E7415E96BE19";

        #endregion

        #region Declaração de Componentes

        private System.ComponentModel.IContainer components;
        private CALTARIXPivotTable caltarixPivotTable;

        #endregion

        #region Declaração de Propriedades

        public XtraUserControl CALTARIX_Painel_Filtros { get; set; } // Painel de filtros

        /// <summary>
        /// Indica se a tela está em alteração de dados
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();

            }
            set
            {
                // True starts the pivot's progress panel and false stops it.
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Contrutores, Destrutor e Load

        public uscManutencao_Ordem_Servico_Sintetico_Pivot()
        {
            InitializeComponent();

            // Runs inside the constructor, before any caller can assign CALTARIX_Painel_Filtros,
            // so the pivot receives the property's value at that moment. A panel assigned later
            // reaches the pivot only if this method is called again.
            Inicializar_Componentes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos sobrecarregados

        /// <summary>
        /// Inicializar os componentes da tela
        /// </summary>
        public void Inicializar_Componentes()
        {
            // Setar Painel de filtros
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);

            // Carregar os layout da PivotTable
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(System.Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            // Esconder a guia chartControl
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
        }

        #endregion

        #region Métodos para personalizar as operações do componente

        /// <summary>
        /// Atualizar os dados da PivotTable a partir dos dados e da configuração do grid
        /// </summary>
        /// <param name="dsDados">dados a serem apresentados</param>
        /// <param name="gridView">view com a configuração dos dados</param>
        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table of dsDados is shown, shaped by the columns of gridView. A null
            // DataSet or one with no tables throws before the pivot is touched.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);

        }

        #endregion

        #region Métodos para personalizar as operações do ribbon

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Criar o grupo de ribbon
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

            // Setar a role de segurança na tela
            objRibbonPageGroup.Tag = "##";

            #region Fechar

            // Criar o item de botão em uma página do grupo de ribbon
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup1 = objRibbonPageGroup;
            string caption = "Fechar";
            string name = "barButtonItem_Fechar";
            object tag = null;
            bool beginGroup = true;
            bool hint = false;
            var objItem = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup1, caption, name, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, tag, beginGroup, hint);

            // Adicionar o Click do botão
            objItem.ItemClick += (s, e) =>
            {
                // This closes the whole hosting form, not just this control. ParentForm is null
                // when the control is not placed on a form.
                ParentForm.Close();
            };

            #endregion
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.caltarixPivotTable = new CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Ordem_Servico_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
