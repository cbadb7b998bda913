/*
 * Shows a read-only grid of orders taken from an apportionment result. The constructor builds the
 * designer controls, then applies display attributes to the grid view and points the options
 * toolbar at it, loading saved layouts for the logged-in user. CALTARIX_Carregar binds the data;
 * the designer columns define the row count, sums and group sums.
 */
#region | Namespaces |

using static BriveVan.Util;
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CALTARIX.Funcoes;

#endregion

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos : DevExpress.XtraEditors.XtraUserControl, IContrato_Apuracao_Fornecimento_Rol_Visao
    {

        #region | Constantes |
        /// <summary>
        /// Layout key passed to CALTARIX_Carregar_Layouts; it must stay a valid GUID string,
        /// because Guid.Parse throws FormatException otherwise.
        /// </summary>
        private const string myGrid_Layout_ID = "ECFE1538-ECC4-454B-B5C6-5AA6109B29A5";
        #endregion




        #region | Construtores |;

        public uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it uses gridView_Pedidos and the toolbar
            // control that the designer code creates.
            Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {
            //Atributos
            var myGridViewAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // Turns editing off and the footer and group panel on, so the designer's count of
            // rows, quantity and total sums, and per-group sums are visible.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Pedidos, myGridViewAtributos);


            //Botões
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Pedidos;
            // The designer already sets the four buttons below to false; these lines set them
            // again and enable the viewing and output buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            // Runs last, after the toolbar has been pointed at gridView_Pedidos.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }
        #endregion




        #region | Métodos Públicos |

        /// <summary>
        /// Replaces any earlier data source on each call; cells fill only where the data exposes
        /// the GridCol_ field names.
        /// </summary>
        public void CALTARIX_Carregar(BriveVan.Negocios.Servicos.Contrato.Contrato_Apuracao_Fornecimento_Rol_Resultado resultado)
        {
            this.gridControl_Pedidos.DataSource = resultado.Pedidos();
        }

        #endregion

    }
}
