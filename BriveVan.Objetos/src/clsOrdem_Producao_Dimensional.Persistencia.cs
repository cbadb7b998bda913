/*
 * Stores and queries a dimensional record linked to a production-order schedule, with its measured
 * dimensions held in Cotas. Inserir saves the record with the session id and operator and takes
 * the generated key into myID. Adicionar_Cota records each measurement against that key.
 * Calcular_Aprovacao_Dimensional gets the pass/fail verdict from the database and keeps it in
 * myAprovado_Dimensional. Carregar reads the record by id and, through _Carregar_Campos, reloads
 * Cotas. Enviar_Email_Reprovacao fills a stored template with the model, order number and each
 * measured value, and Liberar_Reprova records who authorised the release.
 */
namespace BriveVan.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALTARIX;
    using CALTARIX.Exceptions;

    partial class clsOrdem_Producao_Dimensional
    {
        #region "Métodos Privados"

        private void Salvar()
        {

        }
        #endregion

        #region "Métodos Públicos"
        public void Inserir()
        {
            if (myID == null) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Inserir");
            objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // Guid.Parse throws if myPromd_prom_fkey is not a GUID string; this runs before the
            // try, so that error is not passed through Erros.Traduzir_Erro.
            objQry.Adicionar_Parametro("@promd_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPromd_prom_fkey), false);
            objQry.Adicionar_Parametro("@promd_model_id", SqlDbType.Int, myPromd_model_id, false);
            objQry.Adicionar_Parametro("@promd_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objQry.Adicionar_Parametro("@promd_aprovado_visual", SqlDbType.Bit, myAprovado_Visual, false);
            objQry.Adicionar_Parametro("@promd_aprovado_dimensional", SqlDbType.Bit, myAprovado_Dimensional, false);
            // myOperador must be set before calling, because its ID is read here.
            objQry.Adicionar_Parametro("@promd_coleta_tcpr_fkey", SqlDbType.Char, myOperador.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
                // The new key replaces myID only after the procedure succeeds.
                myID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Needs myID to hold the parent key, from Inserir or Carregar. Exceptions from this
        /// procedure reach the caller without passing through Erros.Traduzir_Erro.
        /// </summary>
        public void Adicionar_Cota(string sCota, decimal dLimite_Inferior, decimal dLimite_Superior, decimal dMedida)
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Adicionar_Cota");
            objQry.Adicionar_Parametro("@prmdc_promd_id", SqlDbType.Int, myID, false);
            objQry.Adicionar_Parametro("@prmdc_cota", SqlDbType.VarChar, sCota, false);
            objQry.Adicionar_Parametro("@prmdc_medida_referencia_inferior", SqlDbType.Decimal, dLimite_Inferior, false);
            objQry.Adicionar_Parametro("@prmdc_medida_referencia_superior", SqlDbType.Decimal, dLimite_Superior, false);
            objQry.Adicionar_Parametro("@prmdc_medida_encontrada", SqlDbType.Decimal, dMedida, false);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        public bool Calcular_Aprovacao_Dimensional()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            // The database produces the verdict in a return parameter, which is converted to bool,
            // cached in myAprovado_Dimensional and returned.
            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Calcular_Aprovacao_Dimensional");
            objQry.Adicionar_Parametro("@promd_id", SqlDbType.Int, myID, false);
            objQry.Adicionar_Parametro_Retorno("@Aprovacao_Dimensional", SqlDbType.Bit);

            myConexao.Executar_Stored_Procedure(objQry);
            myAprovado_Dimensional = Convert.ToBoolean(objQry.Retorno_Valor);
            return myAprovado_Dimensional;
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try { myConexao.Carregar_Stored_Procedure(objQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            // The found/not-found result is taken before the DataSet is disposed.
            bool retorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return retorno;
        }
        #endregion

        #region "Métodos Privados"
        /// <summary>
        /// The cached related objects (myOrdem_Producao_Programacao, myModelo, myOperador) are
        /// cleared so they are rebuilt from the newly read keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["promd_id"].ToString();
            myPromd_prom_fkey = dsQry.Tables[0].Rows[0]["promd_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;
            myPromd_model_id = dsQry.Tables[0].Rows[0]["promd_model_id"].ToString();
            myModelo = null;
            mySequencia_Amostra = Convert.ToInt16(dsQry.Tables[0].Rows[0]["promd_amostra_sequ"]);
            myData_Coleta = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["promd_amostra_data_coleta"]);
            myAprovado_Visual = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["promd_aprovado_visual"]);
            myAprovado_Dimensional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["promd_aprovado_dimensional"]);
            myPromd_coleta_tcpr_fkey = dsQry.Tables[0].Rows[0]["promd_coleta_tcpr_fkey"].ToString();
            myOperador = null;

            // A null release date maps to DateTime.MinValue, which marks "not released".
            if (dsQry.Tables[0].Rows[0]["promd_liberacao_reprova_data"].Equals(DBNull.Value))
                Data_Liberacao_Reprova = DateTime.MinValue;
            else
                Data_Liberacao_Reprova = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["promd_liberacao_reprova_data"]);

            // Each load also refreshes Cotas with a second query.
            _Carregar_Cotas();
        }

        private void _Carregar_Cotas()
        {
            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Carregar_Cotas");
            objQry.Adicionar_Parametro("@prmdc_promd_id", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // A new list replaces Cotas on every call, so repeated loads never duplicate
                // entries. If the query throws, the old list stays, because the assignment comes
                // after it.
                Cotas = new List<clsOrdem_Producao_Dimensional_Cotas>();
                foreach (DataRow objRow in objQry.Retorno_DataSet.Tables[0].Rows)
                {
                    var objCota = new clsOrdem_Producao_Dimensional_Cotas();
                    objCota.Cota = objRow["prmdc_cota"].ToString();
                    objCota.Medida_Referencia_Inferior = Convert.ToDecimal(objRow["prmdc_medida_referencia_inferior"]);
                    objCota.Medida_Referencia_Superior = Convert.ToDecimal(objRow["prmdc_medida_referencia_superior"]);
                    objCota.Medida_Referencia_Encontrada = Convert.ToDecimal(objRow["prmdc_medida_encontrada"]);
                    Cotas.Add(objCota);
                }
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        public void Enviar_Email_Reprovacao()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            // Loads the record if needed so that Modelo and the schedule's order number can be
            // read.
            if (!Carregado) Carregar();
            var objEmailConta = new clsEmail_Conta(mySessao, myConexao);
            objEmailConta.ID = "1";

            // Account and template are looked up by the fixed id "1"; if either fails to load, no
            // email is created and the method returns without error.
            if (objEmailConta.Carregar())
            {
                var objEmailTemplate = new clsEmail_Template(mySessao, myConexao);
                objEmailTemplate.ID = "1";

                if (objEmailTemplate.Carregar())
                {
                    var Corpo = objEmailTemplate.Corpo_HTML;
                    Corpo = Corpo.Replace("@MODELO", Modelo.Numero);
                    Corpo = Corpo.Replace("@OP", Programacao_Ordem_Producao.Ordem_Producao.Numero);
                    // Cotas is reloaded so the message shows measurements added since the last
                    // load.
                    _Carregar_Cotas();
                    // Longer names are replaced first so that one name's placeholder never cuts
                    // into another's. With cotas "A" and "A1", replacing "@COTA_A" first would
                    // turn "@COTA_A1" into the A value followed by "1". Values use N2, e.g. 12.5
                    // becomes "12.50".
                    foreach (var objCota in Cotas.OrderByDescending(c => c.Cota.Length))
                    {
                        Corpo = Corpo.Replace("@COTA_" + objCota.Cota, objCota.Medida_Referencia_Encontrada.ToString("N2"));
                    }
                    var objEmail = new BriveVan.Objetos.clsEmail(mySessao, myConexao);
                    objEmail.Caixa = objEmailConta.Pegar_Caixa_Saida();
                    objEmail.Assunto = objEmailTemplate.Assunto;
                    objEmail.Data = DateTime.Now;
                    objEmail.Corpo = Corpo;
                    // Recipients are a fixed semicolon-separated list.
                    objEmail.Destino = "processo1@fabrica.example;processo2@fabrica.example;processo3@fabrica.example";
                    objEmail.Origem = objEmailConta.From;
                    objEmail.Salvar();
                }
            }
        }

        public void Liberar_Reprova(clsUsuario objUsuario_Autorizador)
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            var objQry = new Stored_Procedure("sp_clsOrdem_Producao_Dimensional_Liberar_Reprova");
            objQry.Adicionar_Parametro("@promd_id", SqlDbType.Int, myID, false);
            // The authoriser's ID is sent as Char; errors from this procedure are not translated.
            objQry.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario_Autorizador.ID, false);

            myConexao.Executar_Stored_Procedure(objQry);
        }



        #endregion
    }
}
