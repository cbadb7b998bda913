using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Global;
using CALTARIX;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Salto de numeração das notas próprias: as séries monitoradas e o resumo dos seus saltos, os números
    /// que uma nota pode reaproveitar e o registro do reaproveitamento feito na geração do XML.
    /// </summary>
    public static class Salto_Numeracao
    {
        /// <summary>Resumo de uma série monitorada, como o alerta da manutenção de faturamento mostra.</summary>
        public class Resumo_Serie
        {
            public string Serie { get; internal set; } = string.Empty;
            public string Modelo_Nome { get; internal set; } = string.Empty;
            public string UF { get; internal set; } = string.Empty;
            /// <summary>Números saltados na série.</summary>
            public int Saltos { get; internal set; }
            /// <summary>Dos saltos, os que são de nota de outra filial (outro CNPJ) na mesma série.</summary>
            public int Outro_CNPJ { get; internal set; }
            /// <summary>A UF não exige inutilização: o número saltado pode ser reaproveitado.</summary>
            public bool UF_Sem_Inutilizacao { get; internal set; }
            public int Reaproveitaveis { get; internal set; }
            /// <summary>Faixas grandes de números sem nota.</summary>
            public int Faixas { get; internal set; }
            /// <summary>Notas numeradas que ficaram sem autorização da SEFAZ.</summary>
            public int Esquecidas { get; internal set; }
        }

        /// <summary>
        /// Números que a nota pode reaproveitar, na coluna "Numero" (as outras colunas vêm como o banco devolve).
        /// </summary>
        public static Exception Listar_Reaproveitaveis(int iFiou_ID, ref DataTable dtNumeros, ConexaoSqlClient objConexao = null)
        {
            Exception objErro = _Executar(objConexao, c =>
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Salto_Numeracao_Listar_Reaproveitaveis");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                c.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return objSP.Retorno_DataSet.Tables[0];
            }, out DataTable dtLidos);
            if (objErro == null) dtNumeros = dtLidos;
            return objErro;
        }

        /// <summary>Resumo dos saltos de cada série monitorada.</summary>
        public static Exception Varrer_Series_Configuradas(out List<Resumo_Serie> resumos)
        {
            resumos = new List<Resumo_Serie>();
            Exception objErro = _Executar(null, c =>
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Salto_Numeracao_Varrer_Series_Configuradas");
                c.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return objSP.Retorno_DataSet.Tables[0];
            }, out DataTable dtSeries);
            if (objErro != null) return objErro;

            foreach (DataRow dr in dtSeries.Rows)
            {
                resumos.Add(new Resumo_Serie
                {
                    Serie = dr["Serie"].ToString().Trim(),
                    Modelo_Nome = dr["Modelo_Nome"].ToString().Trim(),
                    UF = dr["UF"].ToString().Trim(),
                    Saltos = Convert.ToInt32(dr["Saltos"]),
                    Outro_CNPJ = Convert.ToInt32(dr["Outro_CNPJ"]),
                    UF_Sem_Inutilizacao = Convert.ToBoolean(dr["UF_Sem_Inutilizacao"]),
                    Reaproveitaveis = Convert.ToInt32(dr["Reaproveitaveis"]),
                    Faixas = Convert.ToInt32(dr["Faixas"]),
                    Esquecidas = Convert.ToInt32(dr["Esquecidas"])
                });
            }
            return null;
        }

        /// <summary>As séries que podem ser monitoradas, com a coluna "Monitorar".</summary>
        public static Exception Listar_Configuracao(out DataTable dtSeries)
        {
            return _Executar(null, c =>
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Salto_Numeracao_Listar_Configuracao");
                c.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return objSP.Retorno_DataSet.Tables[0];
            }, out dtSeries);
        }

        /// <summary>Grava a coluna "Monitorar" de cada série da tabela de Listar_Configuracao, numa transação.</summary>
        public static Exception Salvar_Configuracao(DataTable dtSeries)
        {
            return _Executar(null, c =>
            {
                c.Transacao_Begin();
                try
                {
                    foreach (DataRow dr in dtSeries.Rows)
                    {
                        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Salto_Numeracao_Salvar_Configuracao");
                        objSP.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, dr["seri_pkey"].ToString().Trim(), false);
                        objSP.Adicionar_Parametro("@Monitorar", SqlDbType.Bit, dr["Monitorar"] != DBNull.Value && Convert.ToBoolean(dr["Monitorar"]), false);
                        c.Executar_Stored_Procedure(objSP);
                    }
                    c.Transacao_Commit();
                }
                catch
                {
                    c.Transacao_Rollback();
                    throw;
                }
                return null;
            }, out _);
        }

        /// <summary>
        /// Registra que a nota recebeu um número reaproveitado; iKey_Cancelada é a nota cancelada de onde o número veio (0 quando
        /// veio de um salto). Roda na transação aberta da conexão; um erro sobe a quem chamou.
        /// </summary>
        public static void Registrar_Reaproveitamento(ConexaoSqlClient objConexao, string sFonte, int iFiou_ID, int iNumero, int iKey_Cancelada)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Salto_Numeracao_Registrar_Reaproveitamento");
            objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
            objSP.Adicionar_Parametro("@Numero", SqlDbType.Int, iNumero, false);
            objSP.Adicionar_Parametro("@fiou_id_cancelada", SqlDbType.Int, iKey_Cancelada > 0 ? (object)iKey_Cancelada : DBNull.Value, false);
            objSP.Adicionar_Parametro("@Fonte", SqlDbType.VarChar, sFonte ?? string.Empty, false);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado?.ID ?? string.Empty, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>Roda a leitura na conexão dada ou numa aberta aqui (fechada no fim); um erro volta como retorno.</summary>
        private static Exception _Executar(ConexaoSqlClient objConexao, Func<ConexaoSqlClient, DataTable> fnLer, out DataTable dtLido)
        {
            dtLido = null;
            bool bPropria = objConexao == null;
            try
            {
                if (bPropria) objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                dtLido = fnLer(objConexao);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bPropria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
