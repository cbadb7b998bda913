using BriveVan.Componentes.Util;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Product type filter. Values are type primary key strings, and an empty string means no
    /// selection. The constant cntSem_Tipo marks the "no type defined" row.
    /// </summary>
    public class CALTARIXFiltro_Tipo_Produto_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Identificador interno utilizado quando o usuário selecionou a opção "sem tipo definido"
        /// </summary>
        public const string cntSem_Tipo = "@@SEM";

        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Devolve o SearchLookUpEdit referente ao controle.
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção "sem tipo definido" na seleção ou não.
        /// </summary>
        [Browsable(true)]
        [Description("Acrescenta a opção \"sem tipo definido\" no topo da lista. Informar antes do CALTARIX_Carregar.")]
        [Category("CALTARIX")]
        [DefaultValue(false)]
        public bool CALTARIX_Permitir_Opcao_Sem_Tipo { get; set; }

        /// <summary>
        /// Primary Key do Tipo de Produto atualmente selecionado.
        /// </summary>
        [Browsable(false)]
        public string Tipo_Produto_Pkey
        {
            get
            {
                // Can return cntSem_Tipo when the extra row is selected. Callers must check for it
                // before using the value as a key.
                if (this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return string.Empty;
                }
                if (DesignTimeHelper.IsInDesignMode(this) == true)
                {
                    return string.Empty;
                }
                return Convert.ToString(this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue);
            }
            set
            {
                // Empty or whitespace clears the selection. cntSem_Tipo can only be selected after
                // loading with CALTARIX_Permitir_Opcao_Sem_Tipo enabled.
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                    return;
                }
                this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
            }
        }

        public CALTARIXFiltro_Tipo_Produto_searchLookUpEdit()
        {
            this.InitializeComponent();
            // The procedure name given here is read back through Stored_Procedure when
            // CALTARIX_Carregar has to load the rows itself.
            this.myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Tipo_Produto_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit_NoSel);
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Tipo de Produto", "tipr_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            this.myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>
        /// Limpa o filtro.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carrega os Tipos de Produtos existentes para o controle e mostra "Todos" como a primeiras opção do mesmo.
        /// </summary>
        /// <param name="objConexao">Conexão para o banco de dados</param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The flag is read only at load time. Changing it after CALTARIX_Carregar has no
            // effect until the next load.
            if (this.CALTARIX_Permitir_Opcao_Sem_Tipo == false)
            {
                this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
                return;
            }

            // carrega a SP na mão para poder injetar a opção "sem tipo definido" no início da lista
            var objStored_Procedure = new CALTARIX.Stored_Procedure(this.myCALTARIXFiltro_SearchLookUp.Stored_Procedure);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Static);

            var dtSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            // The row takes the result table's schema. The procedure must therefore return ID,
            // tipr_desc and Completo, and ID must accept a string. Other columns keep their
            // defaults.
            var drSemTipo = dtSource.NewRow();
            drSemTipo["ID"] = cntSem_Tipo;
            drSemTipo["tipr_desc"] = "<Sem tipo definido>";
            drSemTipo["Completo"] = "<Sem tipo definido>";
            // Inserted at index 0 so the row comes first in the table's order.
            dtSource.Rows.InsertAt(drSemTipo, 0);

            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(dtSource);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Tipo_Produto_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
