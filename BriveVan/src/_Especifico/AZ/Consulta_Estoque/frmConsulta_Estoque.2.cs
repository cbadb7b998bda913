/*
 * Fills the lower panel with a uscSaldo_Estoque control and loads it from one of two sources. The
 * first is a product key set by the caller, used once when the form is first shown, with the
 * product selector hidden. The second is each product chosen through the filter control's Carregou
 * event. Every load sits between the CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar
 * calls.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Consulta_Estoque {
    public partial class frmConsulta_Estoque : DevExpress.XtraEditors.XtraForm {

        private uscSaldo_Estoque mySaldo_Estoque;
        public string Prod_Pkey { get; set; } = string.Empty;

        public frmConsulta_Estoque() {
            InitializeComponent();

            // Must run before either handler fires, because both use mySaldo_Estoque, which is
            // created there.
            Inicializar_Componentes();

            this.Shown += FrmConsulta_Estoque_Shown;

            // SUBSCREVENDO O EVENTO
            uscFiltro_Produto_Persistencia_Simples.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
        }

        void FrmConsulta_Estoque_Shown(object sender, EventArgs e) {

            // An empty or whitespace key, the default, keeps the product selector visible and
            // leaves loading to the Carregou event.
            if (!Prod_Pkey.IsNullOrWhiteSpace()) {

                // OCULTANDO O COMBO PRODUTO
                layoutControlItem_Produto.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // INICIANDO TRABALHO
                this.CALTARIX_Trabalho_Iniciar();

                mySaldo_Estoque.Carregar(new clsProduto(Util.Sessao.Sessao_Atual) { Pkey = Prod_Pkey });

                // DESCANSANDO TRABALHO
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e) {

            // INICIANDO TRABALHO
            this.CALTARIX_Trabalho_Iniciar();

            mySaldo_Estoque.Carregar(uscFiltro_Produto_Persistencia_Simples.Produto);

            // DESCANSANDO TRABALHO
            this.CALTARIX_Trabalho_Descansar();
        }

        void Inicializar_Componentes() {

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            mySaldo_Estoque = new uscSaldo_Estoque {
                Dock = DockStyle.Fill
            };

            xtraUserControl.Controls.Add(mySaldo_Estoque);
        }
    }
}
