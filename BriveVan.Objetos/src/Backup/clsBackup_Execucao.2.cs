/*
 * Records one run of a backup profile in the database. Inserir opens the run as in progress and
 * takes its key from @chave, and Registrar_Conclusao later closes it with a final situation, error
 * text and extra information. Registrar_Conclusao needs that key, so it works only after Inserir
 * or after ID is set for an existing run. Carregar reads a run back by ID through
 * _Carregar_Campos. Local state changes only after a stored procedure call has succeeded.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Execucao : ClasseBase
    {
        /// <summary>
        /// Stored as a tinyint; clsBackup_Execucao_Arquivo.eSituacao uses the same numbers 1 and 3
        /// for Ok and Erro.
        /// </summary>
        public enum eSituacao
        {
            Em_Andamento = 0,
            Ok = 1,
            Concluida_Com_Aviso = 2,
            Erro = 3
        }

        /// <summary>
        /// int.MinValue means not inserted or chosen yet; Registrar_Conclusao and Carregar throw
        /// while it remains.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public int Perfil_ID { get; set; } = int.MinValue;

        public DateTime Inicio { get; private set; } = DateTime.MinValue;

        public DateTime Fim { get; private set; } = DateTime.MinValue;

        public eSituacao Situacao { get; private set; } = eSituacao.Em_Andamento;

        public bool Teste { get; set; } = false;

        public string Erro { get; private set; } = string.Empty;

        public string Info_Adicional { get; private set; } = string.Empty;

        public clsBackup_Execucao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBackup_Execucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Execucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (Perfil_ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Execucao_Inserir");

            objStored_Procedure.Adicionar_Parametro("@bkex_bkpf_id", SqlDbType.Int, Perfil_ID);
            objStored_Procedure.Adicionar_Parametro("@bkex_teste", SqlDbType.Bit, Teste);
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);
            // Inicio, and later Fim, come from the local clock and not from the row; Carregar
            // replaces them with the stored bkex_inicio and bkex_fim.
            Inicio = DateTime.Now;
            Situacao = eSituacao.Em_Andamento;
            myCarregado = true;
        }

        public void Registrar_Conclusao(eSituacao enSituacao, string sErro, string sInfo_Adicional)
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Execucao_Registrar_Conclusao");

            objStored_Procedure.Adicionar_Parametro("@bkex_id", SqlDbType.Int, ID);
            objStored_Procedure.Adicionar_Parametro("@bkex_situacao", SqlDbType.TinyInt, (int)enSituacao);
            objStored_Procedure.Adicionar_Parametro("@bkex_erro", SqlDbType.VarChar, sErro, true);
            objStored_Procedure.Adicionar_Parametro("@bkex_info", SqlDbType.VarChar, sInfo_Adicional, true);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // If the procedure throws, none of these properties change, so the object still shows
            // its earlier situation.
            Fim = DateTime.Now;
            Situacao = enSituacao;
            // Null texts become empty here, while the procedure receives them exactly as they were
            // given.
            Erro = sErro ?? string.Empty;
            Info_Adicional = sInfo_Adicional ?? string.Empty;
        }

        public bool Carregar()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Execucao_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@bkex_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            bool bEncontrado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Only the first row of the first table is read; any further rows are ignored.
            if (bEncontrado) _Carregar_Campos(objStored_Procedure.Retorno_DataSet);

            objStored_Procedure.Retorno_DataSet.Dispose();

            return bEncontrado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drExecucao = dsQry.Tables[0].Rows[0];

            myCarregado = true;
            ID = Convert.ToInt32(drExecucao["bkex_id"]);
            Perfil_ID = Convert.ToInt32(drExecucao["bkex_bkpf_id"]);
            Inicio = Convert.ToDateTime(drExecucao["bkex_inicio"]);
            // A null bkex_fim becomes DateTime.MinValue, the same value that an instance not yet
            // concluded holds locally.
            Fim = drExecucao["bkex_fim"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drExecucao["bkex_fim"]);
            Situacao = (eSituacao)Convert.ToInt32(drExecucao["bkex_situacao"]);
            Teste = Convert.ToBoolean(drExecucao["bkex_teste"]);
            Erro = drExecucao["bkex_erro"].ToString();
            Info_Adicional = drExecucao["bkex_info"].ToString();
        }
    }
}
