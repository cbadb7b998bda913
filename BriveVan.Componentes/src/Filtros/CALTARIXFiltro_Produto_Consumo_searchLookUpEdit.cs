/*
 * A user control that wraps an inner search-lookup filter for products that have consumption, and
 * also remembers the unit of measure of the selected row. An EditValueChanged handler on the inner
 * editor finds the selected row in the editor's DataTable data source and stores its prod_unit
 * value in myUnidade_Medida_Selecionada. The Produto getter attaches that stored unit to the
 * clsProduto it returns. Rows are loaded either through the inner object's own procedure or, when
 * a warehouse with a key is given, by running the same procedure here with an @almx_pkey parameter
 * and passing the first result table to the inner object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle filtro de busca específico de produtos que possuem consumo, com as seguintes características:
    /// A procedure utilizada neste filtro é: sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar
    /// Neste caso, será possível informar o almoxarifado, assim será utilizado carregar com o almoxarifado informanco.
    /// que retornará consumo de produtos por almoxarifado, este controle será útil para Consumo ou Troca, por exemplo.
    /// </summary>
    public class CALTARIXFiltro_Produto_Consumo_searchLookUpEdit : UserControl
    {
        // Objeto interno de busca
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        
        // Controle privado padrão do usuário para carregar a unidade de medida do produto selecionado
        private clsUnidade_Medida myUnidade_Medida_Selecionada;

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        /// <summary>Controle de comboBox do atmos para o padrão do formulario</summary>
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }
        
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        /// <summary>Permitir que a opção todos seja visivel na lista</summary>
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                // Passed through to the inner object.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, because the value needs the run-time
        /// session.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        /// <summary>Produto selecionado - Do tipo Objetos.clsProduto</summary>
        public clsProduto Produto
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsProduto Produto_Retornar = new clsProduto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                        // Pkey comes from EditValue as text.
                        Produto_Retornar.Pkey = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        // The unit is the value cached by the EditValueChanged handler, so it
                        // reflects the last selection change and is null when no row matched.
                        Produto_Retornar.Unidade_Medida = myUnidade_Medida_Selecionada;
                        return Produto_Retornar;
                    }
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
                else
                {
                    // Writing EditValue goes through the same editor whose EditValueChanged
                    // handler refreshes the cached unit.
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.Pkey;
                }
            }
        }

        /// <summary>Construtor para a inicialização padrão</summary>
        public CALTARIXFiltro_Produto_Consumo_searchLookUpEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The no-selection text reuses the general product filter's resource.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar",
                                            Idioma.CALTARIXFiltro_Produto_searchLookUpEdit_NoSel);

            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "prod_bar__code");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Descrição", "prod_desc");
            // This overload also gives the unit column a width of 50 and centered alignment.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("UN", "prod_unit",50, DevExpress.Utils.HorzAlignment.Center);

            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            // The handler is subscribed in the constructor, so it sees every later selection
            // change, whether made by the user or through the Produto setter.
            CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                SearchLookUpEdit editor = (SearchLookUpEdit)s;
                if (editor.EditValue == null)
                {
                    // Zera a selecao caso ocorra troca
                    myUnidade_Medida_Selecionada = null;
                    return;
                }

                // The key's row index in the data source; -1 means no row holds that key.
                int idx = editor.Properties.GetIndexByKeyValue(editor.EditValue);
                DataTable dt = editor.Properties.DataSource as DataTable;

                // Covers an unmatched key and a data source that is not a DataTable; in both cases
                // the old unit is cleared so a stale one is never attached.
                if (idx < 0 || dt == null)
                {
                    // Zera a selecao caso ocorra troca
                    myUnidade_Medida_Selecionada = null;
                    return;
                }

                myUnidade_Medida_Selecionada = new clsUnidade_Medida(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                // For example, if idx is 3 and row 3 has prod_unit "UN", the cached unit gets ID
                // "UN".
                myUnidade_Medida_Selecionada.ID = dt.Rows[idx]["prod_unit"].ToString();
            };

            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>Limpar o componente, reconfigura-lo</summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Carregar, será carregado com a procedure sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>Carregamento com o controle de almoxarifado</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado)
        {
            // A null warehouse or a blank Pkey falls back to the parameterless load, which runs
            // the procedure without a warehouse filter.
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                CALTARIX_Carregar(objConexao);
                return;
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar");
            // Guid.Parse throws a FormatException when Pkey is not blank but is not a valid GUID.
            objStored_Procedure.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            // Asks for a DataSet result, which is then read back from Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);

            // Only the first result table is used, and it is passed to the inner object's table
            // overload, so the query runs here rather than inside the inner object.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objStored_Procedure.Retorno_DataSet.Tables[0]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the child controls, including the inner filter.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup of scaling, margin, name and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Produto_Consumo_searchLookUpEdit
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
