/*
 * Represents one detail row of an apontamento: start and end times, total minutes, and setup and
 * rework flags, saved through stored procedures on the connection inherited from ClasseBase.
 * Inserir creates the row and stores the returned key in ID. Carregar reads the row back by ID and
 * fills the fields through _Carregar_Campos. Encerrar and Atualizar_Inicio_e_Fim act on an
 * existing row, so ID must be set before calling them. The parent apontamento and the interruption
 * operation are held as foreign-key strings and only become objects on first access to Apontamento
 * or Motivo_Interrupcao.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsApontamento_Detalhe : ClasseBase
    {
        #region Variaveis
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for "no date" on both dates: Inserir sends it as NULL, and
        /// _Carregar_Campos turns a NULL column back into it.
        /// </summary>
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Key of the parent apontamento. It is set by the Apontamento setter or by
        /// _Carregar_Campos, and Inserir parses it as a GUID.
        /// </summary>
        private String myPrmd_Fkey = string.Empty;
        /// <summary>
        /// Key of the interruption operation. Only _Carregar_Campos fills it, since
        /// Motivo_Interrupcao has no setter.
        /// </summary>
        private String myInterrupcao_Oper_Fkey = string.Empty;
        private clsApontamento myApontamento;
        private clsOperacao_Fabril myOperacao_Fabril_Paradas;
        public int Total_Minutos { get; set; }
        public bool Eh_Setup { get; set; }
        public bool Eh_Retrabalho { get; set; }

        public clsApontamento Apontamento
        {
            get
            {
                // Loads lazily and only once: after the first build the cached object is returned,
                // and with an empty key the getter returns null.
                if (myApontamento == null && myPrmd_Fkey != string.Empty)
                {
                    // When this object's connection is open, the child reuses it and leaves it
                    // open. Otherwise the child opens its own connection from the same string and
                    // closes it right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento = new clsApontamento(mySessao, (ConexaoSqlClient)myConexao);
                        myApontamento.ID = myPrmd_Fkey;
                        myApontamento.Carregar();
                    }
                    else
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao.String_Conexao);
                        myApontamento.ID = myPrmd_Fkey;
                        myApontamento.Carregar();
                        myApontamento.Conexao.Fechar();
                    }
                }
                return myApontamento;
            }
            set
            {
                // The value must not be null, because its ID is read at once to keep the key in
                // step with the cached object.
                myApontamento = value;
                myPrmd_Fkey = myApontamento.ID;
            }
        }


        public clsOperacao_Fabril Motivo_Interrupcao
        {
            get
            {
                // Same lazy, cached pattern as Apontamento, keyed by the operation's Pkey.
                if (myOperacao_Fabril_Paradas == null && myInterrupcao_Oper_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, (ConexaoSqlClient)myConexao);
                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;
                        myOperacao_Fabril_Paradas.Carregar();
                    }
                    else
                    {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;
                        myOperacao_Fabril_Paradas.Carregar();
                        myOperacao_Fabril_Paradas.Conexao.Fechar();
                    }
                }
                return myOperacao_Fabril_Paradas;
            }
        }
        #endregion

        #region Construtores

        public clsApontamento_Detalhe(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsApontamento_Detalhe(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsApontamento_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Métodos INSERT, UPDATE

        private void Salvar()
        {

        }


        public void Inserir()
        {
            // Creates the row; the procedure hands the new key back through the @chave return
            // parameter.
            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Detalhe_Inserir");
            myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            // Requires the parent key. If it is empty, Guid.Parse throws a FormatException here,
            // outside the try, so that error is not translated.
            myQry.Adicionar_Parametro("@pmdt_prmd_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Fkey), false);


            myQry.Adicionar_Parametro("@pmdt_is_setup", SqlDbType.Bit, Convert.ToBoolean(Eh_Setup), false);
            myQry.Adicionar_Parametro("@pmdt_is_retrabalho", SqlDbType.Bit, Convert.ToBoolean(Eh_Retrabalho), false);

            // MinValue dates are sent as NULL, matching how _Carregar_Campos reads them back.
            if (Data_Inicio != DateTime.MinValue)
            {
                myQry.Adicionar_Parametro("@pmdt_inicio", SqlDbType.DateTime, Data_Inicio, false);
            }
            else
            {
                myQry.Adicionar_Parametro("@pmdt_inicio", SqlDbType.DateTime, System.DBNull.Value, false);
            }

            if (Data_Fim != DateTime.MinValue)
            {
                myQry.Adicionar_Parametro("@pmdt_fim", SqlDbType.DateTime, Data_Fim, false);
            }
            else
            {
                myQry.Adicionar_Parametro("@pmdt_fim", SqlDbType.DateTime, System.DBNull.Value, false);
            }
            myQry.Adicionar_Parametro("@pmdt_total_minutos", SqlDbType.Int, Total_Minutos, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQry);
                // The returned GUID becomes this object's ID, so Carregar, Encerrar and
                // Atualizar_Inicio_e_Fim can be called afterwards.
                ID = myQry.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

        }

        #endregion

        #region Carregar

        /// <summary>
        /// Returns true when the row was found and the fields were filled; when it returns false,
        /// every field is left as it was.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Detalhe_Carregar_ID");
            // ID must be GUID text; anything else makes Guid.Parse throw before the query runs.
            myQry.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            Boolean sFound = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here, so no caller keeps a reference to it.
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return sFound;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields; callers invoke it only when at
        /// least one row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //***Campos Texto
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["pmdt_pkey"].ToString();
            myPrmd_Fkey = dsQry.Tables[0].Rows[0]["pmdt_prmd_fkey"].ToString();
            // A NULL start maps back to MinValue, the same "unset" value Inserir uses.
            if (dsQry.Tables[0].Rows[0]["pmdt_inicio"] != DBNull.Value) Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_inicio"]);
            else Data_Inicio = DateTime.MinValue;

            // A NULL end column gives an empty string from ToString, which maps to MinValue just
            // like the start date.
            if (!dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString().IsNullOrWhiteSpace())
            {
                Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString());
            }
            else
            {
                Data_Fim = DateTime.MinValue;
            }

            Total_Minutos = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pmdt_total_minutos"]);
            // The bit column is converted through its text form, which reads as True or False.
            Eh_Setup = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_setup"].ToString());

            // The interruption key is only overwritten when the column has a value, so a NULL
            // leaves any key already held.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString()))
            {
                myInterrupcao_Oper_Fkey = dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString();
            }

            Eh_Retrabalho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_retrabalho"]);
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Errors from this procedure are not passed through Traduzir_Erro, unlike those from
        /// Inserir and Carregar.
        /// </summary>
        public void Encerrar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Detalhe_Encerrar");

            myQry.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(myQry);
        }

        /// <summary>
        /// Sends both values as given, so MinValue is not turned into NULL here. Data_Inicio and
        /// Data_Fim on this object are not updated, so Carregar is needed to see the new times.
        /// </summary>
        public void Atualizar_Inicio_e_Fim(DateTime dData_Hora_Inicio, DateTime dData_Hora_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Detalhe_Atualizar_Inicio_e_Fim");

            myQry.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            myQry.Adicionar_Parametro("@Data_Hora_Inicio", SqlDbType.DateTime, dData_Hora_Inicio, false);
            myQry.Adicionar_Parametro("@Data_Hora_Fim", SqlDbType.DateTime, dData_Hora_Fim, false);

            myConexao.Executar_Stored_Procedure(myQry);
        }

        #endregion
    }
}
