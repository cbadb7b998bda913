using System;
using System.ComponentModel;
using System.Data;

using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Fabricante_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private IContainer components;
        #region " Propriedades"
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            set => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
        }

        /// <summary>
        /// This is read only inside CALTARIX_Carregar, so it must be set before that call to take
        /// effect.
        /// </summary>
        [Browsable(true)]
        [Description("Exibe o nome fantasia do fabricante no lugar do nome. Informar antes do CALTARIX_Carregar.")]
        [Category("CALTARIX")]
        [DefaultValue(false)]
        public Boolean CALTARIX_Exibir_Fantasia { get; set; } = false;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsFabricante Fabricante
        {
            get
            {
                // An empty selection gives null; the object is built only at run time with
                // GlobalUtil.Sessao.Sessao_Atual, and in the designer the getter returns null.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) { return null; }

                if (!DesignTimeHelper.IsInDesignMode(this)) { return new clsFabricante(GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() }; }
                return null;
            }
            set
            {
                // Null clears the selection; otherwise only value.ID is written to EditValue and
                // any other field of the object is ignored.
                if (value == null) { myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null; }
                else { myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID; }
            }
        }
        #endregion

        public CALTARIXFiltro_Fabricante_searchLookUpEdit()
        {
            InitializeComponent();

            // These two columns are the default grid; CALTARIX_Carregar replaces them when
            // CALTARIX_Exibir_Fantasia is true.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Fabricante_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Fabricante_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "fact_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "fact_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>Limpa o controle de seleção para seu estado inicial retirando todos itens adicionados</summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Carrega todas as informações em seus respectivos controles com bases em uma conexão já aberta</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Without the fantasia option the inner control loads the data with its own procedure
            // call and keeps the constructor's columns.
            if (!CALTARIX_Exibir_Fantasia)
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
                return;
            }

            // Reuses the inner control's procedure name so both paths read the same data, and asks
            // for a DataSet whose first table is used below.
            Stored_Procedure objSP = new Stored_Procedure(myCALTARIXFiltro_SearchLookUp.Stored_Procedure);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);

            DataTable dtbDados = objSP.Retorno_DataSet.Tables[0];

            foreach (DataRow objRow in dtbDados.Rows)
            {
                // Writes into the Completo column, which the procedure's table must already
                // contain; for example fact_code " 7 " and fact_alia "XYZ " give "7 - XYZ".
                objRow["Completo"] = objRow["fact_code"].ToString().Trim() + " - " + objRow["fact_alia"].ToString().Trim();
            }

            // Sorting goes through DefaultView, and ToTable below copies the rows in that order,
            // so the lookup lists manufacturers by fact_alia.
            dtbDados.DefaultView.Sort = "fact_alia";

            // Removes the constructor's Código and Nome columns before the three columns below are
            // added, so none of them appears twice.
            CALTARIX_Controle_SearchLookUpEdit.Properties.View.Columns.Clear();

            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "fact_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Fantasia", "fact_alia", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "fact_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(dtbDados.DefaultView.ToTable());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
