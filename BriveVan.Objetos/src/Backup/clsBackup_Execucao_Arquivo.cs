/*
 * Records the result of one backup file, either the local copy or a copy sent to a destination.
 * Inserir checks that the run, file name and path are set, sends every field and stores the key
 * from @chave as ID. Registrar_Exclusao later marks that same row as deleted for a given run, so
 * it needs that ID first.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos.Backup
{
    /// <summary>
    /// Arquivo gerado por uma execucao e seu resultado em um destino de envio
    /// (<c>bkea_bkde_id == <see cref="Int32.MinValue"/></c> => copia local / arquivo da execucao).
    /// </summary>
    public class clsBackup_Execucao_Arquivo : ClasseBase
    {
        /// <summary>
        /// Numbered like Ok and Erro in clsBackup_Execucao.eSituacao; there is no in-progress
        /// value.
        /// </summary>
        public enum eSituacao
        {
            Ok = 1,
            Erro = 3 // mensagem em Erro
        }

        public int ID { get; set; } = Int32.MinValue;
        public int Execucao_ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Int32.MinValue marks the local copy rather than a remote destination.
        /// </summary>
        public int Destino_ID { get; set; } = Int32.MinValue; // MinValue = copia local

        public string Base { get; set; } = string.Empty; // nome da base de origem
        public string Arquivo { get; set; } = string.Empty; // nome do arquivo
        public string Caminho { get; set; } = string.Empty;
        /// <summary>
        /// Int64.MinValue here, and Int32.MinValue in Duracao_Ms, mark a size or duration that was
        /// not filled in.
        /// </summary>
        public long Tamanho { get; set; } = Int64.MinValue;
        public int Duracao_Ms { get; set; } = Int32.MinValue;
        public eSituacao Situacao { get; set; } = eSituacao.Ok;
        public string Erro { get; set; } = string.Empty;

        #region Construtores

        public clsBackup_Execucao_Arquivo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsBackup_Execucao_Arquivo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Execucao_Arquivo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion // Construtores

        private void Salvar()
        {
        }

        /// <summary>
        /// Registra o resultado de um arquivo (copia local ou de um destino remoto).
        /// </summary>
        public void Inserir()
        {
            // Each check throws before anything is sent. A blank Arquivo or Caminho counts as
            // missing, while Base is optional.
            if (Execucao_ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Execução"));
            }
            if (Arquivo.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (Caminho.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Execucao_Arquivo_Inserir");
            objSp.Adicionar_Parametro("@bkea_bkex_id", SqlDbType.Int, Execucao_ID);
            objSp.Adicionar_Parametro("@bkea_bkde_id", SqlDbType.Int, Destino_ID, true);
            // Base is left out entirely when blank, and it is the only text sent as NVarChar.
            if (!Base.IsNullOrWhiteSpace())
            {
                objSp.Adicionar_Parametro("@bkea_base", SqlDbType.NVarChar, Base);
            }
            objSp.Adicionar_Parametro("@bkea_arquivo", SqlDbType.VarChar, Arquivo);
            objSp.Adicionar_Parametro("@bkea_caminho", SqlDbType.VarChar, Caminho);
            objSp.Adicionar_Parametro("@bkea_tamanho", SqlDbType.BigInt, Tamanho, true);
            objSp.Adicionar_Parametro("@bkea_duracao_ms", SqlDbType.Int, Duracao_Ms, true);
            objSp.Adicionar_Parametro("@bkea_situacao", SqlDbType.TinyInt, (int)Situacao);
            objSp.Adicionar_Parametro("@bkea_erro", SqlDbType.VarChar, Erro, true);
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is set only after the procedure succeeds, and Registrar_Exclusao requires it.
            ID = Convert.ToInt32(objSp.Retorno_Valor);
            myCarregado = true;
        }
        
        /// <summary>
        /// Registra que um arquivo (copia) foi excluido.
        /// </summary>
        public void Registrar_Exclusao(int iExecucao_ID)
        {
            // The deletion is tied to iExecucao_ID, sent as @bkex_id, which need not equal
            // Execucao_ID. No field of this object changes.
            if (ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Execucao_Arquivo_Registrar_Exclusao");
            objSp.Adicionar_Parametro("@bkea_id", SqlDbType.Int, ID);
            objSp.Adicionar_Parametro("@bkex_id", SqlDbType.Int, iExecucao_ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}
