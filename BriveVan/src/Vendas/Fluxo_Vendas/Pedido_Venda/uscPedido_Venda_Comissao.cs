/*
 * Shows a sales order's up to four sellers and their commission rates, plus two extra numeric
 * fields, as a panel the user can't edit. The constructor builds the designer layout, then
 * Inicializar_Componentes fills the four seller pickers over one shared database connection, sets
 * number formats and locks the inputs. Carregar is then called with an order to copy its header
 * values into the controls; it returns any error instead of throwing it.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Comissao : XtraUserControl
    {
        public uscPedido_Venda_Comissao()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        /// <summary>
        /// Returns the four seller pickers in slot order, so the setup loop handles every slot the
        /// same way.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit[] Vendedores()
        {
            return new[]
            {
                caltarixFiltro_Vendedor_1, caltarixFiltro_Vendedor_2, caltarixFiltro_Vendedor_3, caltarixFiltro_Vendedor_4,
            };
        }
        private TextEdit[] Aliquotas()
        {
            return new[]
            {
                textEdit_Comissao_V1, textEdit_Comissao_V2, textEdit_Comissao_V3, textEdit_Comissao_V4,
            };
        }
        /// <summary>
        /// One connection serves all four picker loads and is closed in finally. A load error goes
        /// to Util.Erros but does not stop the formatting and locking below it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit control in Vendedores())
                {
                    // With the "all" option turned off, each slot holds one seller or none.
                    control.CALTARIX_Permitir_Opcao_Todos = false;
                    control.CALTARIX_Carregar(conexao);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // conexao stays null if the constructor threw, so the null check keeps finally
                // from throwing.
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }
            foreach (TextEdit control in Aliquotas())
            {
                control.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
            // The "Campos Adicionais" group is hidden in the designer. It is shown and formatted
            // only when the logged-in company's customization ID matches this value.
            if (Util.Logon.Empresa.ID_Customizacao == "NORNEVO")
            {
                layoutControlGroup_Adicionais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                textEdit_DPV.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                textEdit_Desconto_Extra.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
        }
        /// <summary>
        /// Returns null on success, or the caught exception; a null order or header also comes back
        /// as an exception.
        /// </summary>
        public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                IVenda_Cabecalho cabecalho = pedido.Cabecalho.Pedido;
                caltarixFiltro_Vendedor_1.CALTARIX_Vendedor = cabecalho.Vendedor_1;
                caltarixFiltro_Vendedor_2.CALTARIX_Vendedor = cabecalho.Vendedor_2;
                caltarixFiltro_Vendedor_3.CALTARIX_Vendedor = cabecalho.Vendedor_3;
                caltarixFiltro_Vendedor_4.CALTARIX_Vendedor = cabecalho.Vendedor_4;
                textEdit_Comissao_V1.EditValue = cabecalho.Comissao_Aliquota_V1;
                textEdit_Comissao_V2.EditValue = cabecalho.Comissao_Aliquota_V2;
                textEdit_Comissao_V3.EditValue = cabecalho.Comissao_Aliquota_V3;
                textEdit_Comissao_V4.EditValue = cabecalho.Comissao_Aliquota_V4;
                // These nullable free fields show 0 when empty, while the commission rates are
                // assigned as they are.
                textEdit_DPV.EditValue = cabecalho.Campo_Livre_Numerico_01.GetValueOrDefault();
                textEdit_Desconto_Extra.EditValue = cabecalho.Campo_Livre_Numerico_02.GetValueOrDefault();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
