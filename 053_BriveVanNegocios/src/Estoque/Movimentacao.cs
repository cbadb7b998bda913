using System;
using System.Data.SqlClient;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Estoque
{
    /// <summary>
    /// Classe de gerenciamento de movimentações de estoque.
    /// </summary>
    public class Movimentacao : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Classe que armazena os parâmetros necessários para a movimentação de estoque.
        /// </summary>
        public class Parametros
        {
            #region Propriedades privadas

            /// <summary>
            /// Almoxarifado do parâmetro.
            /// </summary>
            private clsAlmoxarifado myAlmoxarifado = null;
            /// <summary>
            /// Tipo de movimento do parâmetro.
            /// </summary>
            private clsTipo_Movimento myTipo_Movimento = null;
            /// <summary>
            /// Produto do parâmetro.
            /// </summary>
            private BriveVan.Objetos.clsProduto myProduto = null;

            #endregion

            #region Propriedades públicas

            /// <summary>
            /// ID do almoxarifado do parâmetro.
            /// </summary>
            public int Almoxarifado_ID
            {
                // int.MinValue means "not set". Validar_Preenchimento_Parametros relies on this
                // value to reject a missing warehouse.
                get
                {
                    if (myAlmoxarifado != null) return myAlmoxarifado.ID; else return int.MinValue;
                }
                set
                {
                    // Setting only the ID creates an unloaded object with no session.
                    // Carregar_Parametros later loads it, because Carregado is still false.
                    myAlmoxarifado = new clsAlmoxarifado((clsSessao)null);
                    myAlmoxarifado.ID = value;
                }
            }
            /// <summary>
            /// O almoxarifado do parâmetro.
            /// </summary>
            public clsAlmoxarifado Almoxarifado
            {
                get { return myAlmoxarifado; }
                set { myAlmoxarifado = value; }
            }
            /// <summary>
            /// ID do tipo de movimento do parâmetro.
            /// </summary>
            public int Tipo_Movimento_ID
            {
                get
                {
                    // Same "not set" sentinel as Almoxarifado_ID, checked in validation.
                    if (myTipo_Movimento != null) return myTipo_Movimento.ID; else return int.MinValue;
                }
                set
                {
                    // An object built from an ID alone stays unloaded until Carregar_Parametros
                    // runs.
                    myTipo_Movimento = new clsTipo_Movimento((clsSessao)null);
                    myTipo_Movimento.ID = value;
                }
            }
            /// <summary>
            /// O tipo de movimento do parâmetro.
            /// </summary>
            public clsTipo_Movimento Tipo_Movimento
            {
                get { return myTipo_Movimento; }
                set { myTipo_Movimento = value; }
            }
            /// <summary>
            /// ID do produto do parâmetro.
            /// </summary>
            public string Produto_ID
            {
                // Returns null when no product was assigned. Validation treats this the same as an
                // empty ID.
                get { return myProduto?.ID; }
                set
                {
                    // An unloaded product is filled later by Carregar_Para_Movimentacao_Estoque.
                    myProduto = new BriveVan.Objetos.clsProduto((clsSessao)null);
                    myProduto.ID = value;
                }
            }
            /// <summary>
            /// O produto do parâmetro.
            /// </summary>
            public BriveVan.Objetos.clsProduto Produto
            {
                get { return myProduto; }
                set { myProduto = value; }
            }
            /// <summary>
            /// Data do movimento do parâmetro.
            /// </summary>
            public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
            /// <summary>
            /// Hora do movimento do parâmetro.
            /// </summary>
            public DateTime Hora_Movimento { get; set; } = DateTime.MinValue;
            /// <summary>
            /// Data e hora do movimento do parâmetro.
            /// </summary>
            public DateTime Data_Hora_Movimento
            {
                get
                {
                    // Combines the date part of Data_Movimento with the time of day of
                    // Hora_Movimento. For example, a movement date at 08:00 and an hour value
                    // whose time is 14:30:00 give that date at 14:30:00. Both must be filled first
                    // (Carregar_Parametros does this), otherwise the result is the minimum date.
                    return DateTime.Parse(string.Format("{0} {1}", Data_Movimento.Date.ToString("yyyy-MM-dd"), Hora_Movimento.TimeOfDay));
                }
            }
            /// <summary>
            /// Quantidade a ser movimentada do parâmetro.
            /// </summary>
            public double Quantidade { get; set; } = double.MinValue;
            /// <summary>
            /// Custo a ser movimentado do parâmetro.
            /// </summary>
            public double Custo { get; set; } = double.MinValue;
            /// <summary>
            /// Documento do parâmetro.
            /// </summary>
            public string Documento { get; set; } = string.Empty;
            /// <summary>
            /// Observações da movimentação do parâmetro.
            /// </summary>
            public string Observacoes { get; set; } = string.Empty;
            /// <summary>
            /// Movimento de cancelamento do parâmetro.
            /// </summary>
            public bool Movimento_de_Cancelamento { get; set; } = false;
            /// <summary>
            /// Lote aplicado ao produto do parâmetro.
            /// </summary>
            public clsLote Lote { get; set; } = null;
            /// <summary>
            /// Chave da transferência do parâmetro.
            /// </summary>
            public Guid Chave_Transferencia { get; set; } = Guid.Empty;
            /// <summary>
            /// Documento de origem do parâmetro.
            /// </summary>
            public clsKardex_Origem Documento_Origem { get; set; } = null;

            #endregion
        }

        #region Construtores da classe

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Sessão dos itens que estão sendo modificados.</param>
        /// <param name="objConexao">Conexão que será utilizada para realizar a operação.</param>
        public Movimentacao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            
        }

        #endregion

        #region Métodos privados da classe

        /// <summary>
        /// Realiza a validação dos parâmetros preenchidos pelo usuário.
        /// </summary>
        /// <param name="parametros">Parâmetros que serão processados.</param>
        /// <returns>Uma exceção com os erros de preenchimento.</returns>
        private Exception Validar_Preenchimento_Parametros(Parametros parametros)
        {
            // Only presence and sign are checked here, before anything is loaded.
            // Carregar_Parametros dereferences Almoxarifado, Tipo_Movimento and Produto, so it
            // must not run when this returns an error.
            if (parametros == null)
                return new ArgumentNullException();
            else if (parametros.Almoxarifado_ID == int.MinValue)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Almoxarifado_ID");
            else if (parametros.Tipo_Movimento_ID == int.MinValue)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Tipo_Movimento_ID");
            else if (parametros.Produto_ID.IsNullOrWhiteSpace())
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Produto_ID");
            else if ((parametros.Quantidade < 0d) || parametros.Quantidade == double.MinValue)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Quantidade");
            else if ((parametros.Custo < 0d) && parametros.Custo != double.MinValue)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Custo");
            else return null;
        }
        /// <summary>
        /// Realiza a validação dos conteúdos dos parâmetros preenchidos pelo usuário.
        /// </summary>
        /// <param name="parametros">Parâmetros que serão processados.</param>
        /// <returns>Uma exceção com os erros de preenchimento.</returns>
        private Exception Validar_Conteudo_Parametros(Parametros parametros)
        {
            // Requires the product to be loaded already, so this runs after Carregar_Parametros.
            if (!parametros.Produto.Ativo)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O item [" + parametros.Produto.Codigo + "] - [" + parametros.Produto.Descricao + "] encontra-se inativo e não pode ser movimentado.");

            if (parametros.Data_Movimento != DateTime.MinValue)
            {
                // The date is compared with the server date, not the local clock, so client clock
                // differences do not change the result.
                DateTime dataAtual = myConexao.Pegar_Data_Servidor();

                // Only the date parts are compared. A movement dated today passes regardless of
                // its hour.
                if (parametros.Data_Movimento.Date < dataAtual.Date)
                {
                    /* A data da movimentação pode ser menor que a data atual, mas não pode ser maior */
                }
                else if (parametros.Data_Movimento.Date > dataAtual.Date)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A data de movimento [{0}] não pode ser superior à data atual [{1}]. Item [{2}] - [{3}].",
                        parametros.Data_Movimento.Date, dataAtual.Date, parametros.Produto.Codigo, parametros.Produto.Descricao));
                }
            }

            return null;
        }
        /// <summary>
        /// Carrega os parâmetros pendentes para realizar a movimentação.
        /// </summary>
        /// <param name="parametros">Parâmetros que serão processados.</param>
        /// <returns>Uma exceção com os erros ocorridos durante o carregamento dos parâmetros.</returns>
        private Exception Carregar_Parametros(Parametros parametros)
        {
            // Objects that arrive already loaded are reused. Only objects set by ID are loaded
            // from the database here.
            if (!parametros.Almoxarifado.Carregado)
            {
                parametros.Almoxarifado.Conexao = myConexao;
                parametros.Almoxarifado.Carregar();
            }

            if (!parametros.Tipo_Movimento.Carregado)
            {
                parametros.Tipo_Movimento.Conexao = myConexao;
                parametros.Tipo_Movimento.Carregar();
            }

            if (!parametros.Produto.Carregado)
            {
                parametros.Produto.Conexao = myConexao;
                parametros.Produto.Carregar_Para_Movimentacao_Estoque();
            }

            // The server date is read once and used for defaulting both the date and the hour, so
            // the two stay consistent.
            DateTime dataAtual = myConexao.Pegar_Data_Servidor();

            if (parametros.Data_Movimento != DateTime.MinValue)
            {
                if (parametros.Data_Movimento.Date < dataAtual.Date)
                {
                    // A past date with no hour is pushed to 23:59:59 of that day. As a result,
                    // backdated movements sort after anything else on that day.
                    if (parametros.Hora_Movimento == DateTime.MinValue)
                    {
                        /* Caso a hora do movimento esteja zerada, foi informada apenas a data do movimento e deve-se armazenar o final do dia,
                         * unicamente para que as movimentações tenham como ordenamento a ordem no qual foram inseridas no sistema e evitar
                         * outras inconsistências com relação à data anterior no qual foram desconsideradas nas validações.
                         */
                        parametros.Hora_Movimento = new DateTime(parametros.Data_Movimento.Year, parametros.Data_Movimento.Month, parametros.Data_Movimento.Day, 23, 59, 59);
                    }
                }
            }
            else
            {
                // When no date is given, the movement is dated with the server's current date and
                // time.
                parametros.Data_Movimento = dataAtual;
            }

            // This covers a movement for today, or with no date, and without an hour. It uses the
            // current server time, so the entry orders by insertion.
            if (parametros.Hora_Movimento == DateTime.MinValue)
            {
                parametros.Hora_Movimento = dataAtual;
            }

            if (parametros.Custo == double.MinValue)
            {
                // For a past date, the average cost is searched up to 23:59:59 of that day.
                // Otherwise it is searched up to the current server time. The cost therefore
                // reflects the stock as it was on the movement date.
                DateTime dataFinalPesquisa = (parametros.Data_Movimento != DateTime.MinValue && parametros.Data_Movimento.Date < dataAtual.Date) ?
                    DateTime.Parse(parametros.Data_Movimento.Date.ToString("yyyy-MM-dd 23:59:59")) : dataAtual;

                parametros.Almoxarifado.Conexao = myConexao;
                parametros.Custo = parametros.Almoxarifado.Pegar_Custo_Medio(dataFinalPesquisa, parametros.Produto);
            }

            // The connection is detached from the loaded objects so they do not keep a reference
            // to it after this call.
            parametros.Produto.Conexao = null;
            parametros.Almoxarifado.Conexao = null;
            parametros.Tipo_Movimento.Conexao = null;

            return null;
        }

        #endregion

        #region Métodos públicos da classe

        /// <summary>
        /// Realiza a movimentação no estoque.
        /// </summary>
        /// <param name="parametros">Parâmetros que serão processados.</param>
        /// <param name="kardex_gerado">Kardex que foi gerado no processo da movimentação.</param>
        /// <returns>Uma exceção com os erros ocorridos durante a movimentação.</returns>
        public Exception Movimentar(Parametros parametros, out clsKardex kardex_gerado)
        {
            // The steps run in this order: check filling, then load, then check content. Each step
            // depends on the previous one, and the first error returned stops the movement before
            // anything is posted.
            Exception ex = null;
            kardex_gerado = null;

            ex = Validar_Preenchimento_Parametros(parametros);
            if (ex != null) return ex;

            ex = Carregar_Parametros(parametros);
            if (ex != null) return ex;

            ex = Validar_Conteudo_Parametros(parametros);
            if (ex != null) return ex;

            try
            {
                clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

                // Errors from posting are returned, not thrown, in line with the other steps. On
                // failure, kardex_gerado may stay null.
                objEstoque.Movimentar(parametros.Movimento_de_Cancelamento, parametros.Data_Hora_Movimento, parametros.Tipo_Movimento, parametros.Almoxarifado,
                    parametros.Produto, null, parametros.Documento_Origem, parametros.Documento, parametros.Quantidade, parametros.Custo, parametros.Observacoes,
                    parametros.Chave_Transferencia, parametros.Lote, out kardex_gerado);
            }
            catch (Exception ex1)
            {
                return ex1;
            }

            return null;
        }

        #endregion
    }
}
