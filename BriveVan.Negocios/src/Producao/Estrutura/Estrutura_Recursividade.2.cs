/*
 * Estrutura_Recursividade calls stored procedures to find cycles in product structures, where a
 * product ends up as its own component directly or indirectly. It also counts what removing one
 * parent–child link would affect. Both Detectar overloads go through _Detectar, which maps the
 * first result table to Ciclo objects and the second to Item objects inside a Resultado.
 * Existe_Recursividade and Mensagem are derived from the cycle list. Pegar_Impacto_Remocao fills
 * an Impacto object from a single result row. Apart from the connection, the class keeps no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Estrutura_Recursividade : ClasseBaseConexao
    {
        /// <summary>
        /// The enum is sent to the procedure as a tinyint, so changing these numbers changes what
        /// the procedure receives.
        /// </summary>
        public enum eEscopo : int
        {
            Ficha_Tecnica_Online = 0,
            Ficha_Tecnica_Online_e_Offline = 1
        }

        public Estrutura_Recursividade(clsSessao objSessao) : base(objSessao) { }
        public Estrutura_Recursividade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Estrutura_Recursividade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Estrutura_Recursividade_Resultado Detectar(eEscopo Escopo)
        {
            return _Detectar(Escopo, null);
        }

        /// <summary>
        /// Empty or whitespace keys are rejected here too, not only null ones, so the unfiltered
        /// search is reachable only through the overload that takes no key.
        /// </summary>
        public Estrutura_Recursividade_Resultado Detectar(eEscopo Escopo, string sProd_Pkey)
        {
            if (string.IsNullOrWhiteSpace(sProd_Pkey))
                throw new ArgumentNullException("sProd_Pkey");

            return _Detectar(Escopo, sProd_Pkey);
        }

        /// <summary>
        /// Runs the full detection and reads both tables, then keeps only the flag, so it costs as
        /// much as calling Detectar.
        /// </summary>
        public bool Existe_Recursividade(eEscopo Escopo)
        {
            return Detectar(Escopo).Existe_Recursividade;
        }

        public Estrutura_Recursividade_Impacto Pegar_Impacto_Remocao(string sPrmo_Pai_Pkey, string sProd_Filho_Pkey)
        {
            if (string.IsNullOrWhiteSpace(sPrmo_Pai_Pkey))
                throw new ArgumentNullException("sPrmo_Pai_Pkey");

            if (string.IsNullOrWhiteSpace(sProd_Filho_Pkey))
                throw new ArgumentNullException("sProd_Filho_Pkey");

            Estrutura_Recursividade_Impacto oImpacto = new Estrutura_Recursividade_Impacto();

            CALTARIX.Stored_Procedure Var_Procedure = new CALTARIX.Stored_Procedure("sp_Negocios_Estrutura_Recursividade_Contar_Impacto");
            // Guid.Parse throws on a parent key that is not a GUID, before any database call is
            // made; the child key is passed through as a plain char string.
            Var_Procedure.Adicionar_Parametro("@prmo_pai_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPrmo_Pai_Pkey));
            Var_Procedure.Adicionar_Parametro("@prod_filho_pkey", SqlDbType.Char, sProd_Filho_Pkey);
            myConexao.Carregar_Stored_Procedure(Var_Procedure);

            // Counts are read only when there is exactly one row. With zero or several rows all
            // counts stay 0, which makes Remove_Ficha_Tecnica_Inteira false. A DBNull count makes
            // Convert.ToInt32 throw.
            if (Var_Procedure.Retorno_DataSet.Tables.Count > 0 && Var_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                DataRow oRow = Var_Procedure.Retorno_DataSet.Tables[0].Rows[0];
                oImpacto.Linhas_Componente = Convert.ToInt32(oRow["Linhas_Componente"]);
                oImpacto.Itens_Montagem = Convert.ToInt32(oRow["Itens_Montagem"]);
                oImpacto.Linhas_Process_Flow = Convert.ToInt32(oRow["Linhas_Process_Flow"]);
            }

            return oImpacto;
        }

        private Estrutura_Recursividade_Resultado _Detectar(eEscopo Escopo, string sProd_Pkey)
        {
            Estrutura_Recursividade_Resultado oResultado = new Estrutura_Recursividade_Resultado();

            CALTARIX.Stored_Procedure Var_Procedure = new CALTARIX.Stored_Procedure("sp_Negocios_Estrutura_Recursividade_Detectar");
            Var_Procedure.Adicionar_Parametro("@escopo", SqlDbType.TinyInt, Convert.ToByte(Escopo));

            // A whitespace key can only reach this point through the unfiltered overload, and it
            // is sent as DBNull, the same as null.
            if (string.IsNullOrWhiteSpace(sProd_Pkey))
                Var_Procedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
            else
                Var_Procedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);

            myConexao.Carregar_Stored_Procedure(Var_Procedure);

            //Tabela 1: resumo dos ciclos por produto
            if (Var_Procedure.Retorno_DataSet.Tables.Count > 0)
            {
                foreach (DataRow oRow in Var_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    Estrutura_Recursividade_Ciclo oCiclo = new Estrutura_Recursividade_Ciclo();
                    oCiclo.Tamanho = Convert.ToInt32(oRow["Tamanho_Ciclo"]);
                    oCiclo.Prmo_Pkey = oRow["Prmo_Pkey"].ToString();
                    oCiclo.Prod_Pkey = oRow["Prod_Pkey"].ToString();
                    oCiclo.Codigo = oRow["Codigo"].ToString();
                    oCiclo.Descricao = oRow["Descricao"].ToString();
                    oCiclo.Trilha = oRow["Trilha"].ToString();

                    oResultado.Ciclos.Add(oCiclo);
                }
            }

            //Tabela 2: linhas que realmente compõem o loop
            if (Var_Procedure.Retorno_DataSet.Tables.Count > 1)
            {
                foreach (DataRow oRow in Var_Procedure.Retorno_DataSet.Tables[1].Rows)
                {
                    Estrutura_Recursividade_Item oItem = new Estrutura_Recursividade_Item();
                    oItem.Pai_Prmo_Pkey = oRow["Pai_Prmo_Pkey"].ToString();
                    oItem.Pai_Prod_Pkey = oRow["Pai_Prod_Pkey"].ToString();
                    oItem.Pai_Codigo = oRow["Pai_Codigo"].ToString();
                    oItem.Pai_Descricao = oRow["Pai_Descricao"].ToString();
                    oItem.Filho_Codigo = oRow["Filho_Codigo"].ToString();
                    oItem.Filho_Descricao = oRow["Filho_Descricao"].ToString();
                    oItem.Prmi_Pkey = oRow["prmi_pkey"].ToString();
                    oItem.Prmi_Prmo_Fkey = oRow["prmi_prmo_fkey"].ToString();
                    oItem.Prmi_Prod_Fkey = oRow["prmi_prod_fkey"].ToString();
                    oItem.Prmi_Offline_Prmo_Fkey = oRow["prmi_offline_prmo_fkey"].ToString();

                    // Null quantity and date values are skipped, so the item keeps 0 and
                    // DateTime.MinValue.
                    if (oRow["prmi_qty"] != DBNull.Value)
                        oItem.Quantidade = Convert.ToDecimal(oRow["prmi_qty"]);

                    if (oRow["prmi_data_alteracao"] != DBNull.Value)
                        oItem.Data_Alteracao = Convert.ToDateTime(oRow["prmi_data_alteracao"]);

                    oResultado.Itens.Add(oItem);
                }
            }

            return oResultado;
        }
    }

    public class Estrutura_Recursividade_Resultado
    {
        /// <summary>
        /// Based only on Ciclos: rows in Itens with no matching rows in Ciclos still report no
        /// recursion.
        /// </summary>
        public bool Existe_Recursividade { get { return Ciclos.Count > 0; } }
        public List<Estrutura_Recursividade_Ciclo> Ciclos { get; set; } = new List<Estrutura_Recursividade_Ciclo>();
        public List<Estrutura_Recursividade_Item> Itens { get; set; } = new List<Estrutura_Recursividade_Item>();

        /// <summary>
        /// Returns an empty string when there is no cycle. Otherwise it writes a header with the
        /// cycle count and then at most 10 trails. With 13 cycles it prints 10 trails and then "...
        /// e mais 3 ocorrência(s)." With exactly 10, the loop ends before the check, so no trailer
        /// line is added.
        /// </summary>
        public string Mensagem
        {
            get
            {
                if (!Existe_Recursividade)
                    return string.Empty;

                System.Text.StringBuilder oStringBuilder = new System.Text.StringBuilder();
                oStringBuilder.AppendLine(string.Format("Foi encontrada recursividade em {0} ficha(s) técnica(s): um produto é componente de si mesmo, direta ou indiretamente.", Ciclos.Count));
                oStringBuilder.AppendLine();
                oStringBuilder.AppendLine("Enquanto isso existir a árvore de materiais não pode ser percorrida, porque a descida nunca termina. Corrija os itens abaixo na ficha técnica antes de repetir o processamento.");
                oStringBuilder.AppendLine();

                int iExibidos = 0;

                foreach (Estrutura_Recursividade_Ciclo oCiclo in Ciclos)
                {
                    if (iExibidos >= 10)
                    {
                        oStringBuilder.AppendLine(string.Format("... e mais {0} ocorrência(s).", Ciclos.Count - iExibidos));
                        break;
                    }

                    oStringBuilder.AppendLine(string.Format("- {0}", oCiclo.Trilha));
                    iExibidos++;
                }

                return oStringBuilder.ToString();
            }
        }
    }

    /// <summary>
    /// Holds one row of the first result table; Tamanho comes from the Tamanho_Ciclo column, and
    /// Trilha is the text Mensagem prints.
    /// </summary>
    public class Estrutura_Recursividade_Ciclo
    {
        public int Tamanho { get; set; } = 0;
        public string Prmo_Pkey { get; set; } = string.Empty;
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Trilha { get; set; } = string.Empty;
    }

    public class Estrutura_Recursividade_Impacto
    {
        public int Linhas_Componente { get; set; } = 0;
        public int Itens_Montagem { get; set; } = 0;
        public int Linhas_Process_Flow { get; set; } = 0;

        /// <summary>
        /// True when Linhas_Componente is above zero and not below Itens_Montagem. For example, 3
        /// and 3 gives true, 2 and 5 gives false, and 0 gives false whatever the other value is.
        /// </summary>
        public bool Remove_Ficha_Tecnica_Inteira { get { return Linhas_Componente > 0 && !(Linhas_Componente < Itens_Montagem); } }
    }

    /// <summary>
    /// Holds one row of the second result table; its string fields are empty when the column is
    /// null, and its key fields stay as text, not Guid.
    /// </summary>
    public class Estrutura_Recursividade_Item
    {
        public string Pai_Prmo_Pkey { get; set; } = string.Empty;
        public string Pai_Prod_Pkey { get; set; } = string.Empty;
        public string Pai_Codigo { get; set; } = string.Empty;
        public string Pai_Descricao { get; set; } = string.Empty;
        public string Filho_Codigo { get; set; } = string.Empty;
        public string Filho_Descricao { get; set; } = string.Empty;
        public string Prmi_Pkey { get; set; } = string.Empty;
        public string Prmi_Prmo_Fkey { get; set; } = string.Empty;
        public string Prmi_Prod_Fkey { get; set; } = string.Empty;
        public string Prmi_Offline_Prmo_Fkey { get; set; } = string.Empty;

        private decimal _Quantidade = 0;
        public decimal Quantidade { get { return _Quantidade; } set { _Quantidade = value; } }

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
    }
}
