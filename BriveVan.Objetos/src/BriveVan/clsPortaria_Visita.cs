/*
 * Keeps one visit record: the contact, the company, the Anfitriao employee, entry and exit times,
 * the reason and the vehicle. Salvar inserts when ID is blank and updates otherwise. Carregar (by
 * visit ID) and Carregar_Ultima_Visita (by contact) both fill the fields through _Carregar_Campos
 * from the first returned row. Concluir_Visita writes only the exit time. The contact and
 * Anfitriao are each held as a key string plus an object reference: loading clears the references
 * and keeps the keys, and Anfitriao is fetched lazily from its key on first read.
 * DateTime.MinValue in Saida stands for "no exit yet" and maps to NULL in both directions.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan
{
    namespace Objetos
    {
        public class clsPortaria_Visita : ClasseBase
        {
            #region Propriedades Privadas

            private string myID = string.Empty;
            /// <summary>
            /// Contact key from the last load. Salvar uses it only when myContato is null. Contato
            /// is not rebuilt from this key, so after a load Contato returns null.
            /// </summary>
            private string myVistt_cont_id = string.Empty;
            private string myEmpresa = string.Empty;
            /// <summary>
            /// Key that Anfitriao loads from on demand. An empty value means no Anfitriao, and the
            /// getter then returns null.
            /// </summary>
            private string myVistt_anfitriao_empl_fkey = string.Empty;
            private DateTime myEntrada = DateTime.MinValue;
            /// <summary>
            /// DateTime.MinValue means the visit has no exit yet; Salvar sends it as NULL.
            /// </summary>
            private DateTime mySaida = DateTime.MinValue;
            private string myMotivo_Visita = string.Empty;
            private string myVeiculo_Modelo = string.Empty;
            private string myVeiculo_Placa = string.Empty;

            clsContato myContato;
            clsFuncionario myAnfitriao;

            #endregion

            #region Propriedades Públicas

            public string Veiculo_Placa
            {
                get { return myVeiculo_Placa; }
                set { myVeiculo_Placa = value; }
            }

            public string Veiculo_Modelo
            {
                get { return myVeiculo_Modelo; }
                set { myVeiculo_Modelo = value; }
            }

            public string Motivo_Visita
            {
                get { return myMotivo_Visita; }
                set { myMotivo_Visita = value; }
            }

            public DateTime Saida
            {
                get { return mySaida; }
                set { mySaida = value; }
            }

            public DateTime Entrada
            {
                get { return myEntrada; }
                set { myEntrada = value; }
            }

            public clsFuncionario Anfitriao
            {
                get
                {
                    // Loads only when no object is cached and a key exists, so the query runs at
                    // most once per key until _Carregar_Campos clears the cache.
                    if (myAnfitriao == null && myVistt_anfitriao_empl_fkey != string.Empty)
                    {
                        // An open shared connection is passed on as is. Otherwise the employee
                        // gets its own connection built from the same connection string, and that
                        // connection is closed right after loading.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                set
                {
                    // Setting an object also replaces the stored key, so Salvar and later reads
                    // agree on the same employee.
                    myAnfitriao = value;
                    myVistt_anfitriao_empl_fkey = myAnfitriao.ID;
                }
            }

            public string Empresa
            {
                get { return myEmpresa; }
                set { myEmpresa = value; }
            }

            public clsContato Contato
            {
                get { return myContato; }
                set { myContato = value; }
            }

            public string ID
            {
                get { return myID; }
                set { myID = value; }
            }

            #endregion

            #region Construtores
            public clsPortaria_Visita(clsSessao objSessao): base(objSessao) { }

            public clsPortaria_Visita(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao) { }

            public clsPortaria_Visita(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao) { }


            #endregion

            #region métodos Públicos

            public void Salvar()
            {
                Stored_Procedure objSP;

                if (string.IsNullOrWhiteSpace(myID))
                {
                    objSP = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Inserir");
                    objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                }
                else
                {
                    objSP = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Atualizar");
                    objSP.Adicionar_Parametro("@vistt_id", SqlDbType.Int, myID, false);
                }

                // Object references take precedence over stored keys. A Contato or Anfitriao
                // assigned after a load is saved by its ID; otherwise the key read by
                // _Carregar_Campos is sent.
                objSP.Adicionar_Parametro("@vistt_cont_id", SqlDbType.Int, myContato != null ? myContato.ID : myVistt_cont_id, false);
                objSP.Adicionar_Parametro("@vistt_empresa", SqlDbType.VarChar, myEmpresa, false);
                objSP.Adicionar_Parametro("@vistt_anfitriao_empl_fkey", SqlDbType.VarChar, myAnfitriao != null ? myAnfitriao.ID : myVistt_anfitriao_empl_fkey, false);
                objSP.Adicionar_Parametro("@vistt_entrada", SqlDbType.DateTime, myEntrada, false);
                // DateTime.MinValue goes to the database as NULL, which mirrors how
                // _Carregar_Campos maps a NULL exit back to MinValue.
                if (mySaida != DateTime.MinValue)
                {
                    objSP.Adicionar_Parametro("@vistt_saida", SqlDbType.DateTime, mySaida, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@vistt_saida", SqlDbType.DateTime, DBNull.Value, false);
                }
                objSP.Adicionar_Parametro("@vistt_motivo_visita", SqlDbType.VarChar, myMotivo_Visita, false);
                objSP.Adicionar_Parametro("@vistt_veiculo_modelo", SqlDbType.VarChar, myVeiculo_Modelo, false);
                objSP.Adicionar_Parametro("@vistt_veiculo_placa", SqlDbType.VarChar, myVeiculo_Placa, false);

                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }

                // Checked again after the call, so only an insert reads @chave; for example, a
                // returned 57 makes ID "57". A failed call has already thrown, so myID stays
                // blank.
                if (string.IsNullOrWhiteSpace(myID))
                {
                    myID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }
            }

            /// <summary>
            /// Returns true whenever the procedure runs without error. Failures are thrown, never
            /// returned as false, and the in-memory fields, myID included, keep their values.
            /// </summary>
            public bool Excluir()
            {
                if (string.IsNullOrWhiteSpace(myID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPortaria_Visita_Excluir_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                    return true;
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }
            }

            public bool Carregar()
            {
                if (string.IsNullOrWhiteSpace(myID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }


                // With no matching row, every field is left untouched and false is returned.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(objSP.Retorno_DataSet);
                }

                bool eRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
                // Rows.Count was read just before, so the DataSet can be disposed here.
                objSP.Retorno_DataSet.Dispose();
                objSP = null;


                return eRetorno;
            }

            /// <summary>
            /// Looks up by contact key instead of visit ID, so the object's own ID may be blank
            /// beforehand. On success myID is overwritten with the key of the found visit, and a
            /// later Salvar updates that visit.
            /// </summary>
            public bool Carregar_Ultima_Visita(clsContato objContato)
            {
                // A null contact or one with a blank ID is rejected before any query runs.
                if (objContato == null || string.IsNullOrWhiteSpace(objContato.ID))
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objContato"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_Ultima_Visita");
                objSP.Adicionar_Parametro("@vistt_cont_id", SqlDbType.Int, objContato.ID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }


                // If several rows come back, only the first is used, so the procedure's row order
                // decides which visit counts as the last one.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(objSP.Retorno_DataSet);
                }

                bool eRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
                objSP.Retorno_DataSet.Dispose();
                objSP = null;


                return eRetorno;
            }

            #endregion

            #region Métodos Privados

            /// <summary>
            /// Copies the first row of the first table into the fields and marks the object loaded.
            /// The contact and Anfitriao references are set to null while their keys are replaced,
            /// so objects from an earlier load are not saved back.
            /// </summary>
            private void _Carregar_Campos(DataSet dsQry)
            {
                myCarregado = true;
                myID = dsQry.Tables[0].Rows[0]["vistt_id"].ToString();
                myVistt_cont_id = dsQry.Tables[0].Rows[0]["vistt_cont_id"].ToString();
                myContato = null;
                myEmpresa = dsQry.Tables[0].Rows[0]["vistt_empresa"].ToString();
                myVistt_anfitriao_empl_fkey = dsQry.Tables[0].Rows[0]["vistt_anfitriao_empl_fkey"].ToString();
                myAnfitriao = null;
                // This is a direct cast, so a NULL entry time throws InvalidCastException, unlike
                // the exit time below.
                myEntrada = (DateTime)dsQry.Tables[0].Rows[0]["vistt_entrada"];
                // A NULL exit comes back as DBNull, whose text is empty. In that case mySaida
                // is reset to DateTime.MinValue.
                if (dsQry.Tables[0].Rows[0]["vistt_saida"].ToString() != string.Empty)
                {
                    mySaida = (DateTime)dsQry.Tables[0].Rows[0]["vistt_saida"];
                }
                else
                {
                    mySaida = DateTime.MinValue;
                }
                myMotivo_Visita = dsQry.Tables[0].Rows[0]["vistt_motivo_visita"].ToString();
                myVeiculo_Modelo = dsQry.Tables[0].Rows[0]["vistt_veiculo_modelo"].ToString();
                myVeiculo_Placa = dsQry.Tables[0].Rows[0]["vistt_veiculo_placa"].ToString();
            }

            /// <summary>
            /// Writes the exit to the database and to Saida in memory.
            /// </summary>
            public void Concluir_Visita(DateTime dData_Saida)
            {
                if (string.IsNullOrWhiteSpace(myID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPortaria_Visita_Encerrar_ID");
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
                // The given time is sent unchanged, with no comparison against Entrada.
                objSP.Adicionar_Parametro("@Data_Encerramento", SqlDbType.DateTime, dData_Saida, false);

                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                    // Saida changes only after the procedure succeeds; no other field is reloaded.
                    mySaida = dData_Saida;
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }
            }

          
            #endregion
        }
    }
}
