/*
 * Supplier selector that wraps a CALTARIXPersistencia_Single code/description field and adds a
 * status label on the right, shown when the chosen supplier is inactive. Lookups arrive through
 * the inner control's CALTARIX_Procurar event. F3 opens the supplier search form, ENTER loads the
 * supplier by the typed code from the database, and the handler writes key, code and description
 * back into the event args. The private Situacao setter keeps mySituacao and the label in step. It
 * is reset to Nenhum whenever the field is cleared, unloaded or set to null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs;

namespace BriveVan.Componentes.Filtros {
    /// <summary>
    /// Classe para tratamneto de CALTARIXFiltro_Fornecedor_Persistencia_Single
    /// </summary>
    public class CALTARIXFiltro_Fornecedor_Persistencia_Single : UserControl 
    {
        private System.ComponentModel.IContainer components;
        private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Fornecedor;
        private CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private LabelControl labelControl_Inativo;

        #region Propriedades internas
        /// <summary>
        /// Controle persistencia single
        /// </summary>
        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single => CALTARIXPersistencia_Single_Fornecedor;
        #endregion
        #region Variaveis 
        /// <summary>
        /// Status of the supplier currently shown. The CALTARIX_Fornecedor getter copies it into
        /// the object it returns.
        /// </summary>
        private clsFornecedor.eSituacao mySituacao = clsFornecedor.eSituacao.Nenhum;

        /// <summary>
        /// Write-only. Nenhum and Ativo hide the label, and Inativo sets the label's text and shows
        /// it; any other value leaves the label as it was.
        /// </summary>
        private clsFornecedor.eSituacao Situacao {
            set {
                mySituacao = value;

                if (mySituacao == clsFornecedor.eSituacao.Nenhum) {
                    labelControl_Inativo.Visible = false;
                    return;
                } else if (mySituacao == clsFornecedor.eSituacao.Ativo) {
                    labelControl_Inativo.Visible = false;
                    return;
                } else if (mySituacao == clsFornecedor.eSituacao.Inativo) {
                    labelControl_Inativo.Text = Idioma.CALTARIXFiltro_Cliente_Persistencia_Single__SIT_Em_Inativo;
                    labelControl_Inativo.Visible = true;
                }
            }
        }



        #endregion


        #region Propriedades 
        [Browsable(false)]
        public clsFornecedor CALTARIX_Fornecedor {
            get {

                // An empty primary key means no supplier is loaded, so null is returned before the
                // design-mode check.
                if (CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria == string.Empty) {
                    return null;
                }

                if (DesignTimeHelper.IsInDesignMode(this)) {
                    return null;
                } else {
                    // Built with a null session and only ID, Codigo, Fantasia and Situacao. The
                    // status comes from mySituacao, not from a fresh database read.
                    return new clsFornecedor(null) {
                        ID = CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria,
                        Codigo = CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo,
                        Fantasia = CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descricao,
                        Situacao = mySituacao
                    };
                }

            }
            set {

                // Null loads three empty strings into the inner field, which empties the key that
                // the getter tests.
                if (value == null) {
                    CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                    Situacao = clsFornecedor.eSituacao.Nenhum;
                } else {
                    CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregar(value.Codigo, value.Fantasia, value.ID);
                    Situacao = value.Situacao;
                }
            }
        }

        /// <summary>
        /// Reports the inner field's loaded flag directly.
        /// </summary>
        public bool CALTARIX_Carregado {
            get {
                return CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregado;
            }
        }
        #endregion
        #region Construtor
        public CALTARIXFiltro_Fornecedor_Persistencia_Single()
        {
            InitializeComponent();

            //Inicializar componentes
            this.Inicializar_Componentes();

            CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Procurar += CALTARIXPersistencia_Single_Fornecedor_CALTARIX_Procurar;
            // Keeps the label in step when the inner field drops its value on its own.
            CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descarregou += (s, e) => Situacao = clsFornecedor.eSituacao.Nenhum;
        }

        private void CALTARIXPersistencia_Single_Fornecedor_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {

            // Starts as an empty supplier. The F3 branch replaces it through the out parameter,
            // and the ENTER branch fills it in place.
            clsFornecedor myFornecedor = new clsFornecedor(null);

            if (e.Origem_Solicitacao == eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                caltarixFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out myFornecedor);
            }
            else if (e.Origem_Solicitacao == eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {

                // A new connection is created for each ENTER lookup from the logon connection
                // string, and is closed right after the load by code.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myFornecedor.Conexao = objConexao;
                myFornecedor.Codigo = e.Codigo;

                myFornecedor.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo);

                objConexao.Fechar();

            }

            // When the search form yields null, the event args are left unchanged and the status
            // resets to Nenhum.
            if (myFornecedor != null)
            {
                e.Chave_Primaria = myFornecedor.ID;
                e.Codigo = myFornecedor.Codigo;
                e.Descricao = myFornecedor.Fantasia;

                Situacao = myFornecedor.Situacao;
            }
            else
                Situacao = clsFornecedor.eSituacao.Nenhum;

        }
        #endregion
        //**************************Inicio Metodos****************************************
        #region Metodos em Geral

        private void Inicializar_Componentes()
        {
            // Must run after InitializeComponent, otherwise the designer's CALTARIX_Auto_Tab =
            // true would win.
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Auto_Tab = false;
        }

        /// <summary>
        /// Clears the inner field and also resets the status, since clearing the inner field alone
        /// leaves the label as it was.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Limpar();
            Situacao = clsFornecedor.eSituacao.Nenhum;
        }

        #endregion

        #region Designer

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Fornecedor_Persistencia_Single));
            this.CALTARIXPersistencia_Single_Fornecedor = new CALTARIXPersistencia_Single();
            this.caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.labelControl_Inativo = new LabelControl();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Fornecedor
            // 
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo_MaxLength = 6;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo_Size = 7;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Completar_Zeros = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Fornecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_Fornecedor.Name = "CALTARIXPersistencia_Single_Fornecedor";
            this.CALTARIXPersistencia_Single_Fornecedor.Size = new System.Drawing.Size(474, 20);
            this.CALTARIXPersistencia_Single_Fornecedor.TabIndex = 0;
            // 
            // labelControl_Inativo
            // 
            this.labelControl_Inativo.Appearance.BackColor = System.Drawing.Color.MistyRose;
            this.labelControl_Inativo.Appearance.BorderColor = System.Drawing.Color.FromArgb(208, 49, 68);
            this.labelControl_Inativo.Appearance.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Inativo.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            this.labelControl_Inativo.Appearance.Options.UseBackColor = true;
            this.labelControl_Inativo.Appearance.Options.UseBorderColor = true;
            this.labelControl_Inativo.Appearance.Options.UseFont = true;
            this.labelControl_Inativo.Appearance.Options.UseForeColor = true;
            this.labelControl_Inativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Inativo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Inativo.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.labelControl_Inativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Inativo.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Inativo.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_Inativo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl_Inativo.ImageOptions.SvgImage");
            this.labelControl_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.labelControl_Inativo.Location = new System.Drawing.Point(474, 0);
            this.labelControl_Inativo.Name = "labelControl_Inativo";
            this.labelControl_Inativo.Size = new System.Drawing.Size(84, 20);
            this.labelControl_Inativo.TabIndex = 4;
            this.labelControl_Inativo.Text = "Inativo";
            this.labelControl_Inativo.Visible = false;
            // 
            // CALTARIXFiltro_Fornecedor_Persistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Fornecedor);
            this.Controls.Add(this.labelControl_Inativo);
            this.Name = "CALTARIXFiltro_Fornecedor_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 20);
            this.ResumeLayout(false);
        }

        #endregion
       
    } //fim da classe
}
