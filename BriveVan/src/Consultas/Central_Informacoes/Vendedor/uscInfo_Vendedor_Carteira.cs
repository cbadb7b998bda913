/*
 * Shows a seller's client portfolio in a banded grid, one row per client, with last billing,
 * movement and period or twelve-month totals. The host first calls CALTARIX_Aplicar_Contexto with
 * the period and branch, then CALTARIX_Atualizar, which opens a connection, has Resumo_Movimentos
 * load the portfolio for the selected universe and binds the result. Switching the universe radio
 * group rewrites the explanatory label and reloads with the last applied context. The button opens
 * the client information center for the focused row, using the hidden cust_pkey column as the key.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Vendedor;
using BriveVan.Objetos;
using System;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Carteira : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        #region Constantes
        /// <summary>
        /// These must equal the item values of radioGroup_Universo set in the designer, because
        /// CALTARIX_Universo compares the edit value's text against cntUniverso_Atendidos.
        /// </summary>
        private const string cntUniverso_Carteira = "CARTEIRA";
        private const string cntUniverso_Atendidos = "ATENDIDOS";
        #endregion

        #region Atributos Privados
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes to load the saved grid layouts of the
        /// logged-on user, so it must remain a valid GUID string.
        /// </summary>
        private const string myGrid_Layout_ID = "196ED452-DCD9-4360-B486-7145E50AC755";
        private clsVendedor myVendedor;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsFilial myFilial = null;
        /// <summary>
        /// When true, the universe change handler refreshes the label but skips the reload.
        /// </summary>
        private bool myCarregando = false;
        #endregion

        #region Propriedades
        /// <summary>
        /// Tells the host view to supply a period through CALTARIX_Aplicar_Contexto.
        /// </summary>
        public bool CALTARIX_Usa_Periodo
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Tells the host view to supply a branch through CALTARIX_Aplicar_Contexto.
        /// </summary>
        public bool CALTARIX_Usa_Filial
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only the exact text "ATENDIDOS" selects Clientes_Atendidos; a null edit value or any
        /// other text falls back to Carteira_Cadastro.
        /// </summary>
        private Resumo_Movimentos.eUniverso_Carteira CALTARIX_Universo
        {
            get
            {
                if (radioGroup_Universo.EditValue != null && radioGroup_Universo.EditValue.ToString() == cntUniverso_Atendidos)
                    return Resumo_Movimentos.eUniverso_Carteira.Clientes_Atendidos;
                else
                    return Resumo_Movimentos.eUniverso_Carteira.Carteira_Cadastro;
            }
        }
        #endregion

        #region Construtores
        public uscInfo_Vendedor_Carteira( clsVendedor vendedor ) :
            base()
        {
            // Stored before any reload can run, because CALTARIX_Atualizar passes it to every
            // portfolio load.
            myVendedor = vendedor;
            InitializeComponent();
            Inicializar_Componentes();

            // Troca de universo refaz a consulta
            radioGroup_Universo.EditValueChanged += ( s, e ) =>
            {
                // Runs before the myCarregando check, so the label follows the selection even when
                // the reload is skipped.
                Exibir_Explicacao_Universo();
                if ( myCarregando )
                    return;

                // Reloads with the last applied context; before CALTARIX_Aplicar_Contexto both
                // dates are still DateTime.MinValue.
                CALTARIX_Atualizar();
            };

            // Needed because Inicializar_Componentes sets the default universe before this handler
            // is attached, so the handler never ran for it; this replaces the designer's label
            // text.
            Exibir_Explicacao_Universo();

            // Botão de informação do cliente
            simpleButton_Info_Cliente.Click += ( s, e ) =>
            {
                // A negative handle means no data row has focus, for example when the grid is
                // empty.
                if ( bandedGridView_Consulta.FocusedRowHandle < 0 )
                    return;

                // Reads the hidden cust_pkey column, which is bound to data but not visible in the
                // grid.
                string myChavePrimaria = bandedGridView_Consulta.GetFocusedRowCellValue( "cust_pkey" ).ToString();
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente( myChavePrimaria, false );
            };
        }
        #endregion

        #region Métodos Privados
        private void Inicializar_Componentes()
        {
            // Grid de consulta
            var xGridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };
            // Applies the attribute set to the banded view; the true value for Editavel is passed
            // here as written.
            ExtGridView.CALTARIX_Ajustar_UI( bandedGridView_Consulta, xGridAtributos );

            // Opções da grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // Layouts are keyed by myGrid_Layout_ID together with the logged-on user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts( Guid.Parse( myGrid_Layout_ID ), Util.Logon.Usuario_Logado );

            // Universo padrão
            myCarregando = true;
            // Sets the default universe with myCarregando raised, so a handler attached at this
            // point would not reload.
            radioGroup_Universo.EditValue = cntUniverso_Carteira;
            myCarregando = false;

            // Tooltip do universo (ajuda rápida da carteira)
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                radioGroup_Universo,
                "Clientes do vendedor",
                null,
                "Define quem entra na lista, porque cada empresa usa ou não o vendedor no cadastro do cliente." + Environment.NewLine +
                "Carteira do cadastro: clientes ativos que têm este vendedor no cadastro. Vale a nota de venda emitida por qualquer vendedor, porque a positivação mede o cliente, não o vendedor." + Environment.NewLine +
                "Clientes atendidos: quem já recebeu nota de venda deste vendedor, tenha ou não o vendedor no cadastro. Só vale a nota de venda emitida por ele." );

        }

        private void Exibir_Explicacao_Universo()
        {
            string myTexto;
            if ( CALTARIX_Universo == Resumo_Movimentos.eUniverso_Carteira.Clientes_Atendidos )
                myTexto = "Clientes atendidos: quem já recebeu nota de venda deste vendedor. Só vale a nota de venda emitida por ele.";
            else
                myTexto = "Carteira do cadastro: clientes ativos com este vendedor no cadastro. Vale a nota de venda emitida por qualquer vendedor.";

            // The shared sentence is appended to both texts, so it changes in one place.
            labelControl2.Text = myTexto + " Faixa, movimento e valores de 12 meses usam o fim do período como data-base.";
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Only stores the context and does not reload the grid. The caller must call
        /// CALTARIX_Atualizar afterwards. Until then both dates stay at DateTime.MinValue.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto( DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial )
        {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        public void CALTARIX_Atualizar()
        {
            // Puts the grid in its working state; the finally block returns it to rest on every
            // path.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                Resumo_Movimentos myCarteira = new Resumo_Movimentos( Util.Sessao.Sessao_Atual, myConexao );
                // Errors come back as a returned Exception rather than being thrown; null means
                // the load succeeded.
                Exception xErro = myCarteira.Carregar_Carteira_Clientes(
                    myVendedor,
                    myData_Inicial,
                    myData_Final,
                    myFilial,
                    CALTARIX_Universo,
                    0 );

                if ( xErro != null )
                {
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro( xErro, null );
                    // Because the finally block still runs, CALTARIX_Trabalho_Descansar is called
                    // a second time on this path.
                    return;
                }

                // Reached only on success, so on any error the grid keeps whatever data it showed
                // before.
                gridControl_Consulta.DataSource = myCarteira.Resumo_Carteira_Clientes;
            }
            catch ( Exception xErro )
            {
                // Handles exceptions thrown by the connection or the load; as with the
                // returned-error path, finally calls CALTARIX_Trabalho_Descansar again afterwards.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro( xErro, null );
            }
            finally
            {
                // The connection is null when its constructor threw, and it is closed only when it
                // reports an open state.
                if ( myConexao != null &&
                     myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    myConexao.Fechar();

                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion
    }
}
