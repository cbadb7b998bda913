using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    /// <summary>
    /// Um candidato a produto interno encontrado para o código de um item de nota de entrada. Pode vir da memória
    /// De-Para ou do próprio cadastro de produto, que guarda esse código como Cust_Code.
    /// </summary>
    public class De_Para_Candidato
    {
        public string Produto_Pkey { get; internal set; } = string.Empty;
        public string Codigo { get; internal set; } = string.Empty;
        public string Descricao { get; internal set; } = string.Empty;
        public string Unidade { get; internal set; } = string.Empty;
        /// <summary>
        /// Codigo_Igual marks a match against the product registry code rather than the stored
        /// memory.
        /// </summary>
        public eOrigem Origem { get; internal set; } = eOrigem.De_Para;

        /// <summary>
        /// Natureza de movimento que a memória guardou junto com o produto. É ela quem decide o custo do estoque
        /// e o que fica estornado para perda.
        /// </summary>
        public string Tipo_Movimento_Pkey { get; internal set; } = string.Empty;

        public string Tipo_Movimento { get; internal set; } = string.Empty;

        /// <summary>
        /// Unidade em que o cadastro do emitente grava o produto, e o fator para passar essa unidade e a quantidade
        /// para a do produto interno. Só o De-Para guarda os dois.
        /// </summary>
        public string Unidade_Emitente { get; internal set; } = string.Empty;

        /// <summary>
        /// A default of 1 means no conversion; Converter_Quantidade also treats zero or negative as
        /// 1.
        /// </summary>
        public decimal Fator { get; internal set; } = 1m;

        public string Codigo_Emitente { get; internal set; } = string.Empty;

        public string Descricao_Emitente { get; internal set; } = string.Empty;

        /// <summary>
        /// Values come from an integer cast of the procedure's Origem column. A number outside this
        /// list casts without error to an undefined value.
        /// </summary>
        public enum eOrigem
        {
            De_Para = 1,
            Codigo_Igual = 2
        }
    }

    /// <summary>
    /// Memória paralela própria: relaciona o código que cada emitente usa ao produto interno já comprado dele.
    /// Não troca, funde nem contamina nada do cadastro de produto — só acelera o lançamento da nota de entrada.
    /// </summary>
    public static class De_Para_Produto_Emitente
    {
        /// <summary>
        /// Procura o(s) produto(s) internos de um código de emitente. Quando a memória não conhece o código, cai
        /// no igual-igual contra Cust_Code do cadastro. Se vier mais de um candidato para o mesmo código, Origem
        /// distingue.
        /// </summary>
        public static System.Exception Procurar(string sDist_Pkey, string sCust_Pkey, string sCodigo_Emitente, out List<De_Para_Candidato> listCandidatos, ConexaoSqlClient objConexao = null)
        {
            // The list is assigned before the blank-code return, so callers get an empty list,
            // never null.
            listCandidatos = new List<De_Para_Candidato>();
            bool bConexao_Criada_Aqui = false;

            try
            {
                /// Código em branco retorna cedo: a nota de terceiro aceita item de serviço ou sem código
                /// definido, e aí não há nada a procurar.
                if (string.IsNullOrWhiteSpace(sCodigo_Emitente)) { return null; }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada_Aqui = true;
                }

                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_De_Para_Produto_Emitente_Procurar");
                // Blank keys are sent as NULL rather than empty text; non-blank ones are trimmed.
                objSp.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sDist_Pkey) ? (object)DBNull.Value : sDist_Pkey.Trim());
                objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sCust_Pkey) ? (object)DBNull.Value : sCust_Pkey.Trim());
                objSp.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, sCodigo_Emitente.Trim());
                // This flag is passed to the procedure. It is always false when no supplier key is
                // given.
                objSp.Adicionar_Parametro("@Ignorar_Emitente", SqlDbType.Bit,
                                          !string.IsNullOrWhiteSpace(sDist_Pkey) && BriveVan.Global.GlobalUtil.Logon.Empresa.ID_Customizacao == "EVRANO_WELVAREL");

                objConexao.Carregar_Stored_Procedure(objSp);

                /// Coluna opcional: preenche se a proc a trouxer; sem ela a descrição do emitente fica vazia.
                bool bTem_Coluna_Descricao = objSp.Retorno_DataSet.Tables[0].Columns.Contains("Descricao_Emitente");

                // Every column except Descricao_Emitente is read unconditionally, so the procedure
                // must return them. Fator must also be non-null.
                foreach (DataRow dr in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    listCandidatos.Add(new De_Para_Candidato
                    {
                        Produto_Pkey      = dr["Produto_Pkey"].ToString().Trim(),
                        Codigo            = dr["Codigo"].ToString().Trim(),
                        Descricao         = dr["Descricao"].ToString().Trim(),
                        Unidade           = dr["Unidade"].ToString().Trim(),
                        Origem            = (De_Para_Candidato.eOrigem)Convert.ToInt32(dr["Origem"]),
                        Tipo_Movimento_Pkey = dr["Tipo_Movimento_Pkey"] == DBNull.Value ? string.Empty : dr["Tipo_Movimento_Pkey"].ToString().Trim(),
                        Tipo_Movimento    = dr["Tipo_Movimento"].ToString().Trim(),
                        Unidade_Emitente  = dr["Unidade_Emitente"].ToString().Trim(),
                        Fator             = Convert.ToDecimal(dr["Fator"]),

                        /// Código do emitente ecoado pela proc.
                        Codigo_Emitente   = dr["Codigo_Emitente"].ToString().Trim(),
                        Descricao_Emitente = bTem_Coluna_Descricao ? dr["Descricao_Emitente"].ToString().Trim() : string.Empty
                    });
                }

                return null;
            }
            catch (System.Exception exErro)
            {
                // Any failure is returned, not thrown. The list may already hold candidates added
                // before the failure.
                return exErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Criada_Aqui) { objConexao.Fechar(); }
                }
            }
        }

        /// <summary>
        /// Devolve o único candidato do De-Para. Quando há vários, desempata pela descrição do emitente, se ela
        /// casar com um só. Sem candidato único devolve null e o chamador escolhe o produto.
        /// </summary>
        public static De_Para_Candidato Produto_Unico(List<De_Para_Candidato> listCandidatos, string sDescricao_Emitente = null)
        {
            if (listCandidatos == null || listCandidatos.Count == 0) { return null; }

            // Only memory entries count here. A Codigo_Igual match is never picked automatically,
            // even when it is the only candidate.
            List<De_Para_Candidato> listDe_Para = listCandidatos.Where(c => c.Origem == De_Para_Candidato.eOrigem.De_Para).ToList();

            if (listDe_Para.Count == 1) { return listDe_Para[0]; }

            // The tie-break runs only when a description is given. Candidates with no stored
            // emitter description are left out of it.
            if (listDe_Para.Count > 1 && !string.IsNullOrWhiteSpace(sDescricao_Emitente))
            {
                string sDescricao = Normalizar_Descricao(sDescricao_Emitente);

                List<De_Para_Candidato> listNo_Emitente = listDe_Para.Where(c =>
                                                                            !string.IsNullOrWhiteSpace(c.Descricao_Emitente) &&
                                                                            Normalizar_Descricao(c.Descricao_Emitente) == sDescricao).ToList();

                // Two candidates with the same normalized description still give null.
                if (listNo_Emitente.Count == 1) { return listNo_Emitente[0]; }
            }

            return null;
        }

        internal static string Normalizar_Descricao(string sDescricao)
        {
            // Null becomes empty, then the text is trimmed, runs of whitespace are collapsed and
            // it is upper-cased: "  caixa   12un " becomes "CAIXA 12UN".
            return Regex.Replace((sDescricao ?? string.Empty).Trim(), @"\s+", " ").ToUpperInvariant();
        }

        /// <summary>
        /// Converte a quantidade da nota do emitente para a unidade do produto interno, multiplicando pelo fator e
        /// arredondando a 6 casas. Fator negativo ou zero vale a razão 1:1: sem fator cadastrado não há como
        /// converter, e a quantidade segue como veio.
        /// </summary>
        public static decimal Converter_Quantidade(decimal dQuantidade_Emitente, decimal dFator)
        {
            // For example, 3 with factor 12 gives 36, and 3 with factor 0 gives 3.
            if (dFator <= 0m) { dFator = 1m; }

            // The result is rounded to six places, so 10 × 0.3333333 gives 3.333333.
            return Math.Round(dQuantidade_Emitente * dFator, 6);
        }

        /// <summary>
        /// Grava o vínculo código-do-emitente → produto-interno. Exige que seja por fornecedor (dist_pkey) ou por
        /// grupo (cust_pkey) — sem nenhum dos dois não grava nada.
        /// </summary>
        public static System.Exception Gravar(string sDist_Pkey, string sCust_Pkey, string sCodigo_Emitente, string sDescricao_Emitente, string sProduto_Pkey, string sTipo_Movimento_Pkey, string sUnidade_Emitente, decimal dFator, ConexaoSqlClient objConexao = null)
        {
            bool bConexao_Criada_Aqui = false;

            try
            {
                /// Qualquer ausência retorna cedo sem gravar nada: é opcional no fluxo. Sem código do emitente,
                /// sem produto interno ou sem fornecedor e grupo não há vínculo possível a gravar.
                if (string.IsNullOrWhiteSpace(sCodigo_Emitente) || string.IsNullOrWhiteSpace(sProduto_Pkey)) { return null; }
                if (string.IsNullOrWhiteSpace(sDist_Pkey) && string.IsNullOrWhiteSpace(sCust_Pkey)) { return null; }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada_Aqui = true;
                }

                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_De_Para_Produto_Emitente_Gravar");
                objSp.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sDist_Pkey) ? (object)DBNull.Value : sDist_Pkey.Trim());
                objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sCust_Pkey) ? (object)DBNull.Value : sCust_Pkey.Trim());
                objSp.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, sCodigo_Emitente.Trim());
                objSp.Adicionar_Parametro("@Descricao", SqlDbType.VarChar, (sDescricao_Emitente ?? string.Empty).Trim());
                objSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_Pkey.Trim());

                objSp.Adicionar_Parametro("@moty_pkey", SqlDbType.Char,
                                          string.IsNullOrWhiteSpace(sTipo_Movimento_Pkey) ? (object)DBNull.Value : sTipo_Movimento_Pkey.Trim());
                objSp.Adicionar_Parametro("@Unidade", SqlDbType.VarChar,
                                          string.IsNullOrWhiteSpace(sUnidade_Emitente) ? (object)DBNull.Value : sUnidade_Emitente.Trim());
                // Same rule as Converter_Quantidade: this method never sends a zero or negative
                // factor.
                objSp.Adicionar_Parametro("@Fator", SqlDbType.Decimal, dFator <= 0m ? 1m : dFator);

                // The procedure is executed without reading any result set.
                objConexao.Executar_Stored_Procedure(objSp);
                return null;
            }
            catch (System.Exception exErro)
            {
                // The error is returned to the caller; nothing is thrown from here.
                return exErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Criada_Aqui) { objConexao.Fechar(); }
                }
            }
        }
    }
}
