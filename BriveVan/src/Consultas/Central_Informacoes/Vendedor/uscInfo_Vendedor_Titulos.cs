/*
 * Lists one vendedor's títulos in a grid, showing today's open position, and lets the user open
 * the focused row's title detail or client information. The host passes a branch through
 * CALTARIX_Aplicar_Contexto, which only stores it in myFilial, and then calls CALTARIX_Atualizar,
 * which runs a stored procedure with the vendedor ID, that branch and the chosen origin, and binds
 * the first returned table to the grid. Changing the origin radio group after construction
 * triggers the same refresh, so the stored branch must be set before the refresh for it to take
 * effect.
 */
namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Extensoes = BriveVan.Componentes.Extensoes;

    public partial class uscInfo_Vendedor_Titulos : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        #region CONSTANTE

        /// <summary>
        /// These are the EditValue of the two radio items set up in the designer; CALTARIX_Origem
        /// compares EditValue with cntOrigem_Cliente, so changing either constant changes both
        /// sides together.
        /// </summary>
        private const string cntOrigem_Documento = "DOCUMENTO";
        private const string cntOrigem_Cliente = "CLIENTE";

        #endregion

        #region ATRIBUTO

        /// <summary>
        /// Set once by the constructor; its ID is read inside the try of every refresh, so a null
        /// vendedor surfaces as an error passed to Util.Erros.Processar_Erro rather than escaping.
        /// </summary>
        private Objetos.clsVendedor myVendedor;
        private Objetos.clsFilial myFilial = null;
        private bool myCarregando = false;

        #endregion

        #region ATRIBUTO GET-SET

        #region CALTARIX_USA_PERIODO

        /// <summary>
        /// These tell the host which context inputs apply: the period is never used and the branch
        /// always is.
        /// </summary>
        public bool CALTARIX_Usa_Periodo { get { return false; } }

        #endregion

        #region CALTARIX_USA_FILIAL

        public bool CALTARIX_Usa_Filial { get { return true; } }

        #endregion

        #region CALTARIX_ORIGEM

        private Negocios.Comum.Vendedor.Resumo_Movimentos.eOrigem_Vendedor_Titulo CALTARIX_Origem
        {
            get
            {
                // Any value other than cntOrigem_Cliente, including a null EditValue, falls back
                // to Documento.
                if (radioGroup_Origem.EditValue != null && radioGroup_Origem.EditValue.ToString() == cntOrigem_Cliente)
                    return Negocios.Comum.Vendedor.Resumo_Movimentos.eOrigem_Vendedor_Titulo.Cliente;
                else
                    return Negocios.Comum.Vendedor.Resumo_Movimentos.eOrigem_Vendedor_Titulo.Documento;
            }
        }

        #endregion

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes and the handlers
        /// below use the controls it creates. The constructor itself runs no query, so the grid
        /// stays empty until the host or the radio group calls CALTARIX_Atualizar.
        /// </summary>
        public uscInfo_Vendedor_Titulos(Objetos.clsVendedor vendedor)
        {
            this.myVendedor = vendedor;

            InitializeComponent();

            Inicializar_Componentes();

            this.radioGroup_Origem.EditValueChanged += (s, e) =>
            {
                if (this.myCarregando) return;

                this.CALTARIX_Atualizar();
            };

            this.simpleButton_Detalhar_Titulo.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, for example on an empty grid or
                // a group row, so there is no tore_id to read.
                if (this.gridView_Consulta.FocusedRowHandle < 0) return;

                int iore_id = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("tore_id"));

                // Failures come back as a returned Exception rather than being thrown, so only a
                // non-null result is reported.
                Exception errDetalhar_Tela = Util.Navegacao_Rapida.Detalhar_Tela_Titulo_Receber(this.FindForm(), iore_id, false);
                if (errDetalhar_Tela != null) Util.Erros.Processar_Erro(errDetalhar_Tela);
            };

            this.simpleButton_Info_Cliente.Click += (s, e) =>
            {
                if (this.gridView_Consulta.FocusedRowHandle < 0) return;

                // The client key is passed on as text, whatever its type in the result set.
                string idCliente = this.gridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();

                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(idCliente, false);
            };
        }

        #endregion

        #region INICIALIZAR

        private void Inicializar_Componentes()
        {
            // The footer is switched on here so the Count and Sum summaries that the designer put
            // on Título, Saldo and Valor Original are visible.
            Extensoes.ExtGridView.GridView_Atributos atributos = new Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, atributos);

            // The options bar is wired to this grid and shows only the column, export and print
            // buttons.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The flag stops the EditValueChanged handler from querying while the default is set
            // here; without it the constructor would run CALTARIX_Atualizar before any branch was
            // applied.
            this.myCarregando = true;
            this.radioGroup_Origem.EditValue = cntOrigem_Documento;
            this.myCarregando = false;

            Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                this.radioGroup_Origem,
                "Vendedor do título",
                null,
                "Define de onde sai o vendedor de cada título, porque isso é regra de negócio de cada empresa." + Environment.NewLine +
                "Vendedor da nota/pedido: usa o vendedor do documento que gerou o título. Título avulso, sem nota nem pedido, fica de fora." + Environment.NewLine +
                "Vendedor do cliente: usa o vendedor do cadastro do cliente pagador, e assim alcança também o título avulso."
            );
        }

        #endregion

        #region CALTARIX_APLICAR_CONTEXTO

        /// <summary>
        /// Only the branch is kept; the dates are ignored because the list is today's open
        /// position, consistent with CALTARIX_Usa_Periodo returning false.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, Objetos.clsFilial objFilial)
        {
            this.myFilial = objFilial;
        }

        #endregion

        #region CALTARIX_ATUALIZAR

        public void CALTARIX_Atualizar()
        {
            Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Consulta);

            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                // The procedure receives the vendedor, the optional branch and a one-letter origin
                // code.
                CALTARIX.Stored_Procedure mySp = new CALTARIX.Stored_Procedure("sp_uscInfo_Vendedor_Titulos_Atualiza_Grid");
                mySp.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, this.myVendedor.ID, false);
                // A null branch is sent as DBNull, so the query is not narrowed by branch until
                // CALTARIX_Aplicar_Contexto has supplied one.
                mySp.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, (this.myFilial == null ? System.DBNull.Value : (object)this.myFilial.ID), false);
                // Cliente is sent as "C" and every other origin as "N".
                mySp.Adicionar_Parametro("@Origem_Vendedor", System.Data.SqlDbType.Char, (CALTARIX_Origem == Negocios.Comum.Vendedor.Resumo_Movimentos.eOrigem_Vendedor_Titulo.Cliente ? "C" : "N"), false);

                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Carregar_Stored_Procedure(mySp);

                // Only the first table of the returned DataSet is bound, and it replaces the
                // previous data source.
                this.gridControl_Consulta.DataSource = mySp.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // The error is handled here and not rethrown; because the assignment above was
                // skipped, the grid keeps its previous rows.
                Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was created and is still open, so a failure
                // before or during opening skips the close.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();

                Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
            }
        }

        #endregion
    }
}
