/*
 * Wraps a multi-key persistence control as a product filter. The inner control raises
 * CALTARIX_Procurar when keys are requested, and the handler fills e.Chaves either from the
 * product search dialog or from a database lookup of the typed code. The selected keys, their SQL
 * IN text and their count are read straight back from the inner control.
 * CALTARIX_Permitir_Inativos governs both paths: when it is false, the F3 path passes an extra
 * filter expression to the dialog, and the ENTER path drops a found product whose Ativo is false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros {
    /// <summary>
    /// Multi-product filter over CALTARIXPersistencia_Multi. Keys are added from the F3 search
    /// dialog or from a code typed and confirmed with ENTER, both handled in the Procurar event.
    /// </summary>
    public class CALTARIXFiltro_Produto_Persistencia_Multi : UserControl
    {

        #region Membros da Classe

        private System.ComponentModel.IContainer components = null;
        private BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIXPersistencia_Combo_Produto;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;

        #endregion
        
        #region Propriedades

        /// <summary>
        /// Retorna o objeto interno BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi
        /// </summary>
        public BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIX_Controle_CALTARIXPersistencia_Multi {
            get { return CALTARIXPersistencia_Combo_Produto; }
        }

        /// <summary>
        /// Retorna a lista das Chaves Primárias selecionadas
        /// </summary>
        [Browsable(false)]
        public List<string> CALTARIX_Produtos { get { return CALTARIXPersistencia_Combo_Produto.CALTARIX_Chaves; } }
        
        /// <summary>
        /// Retorna a lista das Chaves Primárias selecionadas no formato SQL (ex: '123','123','123')
        /// </summary>
        [Browsable(false)]
        public string CALTARIX_Produtos_SQL_IN { get { return CALTARIXPersistencia_Combo_Produto.CALTARIX_Chaves_SQL_IN_Com_Aspa; } }

        /// <summary>
        /// Retorna a quantidade de itens selecionados
        /// </summary>
        [Browsable(false)]
        public int CALTARIX_Count { get { return CALTARIXPersistencia_Combo_Produto.CALTARIX_Count; } }

        /// <summary>
        /// Indica se deverá ser exibido na lista os produtos inativos ou não
        /// </summary>
        [Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Inativos { get; set; } = true;

        #endregion
        
        #region Construtor

        public CALTARIXFiltro_Produto_Persistencia_Multi() {
            InitializeComponent();
            Inicializar_Componentes();

            // Subscribed only after InitializeComponent, because the inner control does not exist
            // until that call has run.
            CALTARIXPersistencia_Combo_Produto.CALTARIX_Procurar += CALTARIXPersistencia_Combo_Produto_CALTARIX_Procurar;
            // Forces the outer height to match the inner control on every later resize, so the
            // filter never shows empty space below it; the width is left free.
            this.Resize += (s, _e) => { this.Height = CALTARIXPersistencia_Combo_Produto.Height; };
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Only the F3 and ENTER origins add anything. A request from any other origin leaves
        /// e.Chaves untouched, and the inner control receives whatever keys this handler added.
        /// </summary>
        private void CALTARIXPersistencia_Combo_Produto_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Multi_ProcurarEventArgs e) {
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3) {
                //Procurar            
                List<clsProduto> produtos = new List<clsProduto>();
                // Products are copied only when the dialog call returns true. When inactive
                // products are not allowed, the overload that takes a filter expression is used
                // instead.
                if ((CALTARIX_Permitir_Inativos ? caltarixFormularios.CALTARIX_Exibir_Buscar_Produto(out produtos) : caltarixFormularios.CALTARIX_Exibir_Buscar_Produto(out produtos, "prod_type = '2'"))) {
                    foreach (var item in produtos) {
                        e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves { Chave_Primaria = item.Pkey, Codigo = item.Codigo, Descricao = item.Descricao });
                    }
                }
            }else if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER){
                // Each ENTER opens a new connection from the logged-on connection string, and the
                // last step of this branch closes it again.
                CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var p = new clsProduto(null, cn) { Codigo = e.Codigo_Digitado };
                // Looks the typed code up by the code key. If no product matches, nothing is
                // added. A match that is not Ativo is also skipped unless inactive products are
                // allowed.
                if (p.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.Pela_Chave_Codigo)){
                    if (CALTARIX_Permitir_Inativos || p.Ativo)
                        e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves { Chave_Primaria = p.Pkey, Codigo = p.Codigo, Descricao = p.Descricao });
                }
                cn.Fechar();
            }
        }

        #endregion

        #region Funcoes

        private void Inicializar_Componentes() {
            // Copied once here because the Resize handler only covers later size changes; this
            // shrinks the designer height of 58 to the inner control's 43.
            this.Height = CALTARIXPersistencia_Combo_Produto.Height;
            CALTARIXPersistencia_Combo_Produto.CALTARIX_Completar_Zeros = false;
        }

        /// <summary>
        /// Limpa o controle
        /// </summary>
        public void CALTARIX_Limpar() {
            CALTARIXPersistencia_Combo_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Adiciona uma nova chave ao controle
        /// </summary>
        /// <param name="sChave_Primaria">Informa a Chave Primaria</param>
        /// <param name="sCodigo">Informa o código</param>
        /// <param name="sDescricao">Informa a Descrição</param>
        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao) {
            CALTARIXPersistencia_Combo_Produto.CALTARIX_Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner control is docked to the top with a code max length of 60. The outer height of
        /// 58 set here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.CALTARIXPersistencia_Combo_Produto = new BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Combo_Produto
            // 
            this.CALTARIXPersistencia_Combo_Produto.CALTARIX_Codigo_MaxLength = 60;
            this.CALTARIXPersistencia_Combo_Produto.CALTARIX_Codigo_Size = 12;
            this.CALTARIXPersistencia_Combo_Produto.Dock = DockStyle.Top;
            this.CALTARIXPersistencia_Combo_Produto.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Combo_Produto.Name = "CALTARIXPersistencia_Combo_Produto";
            this.CALTARIXPersistencia_Combo_Produto.Size = new System.Drawing.Size(399, 43);
            this.CALTARIXPersistencia_Combo_Produto.TabIndex = 0;
            // 
            // CALTARIXFiltro_Produto_Persistencia_Multi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Combo_Produto);
            this.Name = "CALTARIXFiltro_Produto_Persistencia_Multi";
            this.Size = new System.Drawing.Size(399, 58);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
