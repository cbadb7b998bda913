/*
 * Builds the grid of a parent product from a stored procedure and checks how a total quantity is
 * split among its active child products. Carregar is the only way to get an instance. The caller
 * then sets each Filho's Quantidade, calls Conferir to validate the split and calls Distribuidos
 * to keep the children that received a quantity. The distributed and pending quantities are
 * recomputed from the children on every read, so they follow each change.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Comum.Produto
{
    /// <summary>
    /// Monta a grade de um produto PAI de grade — os produtos ativos ligados a ele —
    /// para informar em cada um a quantidade que compõe o total.
    /// </summary>
    public class Produto_Grade
    {
        public string Pai_ID { get; private set; } = string.Empty;
        public string Pai_Codigo { get; private set; } = string.Empty;
        public string Pai_Descricao { get; private set; } = string.Empty;

        public decimal Quantidade_Total { get; private set; }
        /// <summary>
        /// Recomputed on each read, e.g. a total of 10 with children at 4 and 5 gives 9 distributed
        /// and 1 pending.
        /// </summary>
        public decimal Quantidade_Distribuida => Filhos.Sum(f => f.Quantidade);
        public decimal Quantidade_Pendente => Quantidade_Total - Quantidade_Distribuida;

        public List<Filho> Filhos { get; private set; } = new List<Filho>();

        public class Filho
        {
            public string Produto_ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Unidade { get; set; } = string.Empty;
            /// <summary>
            /// Starts at zero for every child, since Carregar never sets it.
            /// </summary>
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Private, so every instance comes from Carregar with the parent data and children already
        /// filled.
        /// </summary>
        private Produto_Grade()
        {
        }

        /// <summary>
        /// Carrega a grade do produto pai e prepara as quantidades dos filhos.
        /// Quando o produto não é pai de grade, devolve null e sem erro — o fluxo segue normalmente.
        /// </summary>
        public static Exception Carregar(string sProduto_ID, decimal dQuantidade_Total, out Produto_Grade grade, ConexaoSqlClient objConexao = null)
        {
            grade = null;

            bool bAbriuConexao = false;

            try
            {
                // A blank product ID is rejected before any connection is opened.
                if (sProduto_ID.IsNullOrWhiteSpace()) { return new MensagemInformativa_Exception("Informe o produto."); }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Produto_Grade_Filhos");
                objSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID.Trim(), false);
                objConexao.Carregar_Stored_Procedure(objSp);

                // Table 0 holds the product itself with its pai_grade flag; table 1 holds its
                // children.
                DataTable objProduto = objSp.Retorno_DataSet.Tables[0];
                if (objProduto.Rows.Count == 0 || !Convert.ToBoolean(objProduto.Rows[0]["pai_grade"]))
                {
                    return null;
                }

                DataRow objPai = objProduto.Rows[0];

                Produto_Grade novaGrade = new Produto_Grade
                {
                    Pai_ID = objPai["prod_pkey"].ToString().Trim(),
                    Pai_Codigo = objPai["prod_bar__code"].ToString().Trim(),
                    Pai_Descricao = objPai["prod_desc"].ToString().Trim(),
                    Quantidade_Total = dQuantidade_Total
                };

                foreach (DataRow objFilho in objSp.Retorno_DataSet.Tables[1].Rows)
                {
                    novaGrade.Filhos.Add(new Filho
                    {
                        Produto_ID = objFilho["prod_pkey"].ToString().Trim(),
                        Codigo = objFilho["prod_bar__code"].ToString().Trim(),
                        Descricao = objFilho["prod_desc"].ToString().Trim(),
                        Unidade = objFilho["prod_unit"].ToString().Trim()
                    });
                }

                // A parent with no active children returns an informative exception and grade
                // stays null. A product that is not a parent, by contrast, returns no exception at
                // all.
                if (novaGrade.Filhos.Count == 0)
                {
                    return new MensagemInformativa_Exception($"O produto {novaGrade.Pai_Codigo} - {novaGrade.Pai_Descricao} é pai de grade e não tem nenhum produto da grade ativo para receber a quantidade.");
                }

                // grade is assigned only on this success path, so it is null whenever an exception
                // is returned.
                grade = novaGrade;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // A connection passed in by the caller is left open.
                if (bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Confere se o total foi distribuído inteiro entre os produtos da grade.</summary>
        public Exception Conferir()
        {
            // Checks run in order, and the first failure is returned: missing total, negative
            // child, too much distributed, too little distributed. For example, a total of 10 with
            // children at 4 and 7 gives a pending quantity of -1, which returns the message about
            // exceeding the total.
            if (Quantidade_Total <= 0)
            {
                return new MensagemInformativa_Exception("Informe a quantidade a distribuir na grade.");
            }
            if (Filhos.Any(f => f.Quantidade < 0))
            {
                return new MensagemInformativa_Exception("A quantidade de um produto da grade não pode ser negativa.");
            }
            if (Quantidade_Pendente < 0)
            {
                return new MensagemInformativa_Exception($"A quantidade distribuída ({Quantidade_Distribuida:#,##0.####}) passa do total ({Quantidade_Total:#,##0.####}).");
            }
            if (Quantidade_Pendente > 0)
            {
                return new MensagemInformativa_Exception($"Ainda falta distribuir {Quantidade_Pendente:#,##0.####} entre os produtos da grade.");
            }

            return null;
        }

        /// <summary>Itens da grade que ficaram com quantidade maior que zero.</summary>
        public List<Filho> Distribuidos()
        {
            // After Conferir succeeds this list has at least one child, because the positive total
            // has been fully distributed.
            return Filhos.Where(f => f.Quantidade > 0).ToList();
        }
    }
}
