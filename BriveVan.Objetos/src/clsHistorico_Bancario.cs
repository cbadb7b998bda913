/*
 * Manages a bank history entry: code, description, complement, accounting history code and notes,
 * stored through stored procedures. Salvar inserts or updates without logging. Inserir, Atualizar
 * and Excluir validate, use their own procedures, and record an audit event. Atualizar and Excluir
 * first load a fresh instance from the database to get the stored values. _Campos_Log builds an
 * ordered field list that feeds both the readable log text and the XML entries. Carregar and
 * Carregar_Por_Codigo fill the fields from the first returned row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos {
    public class clsHistorico_Bancario : ClasseBase {
        public string Codigo_Historico_Contabil {
            get { return myCodigo_Historico_Contabil; }
            set { myCodigo_Historico_Contabil = value; }
        }

        public string Complemento {
            get { return myComplemento; }
            set { myComplemento = value; }
        }

        public string Codigo {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Observacoes {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Backing fields start empty rather than null. The setters accept null, which is why the
        /// parameter and log builders fall back to an empty string.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myComplemento = string.Empty;
        private string myObservacoes = string.Empty;
        private string myCodigo_Historico_Contabil = string.Empty;

        public clsHistorico_Bancario(clsSessao objSessao) : base(objSessao) { }

        public clsHistorico_Bancario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsHistorico_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar() {
            Stored_Procedure objSP;

            // A blank ID inserts, with a three-character Char return key and the code. An update
            // passes only the key, so the code cannot change this way. Values are sent untrimmed
            // here, unlike in _Adicionar_Parametros_Campos.
            if (string.IsNullOrWhiteSpace(myID)) {
                objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
                objSP.Adicionar_Parametro("@hifn_code", SqlDbType.VarChar, myCodigo);
            } else {
                objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@hifn_pkey", SqlDbType.Char, myID);
            }
            objSP.Adicionar_Parametro("@hifn_desc", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@hifn_codigo_historico_contabil", SqlDbType.VarChar, myCodigo_Historico_Contabil);
            objSP.Adicionar_Parametro("@hifn_complemento", SqlDbType.VarChar, myComplemento);
            objSP.Adicionar_Parametro("@hifn_observacoes", SqlDbType.VarChar, myObservacoes);

            //Executa SP
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            // The ID is still blank only after an insert, so this stores the key the procedure
            // returned.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params) {

            // Validation runs before any database call, so a blank description never reaches the
            // procedure.
            _Validar_Obrigatorios();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Inserir");
            _Adicionar_Parametros_Campos(objSP);

            //Executa SP e carrega o código gerado
            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }
            // The key comes from the first row of the result and is trimmed of Char padding. The
            // code is the key from its third character on, so "AB123" gives "123". A key shorter
            // than two characters makes Substring throw.
            myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["hifn_pkey"].ToString().Trim();
            myCodigo = myID.Substring(2);
            objSP.Retorno_DataSet.Dispose();
            myCarregado = true;

            //Log
            List<Campo_Log> listCamposLog = _Campos_Log();
            clsCALTARIX_Evento_Params_Full Params = _Novo_Params_Log(Log_Params);
            // Gives text such as "Incluído com Código: 123 | Histórico: Tarifa | …", plus one XML
            // entry per field keyed by Chave.
            Params.Info_Observacoes = "Incluído com " + string.Join(" | ", listCamposLog.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log campo in listCamposLog) {
                Params.Info_Observacoes_XML.Add(campo.Chave, campo.Valor);
            }
            // The event is recorded only after the insert has succeeded, because a failure has
            // already thrown above.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Historico_Financeiro_Incluido, Params);
        }

        public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params) {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Runs after the ID check and before the stored copy is loaded, so a blank description
            // fails without touching the database.
            _Validar_Obrigatorios();

            //Carrega do banco sem reaproveitar esta instância, para restar os campos como estavam antes da alteração
            clsHistorico_Bancario dadosAtuais = new clsHistorico_Bancario(mySessao, myConexao);
            dadosAtuais.ID = myID;
            // A false result means the row is gone. The informative message is thrown directly,
            // not passed through Erros.Traduzir_Erro.
            if (dadosAtuais.Carregar() == false) {
                throw new MensagemInformativa_Exception(
                    "Este histórico não existe mais no banco. Feche a tela e abra de novo."
                );
            }

            //O código nunca é alterado, então mantém o valor atual para montar os parâmetros do UPDATE
            myCodigo = dadosAtuais.Codigo;

            //Monta a linha do tempo campo a campo e já deixa o Params pronto para o log, com o mesmo Info_Chave do Incluido
            List<Campo_Log> camposAntes = dadosAtuais._Campos_Log();
            List<Campo_Log> camposDepois = _Campos_Log();
            List<string> diferencas = new List<string>();
            clsCALTARIX_Evento_Params_Full Params = _Novo_Params_Log(Log_Params);
            // Compares by index, which works because both lists come from _Campos_Log with the
            // same five fields in the same order. Values are compared trimmed, so edits that only
            // add surrounding spaces count as no change. A complement going from "" to "TED" adds
            // "Complemento:  → TED".
            for (int i = 0; i < camposDepois.Count; i++) {
                if (camposAntes[i].Valor != camposDepois[i].Valor) {
                    diferencas.Add(camposDepois[i].Rotulo + ": " + camposAntes[i].Valor + " → " + camposDepois[i].Valor);
                    Params.Info_Observacoes_XML.Add(camposDepois[i].Chave, camposAntes[i].Valor + " → " + camposDepois[i].Valor);
                }
            }

            //Nada mudou: nem vai no banco, nem gera log
            if (diferencas.Count == 0) {
                // Returning false means no write and no event. myCodigo has still been reset to
                // the stored code.
                return false;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Atualizar");
            objSP.Adicionar_Parametro("@hifn_pkey", SqlDbType.Char, myID);
            // Sends the same trimmed field parameters as Inserir. The code is not among them.
            _Adicionar_Parametros_Campos(objSP);

            //Executa SP
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }
            myCarregado = true;

            //Log
            Params.Info_Observacoes = string.Join(" | ", diferencas);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Historico_Financeiro_Alterado, Params);

            return true;
        }

        /// <summary>
        /// Returns the first table of the procedure's result as it is. The table stays attached to
        /// its DataSet, which is not disposed here.
        /// </summary>
        public DataTable Verificar_Uso() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Verificar_Uso");
            objSP.Adicionar_Parametro("@hifn_pkey", SqlDbType.Char, myID);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Requires an ID and an existing row. The stored values are captured before the delete, so
        /// the event can still describe the record.
        /// </summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params) {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //Carrega do banco sem reaproveitar esta instância, para registrar os valores na hora da exclusão
            clsHistorico_Bancario Bancario_Antes = new clsHistorico_Bancario(mySessao, myConexao);
            Bancario_Antes.ID = myID;
            if (Bancario_Antes.Carregar() == false) {
                throw new MensagemInformativa_Exception(
                    "Este histórico não existe mais no banco. Feche a tela e abra de novo."
                );
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Excluir");
            objSP.Adicionar_Parametro("@hifn_pkey", SqlDbType.Char, myID);

            //Executa SP
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            //Grava o evento com os valores que o registro tinha antes de sumir
            List<Campo_Log> listCamposLog = Bancario_Antes._Campos_Log();
            // Params is built from the freshly loaded copy, so Documento and Info_Chave reflect
            // the stored record rather than unsaved edits on this instance.
            clsCALTARIX_Evento_Params_Full Params = Bancario_Antes._Novo_Params_Log(Log_Params);
            Params.Info_Observacoes = "Excluído. Tinha " + string.Join(" | ", listCamposLog.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log campo in listCamposLog) {
                Params.Info_Observacoes_XML.Add(campo.Chave, campo.Valor);
            }
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Historico_Financeiro_Excluido, Params);

            // Only the loaded flag is cleared. The fields keep their values after deletion.
            myCarregado = false;
        }

        //Validação dos campos obrigatórios
        private void _Validar_Obrigatorios() {
            // The description is the only required field.
            if (string.IsNullOrWhiteSpace(myDescricao)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Histórico"));
            }
        }

        //Parâmetros dos campos de dados, compartilhados entre a procedure de Inserir e a de Atualizar
        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP) {
            objSP.Adicionar_Parametro("@hifn_desc", SqlDbType.VarChar, (myDescricao ?? string.Empty).Trim());
            objSP.Adicionar_Parametro("@hifn_complemento", SqlDbType.VarChar, (myComplemento ?? string.Empty).Trim());
            objSP.Adicionar_Parametro("@hifn_codigo_historico_contabil", SqlDbType.VarChar, (myCodigo_Historico_Contabil ?? string.Empty).Trim());
            objSP.Adicionar_Parametro("@hifn_observacoes", SqlDbType.VarChar, (myObservacoes ?? string.Empty).Trim());
        }

        //Monta o Params comum de log
        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params) {
            // Documento joins the trimmed code and description, so "123 " and "Tarifa" give "123 -
            // Tarifa". Info_Chave is the ID, shared by the include, change and delete events of
            // the same record.
            return new clsCALTARIX_Evento_Params_Full() {
                Fonte = Log_Params.Fonte,
                Documento = myCodigo.Trim() + " - " + myDescricao.Trim(),
                Info_Chave = myID
            };
        }

        //Linha do tempo dos campos no log. Chave, Rotulo e Valor na mesma ordem, porque o Atualizar compara as listas por índice.
        private List<Campo_Log> _Campos_Log() {
            List<Campo_Log> listCampos = new List<Campo_Log>();
            // Each field is stored trimmed, with null turned into an empty string, so comparisons
            // in Atualizar never see null.
            Action<string, string, string> Campo = delegate (string sChave, string sRotulo, string sValor) {
                listCampos.Add(new Campo_Log() {
                    Chave = sChave,
                    Rotulo = sRotulo,
                    Valor = (sValor ?? string.Empty).Trim()
                });
            };

            Campo("Codigo", "Código", myCodigo);
            Campo("Historico", "Histórico", myDescricao);
            Campo("Complemento", "Complemento", myComplemento);
            Campo("Codigo_Contabil", "Código do histórico contábil", myCodigo_Historico_Contabil);
            Campo("Observacoes", "Observações", myObservacoes);

            return listCampos;
        }

        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_ID");
            // Looks up by key as Char. On an empty result the fields stay as they were and the
            // method returns false.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Same flow as Carregar but looks up by code, and it needs Codigo rather than ID to be
        /// filled in.
        /// </summary>
        public bool Carregar_Por_Codigo() {
            if (string.IsNullOrWhiteSpace(myCodigo)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_Codigo");
            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar(DataSet dsQry) {
            myCarregado = true;
            // Values are copied without trimming, unlike Inserir, which trims the key it reads
            // back.
            myID = dsQry.Tables[0].Rows[0]["hifn_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["hifn_code"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["hifn_desc"].ToString();
            myCodigo_Historico_Contabil = dsQry.Tables[0].Rows[0]["hifn_codigo_historico_contabil"].ToString();
            myComplemento = dsQry.Tables[0].Rows[0]["hifn_complemento"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["hifn_observacoes"].ToString();
        }

        public string Pegar_Proximo_Codigo() {
            // Delegates to the connection with the table, the column and the number 3. The result
            // is returned and not stored in myCodigo.
            return myConexao.Pegar_Proximo_Codigo("Historicos_Financeiros", "hifn_code", 3);
        }

        /// <summary>
        /// One log line per field: Chave keys the XML entry, Rotulo labels the text and Valor holds
        /// the trimmed value.
        /// </summary>
        private class Campo_Log {
            public string Chave;
            public string Rotulo;
            public string Valor;
        }
    }
}
