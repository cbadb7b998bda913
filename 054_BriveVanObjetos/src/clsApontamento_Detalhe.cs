/*
 * Holds one detail entry of an apontamento, keyed by a GUID, and moves it to and from the database
 * through stored procedures. Inserir creates the row from the parent key and the setup and rework
 * flags, and takes the new key from the procedure's return value. Carregar fills the object from
 * the row for ID. Encerrar and Atualizar_Inicio_e_Fim change the row on the server without
 * touching the in-memory fields. The parent apontamento and the interruption operation are fetched
 * lazily from their stored keys the first time they are read.
 */
using CALTARIX.Std.Extensions;
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;




namespace BriveVan.Objetos {
    public class clsApontamento_Detalhe : ClasseBase {
        /// <summary>
        /// Loads the parent on first read from myPrmd_Fkey and caches it; with an empty key it
        /// returns null. If this object's connection is already open, the parent shares it, so the
        /// load runs on the same connection and inside any transaction on it. Otherwise the parent
        /// gets its own connection from the connection string, and that connection is closed right
        /// after loading.
        /// </summary>
        public clsApontamento Apontamento {
            get {
                if (myApontamento == null && myPrmd_Fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myApontamento = new clsApontamento(mySessao, myConexao);
                        myApontamento.ID = myPrmd_Fkey;
                        myApontamento.Carregar();
                    } else {
                        myApontamento = new clsApontamento(mySessao, myConexao.String_Conexao);
                        myApontamento.ID = myPrmd_Fkey;
                        myApontamento.Carregar();
                        myApontamento.Conexao.Fechar();
                    }
                }
                return myApontamento;
            }
            // The assigned value must not be null, because its ID is read at once to become the
            // key that Inserir sends.
            set {
                myApontamento = value;
                myPrmd_Fkey = myApontamento.ID;
            }
        }

        /// <summary>
        /// Read-only: its key is set only by _Carregar_Campos, so this stays null until a loaded
        /// row had an interruption operation. It follows the same open-connection rule as
        /// Apontamento.
        /// </summary>
        public clsOperacao_Fabril Motivo_Interrupcao {
            get {
                if (myOperacao_Fabril_Paradas == null && myInterrupcao_Oper_Fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;
                        myOperacao_Fabril_Paradas.Carregar();
                    } else {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;
                        myOperacao_Fabril_Paradas.Carregar();
                        myOperacao_Fabril_Paradas.Conexao.Fechar();
                    }
                }
                return myOperacao_Fabril_Paradas;
            }
        }

        public string ID { get; set; } = string.Empty;
        public DateTime Data_Inicio { get; private set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; private set; } = DateTime.MinValue;
        public int Total_Minutos { get; private set; } = 0;
        public bool Eh_Setup { get; set; } = false;
        public bool Eh_Retrabalho { get; set; } = false;

        private string myPrmd_Fkey = string.Empty;
        private clsApontamento myApontamento = null;
        private string myInterrupcao_Oper_Fkey = string.Empty;
        private clsOperacao_Fabril myOperacao_Fabril_Paradas = null;



        public clsApontamento_Detalhe(clsSessao objSessao) : base(objSessao) {
        }

        public clsApontamento_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }

        public clsApontamento_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }







        private void Salvar() {
        }






        /// <summary>
        /// An empty or malformed parent key makes Guid.Parse throw before the procedure runs. That
        /// happens outside the try, so the error is not translated. Dates and Total_Minutos are not
        /// sent; they keep their defaults until Carregar reads what the server stored.
        /// </summary>
        public void Inserir() {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsApontamento_Detalhe_Inserir");
            objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            objProcedure.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Fkey), false);
            objProcedure.Adicionar_Parametro("@pmdt_is_setup", SqlDbType.Bit, Convert.ToBoolean(Eh_Setup), false);
            objProcedure.Adicionar_Parametro("@pmdt_is_retrabalho", SqlDbType.Bit, Convert.ToBoolean(Eh_Retrabalho), false);

            try {
                myConexao.Executar_Stored_Procedure(objProcedure);
                // The key generated by the procedure comes back through the @chave return
                // parameter.
                ID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            } catch (Exception ex) {
                throw ex.Traduzir_Erro();
            }
        }

        /// <summary>
        /// Returns false when no row matches and leaves every field as it was; the dataset is
        /// disposed either way.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(ID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsApontamento_Detalhe_Carregar_ID");
            objProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            try { myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception ex) { throw ex.Traduzir_Erro(); }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pmdt_pkey"].ToString();
            this.myPrmd_Fkey = dsQry.Tables[0].Rows[0]["pmdt_prmd_fkey"].ToString();
            this.Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_inicio"]);
            // A database null becomes an empty string through ToString, so an entry with no end
            // time keeps Data_Fim at DateTime.MinValue.
            if (!dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString().IsNullOrWhiteSpace())
                this.Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString());
            else
                this.Data_Fim = DateTime.MinValue;
            this.Total_Minutos = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pmdt_total_minutos"]);
            this.Eh_Setup = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_setup"].ToString());
            // The interruption key is assigned only when the column has a value, so a blank column
            // leaves any earlier key in place. The cached Apontamento and Motivo_Interrupcao
            // objects are not reset here.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString()))
                myInterrupcao_Oper_Fkey = dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString();

            this.Eh_Retrabalho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_retrabalho"]);
        }
        /// <summary>
        /// Runs the closing procedure on the server only. Data_Fim and Total_Minutos in memory stay
        /// as they were until the next Carregar, and errors here are not passed through
        /// Traduzir_Erro.
        /// </summary>
        public void Encerrar() {
            if (string.IsNullOrWhiteSpace(ID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsApontamento_Detalhe_Encerrar");
            objProcedure.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }


        /// <summary>
        /// Sends both times as given. The in-memory Data_Inicio and Data_Fim are not updated; call
        /// Carregar to see the stored values.
        /// </summary>
        public void Atualizar_Inicio_e_Fim(DateTime dData_Hora_Inicio, DateTime dData_Hora_Fim) {
            if (string.IsNullOrWhiteSpace(ID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsApontamento_Detalhe_Atualizar_Inicio_e_Fim");
            objProcedure.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objProcedure.Adicionar_Parametro("@Data_Hora_Inicio", SqlDbType.DateTime, dData_Hora_Inicio, false);
            objProcedure.Adicionar_Parametro("@Data_Hora_Fim", SqlDbType.DateTime, dData_Hora_Fim, false);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }
    }
}
