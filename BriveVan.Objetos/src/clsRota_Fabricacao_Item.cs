/*
 * Represents one step of a manufacturing route as an object that is read, inserted, updated and
 * deleted through stored procedures on the inherited connection. The keys of the route, the
 * factory operation and the equipment are stored as raw values. The matching objects are loaded
 * only when their properties are first read, and stay cached until a setter or a reload replaces
 * them. Salvar chooses insert or update from whether ID is blank, and on insert it adopts the key
 * the procedure returns. Carregar fills every field from the first returned row and clears the
 * cached objects so they reload by the new keys.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsRota_Fabricacao_Item : ClasseBase
    {
        /// <summary>
        /// Route key as text, where an empty string means no route. The Rota_Fabricacao setter and
        /// _Carregar_Campos keep it in step with myRota_Fabricacao.
        /// </summary>
        private string myRotfi_rotaf_id = string.Empty;
        private clsRota_Fabricacao myRota_Fabricacao;

        /// <summary>
        /// Operation key, where int.MinValue means no operation. The Operacao_Fabril getter tests
        /// for this value, and Salvar sends it unchanged when no operation was assigned.
        /// </summary>
        private int myRotfi_oper_id = int.MinValue;
        private clsOperacao_Fabril myOperacao_Fabril;

        /// <summary>
        /// Deve ser uma sequência incremental apartir do primeiro valor
        /// Não pode haver valors repetidos pra quem tem a mesma RotFa_ID
        /// </summary>
        private int mySequencia;

        private int mySequencia_Prioridade;

        /// <summary>
        /// Equipment key as text, where empty means none. Salvar sends it as a Char parameter.
        /// </summary>
        private string myRotfi_ouqu_fkey = string.Empty;
        private clsEquipamento myEquipamento;

        public string ID { get; set; } = string.Empty;

        private string myOrientacoes_Fabricacao = string.Empty;
        private bool myIgnorar_Centro_Trabalho;

        public string Orientacoes_Fabricacao
        {
            get
            {
                return myOrientacoes_Fabricacao;
            }
            set
            {
                myOrientacoes_Fabricacao = value;
            }
        }

        public decimal Tempo_Setup { get; set; }

        /// <summary>
        /// Tempo de processamento por quantidade produzida
        /// </summary>
        public decimal Tempo_Producao { get; set; }
        public decimal Tempo_Ociosidade { get; set; }

        public clsEquipamento Equipamento
        {
            get
            {
                // Loads only once: a cached object, even one assigned through the setter, is
                // returned without touching the database, and an empty key leaves the result null.
                if (myEquipamento == null)
                {
                    if (!string.IsNullOrEmpty(myRotfi_ouqu_fkey))
                    {
                        // With an open shared connection the equipment reuses it. Otherwise it
                        // gets its own connection from the connection string, and that connection
                        // is closed right after Carregar.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myEquipamento = new clsEquipamento(mySessao, myConexao);
                            myEquipamento.ID = myRotfi_ouqu_fkey;
                            myEquipamento.Carregar();
                        }
                        else
                        {
                            myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                            myEquipamento.ID = myRotfi_ouqu_fkey;
                            myEquipamento.Carregar();
                            myEquipamento.Conexao.Fechar();
                        }
                    }
                    }
                return myEquipamento;
            }
            set
            {
                myEquipamento = value;
                // Keeps the stored key in step with the object, so Salvar writes this equipment's
                // ID; assigning null clears the key to empty.
                if (myEquipamento != null)
                    myRotfi_ouqu_fkey = myEquipamento.ID;
                else
                    myRotfi_ouqu_fkey = string.Empty;
            }
        }

        public int Sequencia_Prioridade
        {
            get { return mySequencia_Prioridade; }
            set { mySequencia_Prioridade = value; }
        }

        /// <summary>
        /// Deve ser uma sequência incremental apartir do primeiro valor
        /// Não pode haver valors repetidos pra quem tem a mesma RotFa_ID
        /// </summary>
        public int Sequencia
        {
            get { return mySequencia; }
            set { mySequencia = value; }
        }

        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                if (myOperacao_Fabril == null)
                {
                    // int.MinValue is the no-operation marker, so nothing is loaded and the
                    // property returns null.
                    if (myRotfi_oper_id !=int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
                            myOperacao_Fabril.ID = myRotfi_oper_id;
                            myOperacao_Fabril.Carregar();
                        }
                        else
                        {
                            myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                            myOperacao_Fabril.ID = myRotfi_oper_id;
                            myOperacao_Fabril.Carregar();
                            myOperacao_Fabril.Conexao.Fechar();
                        }
                    }
                }
                return myOperacao_Fabril;
            }
            set
            {
                myOperacao_Fabril = value;
                // Assigning null resets the key to int.MinValue, so a later read does not reload
                // the previous operation.
                if (value != null)
                    myRotfi_oper_id = myOperacao_Fabril.ID;
                else
                    myRotfi_oper_id = int.MinValue;
            }
        }

        public clsRota_Fabricacao Rota_Fabricacao
        {
            get
            {
                if (myRota_Fabricacao == null)
                {
                    // Same lazy pattern as Equipamento, keyed by the route ID text.
                    if (!string.IsNullOrEmpty(myRotfi_rotaf_id))
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myRota_Fabricacao = new clsRota_Fabricacao(mySessao, myConexao);
                            myRota_Fabricacao.ID = myRotfi_rotaf_id;
                            myRota_Fabricacao.Carregar();
                        }
                        else
                        {
                            myRota_Fabricacao = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                            myRota_Fabricacao.ID = myRotfi_rotaf_id;
                            myRota_Fabricacao.Carregar();
                            myRota_Fabricacao.Conexao.Fechar();
                        }
                    }
                }
                return myRota_Fabricacao;
            }
            set
            {
                myRota_Fabricacao = value;
                if (value != null)
                    myRotfi_rotaf_id = myRota_Fabricacao.ID;
                else
                    myRotfi_rotaf_id = string.Empty;
            }
        }

        public bool Ignorar_Centro_Trabalho
        {
            get
            {
                return myIgnorar_Centro_Trabalho;
            }

            set
            {
                myIgnorar_Centro_Trabalho = value;
            }
        }

        //*** Construtores ***//
        public clsRota_Fabricacao_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRota_Fabricacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }


        public clsRota_Fabricacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        //*** Métodos Públicos ***//
        /// <summary>
        ///     Salva o registro identificado pelo ID e atualiza suas informações na base de dados,
        ///     Caso o ID esteja vazio, é criado um novo registro e atribuido a ID o valor gerado,
        ///     atualizando este objeto
        ///     e marcando como sendo carregado.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank or whitespace ID selects the insert procedure, which returns the new key in
            // @chave; any other value updates the existing row identified by ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The route key is read from the cached route object, not from myRotfi_rotaf_id,
                // so on insert the route must already be assigned or fetched through
                // Rota_Fabricacao. The update call does not send the route, so an item keeps its
                // route once stored.
                objSP.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, myRota_Fabricacao.ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@rotfi_id", SqlDbType.Int, ID);
                // Only the update call passes the current session's ID.
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            }

            objSP.Adicionar_Parametro("@rotfi_oper_id", SqlDbType.Int, myRotfi_oper_id);

            // Both sequence values are sent exactly as set; this method does not check the
            // per-route ordering described on Sequencia.
            objSP.Adicionar_Parametro("@rotfi_sequencia", SqlDbType.Int, mySequencia);
            objSP.Adicionar_Parametro("@rotfi_sequencia_prioridade", SqlDbType.Int, mySequencia_Prioridade);

            objSP.Adicionar_Parametro("@rotfi_ouqu_fkey", SqlDbType.Char, myRotfi_ouqu_fkey);
            objSP.Adicionar_Parametro("@rotfi_tempo_producao", SqlDbType.Decimal, Tempo_Producao);
            objSP.Adicionar_Parametro("@rotfi_tempo_setup", SqlDbType.Decimal, Tempo_Setup);
            objSP.Adicionar_Parametro("@rotfi_tempo_ociosidade", SqlDbType.Decimal, Tempo_Ociosidade);

            objSP.Adicionar_Parametro("@rotfi_orientacao_fabricacao", SqlDbType.VarChar, myOrientacoes_Fabricacao);

            objSP.Adicionar_Parametro("@rotfi_ignorar_centro_trabalho", SqlDbType.Bit, myIgnorar_Centro_Trabalho);

            #region "Try/Catch"

            try
            {
                // Any failure is passed through Traduzir_Erro and rethrown, so after a failed
                // insert ID stays blank and no key is adopted.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // Tested again after execution because ID is still blank only when the insert branch
            // ran; an update leaves the object unchanged.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Retorno_Valor holds the @chave output, so a returned 57 makes ID the text "57".
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        ///     Carrega o registro identificado pelo ID, recuperando os dados da base de dados e atualizando as informações desta
        ///     instância, é disparada uma
        ///     excessão caso ID esteja nulo ou retorne zero itens na query. Marca a instância como carregada.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // Loading needs a key, so a blank ID throws before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            #region "Try/Catch"

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // Fields are filled only when a row came back. With zero rows the object keeps its
            // current values and the method returns false instead of throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            var _with1 = objSP.Retorno_DataSet;
            bool _Carregar = _with1.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here, so callers get only the found or not found flag.
            _with1.Dispose();
            objSP = null;
            return _Carregar;
        }

        /// <summary>
        ///     Exclui o registro identificado pelo ID, caso seja nulo é disparda uma excessão.
        /// </summary>
        public void Excluir()
        {
            // Same blank-ID guard as Carregar. Deleting does not clear ID or the loaded fields of
            // this object.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Excluir");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            #region "Try/Catch"

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read, and ID is overwritten with the stored key as text.
            ID = dsQry.Tables[0].Rows[0]["rotfi_id"].ToString();

            myRotfi_rotaf_id = dsQry.Tables[0].Rows[0]["rotfi_rotaf_id"].ToString();
            // Each cached object is cleared next to its key, so the next property read loads the
            // object that matches the key just read.
            myRota_Fabricacao = null;

            myRotfi_oper_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rotfi_oper_id"]);
            myOperacao_Fabril = null;

            // Convert.ToInt16 limits both sequence values to -32768..32767. A larger stored value
            // throws OverflowException, leaving the fields assigned before it already changed.
            mySequencia = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia"]);
            mySequencia_Prioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia_prioridade"]);

            myRotfi_ouqu_fkey = dsQry.Tables[0].Rows[0]["rotfi_ouqu_fkey"].ToString();
            myEquipamento = null;

            Tempo_Producao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_producao"]);
            Tempo_Setup = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_setup"]);
            Tempo_Ociosidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_ociosidade"]);

            myOrientacoes_Fabricacao = dsQry.Tables[0].Rows[0]["rotfi_orientacao_fabricacao"].ToString();
            // A null column here makes Convert.ToBoolean throw InvalidCastException after all
            // earlier fields were already assigned.
            myIgnorar_Centro_Trabalho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rotfi_ignorar_centro_trabalho"]);
        }
    }
}
