using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Campos livres para salvar qualquer informação adicional nos itens de orçamentos e pedidos de venda
    /// </summary>
    public class Venda_Campos_Livres
    {
        /// <summary>
        /// Quantidade de campos livres disponíveis
        /// </summary>
        public const int cntQuantidade = 20;

        /// <summary>
        /// Tamanho máximo de cada título
        /// </summary>
        public const int cntTitulo_Tamanho_Maximo = 40;

        /// <summary>
        /// Parâmetro a ler para cada campo
        /// </summary>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static string Parametro(int iNumero)
        {
            // The number is written with at least two digits: 7 gives a name ending in _07 and 20
            // one ending in _20, while 100 or more gives three digits.
            return string.Format("ERP_SEBI_SELI_JOKE_{0:00}", iNumero);
        }

        /// <summary>
        /// Retorna os campos livres com seus títulos e a quantidade de itens em que são usados
        /// </summary>
        /// <param name="listCampos"></param>
        /// <param name="objConexao"></param>
        public static Exception Carregar(out List<Campo_Livre> listCampos, ConexaoSqlClient objConexao = null)
        {
            // Assigned before the try so the caller never gets null. On failure the list is empty
            // or holds the fields read so far.
            listCampos = new List<Campo_Livre>();

            // Tracks whether this method opened the connection, so that only such a connection is
            // closed in finally.
            bool bFechar_Conexao = false;
            try
            {
                // conecta com a base se não foi passado uma conexão válida
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // carrega quais campos estão em uso - não pode renomear os que estão em uso
                Dictionary<int, int> dUsos = new Dictionary<int, int>();
                // Each row gives a field number with its use in budget items and in order items,
                // and the two counts are added. A repeated field number keeps the last row, and a
                // field with no row counts zero uses.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Parametros_Vendas_Campos_Livres_Uso");
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
                    dUsos[Convert.ToInt32(linha["campo"])] = Convert.ToInt32(linha["itens_orcamento"]) + Convert.ToInt32(linha["itens_pedido"]);

                // lê cada campo
                for (int i = 1; i <= cntQuantidade; i++)
                    listCampos.Add(new Campo_Livre()
                    {
                        Numero = i,
                        Campo = "Campo Livre " + i.ToString("00"),
                        Parametro = Parametro(i),
                        Titulo = (clsParametro.Pegar(objConexao, Parametro(i), "").Valor ?? string.Empty).Trim(),
                        Itens = dUsos.ContainsKey(i) ? dUsos[i] : 0
                    });

                // Null means all fields were read.
                return null;
            }
            catch (Exception ex)
            {
                // retorna a exceção
                return ex;
            }
            finally
            {
                // fecha a conexão se foi aberta por este método
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Retorna vazio se o título é válido ou a mensagem explicando a invalidade dos dados
        /// </summary>
        /// <param name="sTitulo"></param>
        /// <returns></returns>
        public static string Validar_Titulo(string sTitulo)
        {
            // A null title counts as empty, and the title is trimmed before measuring, so spaces
            // at the ends do not count. A 41-character title returns the message; an empty title
            // is accepted.
            string sTitulo_Original = (sTitulo ?? string.Empty).Trim();
            if (sTitulo_Original.Length > cntTitulo_Tamanho_Maximo)
                return string.Format("O título pode ter até {0} caracteres, para caber no cabeçalho da coluna. Este tem {1}.", cntTitulo_Tamanho_Maximo, sTitulo_Original.Length);

            // An empty string means the title is valid.
            return string.Empty;
        }

        /// <summary>
        /// Um campo livre
        /// </summary>
        public class Campo_Livre
        {
            /// <summary>
            /// Número do campo livre
            /// </summary>
            public int Numero { get; set; }

            /// <summary>
            /// Nome do campo
            /// </summary>
            public string Campo { get; set; } = string.Empty;

            /// <summary>
            /// Parâmetro que contém o título
            /// </summary>
            public string Parametro { get; set; } = string.Empty;

            /// <summary>
            /// Título deste campo
            /// </summary>
            public string Titulo { get; set; } = string.Empty;

            /// <summary>
            /// Quantidade de itens em que o campo já foi usado com algum conteúdo
            /// </summary>
            public int Itens { get; set; }
        }
    }
}
