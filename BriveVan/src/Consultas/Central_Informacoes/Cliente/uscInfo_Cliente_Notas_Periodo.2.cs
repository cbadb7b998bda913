/*
 * Shows, for one customer, the rows that a stored procedure returns for a date range and an
 * optional branch, with columns for number, series, issue date, values and days since issue. The
 * constructor stores the customer, builds the designer controls, sets up the grid and its options
 * toolbar, and wires the detail button to the focused row's fiou_id. A caller is expected to call
 * CALTARIX_Aplicar_Contexto first to set the period and branch, then CALTARIX_Atualizar to run the
 * query and bind the grid. If the context is never applied, the query sends DateTime.MinValue for
 * both dates and no branch.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraNavBar;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public partial class uscInfo_Cliente_Notas_Periodo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        //Flags:
        public bool CALTARIX_Usa_Periodo { get { return true; } }
        /// <summary>
        /// Both flags are constant true, so every instance reports that it takes a period and a
        /// branch.
        /// </summary>
        public bool CALTARIX_Usa_Filial { get { return true; } }

        //---------------------------------------------------------------------------------------------

        #region [ Atributos ]

        //Controladores:
        private clsCliente myCliente;
        /// <summary>
        /// These dates hold DateTime.MinValue until CALTARIX_Aplicar_Contexto replaces them, and
        /// CALTARIX_Atualizar sends them unchanged.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsFilial myFilial = null;

        #endregion [ Atributos ]

        //---------------------------------------------------------------------------------------------

        #region [ Construtor ]

        public uscInfo_Cliente_Notas_Periodo(clsCliente cliente)
        {
            // The customer is only read later, for @cust_pkey, so a null customer fails inside
            // CALTARIX_Atualizar's try and goes to the error handler.
            myCliente = cliente;

            InitializeComponent();

            // This must follow InitializeComponent, because it configures gridView_Consulta and
            // the toolbar that the designer creates.
            Inicializar_Componentes();

            //Outros:
            this.simpleButton_Detalhar_Nota.Click += (s, e) => {
                // A negative handle means no data row has focus, for example in an empty grid, so
                // the click does nothing.
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                // The procedure's result must contain an integer-convertible fiou_id column.
                Int32 intIdentificacao = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("fiou_id"));
                // The helper reports failure by returning an Exception, which goes to the shared
                // error handler.
                Exception erro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.FindForm(), intIdentificacao, false);
                if (erro != null)
                    Util.Erros.Processar_Erro(erro, null);
            };

        }

        #endregion [ Construtor ]

        //---------------------------------------------------------------------------------------------

        #region [ Inicializações ]

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos gridviewAtributos = 
                new ExtGridView.GridView_Atributos {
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
                    Permitir_Filtrar_Coluna = true
                };
            // Grid look and behaviour come from the attribute object above, applied through the
            // shared extension.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, gridviewAtributos);

            //Ajustar UI botoes:
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            // The toolbar now controls gridView_Consulta. Only its columns, export and print
            // buttons stay visible, and the false settings repeat the designer's.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

        }

        /// <summary>
        /// Aplica Conettor de Data e Filial
        /// </summary>
        /// <param name="dtData_Inicial"></param>
        /// <param name="dtData_Final"></param>
        /// <param name="objFilial"></param>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            //Aplicar valores recebidos inicialmente:
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            // This only stores the context. Nothing is queried until CALTARIX_Atualizar is called.
            myFilial = objFilial;
        }

        //Metodo Principal ao ser inicializado:
        public void CALTARIX_Atualizar()
        {

            // • Inicio Processamento:
            ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Consulta);

            // The connection is declared outside the try so finally can reach it. It stays null if
            // its constructor throws.
            ConexaoSqlClient objConexaoDB = null;
            try
            {
                // • Instanciando Objeto Conexao:
                objConexaoDB = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                //Utilizar Storeprocedure:
                Stored_Procedure objSP = new Stored_Procedure("sp_uscInfo_Cliente_Notas_Periodo_Atualiza_Grid");
                objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, myCliente.ID, false);
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);
                // The (object) cast gives both branches of the conditional one type, so a missing
                // branch becomes DBNull.
                objSP.Adicionar_Parametro("@site", SqlDbType.Char, (myFilial == null ? DBNull.Value : (object)myFilial.ID), false);

                objConexaoDB.Carregar_Stored_Procedure(objSP);
                // The grid binds to the first table of the result, so the procedure must return at
                // least one result set.
                gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // The busy state is ended before the error is shown. Finally still runs afterwards
                // and ends it again.
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
                BriveVan.Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                // Only an open connection is closed. Doing it in finally covers both the success
                // and failure paths.
                if (objConexaoDB != null && objConexaoDB.Estado_Conexao == ConnectionState.Open)
                    objConexaoDB.Fechar();

                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
            }
        }

        #endregion [ Inicializações ]
        
        //---------------------------------------------------------------------------------------------
    }
}
