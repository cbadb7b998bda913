/*
 * Validates and completes a stock movement request, then hands it to clsEstoque to post it.
 * Movimentar runs three steps in a fixed order. First it checks that required fields were filled.
 * Next it loads the warehouse, movement type and product, and fills defaults for date, time and
 * cost. Last it checks content that needs the loaded product and the server date. Parametros
 * carries the request and uses int.MinValue, decimal.MinValue and DateTime.MinValue as "not
 * informed" markers that these steps test and replace. Each step reports a problem by returning an
 * Exception instead of throwing, and the first one returned ends the call.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;

namespace BriveVan.Negocios.Estoque
{
    public class Movimentacao : BriveVan.Objetos.ClasseBaseConexao
    {
        public Movimentacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Checks only that required values are present and in range, without touching the
        /// database; it runs before Carregar_Parametros, so the objects behind the IDs are not
        /// loaded yet.
        /// </summary>
        private Exception Validar_Preenchimento_Parametros(Parametros parametros)
        {
            if (parametros == null)
            {
                return new ArgumentNullException();
            }

            // Almoxarifado_ID and Tipo_Movimento_ID read int.MinValue when no object is set, so
            // this catches both a missing object and an ID never assigned.
            if (parametros.Almoxarifado_ID == int.MinValue)
            {
                return new ParametroInvalido_Exception("Almoxarifado_ID");
            }

            if (parametros.Tipo_Movimento_ID == int.MinValue)
            {
                return new ParametroInvalido_Exception("Tipo_Movimento_ID");
            }

            if (parametros.Produto_ID.IsNullOrWhiteSpace())
            {
                return new ParametroInvalido_Exception("Produto_ID");
            }

            // Zero quantity passes; negative values and the decimal.MinValue default (never set)
            // are rejected.
            if (parametros.Quantidade < 0 || parametros.Quantidade == decimal.MinValue)
            {
                return new ParametroInvalido_Exception("Quantidade");
            }

            // decimal.MinValue is negative too, so it is excluded here: it means the cost was not
            // informed, and Carregar_Parametros looks up the average cost instead.
            if (parametros.Custo < 0 && parametros.Custo != decimal.MinValue)
            {
                return new ParametroInvalido_Exception("Custo");
            }

            return null;
        }

        /// <summary>
        /// Must run after Carregar_Parametros, because it reads Ativo, Codigo and Descricao from
        /// the loaded product.
        /// </summary>
        private Exception Validar_Conteudo_Parametros(Parametros parametros)
        {
            if (!parametros.Produto.Ativo)
            {
                return new MensagemInformativa_Exception("O item [" + parametros.Produto.Codigo + "] - [" + parametros.Produto.Descricao + "] encontra-se inativo e não pode ser movimentado.");
            }

            // Only a date on a later day than the server's is refused; comparing Date parts means
            // any time later today still passes.
            if (parametros.Data_Movimento != DateTime.MinValue)
            {
                DateTime dtHoje = myConexao.Pegar_Data_Servidor();

                if (parametros.Data_Movimento.Date < dtHoje.Date)
                {
                }
                else if (parametros.Data_Movimento.Date > dtHoje.Date)
                {
                    return new MensagemInformativa_Exception(string.Format("A data de movimento [{0}] não pode ser superior à data atual [{1}]. Item [{2}] - [{3}].", parametros.Data_Movimento.Date, dtHoje.Date, parametros.Produto.Codigo, parametros.Produto.Descricao));
                }
            }

            return null;
        }

        /// <summary>
        /// Fetches only the objects not yet loaded, fills the defaults for date, time and cost, and
        /// returns null in every path shown.
        /// </summary>
        private Exception Carregar_Parametros(Parametros parametros)
        {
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

            DateTime dtHoje = myConexao.Pegar_Data_Servidor();

            if (parametros.Data_Movimento != DateTime.MinValue)
            {
                // For a past date without an informed time, the movement is placed at the last
                // second of that day; a date three days back with no time becomes that day at
                // 23:59:59.
                if (parametros.Data_Movimento.Date < dtHoje.Date)
                {
                    if (parametros.Hora_Movimento == DateTime.MinValue)
                    {
                        parametros.Hora_Movimento = new DateTime(parametros.Data_Movimento.Year, parametros.Data_Movimento.Month, parametros.Data_Movimento.Day, 23, 59, 59);
                    }
                }
            }
            else
            {
                // With no date, the server's current date is used, and the time below then also
                // comes from the server.
                parametros.Data_Movimento = dtHoje;
            }

            // Reached for today's or a later date with no time, and for a missing date; the
            // server's current time fills it.
            if (parametros.Hora_Movimento == DateTime.MinValue)
            {
                parametros.Hora_Movimento = dtHoje;
            }

            // The average cost is taken as of the same moment a past movement gets, the end of its
            // day; for today or a later day it is taken as of the server's current time.
            if (parametros.Custo == decimal.MinValue)
            {
                DateTime dtHora_Pegar_Custo_Medio;

                if (parametros.Data_Movimento != DateTime.MinValue)
                {
                    if (parametros.Data_Movimento.Date < dtHoje.Date)
                    {
                        dtHora_Pegar_Custo_Medio = DateTime.Parse(parametros.Data_Movimento.Date.ToString("yyyy-MM-dd 23:59:59"));
                    }
                    else
                    {
                        dtHora_Pegar_Custo_Medio = dtHoje;
                    }
                }
                else
                {
                    dtHora_Pegar_Custo_Medio = dtHoje;
                }

                parametros.Almoxarifado.Conexao = myConexao;
                parametros.Custo = parametros.Almoxarifado.Pegar_Custo_Medio(dtHora_Pegar_Custo_Medio, parametros.Produto);
            }

            // Clears the connection reference set on the three objects during loading, so
            // Parametros holds no reference to this connection after the call.
            parametros.Produto.Conexao = null;
            parametros.Almoxarifado.Conexao = null;
            parametros.Tipo_Movimento.Conexao = null;

            return null;
        }

        /// <summary>
        /// Returns null on success, with kardex_gerado set by clsEstoque; if a validation or load
        /// step fails, kardex_gerado stays null and that step's exception is returned.
        /// </summary>
        public Exception Movimentar(Parametros parametros, out clsKardex kardex_gerado)
        {
            Exception exReturn = null;
            kardex_gerado = null;

            exReturn = Validar_Preenchimento_Parametros(parametros);
            if (exReturn != null)
            {
                return exReturn;
            }

            // Loading precedes the content check because that check reads the loaded product and
            // compares against the date filled here.
            exReturn = Carregar_Parametros(parametros);
            if (exReturn != null)
            {
                return exReturn;
            }

            exReturn = Validar_Conteudo_Parametros(parametros);
            if (exReturn != null)
            {
                return exReturn;
            }

            try
            {
                var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);

                // Data_Hora_Movimento joins the date and time filled above into the single
                // timestamp passed on.
                objEstoque.Movimentar(
                    parametros.Movimento_de_Cancelamento,
                    parametros.Data_Hora_Movimento,
                    parametros.Tipo_Movimento,
                    parametros.Almoxarifado,
                    parametros.Produto,
                    null,
                    parametros.Documento_Origem,
                    parametros.Documento,
                    parametros.Quantidade,
                    parametros.Custo,
                    parametros.Observacoes,
                    parametros.Chave_Transferencia,
                    parametros.Lote,
                    out kardex_gerado
                    );

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Request for one movement; each ID property shares a backing field with its object
        /// property, so setting either one replaces the other.
        /// </summary>
        public class Parametros
        {
            private clsAlmoxarifado myAlmoxarifado;
            private clsTipo_Movimento myTipo_Movimento;
            private clsProduto myProduto;

            public bool Movimento_de_Cancelamento { get; set; }
            public int Almoxarifado_ID
            {
                get
                {
                    if (myAlmoxarifado != null)
                    {
                        return myAlmoxarifado.ID;
                    }
                    else
                    {
                        return int.MinValue;
                    }
                }

                // Replaces any object set through Almoxarifado with a new one holding only this ID
                // and no connection; Carregar_Parametros loads the rest later.
                set
                {
                    myAlmoxarifado = new clsAlmoxarifado(null);
                    myAlmoxarifado.ID = value;
                }
            }
            public clsAlmoxarifado Almoxarifado
            {
                get
                {
                    return myAlmoxarifado;
                }
                set
                {
                    myAlmoxarifado = value;
                }
            }
            public int Tipo_Movimento_ID
            {
                get
                {
                    if (myTipo_Movimento != null)
                    {
                        return myTipo_Movimento.ID;
                    }
                    else
                    {
                        return int.MinValue;
                    }
                }

                set
                {
                    myTipo_Movimento = new clsTipo_Movimento(null);
                    myTipo_Movimento.ID = value;
                }
            }
            public clsTipo_Movimento Tipo_Movimento
            {
                get
                {
                    return myTipo_Movimento;
                }
                set
                {
                    myTipo_Movimento = value;
                }
            }
            public string Produto_ID
            {
                get
                {
                    return myProduto?.Pkey;
                }
                set
                {
                    myProduto = new clsProduto(null);
                    myProduto.Pkey = value;
                }
            }
            public clsProduto Produto
            {
                get
                {
                    return myProduto;
                }
                set
                {
                    myProduto = value;
                }
            }

            /// <summary>
            /// DateTime.MinValue means not informed; Carregar_Parametros replaces both before the
            /// movement is posted.
            /// </summary>
            public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
            public DateTime Hora_Movimento { get; set; } = DateTime.MinValue;

            public DateTime Data_Hora_Movimento
            {
                get
                {
                    // Takes the calendar day from Data_Movimento and only the time of day from
                    // Hora_Movimento; a Data_Movimento on one day at 10:00 with a Hora_Movimento
                    // at 23:59:59 on another day yields the first day at 23:59:59.
                    return DateTime.Parse(string.Format("{0} {1}", Data_Movimento.Date.ToString("yyyy-MM-dd"), Hora_Movimento.TimeOfDay));
                }
            }

            /// <summary>
            /// decimal.MinValue marks Quantidade and Custo as not informed; Quantidade must be set,
            /// while Custo falls back to the warehouse's average cost.
            /// </summary>
            public decimal Quantidade { get; set; } = decimal.MinValue;
            public decimal Custo { get; set; } = decimal.MinValue;
            public string Documento { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public Guid Chave_Transferencia { get; set; } = Guid.Empty;
            public clsLote Lote { get; set; } = null;
            public clsKardex_Origem Documento_Origem { get; set; } = null;
        }
    }
}
