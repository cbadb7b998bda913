using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    /// <summary>
    /// Historico dos arquivos de cobranca CNAB em que um titulo participou,
    /// para que o usuario possa reemitir um arquivo antigo se precisar.
    /// </summary>
    public class Historico_CNAB_Titulo : ClasseBaseConexao
    {
        #region [ Propriedades ]

        /// <summary>
        /// Arquivos de remessa e retorno de que o titulo participou.
        /// </summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Construtor...
        /// </summary>
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        public Historico_CNAB_Titulo(clsSessao objSessao) : base(objSessao) 
        {
        }

        /// <summary>
        /// Construtor...
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        /// <param name="sString_Conexao">Conexão com o Banco de Dados (obrigatório).</param>
        /// </summary>
        public Historico_CNAB_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor...
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        /// <param name="objConexao">Conexão com o Banco de Dados (obrigatório).</param>
        /// </summary>
        public Historico_CNAB_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { 
        }

        #endregion

        #region [ Métodos Públicos ]

        /// <summary>
        /// Carrega o historico de arquivos CNAB de um titulo.
        /// </summary>
        /// <param name="sTore_Pkey">Pkey do titulo financeiro.</param>
        /// <returns>Retorna uma exception caso ocorra algum erro.</returns>
        public Exception? Carregar(string sTore_Pkey)
        {
            // Errors are returned, not thrown; null means success, including the case of a title
            // with no history.
            try
            {
                // The list is reset first, so an empty or failed load never leaves items from an
                // earlier title.
                this.Itens = new List<Item>();
                // A blank key returns an empty history without calling the database.
                if (string.IsNullOrWhiteSpace(sTore_Pkey))
                    return null;

                // Only table 0 is read: one row per CNAB file the title appeared in.
                Stored_Procedure objSP = new Stored_Procedure("sp_uscTitulo_Receber_Cobranca_CNAB_Carregar");
                objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTore_Pkey);
                myConexao.Carregar_Stored_Procedure(objSP);

                // Row order is whatever the procedure returns; the list is not sorted here.
                foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Data has no DBNull check, so a null date throws and the whole load is
                    // returned as the exception, possibly with some items already added.
                    this.Itens.Add(new Item
                    {
                        Remessa_ID = objLinha["Remessa_ID"].ToString()!,
                        GridCol_Data = Convert.ToDateTime(objLinha["Data"]),
                        GridCol_Tipo = objLinha["Tipo"].ToString()!,
                        GridCol_Conta = objLinha["Conta"].ToString()!,
                        GridCol_Sequencial = objLinha["Sequencial"].ToString()!,
                        GridCol_Valor = objLinha["Valor"] == DBNull.Value ? 0 : Convert.ToDecimal(objLinha["Valor"]),
                        GridCol_Retorno_Banco = objLinha["Retorno_Banco"].ToString()!,
                        GridCol_Ocorrencia = objLinha["Ocorrencia"].ToString()!,
                        GridCol_Data_Pagamento = objLinha["Data_Pagamento"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(objLinha["Data_Pagamento"]),
                        GridCol_Valor_Pago = objLinha["Valor_Pago"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Valor_Pago"]),
                        GridCol_Juros = objLinha["Juros"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Juros"]),
                        GridCol_Multa = objLinha["Multa"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Multa"]),
                        GridCol_Codigo_Banco = objLinha["Codigo_Banco"].ToString()!
                    });
                }
                // Null signals success, even when no rows came back.
                return null;
            }
            catch (Exception ex)
            {
                // Items added before the failing row stay in the list.
                return ex;
            }
        }

        #endregion

        #region [ Item ]

        /// <summary>
        /// Arquivo CNAB (remessa ou retorno) de que um titulo participou.
        /// </summary>
        public class Item
        {
            #region [ Propriedades ]

            /// <summary>
            /// Identificador do arquivo.
            /// </summary>
            public string Remessa_ID { get; internal set; } = string.Empty;
            /// <summary>
            /// Data e hora de geracao do arquivo.
            /// </summary>
            public DateTime GridCol_Data { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// Tipo do arquivo (Remessa ou Retorno).
            /// </summary>
            public string GridCol_Tipo { get; internal set; } = string.Empty;
            /// <summary>
            /// Nome da empresa (Conta).
            /// </summary>
            public string GridCol_Conta { get; internal set; } = string.Empty;
            /// <summary>
            /// Numero sequencial do arquivo.
            /// </summary>
            public string GridCol_Sequencial { get; internal set; } = string.Empty;
            /// <summary>
            /// Valor do titulo.
            /// </summary>
            public decimal GridCol_Valor { get; internal set; } = 0;
            /// <summary>
            /// Codigo da ocorrencia no banco.
            /// </summary>
            public string GridCol_Retorno_Banco { get; internal set; } = string.Empty;
            /// <summary>
            /// Descricao da ocorrencia no banco.
            /// </summary>
            public string GridCol_Ocorrencia { get; internal set; } = string.Empty;
            /// <summary>
            /// Data do pagamento.
            /// </summary>
            public DateTime? GridCol_Data_Pagamento { get; internal set; } = null;
            /// <summary>
            /// Valor pago/creditado.
            /// </summary>
            public decimal? GridCol_Valor_Pago { get; internal set; } = null;
            /// <summary>
            /// Juros cobrado/creditado.
            /// </summary>
            public decimal? GridCol_Juros { get; internal set; } = null;
            /// <summary>
            /// Multa cobrada/creditada.
            /// </summary>
            public decimal? GridCol_Multa { get; internal set; } = null;
            /// <summary>
            /// Codigo do banco (Itaú = 341, Bradesco = 237).
            /// </summary>
            public string GridCol_Codigo_Banco { get; internal set; } = string.Empty;

            #endregion
        }

        #endregion
    }
}
