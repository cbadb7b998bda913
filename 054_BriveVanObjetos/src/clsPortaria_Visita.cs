/*
 * Holds one gatehouse visit and moves it to and from the database through stored procedures on the
 * ClasseBase connection. Salvar inserts or updates depending on whether the ID is blank, Carregar
 * and Carregar_Ultima_Visita fill the fields from the first returned row, Excluir deletes by ID
 * and Concluir_Visita records the exit time. The contact and host are kept both as objects and as
 * raw keys: the loaders store the keys and clear the objects, Anfitriao loads the host lazily from
 * its key, and Salvar prefers an object's ID over the stored key. DateTime.MinValue stands for a
 * visit with no exit yet.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsPortaria_Visita : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Placa do Veículo na Visita
        /// </summary>
        public string Veiculo_Placa
        {
            get { return myVeiculo_Placa; } 
            set { myVeiculo_Placa = value; }
        }

        /// <summary>
        /// Modelo do Veículo na Visita
        /// </summary>
        public string Veiculo_Modelo
        {
            get { return myVeiculo_Modelo; } 
            set { myVeiculo_Modelo = value; }
        }

        /// <summary>
        /// Motivo da Visita no Momento do Cadastro.
        /// </summary>
        public string Motivo_Visita
        {
            get { return myMotivo_Visita; } 
            set { myMotivo_Visita = value; }
        }

        /// <summary>
        /// Data e Hora de Saída da Visita.
        /// </summary>
        public DateTime Saida
        {
            // DateTime.MinValue means no exit has been recorded. Salvar turns it into a database
            // NULL, and _Carregar_Campos turns a NULL back into it.
            get { return mySaida; } 
            set { mySaida = value; }
        }

        /// <summary>
        /// Data e Hora da Entrada da Visita.
        /// </summary>
        public DateTime Entrada
        {
            get { return myEntrada; } 
            set { myEntrada = value; }
        }

        /// <summary>
        /// On the first read with no cached host and a non-empty key, this builds a clsFuncionario,
        /// sets its ID and calls Carregar. The object is cached even when Carregar finds no row, so
        /// later reads do not query again. With an empty key, the getter returns null.
        /// </summary>
        public clsFuncionario Anfitriao
        { 
            get 
            { 
                if (myAnfitriao == null && myVistt_anfitriao_empl_fkey != String.Empty)
                {
                    // An open shared connection is reused and left open. Otherwise the employee
                    // gets its own connection from the same connection string, and that connection
                    // is closed right after the load.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAnfitriao = new clsFuncionario(mySessao, myConexao);
                        myAnfitriao.ID = myVistt_anfitriao_empl_fkey;
                        myAnfitriao.Carregar();
                    }	
                    else
                    {
						myAnfitriao = new clsFuncionario(mySessao, myConexao.String_Conexao);
						myAnfitriao.ID = myVistt_anfitriao_empl_fkey;
						myAnfitriao.Carregar();
						myAnfitriao.Conexao.Fechar();
					}
                }
                return myAnfitriao; 
            } 
            // Setting the host also copies its ID into the raw key, so Salvar and a later lazy
            // read use the same employee.
            set 
            { 
                myAnfitriao = value;
                myVistt_anfitriao_empl_fkey = myAnfitriao.ID;
            }
        }

        public string Empresa
        {
            get { return myEmpresa; } 
            set { myEmpresa = value; }
        }

        /// <summary>
        /// Contato has no lazy load: after a load it reads null, even though myVistt_cont_id holds
        /// the key.
        /// </summary>
        public clsContato Contato
        {
            get { return myContato; } 
            set { myContato = value; }
        }

        public string ID
        {
            get { return myID; }
            set
            {
                myID = value;
            }
        }
        /// <summary>
        /// Holds the contact key as loaded from the database. Salvar sends it only while myContato
        /// is null.
        /// </summary>
        private string myVistt_cont_id = String.Empty;
        private clsContato myContato = null;
        private string myEmpresa = String.Empty;
        /// <summary>
        /// Holds the host employee key, filled by _Carregar_Campos or the Anfitriao setter and used
        /// to lazy-load myAnfitriao.
        /// </summary>
        private string myVistt_anfitriao_empl_fkey = string.Empty;
        private clsFuncionario myAnfitriao = null;
        private DateTime myEntrada = DateTime.MinValue;
        private DateTime mySaida = DateTime.MinValue;
        private string myMotivo_Visita = String.Empty;
        private string myVeiculo_Modelo = String.Empty;
        private string myVeiculo_Placa = String.Empty;
        private string myID = string.Empty;
        #endregion

        public clsPortaria_Visita(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPortaria_Visita(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPortaria_Visita(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        { 
            Stored_Procedure spSalvar;

            // A blank ID means insert, with the new key returned through @chave. Otherwise the
            // update procedure is keyed by @vistt_id.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                spSalvar = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Inserir");
                spSalvar.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                spSalvar = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Atualizar");
                spSalvar.Adicionar_Parametro("@vistt_id", System.Data.SqlDbType.Int, this.myID, false);
            }

            // A set Contato object wins over the loaded key, so assigning a new contact changes
            // the saved link. The same rule applies to the host two lines below.
            spSalvar.Adicionar_Parametro("@vistt_cont_id", System.Data.SqlDbType.Int, myContato != null ? myContato.ID : myVistt_cont_id, false);

            spSalvar.Adicionar_Parametro("@vistt_empresa", System.Data.SqlDbType.VarChar, myEmpresa, false);
            spSalvar.Adicionar_Parametro("@vistt_anfitriao_empl_fkey", System.Data.SqlDbType.VarChar, myAnfitriao != null ? myAnfitriao.ID : myVistt_anfitriao_empl_fkey, false);
            spSalvar.Adicionar_Parametro("@vistt_entrada", System.Data.SqlDbType.DateTime, myEntrada, false);

            // MinValue is the no-exit marker, so it is sent as DBNull rather than as a date, and
            // any other value is written unchanged. For example, a visit loaded with a NULL exit
            // saves back NULL.
            if(mySaida != DateTime.MinValue)
                spSalvar.Adicionar_Parametro("@vistt_saida", System.Data.SqlDbType.DateTime, mySaida, false);
            else
                spSalvar.Adicionar_Parametro("@vistt_saida", System.Data.SqlDbType.DateTime, DBNull.Value, false);

            spSalvar.Adicionar_Parametro("@vistt_motivo_visita", System.Data.SqlDbType.VarChar, myMotivo_Visita, false);
            spSalvar.Adicionar_Parametro("@vistt_veiculo_modelo", System.Data.SqlDbType.VarChar, myVeiculo_Modelo, false);
            spSalvar.Adicionar_Parametro("@vistt_veiculo_placa", System.Data.SqlDbType.VarChar, myVeiculo_Placa, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // Only the insert path takes the returned key. For example, a returned 120 makes myID
            // "120", so the next Salvar becomes an update.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = ((object)spSalvar.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deleta a Visita
        /// </summary>
        /// <returns></returns>
        public bool Excluir()
        {
            // Returns true only after the delete procedure completes, and failures are thrown
            // rather than reported as false. The instance fields are not cleared, so myID still
            // holds the deleted key.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spExcluir = new Stored_Procedure("sp_clsPortaria_Visita_Excluir_ID");
            spExcluir.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spExcluir);
                return true;
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
        }

        /// <summary>
        /// Carrega a Visita através do ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            bool bCarregado = false;

            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_ID");
            spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch(Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            
            // When no row matches, all fields are left as before and false is returned.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Carrega a última visita de um cliente.
        /// </summary>
        /// <param name="objContato"></param>
        /// <returns></returns>
        public bool Carregar_Ultima_Visita(clsContato objContato)
        {
            bool bCarregado = false;

            // A null contact, or one with a blank ID, is rejected as an invalid parameter before
            // any query.
            if (objContato == null || string.IsNullOrWhiteSpace(objContato.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objContato"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_Ultima_Visita");
            spCarregar.Adicionar_Parametro("@vistt_cont_id", System.Data.SqlDbType.Int, objContato.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // The found visit replaces this instance's fields, including myID, so a following
            // Salvar or Concluir_Visita acts on that visit rather than on any earlier one.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Reads the first row only. vistt_entrada is cast straight to DateTime, so a NULL entry
        /// time would make that unboxing cast throw InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // myAnfitriao and myContato are reset here, so objects cached before the load are
            // dropped and Salvar uses the loaded keys.
            myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["vistt_id"].ToString();
            this.myVistt_cont_id = dsQry.Tables[0].Rows[0]["vistt_cont_id"].ToString();
            this.myContato = null;
            this.myEmpresa = dsQry.Tables[0].Rows[0]["vistt_empresa"].ToString();
            this.myVistt_anfitriao_empl_fkey = dsQry.Tables[0].Rows[0]["vistt_anfitriao_empl_fkey"].ToString();
            this.myAnfitriao = null;
            this.myEntrada = (DateTime)(dsQry.Tables[0].Rows[0]["vistt_entrada"]);
            // A NULL exit reads as an empty string, so the cast is skipped and mySaida is reset
            // to DateTime.MinValue.
            if(dsQry.Tables[0].Rows[0]["vistt_saida"].ToString() != string.Empty)
                this.mySaida = (DateTime)(dsQry.Tables[0].Rows[0]["vistt_saida"]);
            else
                this.mySaida = DateTime.MinValue;
            this.myMotivo_Visita = dsQry.Tables[0].Rows[0]["vistt_motivo_visita"].ToString();
            this.myVeiculo_Modelo = dsQry.Tables[0].Rows[0]["vistt_veiculo_modelo"].ToString();
            this.myVeiculo_Placa = dsQry.Tables[0].Rows[0]["vistt_veiculo_placa"].ToString();
        }

        /// <summary>
        /// Grava a Data e Hora de Saída informada para encerrar a Visita.
        /// </summary>
        /// <param name="dData_Saida"></param>
        public void Concluir_Visita(DateTime dData_Saida)
        {
            // A blank ID fails first, since the closing procedure is keyed by the visit ID.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Writes the exit time in the database and updates mySaida, so a later Salvar
            // sends the same value.
            Stored_Procedure spEncerrar = new Stored_Procedure("sp_clsPortaria_Visita_Encerrar_ID");
            spEncerrar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.myID, false);
            spEncerrar.Adicionar_Parametro("@Data_Encerramento", System.Data.SqlDbType.DateTime, dData_Saida, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spEncerrar);
                // mySaida changes only after the procedure succeeds; if the call throws, the
                // object keeps its previous exit value.
                mySaida = dData_Saida;
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
        }
    }
}
