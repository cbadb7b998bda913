/*
 * Runs stored procedures that find cycles in the parent/child product structure and count what
 * removing one parent-child link would affect. Both public Detectar overloads lead into _Detectar,
 * which maps the first returned table to cycles and the second to the structure lines involved; a
 * null product key means the whole base. Existe_Recursividade is a shortcut over a whole-base
 * detection. Pegar_Impacto_Remocao reads a single summary row into three counts.
 */
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Detecta recursividade na estrutura Pai (tabela <c>prmo</c>) / Filho (tabela <c>prmi</c>).
    /// </summary>
    public class Estrutura_Recursividade : ClasseBaseConexao
    {
        public enum eEscopo : int
        {
            Ficha_Tecnica_Online = 0,
            Ficha_Tecnica_Online_e_Offline = 1
        }


        public Estrutura_Recursividade(clsSessao objSessao)
            : base(objSessao)
        {
        }


        public Estrutura_Recursividade(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }


        public Estrutura_Recursividade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }


        /// <summary>
        /// Detecta recursividade em toda a base.
        /// </summary>
        public Estrutura_Recursividade_Resultado Detectar(eEscopo Escopo)
        {
            return _Detectar(Escopo, sProd_Pkey: null);
        }


        /// <summary>
        /// Detecta recursividade restrita às fichas técnicas de um único produto.
        /// </summary>
        public Estrutura_Recursividade_Resultado Detectar(eEscopo Escopo, string sProd_Pkey)
        {
            // Null or whitespace is rejected here because _Detectar would treat it as a whole-base
            // search.
            if (string.IsNullOrWhiteSpace(sProd_Pkey))
            {
                throw new ArgumentNullException(nameof(sProd_Pkey));
            }

            return _Detectar(Escopo, sProd_Pkey);
        }


        /// <summary>
        /// Runs a whole-base detection and loads both result tables just to check whether any cycle
        /// came back.
        /// </summary>
        public bool Existe_Recursividade(eEscopo Escopo)
        {
            return Detectar(Escopo).Existe_Recursividade;
        }


        /// <summary>
        /// Conta as linhas da estrutura afetadas pela remoção do vínculo entre o pai e o filho informados.
        /// </summary>
        public Estrutura_Recursividade_Impacto Pegar_Impacto_Remocao(string sPrmo_Pai_Pkey, string sProd_Filho_Pkey)
        {
            // Both keys are required; the parent key must also parse as a GUID, or Guid.Parse
            // throws FormatException before any query runs.
            if (string.IsNullOrWhiteSpace(sPrmo_Pai_Pkey)) { throw new ArgumentNullException(nameof(sPrmo_Pai_Pkey)); }
            if (string.IsNullOrWhiteSpace(sProd_Filho_Pkey)) { throw new ArgumentNullException(nameof(sProd_Filho_Pkey)); }

            Estrutura_Recursividade_Impacto objResultado = new Estrutura_Recursividade_Impacto();

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Estrutura_Recursividade_Contar_Impacto");
            objSP.Adicionar_Parametro("@prmo_pai_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmo_Pai_Pkey), false);
            objSP.Adicionar_Parametro("@prod_filho_pkey", SqlDbType.Char, sProd_Filho_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            // Counts are read only when the first table has exactly one row; otherwise all three
            // stay 0, so Remove_Ficha_Tecnica_Inteira reports false.
            if (objSP.Retorno_DataSet.Tables.Count > 0 && objSP.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];
                // Convert.ToInt32 throws on a DBNull value, so these three columns must come back
                // non-null.
                objResultado.Linhas_Componente     = Convert.ToInt32(linha["Linhas_Componente"]);
                objResultado.Itens_Montagem        = Convert.ToInt32(linha["Itens_Montagem"]);
                objResultado.Linhas_Process_Flow   = Convert.ToInt32(linha["Linhas_Process_Flow"]);
            }

            return objResultado;
        }


        private Estrutura_Recursividade_Resultado _Detectar(eEscopo Escopo, string sProd_Pkey)
        {
            Estrutura_Recursividade_Resultado objResultado = new Estrutura_Recursividade_Resultado();

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Estrutura_Recursividade_Detectar");

            objSP.Adicionar_Parametro("@escopo", SqlDbType.TinyInt, Convert.ToByte((int)Escopo), false);
            // Null, empty or whitespace becomes DBNull, which the summaries describe as a
            // whole-base search; any other value restricts the search to one product.
            if (string.IsNullOrWhiteSpace(sProd_Pkey))
            {
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, System.DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey, false);
            }

            // Each result table is read only when present, so a missing first or second table
            // leaves Ciclos or Itens empty instead of failing.
            myConexao.Carregar_Stored_Procedure(objSP);

            // Tabela 1: resumo dos ciclos encontrados (um registro por ciclo)
            if (objSP.Retorno_DataSet.Tables.Count > 0)
            {
                // Each row becomes one cycle; DBNull text columns become empty strings through
                // ToString, while a DBNull Tamanho_Ciclo makes Convert.ToInt32 throw.
                foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Estrutura_Recursividade_Ciclo objCiclo = new Estrutura_Recursividade_Ciclo();

                    objCiclo.Tamanho     = Convert.ToInt32(linha["Tamanho_Ciclo"]);
                    objCiclo.Prmo_Pkey   = linha["Prmo_Pkey"].ToString();
                    objCiclo.Prod_Pkey   = linha["Prod_Pkey"].ToString();
                    objCiclo.Codigo      = linha["Codigo"].ToString();
                    objCiclo.Descricao   = linha["Descricao"].ToString();
                    objCiclo.Trilha      = linha["Trilha"].ToString();

                    objResultado.Ciclos.Add(objCiclo);
                }
            }

            // Tabela 2: linhas da estrutura envolvidas
            if (objSP.Retorno_DataSet.Tables.Count > 1)
            {
                foreach (DataRow linha in objSP.Retorno_DataSet.Tables[1].Rows)
                {
                    Estrutura_Recursividade_Item objItem = new Estrutura_Recursividade_Item();

                    objItem.Pai_Prmo_Pkey     = linha["Pai_Prmo_Pkey"].ToString();
                    objItem.Pai_Prod_Pkey     = linha["Pai_Prod_Pkey"].ToString();
                    objItem.Pai_Codigo        = linha["Pai_Codigo"].ToString();
                    objItem.Pai_Descricao     = linha["Pai_Descricao"].ToString();
                    objItem.Filho_Codigo      = linha["Filho_Codigo"].ToString();
                    objItem.Filho_Descricao   = linha["Filho_Descricao"].ToString();
                    objItem.Prmi_Pkey         = linha["prmi_pkey"].ToString();
                    objItem.Prmi_Prmo_Fkey    = linha["prmi_prmo_fkey"].ToString();
                    objItem.Prmi_Prod_Fkey    = linha["prmi_prod_fkey"].ToString();
                    objItem.Prmi_Offline_Prmo_Fkey = linha["prmi_offline_prmo_fkey"].ToString();
                    // Quantity and change date are copied only when not DBNull; otherwise they
                    // keep 0 and DateTime.MinValue.
                    if (linha["prmi_qty"] != DBNull.Value)
                    {
                        objItem.Quantidade = Convert.ToDecimal(linha["prmi_qty"]);
                    }
                    if (linha["prmi_data_alteracao"] != DBNull.Value)
                    {
                        objItem.Data_Alteracao = Convert.ToDateTime(linha["prmi_data_alteracao"]);
                    }

                    objResultado.Itens.Add(objItem);
                }
            }

            return objResultado;
        }
    }
}
