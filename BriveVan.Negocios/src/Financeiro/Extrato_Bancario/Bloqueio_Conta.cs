using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Bloqueio de movimento de uma conta bancária (campo bacc_data_conciliacao).
    /// Um movimento na data de referência da conta, ou antes, não pode mais ser
    /// compensado nem descompensado: a conferência já fechou aquele dia.
    /// Conta de crédito é de cliente ou fornecedor, não tem movimento bloqueado por natureza.
    /// </summary>
    public class Bloqueio_Conta : ClasseBaseConexao
    {
        /// <summary>
        /// int.MinValue means no account is loaded. _Validar refuses both Validar and Alterar until
        /// a Carregar call has succeeded.
        /// </summary>
        public int Conta_ID { get; private set; } = int.MinValue;
        public string Conta_Descricao { get; private set; } = String.Empty;
        /// <summary>
        /// Data em que o bloqueio termina. Vazio quando a conta não tem bloqueio.
        /// </summary>
        public DateTime Bloqueado_Ate { get; private set; } = DateTime.MinValue;

        public Bloqueio_Conta(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Bloqueio_Conta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Bloqueio_Conta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public Exception Carregar(int iConta_ID)
        {
            try
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Carregar");
                objStored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID);

                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");
                }

                DataRow objRow = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                // Both refusals return before any property is set. A failed Carregar leaves the
                // account from an earlier successful call in place, or none.
                if (Convert.ToBoolean(objRow["Conta_Credito"]))
                {
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não tem movimento bloqueado.");
                }

                Conta_ID = iConta_ID;
                Conta_Descricao = objRow["Conta_Descricao"].ToString();
                // A database NULL becomes DateTime.MinValue, the same "no block" value that
                // Alterar accepts to clear the block.
                Bloqueado_Ate = (objRow["Bloqueado_Ate"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(objRow["Bloqueado_Ate"]);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Valida sem gravar. Para a aba mostrar o resultado antes de confirmar.
        /// </summary>
        public Exception Validar(DateTime dNova)
        {
            try
            {
                return _Validar(dNova);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Altera o bloqueio da conta. Data vazia desmarca o bloqueio.
        /// O bloqueio não pode ir além de hoje: um dia futuro bloqueado travaria os lançamentos até lá.
        /// </summary>
        public Exception Alterar(DateTime dNova)
        {
            try
            {
                Exception objValida = _Validar(dNova);

                if (objValida != null)
                {
                    return objValida;
                }

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Alterar");
                objStored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_ID);
                // DateTime.MinValue is written as NULL, which clears the block. Any other date is
                // stored without its time of day.
                if (dNova == DateTime.MinValue)
                {
                    objStored_Procedure.Adicionar_Parametro("@Data", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@Data", SqlDbType.DateTime, dNova.Date);
                }

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // This is set only after the procedure returned without throwing, so the property
                // keeps matching what was saved.
                Bloqueado_Ate = (dNova == DateTime.MinValue) ? DateTime.MinValue : dNova.Date;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception _Validar(DateTime dNova)
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para alterar o bloqueio da conta.");
            }

            if (Conta_ID == int.MinValue)
            {
                return new MensagemInformativa_Exception("Nenhuma conta carregada para alterar o bloqueio.");
            }

            // Clearing the block is always allowed and needs no server date.
            if (dNova == DateTime.MinValue)
            {
                return null;
            }

            // The limit comes from the server's date, not the client clock. The comparison is by
            // day, so a value for today at 23:59 still passes, and only a later day is refused.
            DateTime objHoje = myConexao.Pegar_Data_Servidor().Date;

            if (dNova.Date > objHoje)
            {
                return new MensagemInformativa_Exception($"O bloqueio não pode ir além de hoje ({dNova:dd/MM/yyyy}). Um dia futuro bloqueado travaria os lançamentos até lá. Informe uma data até {objHoje:dd/MM/yyyy}.");
            }

            return null;
        }
    }
}
