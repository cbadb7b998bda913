/*
 * Records one run of a backup profile in two steps. Inserir creates the row for Perfil_ID with the
 * Teste flag and takes the returned key as ID. Registrar_Conclusao, which needs that ID, then
 * writes the final situation, error and extra note. Carregar reloads a run by ID. Inicio and Fim
 * are set from the local clock after each successful call, while Carregar takes them from the
 * database, so the two sources can differ.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos.Backup
{
    /// <summary>
    /// Registro de execucao de um perfil de backup (bkex). Iniciada com situacao em andamento e
    /// atualizada ao terminar (situacao final + erro/informacao adicional).
    /// </summary>
    public class clsBackup_Execucao : ClasseBase
    {
        /// <summary>
        /// Stored as a TinyInt. A run stays at Em_Andamento (0) from Inserir until
        /// Registrar_Conclusao sends the value it is given.
        /// </summary>
        public enum eSituacao
        {
            Em_Andamento = 0,
            Ok = 1,
            Concluida_Com_Aviso = 2,
            Erro = 3 // mensagem em Erro
        }

        public int ID { get; set; } = Int32.MinValue;
        public int Perfil_ID { get; set; } = Int32.MinValue;

        public DateTime Inicio { get; private set; } = DateTime.MinValue;
        public DateTime Fim { get; private set; } = DateTime.MinValue;
        public eSituacao Situacao { get; private set; }
        public bool Teste { get; set; }
        public string Erro { get; private set; } = string.Empty;
        public string Info_Adicional { get; private set; } = string.Empty;

        #region Construtores

        public clsBackup_Execucao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsBackup_Execucao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Execucao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion // Construtores

        private void Salvar()
        {
        }

        /// <summary>
        /// Registra o inicio da execucao (situacao = em andamento).
        /// </summary>
        public void Inserir()
        {
            // A missing profile throws before the database is touched.
            if (Perfil_ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Perfil"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Execucao_Inserir");
            objSp.Adicionar_Parametro("@bkex_bkpf_id", SqlDbType.Int, Perfil_ID);
            objSp.Adicionar_Parametro("@bkex_teste", SqlDbType.Bit, Teste);
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Local state changes only after the procedure succeeds. Inicio comes from
            // DateTime.Now here, not from the value the database stored.
            ID = Convert.ToInt32(objSp.Retorno_Valor);
            Inicio = DateTime.Now;
            Situacao = eSituacao.Em_Andamento;
            myCarregado = true;
        }

        /// <summary>
        /// Marca o termino (situacao final, erro e/ou nota adicional).
        /// </summary>
        public void Registrar_Conclusao(eSituacao enSituacao, string sErro, string sInfo_Adicional)
        {
            // Needs an ID obtained from Inserir or Carregar.
            if (ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Execucao_Registrar_Conclusao");
            objSp.Adicionar_Parametro("@bkex_id", SqlDbType.Int, ID);
            objSp.Adicionar_Parametro("@bkex_situacao", SqlDbType.TinyInt, (int)enSituacao);
            objSp.Adicionar_Parametro("@bkex_erro", SqlDbType.VarChar, sErro, true);
            objSp.Adicionar_Parametro("@bkex_info", SqlDbType.VarChar, sInfo_Adicional, true);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The procedure receives sErro and sInfo_Adicional as given, but the object keeps null
            // as an empty string.
            Fim = DateTime.Now;
            Situacao = enSituacao;
            Erro = sErro ?? string.Empty;
            Info_Adicional = sInfo_Adicional ?? string.Empty;
        }

        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Execucao_Carregar_ID");
            objSp.Adicionar_Parametro("@bkex_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no row, it returns false and leaves every field unchanged. The DataSet is
            // disposed afterwards in both cases.
            bool bExiste = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            if (bExiste)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            objSp.Retorno_DataSet.Dispose();
            return bExiste;
        }

        /// <summary>
        /// Reads only the first row of the first table. A null bkex_fim becomes DateTime.MinValue,
        /// as for a run still in progress. A null bkex_erro or bkex_info becomes an empty string
        /// through DBNull.ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drExec = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            ID = Convert.ToInt32(drExec["bkex_id"]);
            Perfil_ID = Convert.ToInt32(drExec["bkex_bkpf_id"]);
            Inicio = Convert.ToDateTime(drExec["bkex_inicio"]);
            Fim = (drExec["bkex_fim"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drExec["bkex_fim"]));
            Situacao = (eSituacao)Convert.ToInt32(drExec["bkex_situacao"]);
            Teste = Convert.ToBoolean(drExec["bkex_teste"]);
            Erro = drExec["bkex_erro"].ToString();
            Info_Adicional = drExec["bkex_info"].ToString();
        }
    }
}
