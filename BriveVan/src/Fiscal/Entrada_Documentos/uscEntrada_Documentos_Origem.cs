using System;
using System.Data;
using System.Data.SqlClient;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    /// <summary>
    /// Camada: Apresentação WINFORMS
    /// Componente usado para mostrar os dados de origem da Pré-Nota: Pedidos, Romaneios, Lotes e
    /// Controles e acesso de Pré-Nota.
    /// Nativo em modo de Apresentação no modo SOMENTE LEITURA.
    /// </summary>
    public partial class uscEntrada_Documentos_Origem : XtraUserControl
    {
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm";

        #region Construtor
        public uscEntrada_Documentos_Origem()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        #endregion

        #region Inicializar Componentes
        /// <summary>
        /// Inicializa as configurações de UI e ações dos componentes da tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajusta UI dos grids
            foreach (GridView gv in new[] { gridView_Pedidos, gridView_Romaneios, gridView_Lotes })
            {
                gv.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DefaultBoolean.False,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False
                });
            }

            // Both events carry no data. The host reads Romaneio_ID and Romaneio_Documento to
            // learn which manifest is focused.
            simpleButton_Romaneio_Vincular.Click += (s, e) => Vincular_Romaneio?.Invoke(this, EventArgs.Empty);
            simpleButton_Romaneio_Estornar.Click += (s, e) => Estornar_Romaneio?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento disparado ao vincular um romaneio de entrada.
        /// </summary>
        public event EventHandler Vincular_Romaneio;

        /// <summary>
        /// Evento disparado ao estornar o vínculo do romaneio selecionado.
        /// </summary>
        public event EventHandler Estornar_Romaneio;
        #endregion

        #region Metodos
        /// <summary>
        /// Desabilita os controles de manipulação para uso em contexto apenas de consulta.
        /// </summary>
        public void Travar_Para_Consulta()
        {
            // Only the two manifest buttons are locked; the grids are already non-editable from
            // Inicializar_Componentes.
            simpleButton_Romaneio_Vincular.Enabled = false;
            simpleButton_Romaneio_Estornar.Enabled = false;
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Retorna o ID do romaneio selecionado. Zero quando não houver seleção.
        /// </summary>
        public int Romaneio_ID
        {
            // Zero covers both no focused row and a null ID, so callers must treat 0 as "nothing
            // selected".
            get
            {
                DataRow objRegistro = gridView_Romaneios.GetFocusedDataRow();

                if (objRegistro != null && objRegistro["GridCol_ID"] != DBNull.Value)
                {
                    return Convert.ToInt32(objRegistro["GridCol_ID"]);
                }

                return 0;
            }
        }

        /// <summary>
        /// Retorna o documento do romaneio selecionado.
        /// </summary>
        public string Romaneio_Documento
        {
            get
            {
                DataRow objRegistro = gridView_Romaneios.GetFocusedDataRow();

                if (objRegistro != null)
                {
                    // A null document becomes an empty string through Convert.ToString, so this
                    // never returns null.
                    return Convert.ToString(objRegistro["GridCol_Documento"]).Trim();
                }

                return string.Empty;
            }
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Carrega os grids e os dados da Pré-Nota de Origem a partir da nota fiscal informada.
        /// </summary>
        /// <param name="objNota_Fiscal">Nota fiscal em edição.</param>
        public void Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            DataSet dstOrigem;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_uscEntrada_Documentos_Origem_Carregar");
                // objNota_Fiscal must not be null; only its ID is sent.
                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota_Fiscal.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                dstOrigem = objSP.Retorno_DataSet;
            }
            finally
            {
                // Closes only a connection that actually opened. A failure in the query still
                // propagates to the caller, and the grids keep their previous data.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Result tables are read by position: 0 orders, 1 pre-invoice, 2 manifests, 3 batches.
            // Table 1 feeds the text boxes, not a grid, so changing the procedure's result order
            // shifts every grid.
            gridControl_Pedidos.DataSource = dstOrigem.Tables[0];
            gridControl_Romaneios.DataSource = dstOrigem.Tables[2];
            gridControl_Lotes.DataSource = dstOrigem.Tables[3];

            // With no pre-invoice row the fields are cleared, so data from an invoice loaded
            // earlier does not stay on screen.
            if (dstOrigem.Tables[1].Rows.Count > 0)
            {
                DataRow objRegistro = dstOrigem.Tables[1].Rows[0];

                textEdit_Pre_Nota_ID.Text = Convert.ToString(objRegistro["GridCol_ID"]);
                textEdit_Pre_Nota_Chave.Text = Convert.ToString(objRegistro["GridCol_Chave_Acesso"]);
                textEdit_Pre_Nota_Importacao.Text = Formatar_Data_Hora(objRegistro["GridCol_Importacao"]);
                textEdit_Pre_Nota_Validacao_Fiscal.Text = Formatar_Data_Hora(objRegistro["GridCol_Validacao_Fiscal"]);
                textEdit_Pre_Nota_Recebimento.Text = Formatar_Data_Hora(objRegistro["GridCol_Recebimento"]);
            }
            else
            {
                textEdit_Pre_Nota_ID.Text = string.Empty;
                textEdit_Pre_Nota_Chave.Text = string.Empty;
                textEdit_Pre_Nota_Importacao.Text = string.Empty;
                textEdit_Pre_Nota_Validacao_Fiscal.Text = string.Empty;
                textEdit_Pre_Nota_Recebimento.Text = string.Empty;
            }
        }

        /// <summary>
        /// Formata um valor de data para exibição de data e hora.
        /// </summary>
        /// <param name="objValor">Valor lido do dataset.</param>
        /// <returns>Valor formatado ou vazio quando nulo.</returns>
        private static string Formatar_Data_Hora(object objValor)
        {
            // Null and DBNull both give an empty field instead of a conversion error.
            if (objValor == null || objValor == DBNull.Value)
            {
                return string.Empty;
            }

            // For example, 5 March 2024 at 14:07 gives "05/03/2024 14:07". The '/' is replaced by
            // the current culture's date separator.
            return Convert.ToDateTime(objValor).ToString(cntFormato_Data_Hora);
        }
        #endregion
    }
}
