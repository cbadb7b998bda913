/*
 * Every public member forwards to the inner picker built in the constructor, so this class keeps
 * no selection state of its own. The inner picker receives the procedure name and the no-selection
 * text at construction. CALTARIX_Carregar then passes a connection down to run that procedure and
 * fill the list. Grupo reads or writes the edit value as a plain string.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Seller group picker that wraps a _CALTARIXFiltro_searchLookUpEdit docked to fill it. This
    /// class supplies only the procedure name and the group column.
    /// </summary>
    public class CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit : UserControl
    {

        /// <summary>
        /// Created in the constructor right after InitializeComponent, so every member relies on it
        /// being non-null.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private IContainer components = null;

        #region Construtores

        public CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit()
        {
            InitializeComponent();

            // The procedure name fixed here is the one CALTARIX_Carregar runs later; callers
            // cannot change it.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit_NoSel);
            // Registers the only popup column, captioned Grupo and bound to sell_grupo; the
            // remaining arguments go to the inner control as given.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Grupo", "sell_grupo", 0, HorzAlignment.Default, FormatType.None, "");

            // Fill docking lets the inner picker take the whole client area; it is added after
            // InitializeComponent's layout pass.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        #endregion Construtores

        #region Propriedades Públicas com acesso de escrita/leitura

        /// <summary>
        /// Retorna/preenche o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        /// <summary>
        /// Nothing is stored here; the inner picker owns the flag and applies it.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }


        /// <summary>
        /// The setter hands any value, null included, straight to EditValue. The getter turns a
        /// null EditValue, or any value read at design time, into String.Empty, so setting null
        /// reads back as an empty string.
        /// </summary>
        [Browsable(false)]
        public String Grupo
        {
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) { return String.Empty; }
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                if (value == null)
                {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
                }
                else
                {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
                }
            }
        }

        #endregion Propriedades Públicas com acesso de escrita/leitura

        #region Métodos Públicos

        /// <summary>
        /// Métoco para remover a seleção do controle e limpar os dados da tela.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Método para realizar o carregamento da classe selecionada.
        /// </summary>
        /// <param name="objConexao">Conexão que será utilizada para executar a Stored Procedure.</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Runs the procedure named in the constructor on the given connection.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        #endregion Métodos Públicos

        /// <summary>
        /// The inner picker sits in Controls, so base.Dispose disposes it along with the other
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only scaling and size; the inner picker is added by the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
