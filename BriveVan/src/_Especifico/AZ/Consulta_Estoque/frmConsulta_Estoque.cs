/*
 * Hosts a stock-balance user control that loads balances for a single product. That product is
 * either a key assigned before the form is shown or whatever the product filter loads. When
 * Prod_Pkey is non-blank, the filter row is hidden and the balance loads once the form appears.
 * Otherwise each load event from the filter reloads the balance. Each load is bracketed by
 * CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Persistencia;
using Util;

namespace BriveVan._Especifico.AZ.Consulta_Estoque
{
    public partial class frmConsulta_Estoque : XtraForm
    {
        /// <summary>
        /// Assign before ShowDialog: a non-blank key bypasses the product filter.
        /// </summary>
        public string Prod_Pkey { get; set; } = string.Empty;

        private uscSaldo_Estoque mySaldo_Estoque;

        public frmConsulta_Estoque()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The balance loads in Shown rather than in the constructor, so a Prod_Pkey assigned
            // after construction is still seen.
            Shown += FrmConsulta_Estoque_Shown;
            uscFiltro_Produto_Persistencia_Simples.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += Controle_Persistencia_Simples_Carregou;
        }

        private void FrmConsulta_Estoque_Shown(object sender, EventArgs e)
        {
            if (!Prod_Pkey.IsNullOrWhiteSpace())
            {
                layoutControlItem_Produto.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.CALTARIX_Trabalho_Iniciar();
                mySaldo_Estoque.Carregar(new Objetos.clsProduto(Sessao.Sessao_Atual) { Pkey = Prod_Pkey });
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            this.CALTARIX_Trabalho_Iniciar();
            mySaldo_Estoque.Carregar(uscFiltro_Produto_Persistencia_Simples.CALTARIX_Produto); 
            this.CALTARIX_Trabalho_Descansar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(bDialogResult_OK: false);

            mySaldo_Estoque = new uscSaldo_Estoque();
            mySaldo_Estoque.Dock = DockStyle.Fill;
            xtraUserControl.Controls.Add(mySaldo_Estoque);
        }
    }
}
