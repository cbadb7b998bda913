/*
 * Holds one sample taken against a production programacao, with visual and dimensional approval
 * flags and its measured cotas, and keeps it in the database through stored procedures. Inserir
 * creates the sample from the programacao, modelo and operator keys plus the flags, and takes back
 * the generated ID. Adicionar_Cota, Calcular_Aprovacao_Dimensional, Enviar_Email_Reprovacao and
 * Liberar_Reprova all need that ID, so Inserir or Carregar must run first. Carregar reads the
 * sample and then its cotas in a second procedure call. The operator, modelo and programacao are
 * loaded lazily from their keys, sharing this object's connection when it is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVRANO;
using CALTARIX.Exceptions;



namespace BriveVan.Objetos {


    /// <summary>
    /// Plain holder for one cota: its name, the lower and upper reference values and the value
    /// found. _Carregar_Cotas builds the instances, and none of its members touch the database.
    /// </summary>
    public class clsOrdem_Producao_Dimensional_Cotas {
        public string Cota { get => myCota; set => myCota = value; }
        public double Medida_Referencia_Inferior { get => myMedida_Referencia_Inferior; set => myMedida_Referencia_Inferior = value; }
        public double Medida_Referencia_Superior { get => myMedida_Referencia_Superior; set => myMedida_Referencia_Superior = value; }
        public double Medida_Referencia_Encontrada { get => myMedida_Referencia_Encontrada; set => myMedida_Referencia_Encontrada = value; }

        private string myCota = string.Empty;
        private double myMedida_Referencia_Inferior = 0;
        private double myMedida_Referencia_Superior = 0;
        private double myMedida_Referencia_Encontrada = 0;
    }



    public class clsOrdem_Producao_Dimensional : ClasseBase {
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        /// <summary>
        /// Loaded on first read from the operator key and cached. With an open connection it shares
        /// that connection; otherwise it opens its own from the connection string and closes it
        /// after loading. Assigning null clears the key to empty.
        /// </summary>
        public clsOperadores Operador {
            get {
                if (myOperador == null && myPromd_coleta_tcpr_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOperador = new clsOperadores(mySessao, myConexao);
                        myOperador.ID = myPromd_coleta_tcpr_fkey;
                        myOperador.Carregar();
                    }
                    else {
                        myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
                        myOperador.ID = myPromd_coleta_tcpr_fkey;
                        myOperador.Carregar();
                        myOperador.Conexao.Fechar();
                    }
                }

                return myOperador;
            }

            set {
                myOperador = value;
                myPromd_coleta_tcpr_fkey = myOperador?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Uses the same lazy pattern as Operador, keyed by myPromd_model_id.
        /// </summary>
        public clsModelo Modelo {
            get {
                if (myModelo == null && myPromd_model_id != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myModelo = new clsModelo(mySessao, myConexao);
                        myModelo.ID = myPromd_model_id;
                        myModelo.Carregar();
                    }
                    else {
                        myModelo = new clsModelo(mySessao, myConexao.String_Conexao);
                        myModelo.ID = myPromd_model_id;
                        myModelo.Carregar();
                        myModelo.Conexao.Fechar();
                    }
                }

                return myModelo;
            }

            set {
                myModelo = value;
                myPromd_model_id = myModelo?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Keyed by myPromd_prom_fkey, a GUID held as a string, which Inserir parses.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao_Ordem_Producao {
            get {
                if (myOrdem_Producao_Programacao == null && myPromd_prom_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPromd_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    } else {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myPromd_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }

            set {
                myOrdem_Producao_Programacao = value;
                // Assigning null clears the link and stores an empty key.
                myPromd_prom_fkey = myOrdem_Producao_Programacao?.Pkey ?? string.Empty;
            }
        }
        public string ID { get => myID; set => myID = value; }
        public int Sequencia_Amostra { get => mySequencia_Amostra; }
        public DateTime Data_Coleta { get => myData_Coleta; }
        public bool Aprovado_Visual { get => myAprovado_Visual; set => myAprovado_Visual = value; }
        public bool Aprovado_Dimensional { get => myAprovado_Dimensional; set => myAprovado_Dimensional = value; }
        /// <summary>
        /// _Carregar_Cotas replaces this with a new list, and nothing saves it. Cotas reach the
        /// database only through Adicionar_Cota.
        /// </summary>
        public List<clsOrdem_Producao_Dimensional_Cotas> Cotas { get; set; } = new List<clsOrdem_Producao_Dimensional_Cotas>();
        public DateTime Data_Liberacao_Reprova { get; set; } = DateTime.MinValue;

        private string myID = string.Empty;
        private string myPromd_prom_fkey = string.Empty;
        private string myPromd_model_id = string.Empty;
        private clsModelo myModelo = null;
        private int mySequencia_Amostra = 0;
        private DateTime myData_Coleta = DateTime.MinValue;
        private bool myAprovado_Visual = false;
        private bool myAprovado_Dimensional = false;
        private string myPromd_coleta_tcpr_fkey = string.Empty;
        private clsOperadores myOperador = null;



        public clsOrdem_Producao_Dimensional(clsSessao objSessao) : base(objSessao) {
        }

        public clsOrdem_Producao_Dimensional(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }

        public clsOrdem_Producao_Dimensional(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }







        private void Salvar() {
        }







        /// <summary>
        /// Preconditions: the programacao key must parse as a GUID, since an empty one throws
        /// before the procedure runs. Operador must also have been assigned, because the field is
        /// read directly rather than through the lazy getter. Sequencia_Amostra and Data_Coleta are
        /// not sent; Carregar fills them later.
        /// </summary>
        public void Inserir() {
            if (myID == null) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Inserir");
            objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objProcedure.Adicionar_Parametro("@promd_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPromd_prom_fkey), false);
            objProcedure.Adicionar_Parametro("@promd_model_id", SqlDbType.Int, myPromd_model_id, false);
            objProcedure.Adicionar_Parametro("@promd_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objProcedure.Adicionar_Parametro("@promd_aprovado_visual", SqlDbType.Bit, myAprovado_Visual, false);
            objProcedure.Adicionar_Parametro("@promd_aprovado_dimensional", SqlDbType.Bit, myAprovado_Dimensional, false);
            objProcedure.Adicionar_Parametro("@promd_coleta_tcpr_fkey", SqlDbType.Char, myOperador.ID, false);

            try {
                myConexao.Executar_Stored_Procedure(objProcedure);
                // The generated key comes back in the @chave return parameter.
                myID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex) {
                throw ex.Traduzir_Erro();
            }
        }

        /// <summary>
        /// Writes one measurement row for this sample on the server. The in-memory Cotas list does
        /// not change until Carregar or Enviar_Email_Reprovacao reloads it.
        /// </summary>
        public void Adicionar_Cota(string sCota, double dLimite_Inferior, double dLimite_Superior, double dMedida) {
            if (string.IsNullOrWhiteSpace(myID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Adicionar_Cota");
            objProcedure.Adicionar_Parametro("@prmdc_promd_id", SqlDbType.Int, myID, false);
            objProcedure.Adicionar_Parametro("@prmdc_cota", SqlDbType.VarChar, sCota, false);
            objProcedure.Adicionar_Parametro("@prmdc_medida_referencia_inferior", SqlDbType.Decimal, dLimite_Inferior, false);
            objProcedure.Adicionar_Parametro("@prmdc_medida_referencia_superior", SqlDbType.Decimal, dLimite_Superior, false);
            objProcedure.Adicionar_Parametro("@prmdc_medida_encontrada", SqlDbType.Decimal, dMedida, false);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }
        public bool Calcular_Aprovacao_Dimensional() {
            if (string.IsNullOrWhiteSpace(myID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Calcular_Aprovacao_Dimensional");
            objProcedure.Adicionar_Parametro("@promd_id", SqlDbType.Int, myID, false);
            objProcedure.Adicionar_Parametro_Retorno("@Aprovacao_Dimensional", SqlDbType.Bit);
            myConexao.Executar_Stored_Procedure(objProcedure);
            myAprovado_Dimensional = Convert.ToBoolean(objProcedure.Retorno_Valor);
            return myAprovado_Dimensional;
        }

        /// <summary>
        /// Returns false without touching any field when no row matches. On a match it loads the
        /// header first and then the cotas.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(myID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Carregar_ID");
            objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw ex.Traduzir_Erro(); }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Each related key is followed by clearing its cached object, so the lazy getters reload
        /// with the new key instead of returning an object for the old one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["promd_id"].ToString();
            this.myPromd_prom_fkey = dsQry.Tables[0].Rows[0]["promd_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;
            this.myPromd_model_id = dsQry.Tables[0].Rows[0]["promd_model_id"].ToString();
            myModelo = null;
            // Convert.ToInt16 limits the sequence to 32767; a larger stored value throws
            // OverflowException.
            this.mySequencia_Amostra = Convert.ToInt16(dsQry.Tables[0].Rows[0]["promd_amostra_sequ"]);
            this.myData_Coleta = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["promd_amostra_data_coleta"]);
            this.myAprovado_Visual = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["promd_aprovado_visual"]);
            this.myAprovado_Dimensional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["promd_aprovado_dimensional"]);
            this.myPromd_coleta_tcpr_fkey = dsQry.Tables[0].Rows[0]["promd_coleta_tcpr_fkey"].ToString();
            myOperador = null;
            // A null release date becomes DateTime.MinValue.
            if (dsQry.Tables[0].Rows[0]["promd_liberacao_reprova_data"].Equals(DBNull.Value))
                Data_Liberacao_Reprova = DateTime.MinValue;
            else
                Data_Liberacao_Reprova = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["promd_liberacao_reprova_data"]);
            // Relies on myID, already set from the row above, and runs a second procedure on the
            // same connection.
            _Carregar_Cotas();
        }
        private void _Carregar_Cotas() {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Carregar_Cotas");
            objProcedure.Adicionar_Parametro("@prmdc_promd_id", SqlDbType.Int, myID, false);
            try {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Building a fresh list on each call keeps repeated loads from duplicating
                // entries; an empty result leaves Cotas empty.
                Cotas = new List<clsOrdem_Producao_Dimensional_Cotas>();
                foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows) {
                    clsOrdem_Producao_Dimensional_Cotas objCota = new clsOrdem_Producao_Dimensional_Cotas();
                    objCota.Cota = dr["prmdc_cota"].ToString();
                    objCota.Medida_Referencia_Inferior = Convert.ToDouble(dr["prmdc_medida_referencia_inferior"]);
                    objCota.Medida_Referencia_Superior = Convert.ToDouble(dr["prmdc_medida_referencia_superior"]);
                    objCota.Medida_Referencia_Encontrada = Convert.ToDouble(dr["prmdc_medida_encontrada"]);
                    Cotas.Add(objCota);
                }
            } catch (Exception ex) { throw ex.Traduzir_Erro(); }
        }

        /// <summary>
        /// Builds the reproval e-mail from a stored template and saves it. If the account or
        /// template with the fixed ID cannot be loaded, nothing happens and no error is raised.
        /// </summary>
        public void Enviar_Email_Reprovacao() {
            if (string.IsNullOrWhiteSpace(myID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }
            if (!Carregado) Carregar();

            clsEmail_Conta objConta = new clsEmail_Conta(mySessao, myConexao);
            objConta.ID = "1";
            if (objConta.Carregar()) {
                clsEmail_Template objTemplate = new clsEmail_Template(mySessao, myConexao);
                objTemplate.ID = "1";
                if (objTemplate.Carregar()) {

                    string sCorpo = objTemplate.Corpo_HTML;
                    // Modelo and Programacao_Ordem_Producao are read through their lazy getters,
                    // so they load here if needed. Each must resolve to an object, or the member
                    // access throws.
                    sCorpo = sCorpo.Replace("@MODELO", Modelo.Numero);
                    sCorpo = sCorpo.Replace("@OP", Programacao_Ordem_Producao.Ordem_Producao.Numero);
                    // Reloads the cotas so the message reflects rows added through Adicionar_Cota
                    // since the last load.
                    _Carregar_Cotas();
                    // Longer cota names are replaced first, so a name that is a prefix of another
                    // cannot damage the longer placeholder. With cotas A1 and A10, replacing A1
                    // first would turn @COTA_A10 into the A1 value followed by 0. Going longest
                    // first fills @COTA_A10 correctly. Values use N2, so 12.5 becomes 12.50 with
                    // the current culture's separators.
                    foreach (var objCota in Cotas.OrderByDescending(c => c.Cota.Length)) {
                        sCorpo = sCorpo.Replace("@COTA_" + objCota.Cota, objCota.Medida_Referencia_Encontrada.ToString("N2"));
                    }

                    clsEmail objEmail = new clsEmail(mySessao, myConexao);
                    objEmail.Caixa = objConta.Pegar_Caixa_Saida();
                    objEmail.Assunto = objTemplate.Assunto;
                    objEmail.Data = DateTime.Now;
                    objEmail.Corpo = sCorpo;
                    // Recipients are a fixed semicolon-separated list.
                    objEmail.Destino = "processo1@fabrica.example;processo2@fabrica.example;processo3@fabrica.example";
                    objEmail.Origem = objConta.From;
                    objEmail.Salvar();
                }
            }
        }
        /// <summary>
        /// Records the release on the server with the authorizing user's ID, which means the user
        /// object must not be null. Data_Liberacao_Reprova in memory stays as it was until the next
        /// Carregar.
        /// </summary>
        public void Liberar_Reprova(clsUsuario objUsuario_Autorizador) {
            if (string.IsNullOrWhiteSpace(myID)) { throw (new CampoNaoPreenchido_Exception("ID")).Traduzir_Erro(); }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Liberar_Reprova");
            objProcedure.Adicionar_Parametro("@promd_id", SqlDbType.Int, myID, false);
            objProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario_Autorizador.ID, false);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }
    }
}
