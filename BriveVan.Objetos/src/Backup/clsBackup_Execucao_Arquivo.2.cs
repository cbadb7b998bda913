/*
 * Logs one file produced by a backup run and ties it to the run and, optionally, to a destination,
 * along with its size, duration, outcome and error. Inserir checks the run, the file name and the
 * path, writes the row and keeps the key from @chave. Registrar_Exclusao needs that key and calls
 * its own procedure with a run ID passed in as an argument, which can differ from Execucao_ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Execucao_Arquivo : ClasseBase
    {
        /// <summary>
        /// The numbers match Ok and Erro in clsBackup_Execucao.eSituacao; there is no in-progress
        /// value because each file is recorded only once its outcome is known.
        /// </summary>
        public enum eSituacao
        {
            Ok = 1,
            Erro = 3
        }

        public int ID { get; set; } = int.MinValue;

        public int Execucao_ID { get; set; } = int.MinValue;

        public int Destino_ID { get; set; } = int.MinValue;

        public string Base { get; set; } = string.Empty;

        public string Arquivo { get; set; } = string.Empty;

        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        /// long.MinValue here, and int.MinValue for Duracao_Ms and Destino_ID, mark a value that is
        /// not set; each of them is passed with the extra true argument.
        /// </summary>
        public long Tamanho { get; set; } = long.MinValue;

        public int Duracao_Ms { get; set; } = int.MinValue;

        public eSituacao Situacao { get; set; } = eSituacao.Ok;

        public string Erro { get; set; } = string.Empty;

        public clsBackup_Execucao_Arquivo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBackup_Execucao_Arquivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Execucao_Arquivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (Execucao_ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Execução"));

            if (Arquivo.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (Caminho.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Execucao_Arquivo_Inserir");

            objStored_Procedure.Adicionar_Parametro("@bkea_bkex_id", SqlDbType.Int, Execucao_ID);
            objStored_Procedure.Adicionar_Parametro("@bkea_bkde_id", SqlDbType.Int, Destino_ID, true);
            // @bkea_base is added only when Base has text, and as NVarChar unlike the VarChar file
            // name and path; a blank Base leaves the parameter out entirely.
            if (!Base.IsNullOrWhiteSpace()) objStored_Procedure.Adicionar_Parametro("@bkea_base", SqlDbType.NVarChar, Base);
            objStored_Procedure.Adicionar_Parametro("@bkea_arquivo", SqlDbType.VarChar, Arquivo);
            objStored_Procedure.Adicionar_Parametro("@bkea_caminho", SqlDbType.VarChar, Caminho);
            objStored_Procedure.Adicionar_Parametro("@bkea_tamanho", SqlDbType.BigInt, Tamanho, true);
            objStored_Procedure.Adicionar_Parametro("@bkea_duracao_ms", SqlDbType.Int, Duracao_Ms, true);
            objStored_Procedure.Adicionar_Parametro("@bkea_situacao", SqlDbType.TinyInt, (int)Situacao);
            objStored_Procedure.Adicionar_Parametro("@bkea_erro", SqlDbType.VarChar, Erro, true);
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The returned key is what Registrar_Exclusao later needs, since it throws while ID is
            // still int.MinValue.
            ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);
            myCarregado = true;
        }

        /// <summary>
        /// Sends this record's key together with the given run ID and changes nothing in the
        /// instance; Execucao_ID plays no part here.
        /// </summary>
        public void Registrar_Exclusao(int iExecucao_ID)
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Execucao_Arquivo_Registrar_Exclusao");

            objStored_Procedure.Adicionar_Parametro("@bkea_id", SqlDbType.Int, ID);
            objStored_Procedure.Adicionar_Parametro("@bkex_id", SqlDbType.Int, iExecucao_ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
