/*
 * Backs the screen that settles borderôs. One call fills a grid list of borderôs from a stored
 * procedure. Another loads the approved titles of one borderô by reusing Bordero.Carregar with
 * this class's session and connection. Like Bordero, each method returns an Exception, null on
 * success, instead of throwing. Bordero_ID and Itens describe the last borderô whose items loaded
 * successfully.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    /// <summary>
    /// Regra de negócio da tela de Baixa de Borderôs de Pagamento.
    /// Lista os borderôs disponíveis para baixa e carrega os títulos aprovados de um borderô.
    /// </summary>
    public class Bordero_Baixa : ClasseBaseConexao
    {
        /// <summary>
        /// Replaced on every Carregar_Borderos call, so it stays empty after a failure.
        /// </summary>
        public List<Bordero_Baixa_GridCol> Borderos { get; private set; } = new List<Bordero_Baixa_GridCol>();
        public List<Bordero_Titulo> Itens { get; private set; } = new List<Bordero_Titulo>();
        /// <summary>
        /// Zero while no borderô is loaded or after a failed Carregar_Itens.
        /// </summary>
        public int Bordero_ID { get; private set; } = 0;

        public Bordero_Baixa(clsSessao objSessao) : base(objSessao)
        {
        }

        public Bordero_Baixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Bordero_Baixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Exception Carregar_Borderos()
        {
            try
            {
                // Starts from a new list so rows from an earlier call never mix in.
                Borderos = new List<Bordero_Baixa_GridCol>();

                Stored_Procedure sp;

                // The procedure takes no parameters, so the set of borderôs offered for settlement
                // is decided entirely in the database.
                sp = new Stored_Procedure("sp_Negocios_Bordero_Baixa_Carregar_Borderos");
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Baixa_GridCol objItem;

                    objItem = new Bordero_Baixa_GridCol();
                    // Each row is converted by Bordero_Baixa_GridCol.Carregar, which throws on a
                    // bad row; the outer catch then returns that error.
                    objItem.Carregar(dr);

                    Borderos.Add(objItem);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carrega os títulos aprovados e com valor a liberar do borderô selecionado.
        /// </summary>
        public Exception Carregar_Itens(int iBordero_ID)
        {
            try
            {
                // Reset first so a failed load leaves an empty list and an id of zero.
                Itens = new List<Bordero_Titulo>();
                Bordero_ID = 0;

                Bordero objBordero;
		Exception objException;

                objBordero = new Bordero(mySessao, myConexao);
		// Requests only approved links, and any error from the load is passed straight back.
		objException = objBordero.Carregar(iBordero_ID.ToString(), Bordero.eFiltro_Titulos.Aprovados);
                if (objException != null) return objException;

                // Keeps items with a positive authorized amount and a positive net value; for
                // example, an approved title whose net value is now 0 is dropped.
                Itens = objBordero.Itens.Where(x => x.GridCol_Valor_Liberado > 0 && x.GridCol_Valor_Liquido > 0).ToList();
                // Set only after the load succeeds.
                Bordero_ID = iBordero_ID;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

    /// <summary>
    /// Linha do grid de borderôs disponíveis para baixa.
    /// </summary>
    public class Bordero_Baixa_GridCol
    {
        public int GridCol_ID { get; private set; } = 0;
        public string GridCol_Documento { get; private set; } = string.Empty;
        public DateTime GridCol_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime? GridCol_Data_Validacao { get; private set; } = null;
        public string GridCol_Aprovado_Por { get; private set; } = string.Empty;
        public string GridCol_Observacoes { get; private set; } = string.Empty;
        public int GridCol_Titulos_Pendentes { get; private set; } = 0;
        public decimal GridCol_Valor_Pendente { get; private set; } = 0;

        /// <summary>
        /// Only the validation date checks for DBNull. Text columns turn DBNull into an empty
        /// string through ToString, while the numeric and date conversions would throw. Document
        /// and approver are trimmed; notes are not.
        /// </summary>
        internal void Carregar(DataRow dr)
        {
            GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
            GridCol_Documento = dr["GridCol_Documento"].ToString().Trim();
            GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
            GridCol_Data_Validacao = dr["GridCol_Data_Validacao"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["GridCol_Data_Validacao"]);
            GridCol_Aprovado_Por = dr["GridCol_Aprovado_Por"].ToString().Trim();
            GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
            GridCol_Titulos_Pendentes = Convert.ToInt32(dr["GridCol_Titulos_Pendentes"]);
            GridCol_Valor_Pendente = Convert.ToDecimal(dr["GridCol_Valor_Pendente"]);
        }
    }
}
