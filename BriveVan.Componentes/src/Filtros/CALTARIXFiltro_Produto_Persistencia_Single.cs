/*
 * Single product picker built from three parts: an inner persistence control holding key, code and
 * description, a read-only unit box whose Text holds the unit ID and whose Tag holds the unit
 * name, and an inactive label whose visibility stands for the product not being active.
 * CALTARIX_Produto rebuilds a product from these three parts and writes them back when set. The
 * search handler finds a product through an F3 dialog, filtered by the WHERE complement and
 * branch, or by the code typed before ENTER. It copies the product in only when the product is
 * active or inactive products are allowed. The unload event and Limpar reset the unit box and the
 * label.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXPersistencia;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Produto_Persistencia_Single : UserControl
    {
        private CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Produto;
        private LabelControl labelControl_Inativo;
        private TextEdit textEdit_UN;
        private System.ComponentModel.IContainer components = null;

        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single { get => this.CALTARIXPersistencia_Single_Produto; }
        [System.ComponentModel.Browsable(false)]
        public clsProduto CALTARIX_Produto
        {
            get
            {
                // An empty primary key means no product is loaded, so null is returned.
                if (this.CALTARIXPersistencia_Single_Produto.CALTARIX_Chave_Primaria == string.Empty)
                    return null;
                else
                {
                    // Outside design mode the product is rebuilt from what the controls show, with
                    // no database read.
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        clsProduto objProduto = new clsProduto((clsSessao)null);

                        objProduto.Pkey = this.CALTARIXPersistencia_Single_Produto.CALTARIX_Chave_Primaria;
                        objProduto.Codigo = this.CALTARIXPersistencia_Single_Produto.CALTARIX_Codigo;
                        objProduto.Descricao = this.CALTARIXPersistencia_Single_Produto.CALTARIX_Descricao;
                        // The unit's ID comes from the box's Text and its name from Tag, which the
                        // setter, the search handler and the reset paths write alongside Text.
                        objProduto.Unidade_Medida = new clsUnidade_Medida((clsSessao)null)
                        {
                            ID = (string)this.textEdit_UN.Text,
                            Nome = this.textEdit_UN.Tag.ToString()
                        };
                        // A hidden inactive label reads back as an active product.
                        objProduto.Ativo = !this.labelControl_Inativo.Visible;

                        return objProduto;
                    }
                    else
                        return null;
                }
            }
            set
            {
                if (value == null)
                {
                    // A null product loads an empty code, description and key, then blanks the
                    // unit and hides the label.
                    CALTARIXPersistencia_Single_Produto.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                    textEdit_UN.Text = string.Empty;
                    textEdit_UN.Tag = string.Empty;
                    labelControl_Inativo.Visible = false;
                }
                else
                {
                    // A product without a unit leaves the unit box blank, so reading back gives an
                    // empty unit ID and name.
                    if (value.Unidade_Medida != null)
                    {
                        this.textEdit_UN.Text = value.Unidade_Medida.ID;
                        this.textEdit_UN.Tag = value.Unidade_Medida.Nome;
                    }
                    else
                    {
                        this.textEdit_UN.Text = string.Empty;
                        this.textEdit_UN.Tag = string.Empty;
                    }
                    labelControl_Inativo.Visible = !value.Ativo;
                    // The load takes code, description and key in that order, unlike the order the
                    // search handler assigns them in.
                    CALTARIXPersistencia_Single_Produto.CALTARIX_Carregar(value.Codigo, value.Descricao, value.Pkey);
                }
            }
        }
        public bool CALTARIX_Carregado { get => CALTARIXPersistencia_Single_Produto.CALTARIX_Carregado; }
        public bool CALTARIX_ReadOnly { get => CALTARIXPersistencia_Single_Produto.CALTARIX_ReadOnly; set => CALTARIXPersistencia_Single_Produto.CALTARIX_ReadOnly = value; }
        /// <summary>The branch whose availability the F3 product search shows.</summary>
        public string CALTARIX_Filial_Interceptacao { get; set; } = string.Empty;
        /// <summary>The condition the F3 product search adds to its WHERE (empty: every product).</summary>
        public string CALTARIX_Complemento_WHERE { get; set; } = string.Empty;
        /// <summary>False: an inactive product found by the search is not taken (the screens of lots set it).</summary>
        public bool CALTARIX_Permitir_Inativos { get; set; } = true;
        public CALTARIXFiltro_Produto_Persistencia_Single()
        {
            InitializeComponent();
            Inicializar_Componentes();
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Procurar += new EventHandler<CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs>(CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar);     
            
            // When the inner control unloads its product, the unit box and the label are cleared
            // so they do not keep showing the previous product.
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Descarregou += (s, e) =>
            {
                textEdit_UN.Text = string.Empty;
                textEdit_UN.Tag = string.Empty;
                labelControl_Inativo.Visible = false;
            };
        }
        private void CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar(object sender, CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            // Starts from an empty product that the F3 dialog can replace through its out
            // parameter.
            clsProduto objProduto = new clsProduto((clsSessao)null);

            // The dialog's return value is not read; the null check below decides whether anything
            // is taken.
            if (e.Origem_Solicitacao == CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
                caltarixFormularios.CALTARIX_Exibir_Buscar_Produto(out objProduto, CALTARIX_Complemento_WHERE, CALTARIX_Filial_Interceptacao);
            else if (e.Origem_Solicitacao == CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // ENTER loads by the typed code on its own connection, which is closed right after
                // the load.
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objProduto.Conexao = myConexao;
                objProduto.Codigo = e.Codigo;
                objProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo);
                myConexao.Fechar();
            }

            // A product is accepted when it is active or CALTARIX_Permitir_Inativos is true.
            // Example: an inactive product with the flag false writes nothing back, so the event
            // args and the unit box keep their previous values. With the flag true, the product is
            // taken and the label is shown.
            if (objProduto != null && (objProduto.Ativo || CALTARIX_Permitir_Inativos))
            {
                e.Chave_Primaria = objProduto.Pkey;
                e.Codigo = objProduto.Codigo;
                e.Descricao = objProduto.Descricao;
                if (objProduto.Unidade_Medida != null)
                {
                    this.textEdit_UN.Text = objProduto.Unidade_Medida.ID;
                    this.textEdit_UN.Tag = objProduto.Unidade_Medida.Nome;
                    // The label is updated only on this path; a product without a unit always
                    // leaves the label hidden, whatever its Ativo value.
                    labelControl_Inativo.Visible = !objProduto.Ativo;
                }
                else
                {
                    this.textEdit_UN.Text = string.Empty;
                    this.textEdit_UN.Tag = string.Empty;
                    labelControl_Inativo.Visible = false;
                }
            }
        }
        private void Inicializar_Componentes()
        {
            // Overrides the designer's CALTARIX_Auto_Tab = true, so focus is not moved on
            // automatically.
            CALTARIXPersistencia_Single_Produto.CALTARIX_Auto_Tab = false;
        }
        public void Limpar()
        {
            // Clears the inner control and then resets the unit box and the label, the same reset
            // the unload handler performs.
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Limpar();
            this.textEdit_UN.Text = string.Empty;
            this.textEdit_UN.Tag = string.Empty;
            this.labelControl_Inativo.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Positions, sizes and fonts come from the resource file through
        /// ApplyResources, and the unit box is read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Produto_Persistencia_Single));
            this.caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.CALTARIXPersistencia_Single_Produto = new CALTARIXPersistencia_Single();
            this.labelControl_Inativo = new LabelControl();
            this.textEdit_UN = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Produto
            // 
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Codigo_MaxLength = 60;
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Codigo_Size = 16;
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Completar_Zeros = false;
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Produto.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.CALTARIXPersistencia_Single_Produto, "CALTARIXPersistencia_Single_Produto");
            this.CALTARIXPersistencia_Single_Produto.Name = "CALTARIXPersistencia_Single_Produto";
            // 
            // labelControl_Inativo
            // 
            this.labelControl_Inativo.Appearance.BackColor = System.Drawing.Color.MistyRose;
            this.labelControl_Inativo.Appearance.BorderColor = System.Drawing.Color.FromArgb(208, 49, 68);
            this.labelControl_Inativo.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl_Inativo.Appearance.Font");
            this.labelControl_Inativo.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            this.labelControl_Inativo.Appearance.Options.UseBackColor = true;
            this.labelControl_Inativo.Appearance.Options.UseBorderColor = true;
            this.labelControl_Inativo.Appearance.Options.UseFont = true;
            this.labelControl_Inativo.Appearance.Options.UseForeColor = true;
            this.labelControl_Inativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Inativo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl_Inativo, "labelControl_Inativo");
            this.labelControl_Inativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Inativo.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_Inativo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl_Inativo.ImageOptions.SvgImage");
            this.labelControl_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.labelControl_Inativo.Name = "labelControl_Inativo";
            // 
            // textEdit_UN
            // 
            resources.ApplyResources(this.textEdit_UN, "textEdit_UN");
            this.textEdit_UN.Name = "textEdit_UN";
            this.textEdit_UN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_UN.Properties.AutoHeight = (bool)resources.GetObject("textEdit_UN.Properties.AutoHeight");
            this.textEdit_UN.Properties.ReadOnly = true;
            this.textEdit_UN.TabStop = false;
            // 
            // CALTARIXFiltro_Produto_Persistencia_Single
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Produto);
            this.Controls.Add(this.textEdit_UN);
            this.Controls.Add(this.labelControl_Inativo);
            this.Name = "CALTARIXFiltro_Produto_Persistencia_Single";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UN.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
